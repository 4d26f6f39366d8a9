// Stand-in for the impersonation library (a plain stand-in; see the README): it wraps Windows
// logon APIs (LogonUser, CreateProcessAsUser) that this OS lacks. Here the logon always succeeds
// without changing the user, and a process starts as the current user.
using System.Diagnostics;

namespace VELVANORImpersonation
{
    public class Impersonation
    {
        public enum LogonType { Interactive = 2, Network = 3, Batch = 4, Service = 5, NewCredentials = 9 }
        public enum LogonProvider { Default = 0 }

        private readonly string user;

        public Impersonation(string user, string machine, string password)
        {
            this.user = user;
        }

        /// <summary>True: the process goes on as the current user.</summary>
        public bool impersonateUser(LogonType logonType, LogonProvider logonProvider)
        {
            return true;
        }

        public void undoImpersonation()
        {
        }

        /// <summary>Starts the program as the current user; true when it started.</summary>
        public bool CreateProcessAsUser(string fileName, string arguments, string workingDirectory, ProcessUtility.LogonFlags logonFlags, ProcessUtility.CreationFlags creationFlags, string desktop)
        {
            var start = new ProcessStartInfo(fileName, arguments) { WorkingDirectory = workingDirectory, UseShellExecute = false };
            return Process.Start(start) != null;
        }
    }

    public static class ProcessUtility
    {
        public enum LogonFlags { LOGON_WITH_PROFILE = 1, LOGON_NETCREDENTIALS_ONLY = 2 }
        public enum CreationFlags { NONE = 0 }
    }
}
