// Stand-in for SQL Server Management Objects (a plain stand-in, not the product; see the README):
// the members that the backup and restore code calls. Each does its work with T-SQL sent through
// System.Data.SqlClient, so against the SQL Server stand-in BACKUP and RESTORE copy its database
// files and the logins are the ones the server keeps.
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using Microsoft.SqlServer.Management.Common;

namespace Microsoft.SqlServer.Management.Smo
{
    public enum LoginType { WindowsUser, WindowsGroup, SqlLogin }
    public enum LoginCreateOptions { None, IsHashed, MustChange }
    public enum ServerLoginMode { Integrated, Normal, Mixed, Unknown }
    public enum BackupActionType { Database, Files, Log }
    public enum RestoreActionType { Database, Files, OnlinePage, OnlineFiles, Log }
    public enum DeviceType { LogicalDevice, Tape, File, Pipe, VirtualDevice, Url }
    public enum ShrinkMethod { Default, NoTruncate, TruncateOnly, EmptyFile }

    public class PercentCompleteEventArgs : EventArgs
    {
        public PercentCompleteEventArgs(int percent) { Percent = percent; }
        public int Percent { get; private set; }
    }

    public delegate void PercentCompleteEventHandler(object sender, PercentCompleteEventArgs e);

    public class FailedOperationException : Exception
    {
        public FailedOperationException(string message, Exception innerException) : base(message, innerException) { }
    }

    internal static class Sql
    {
        public static string Name(string name) { return "[" + name.Replace("]", "]]") + "]"; }
        public static string Text(string text) { return "N'" + text.Replace("'", "''") + "'"; }
    }

    public class Server
    {
        public Server(ServerConnection serverConnection)
        {
            ConnectionContext = serverConnection;
            Settings = new Settings();
        }

        public ServerConnection ConnectionContext { get; private set; }
        public Settings Settings { get; private set; }

        /// <summary>The part after the backslash of SERVER\INSTANCE; empty for a default instance.</summary>
        public string InstanceName
        {
            get
            {
                int slash = ConnectionContext.ServerInstance.IndexOf('\\');
                return slash < 0 ? string.Empty : ConnectionContext.ServerInstance.Substring(slash + 1);
            }
        }

        /// <summary>The server's SQL logins, read from sys.sql_logins.</summary>
        public List<Login> Logins
        {
            get
            {
                var logins = new List<Login>();
                // Only SQL logins are listed here, whereas SMO's Logins also holds Windows users
                // and groups.
                using (var command = new SqlCommand("SELECT name, is_disabled FROM sys.sql_logins", ConnectionContext.SqlConnectionObject))
                using (var reader = command.ExecuteReader())
                    while (reader.Read())
                        logins.Add(new Login(this, reader.GetString(0)) { IsDisabled = Convert.ToBoolean(reader.GetValue(1)) });
                return logins;
            }
        }

        /// <summary>A database by name; whether it exists shows when it is used.</summary>
        public DatabaseCollection Databases
        {
            get { return new DatabaseCollection(this); }
        }

        /// <summary>The login mode is kept with the state of the stand-in's WMI side.</summary>
        public void Alter()
        {
            Wmi.State.Set("LoginMode", Settings.LoginMode.ToString());
        }

        /// <summary>The stand-in's restore works beside open sessions, so no session has to end.</summary>
        public void KillAllProcesses(string databaseName)
        {
        }
    }

    public class Settings
    {
        private ServerLoginMode? loginMode;

        public ServerLoginMode LoginMode
        {
            get { return loginMode ?? (ServerLoginMode)Enum.Parse(typeof(ServerLoginMode), Wmi.State.Get("LoginMode", "Mixed")); }
            set { loginMode = value; }
        }
    }

    public class DatabaseCollection
    {
        private readonly Server server;
        public DatabaseCollection(Server server) { this.server = server; }
        /// <summary>
        /// An unknown name still gives a Database here, whereas SMO gives null.
        /// </summary>
        public Database this[string name] { get { return new Database(server, name); } }
    }

    public class Database
    {
        public Database(Server server, string name)
        {
            Name = name;
            LogFiles = new List<LogFile> { new LogFile(server, name) };
        }

        public string Name { get; private set; }
        public List<LogFile> LogFiles { get; private set; }
    }

    public class LogFile
    {
        private readonly Server server;
        private readonly string database;

        public LogFile(Server server, string database) { this.server = server; this.database = database; }

        public void Shrink(int newSizeInMB, ShrinkMethod shrinkType)
        {
            server.ConnectionContext.ExecuteNonQuery("USE " + Sql.Name(database) + "; DBCC SHRINKFILE (2, " + newSizeInMB + (shrinkType == ShrinkMethod.TruncateOnly ? ", TRUNCATEONLY" : "") + "); USE [master]");
        }
    }

    public class Login
    {
        private readonly Server server;

        public Login(Server server, string name) { this.server = server; Name = name; }

        public string Name { get; private set; }
        public bool IsDisabled { get; internal set; }
        public string DefaultDatabase { get; set; }
        public LoginType LoginType { get; set; }

        private void Run(string sql) { server.ConnectionContext.ExecuteNonQuery(sql); }

        /// <summary>
        /// options and LoginType are ignored here, so a SQL login with a plain password is always
        /// created; SMO honours both.
        /// </summary>
        public void Create(string password, LoginCreateOptions options)
        {
            Run("CREATE LOGIN " + Sql.Name(Name) + " WITH PASSWORD = " + Sql.Text(password)
                + (string.IsNullOrEmpty(DefaultDatabase) ? "" : ", DEFAULT_DATABASE = " + Sql.Name(DefaultDatabase)));
        }

        public void Enable() { Run("ALTER LOGIN " + Sql.Name(Name) + " ENABLE"); IsDisabled = false; }
        public void Disable() { Run("ALTER LOGIN " + Sql.Name(Name) + " DISABLE"); IsDisabled = true; }
        public void ChangePassword(string newPassword) { Run("ALTER LOGIN " + Sql.Name(Name) + " WITH PASSWORD = " + Sql.Text(newPassword)); }
        public void AddToRole(string role) { Run("ALTER SERVER ROLE " + Sql.Name(role) + " ADD MEMBER " + Sql.Name(Name)); }
        public void Drop() { Run("DROP LOGIN " + Sql.Name(Name)); }

        /// <summary>Enable, Disable and ChangePassword take effect at once; nothing else is pending.</summary>
        public void Alter() { }

        public void Refresh()
        {
            using (var command = new SqlCommand("SELECT is_disabled FROM sys.sql_logins WHERE name = @name", server.ConnectionContext.SqlConnectionObject))
            {
                command.Parameters.AddWithValue("@name", Name);
                object disabled = command.ExecuteScalar();
                if (disabled == null) throw new FailedOperationException("Refresh failed for Login '" + Name + "'.", null);
                IsDisabled = Convert.ToBoolean(disabled);
            }
        }
    }

    public class BackupDeviceItem
    {
        public BackupDeviceItem(string name, DeviceType deviceType) { Name = name; DeviceType = deviceType; }
        public string Name { get; private set; }
        public DeviceType DeviceType { get; private set; }
    }

    public class RelocateFile
    {
        public RelocateFile(string logicalFileName, string physicalFileName) { LogicalFileName = logicalFileName; PhysicalFileName = physicalFileName; }
        public string LogicalFileName { get; private set; }
        public string PhysicalFileName { get; private set; }
    }

    /// <summary>What Backup and Restore share: the database, the files and the progress event.</summary>
    public abstract class BackupRestoreBase
    {
        public string Database { get; set; }
        public List<BackupDeviceItem> Devices { get; } = new List<BackupDeviceItem>();
        public event PercentCompleteEventHandler PercentComplete;

        protected string Disks()
        {
            return string.Join(", ", Devices.ConvertAll(d => "DISK = " + Sql.Text(d.Name)));
        }

        protected void Run(Server server, string sql, string operation)
        {
            try
            {
                server.ConnectionContext.ExecuteNonQuery(sql);
            }
            catch (SqlException e)
            {
                throw new FailedOperationException(operation + " failed for Server '" + server.ConnectionContext.ServerInstance + "'. " + e.Message, e);
            }
            // Progress is raised once, at 100 and only on success, whereas SMO raises it at
            // intervals during the work.
            if (PercentComplete != null) PercentComplete(this, new PercentCompleteEventArgs(100));
        }
    }

    public class Backup : BackupRestoreBase
    {
        public BackupActionType Action { get; set; }

        public void SqlBackup(Server server)
        {
            // Action is ignored and INIT always overwrites the files. SMO backs up the log when
            // the action is Log and appends unless Initialize is set.
            Run(server, "BACKUP DATABASE " + Sql.Name(Database) + " TO " + Disks() + " WITH INIT", "Backup");
        }
    }

    public class Restore : BackupRestoreBase
    {
        public RestoreActionType Action { get; set; }
        public bool ReplaceDatabase { get; set; }
        public List<RelocateFile> RelocateFiles { get; } = new List<RelocateFile>();

        public void SqlRestore(Server server)
        {
            var options = RelocateFiles.ConvertAll(f => "MOVE " + Sql.Text(f.LogicalFileName) + " TO " + Sql.Text(f.PhysicalFileName));
            if (ReplaceDatabase) options.Insert(0, "REPLACE");
            Run(server, "RESTORE DATABASE " + Sql.Name(Database) + " FROM " + Disks() + (options.Count > 0 ? " WITH " + string.Join(", ", options) : ""), "Restore");
        }
    }
}
