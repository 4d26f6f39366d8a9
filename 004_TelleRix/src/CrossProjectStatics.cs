using System.IO;
using System.Security.AccessControl;
using System.Security.Principal;

namespace TelleRix
{
    /// <summary>
    /// Values and helpers that several programs share.
    /// </summary>
    public static class CrossProjectStatics
    {
        /// <summary>
        /// The passwords a zip archive may carry, tried in this order when one is read; [0] is
        /// the one new archives get.
        /// </summary>
        public static readonly string[] TabellenIndex = { "Zip-Pass1", "Zip-Pass0" };

        /// <summary>
        /// Lets the authenticated users read the file (and change it with fullAccess). A file
        /// whose access list cannot be changed is left as it is.
        /// </summary>
        public static void GrantAccessToFile(string path, bool fullAccess)
        {
            try
            {
                FileSecurity security = File.GetAccessControl(path);
                security.AddAccessRule(new FileSystemAccessRule(new SecurityIdentifier(WellKnownSidType.AuthenticatedUserSid, null),
                    fullAccess ? FileSystemRights.FullControl : FileSystemRights.Read, AccessControlType.Allow));
                File.SetAccessControl(path, security);
            }
            catch
            {
            }
        }
    }
}
