/*
 * Manages SQL Server on the local machine and the network through SMO, WMI and the Windows
 * registry. It discovers instances, backs up and restores a database, creates, toggles or drops
 * logins, switches the TCP protocol and forced encryption, and stops or starts the engine service.
 * Most public methods catch their own exceptions, log them and append them to the shared
 * LastExceptions list, so callers check that list or the return value rather than expecting a
 * throw. Each database operation builds a fresh Server through getServer, connects, and
 * disconnects in a finally block. RestoreFromFile chains most of the class: it ends sessions,
 * restarts the service, restores, remaps users through setDbUsage, checks the stored version and
 * may run an upgrade script.
 */
using Microsoft.Win32;
using Microsoft.SqlServer.Management.Common;
using Microsoft.SqlServer.Management.Smo;
using Microsoft.SqlServer.Management.Smo.Wmi;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.IO;
using System.Runtime.InteropServices;
using System.Security.AccessControl;
using System.Security.Principal;
using System.Text;
using System.Threading;
using System.Transactions;
using GARTELIX.Global;
using static GARTELIX.Global.LocalStatics;
using ServiceStartMode = Microsoft.SqlServer.Management.Smo.Wmi.ServiceStartMode;
using ServiceState = Microsoft.SqlServer.Management.Smo.Wmi.ServiceState;

namespace BRARENEX.SQLServerBackupRestore
{
    /// <summary>
    /// The only state an instance holds is the delegate field, the exception list and the warning
    /// text, so one instance keeps collecting errors across every call until the caller clears
    /// LastExceptions.
    /// </summary>
    public class SqlServerBackup
    {
        #region "Members and Properties    
        /// <summary>
        /// Backing field for PercentComplete. Backup and restore attach whatever delegate it holds
        /// when they start, so a handler added later is not called for an operation already
        /// running.
        /// </summary>
        private PercentCompleteEventHandler _PercentCompleteEventHandler;
        /// <summary>
        /// Win32 status codes from the registry calls. Only a result equal to Success counts as a
        /// hit, so any other code, for example MoreData when a value does not fit the buffer, keeps
        /// the default value.
        /// </summary>
        public const int Success = 0;
        public const int FileNotFound = 2;
        public const int AccessDenied = 5;
        public const int InvalidParameter = 87;
        public const int MoreData = 234;
        public const int NoMoreEntries = 259;    // Warning
        public const int MarkedForDeletion = 1018;
        /// <summary>
        /// Used as the StringBuilder capacity and as the byte count passed to RegQueryValueExW for
        /// string reads. The count is in bytes, so at most 1024 UTF-16 characters, terminator
        /// included, come back.
        /// </summary>
        public const int BufferMaxLength = 2048;

        //Open/Create Key
        [DllImport("advapi32.dll", EntryPoint = "RegOpenKeyExW", CharSet = CharSet.Unicode, SetLastError = true)]
        public static extern int RegOpenKeyExW(UIntPtr hKey, string subKey, uint options, int sam, out UIntPtr phkResult);

        /// <summary>
        /// Predefined root key handles of the Windows registry; GetRegistryKeyHandle opens
        /// everything under HKEY_LOCAL_MACHINE.
        /// </summary>
        public static UIntPtr HKEY_CURRENT_USER = (UIntPtr)0x80000001u;
        public static UIntPtr HKEY_LOCAL_MACHINE = (UIntPtr)0x80000002;

        /// <summary>
        /// Access masks for RegOpenKeyExW. KEY_READ or KEY_SET_VALUE picks read or write rights and
        /// is OR-ed with KEY_WOW64_64KEY or KEY_WOW64_32KEY to choose the 64-bit or 32-bit registry
        /// view whatever the bitness of this process.
        /// </summary>
        public static int KEY_QUERY_VALUE = 0x0001;
        public static int KEY_READ = 0x20019;
        public static int KEY_SET_VALUE = 0x0002;
        public static int KEY_CREATE_SUB_KEY = 0x0004;
        public static int KEY_ENUMERATE_SUB_KEYS = 0x0008;
        public static int KEY_WOW64_64KEY = 0x0100;
        public static int KEY_WOW64_32KEY = 0x0200;

        /// <summary>
        /// String overload: lpData receives a REG_SZ value, and lpcbData goes in as the buffer size
        /// in bytes and comes back as the number of bytes written.
        /// </summary>
        [DllImport("advapi32.dll", EntryPoint = "RegQueryValueExW", CharSet = CharSet.Unicode, SetLastError = true)]
        private static extern int RegQueryValueExW(UIntPtr hKey, string lpValueName, int lpReserved, out uint lpType, [Out] StringBuilder lpData, ref uint lpcbData);

        /// <summary>
        /// Byte overload used for DWORD reads. The caller passes a 4-byte buffer, so a larger value
        /// ends with a non-success status instead of being cut short.
        /// </summary>
        [DllImport("Advapi32.dll", EntryPoint = "RegQueryValueExW", CharSet = CharSet.Unicode)]
        private static extern int RegQueryValueExW(UIntPtr hKey, [In] String lpValueName, IntPtr lpReserved, out Int32 lpType, [Out] Byte[] lpBuffer, ref Int32 lpcbData);

        //Close Key
        [DllImport("advapi32.dll", EntryPoint = "RegCloseKey", SetLastError = true)]
        public static extern int RegCloseKey(UIntPtr hKey);

        //Write Key
        [DllImport("advapi32.dll", EntryPoint = "RegSetValueEx", SetLastError = true)]
        private static extern uint RegSetValueEx(UIntPtr hKey, [MarshalAs(UnmanagedType.LPStr)] string lpValueName, Int32 Reserved, RegistryValueKind dwType, IntPtr lpData, Int32 cbData);

        /// <summary>
        /// List of exceptions caught.
        /// </summary>
        private List<Exception> _LastExceptions = new List<Exception>();
        /// <summary>
        /// Most methods append here instead of throwing. The list is returned by reference and
        /// nothing in this class clears it, so it grows across calls on the same instance.
        /// </summary>
        public List<Exception> LastExceptions
        {
            get { return _LastExceptions; }
        }

        private string _WarnMessage=string.Empty;
        /// <summary>
        /// Written from a failed restore's exception message or from the version-mismatch text in
        /// RestoreFromFile; only the last text written is kept.
        /// </summary>
        public string WarnMessage
        {
            get { return _WarnMessage; }
        }
        private void setWarnMessage(string message)
        {
            _WarnMessage = message;
        }

        /// <summary>
        /// PercentComplete event
        /// </summary>
        public event PercentCompleteEventHandler PercentComplete
        {
            // Lock-free subscribe: reads the current delegate, builds a combined copy and swaps it
            // in with CompareExchange only if no other thread replaced the field in between.
            // Otherwise the loop retries with the newer value, so concurrent adds are not lost.
            add { 
                PercentCompleteEventHandler cur;
                cur = _PercentCompleteEventHandler;
                PercentCompleteEventHandler comp;
                do
                {
                    comp = cur;
                    PercentCompleteEventHandler n = (PercentCompleteEventHandler)Delegate.Combine(comp, value);
                    cur = System.Threading.Interlocked.CompareExchange(
                        ref _PercentCompleteEventHandler, n, comp);
                }
                while ((object)cur != (object)comp);
            }
            // Same compare-and-swap retry as add, using Delegate.Remove; removing a handler that
            // was never added leaves the delegate unchanged.
            remove {
                PercentCompleteEventHandler cur;
                cur = _PercentCompleteEventHandler;
                PercentCompleteEventHandler comp;
                do
                {
                    comp = cur;
                    PercentCompleteEventHandler n = (PercentCompleteEventHandler)Delegate.Remove(comp, value);
                    cur = System.Threading.Interlocked.CompareExchange(
                        ref _PercentCompleteEventHandler, n, comp);
                }
                while ((object)cur != (object)comp);
            }
        }
        #endregion

        /// <summary>
        /// Central method to get SQL Server instances in network.
        /// </summary>
        /// <param name="instanceName">if provided then only this instance if available in network will be provided, if instanceName is null then complete list of instances will be provided</param>
        /// <param name="onlyInstancesWithValidName">if true only the SQL Server Instances with a valid instanceName will be returned, otherwise also SQL Server instances without an instance name will be retourned</param>
        /// <returns></returns>
        public List<SQLServerInstance> FindSQLServerInstancesInNetwork(string instanceName, bool onlyInstancesWithValidName)
        {
            // Discovery is best effort: on any failure the method returns the instances gathered
            // so far, possibly none, and records the exception.
            List<SQLServerInstance> foundInstances = new List<SQLServerInstance>();
            try
            {
                // SqlDataSourceEnumerator gathers the instances that answer its network request.
                // The column name constants used below come from the static using of LocalStatics,
                // except Version, which is read by literal name.
                DataTable dataTable = System.Data.Sql.SqlDataSourceEnumerator.Instance.GetDataSources();
                if (dataTable != null && dataTable.Rows != null)
                {
                    foreach (DataRow row in dataTable.Rows)
                    {
                        // A given instanceName is matched without regard to case, and
                        // onlyInstancesWithValidName is then ignored. For example "sqlexpress"
                        // matches a row whose InstanceName is "SQLEXPRESS".
                        if (instanceName != null)
                        {
                            if (row[dataRow_InstanceName].ToString().ToLower() != instanceName.ToLower())
                            {
                                continue;
                            }
                        }
                        else if (onlyInstancesWithValidName && row[dataRow_InstanceName].ToString().Trim().Length <= 0)
                        {
                            // With no name filter, rows whose instance name is empty or
                            // whitespace, as default instances report it, are skipped only when
                            // onlyInstancesWithValidName is true.
                            continue;
                        }

                        // Server name, instance name, clustered flag and version are passed on as
                        // the strings the enumerator returned.
                        SQLServerInstance foundInstance = new SQLServerInstance(
                            row[dataRow_ServerName].ToString(),
                            row[dataRow_InstanceName].ToString(),
                            row[dataRow_IsClustered].ToString(),
                            row["Version"].ToString()
                            );
                        foundInstances.Add(foundInstance);
                    }
                }
            }
            catch (Exception excp)
            {
                Logger.LogException(excp);
                _LastExceptions.Add(excp);
            }
            return foundInstances;
        }

        /// <summary>
        /// Trims a backup folder down to its newest files. A keep of zero or less leaves the folder
        /// untouched.
        /// </summary>
        public void removeOldBackupFiles(string path, int keep)
        {
            if (keep > 0)
            {
                try
                {
                    // Every file in the folder counts, whatever its extension, so other files
                    // placed there are sorted and deleted the same way.
                    var files = new DirectoryInfo(path).GetFiles("*.*");
                    // Pruning starts only once the folder holds at least keep files.
                    if (files.Length > 0 && files.Length >= keep)
                    {
                        // After this sort, index 0 is the file with the newest creation time.
                        Array.Sort(files, new FileCreationTimeComparer());
                        // Deletes from the oldest end down to and including index keep-1, leaving
                        // indices 0 to keep-2, so keep-1 files stay. For example keep 3 with 5
                        // files deletes indices 4, 3 and 2 and leaves the two newest.
                        for (int i = files.Length - 1; i >= (keep - 1); i--)
                        {
                            // A file that cannot be deleted is recorded, and the loop goes on with
                            // the next newer one.
                            try
                            {
                                files[i].Delete();
                            }
                            catch (Exception excp)
                            {
                                Logger.LogException(excp);
                                _LastExceptions.Add(excp);
                            }
                        }
                    }
                }
                catch (Exception excp)
                {
                    Logger.LogException(excp);
                    _LastExceptions.Add(excp);
                }
            }
        }

        /// <summary>
        /// CleanUp temporary backup directories created from this application
        /// </summary>
        public static void CleanUpTempBackDirectory()
        {
            // Both the enumeration and each deletion swallow failures without logging, so folders
            // that are locked or in use stay for a later run.
            try
            {
                // Only the direct subfolders of the temp root under the user's temp path are
                // visited. The root's name comes from LocalStatics.GetSpecialData and is the same
                // one GetTempDirectory builds under that path.
                foreach (var item in System.IO.Directory.GetDirectories(System.IO.Path.Combine(System.IO.Path.GetTempPath(), LocalStatics.GetSpecialData(Base64TextId._HCTempPath)), "*", System.IO.SearchOption.TopDirectoryOnly))
                {
                    try
                    {
                        // Compares calendar dates in UTC, so only folders created before today's
                        // UTC date go. A folder made at 23:50 UTC yesterday is removed just after
                        // midnight UTC, while one made this morning survives.
                        if (System.IO.Directory.GetCreationTimeUtc(item).Date < DateTime.UtcNow.Date)
                        {
                            // The recursive delete removes the folder together with any backup or
                            // restore files still inside it.
                            System.IO.Directory.Delete(item, true);
                        }
                    }
                    catch { }
                }
            }
            catch { }
        }

        /// <summary>
        /// Builds an SMO Server that is not yet connected; callers open it with
        /// ConnectionContext.Connect and close it themselves. With a trusted connection the Windows
        /// identity of this process is used and the user and password are ignored.
        /// </summary>
        private Server getServer(string serverName, bool useTrustedConnectionForBackup, string backupUser, string backupPassword)
        {
            // The log line carries the server and user name but not the password.
            Logger.LogActivity("Startig SetServer" + Environment.NewLine + "serverName: " + serverName + Environment.NewLine + "backupUser: " + backupUser);

            ServerConnection conn = new ServerConnection();
            conn.ServerInstance = serverName;
            if (useTrustedConnectionForBackup)
            {
                conn.LoginSecure = true;
            }
            else
            {
                conn.LoginSecure = false;
                conn.Login = backupUser;
                conn.Password = backupPassword;
            }
            return new Server(conn);
        }

        /// <summary>
        /// This function is meant to provide a temporary directory.
        /// </summary>
        /// <param name="destination">name of the backup or restore file or fullname</param>
        /// <param name="directorySecurity">pass null if no specific access is demanded, otherwise a additinal access on the directory will be given to this user, this user security can be achieved lateron by the function: getDirectorySecurity</param>
        /// <param name="tempDirectory">out parameter: output directory</param>
        /// <returns>returns if the temporaty output directory could be created</returns>
        public bool GetTempDirectory(string destination, DirectorySecurity directorySecurity, out string tempDirectory)
        {
            // Both outputs start as empty and false so that every failure path hands back an empty
            // directory name.
            tempDirectory = string.Empty;
            bool returnBool = false;
            try
            {
                // GetRandomFileName only produces a random name with an extension, such as
                // "k3xq2ab1.zfp", and creates no file. Its part without extension, "k3xq2ab1"
                // here, becomes the new folder's name.
                string fileName = Path.GetRandomFileName();
                // The existence check uses the bare name, so it looks in the process's current
                // directory.
                if (File.Exists(fileName))
                {
                    File.Delete(fileName);
                }

                string strInstallPath = Path.GetTempPath();
                // Probes the temp path by really creating a file, since a folder can exist and
                // still refuse writes. On failure the folder of destination is used instead; a
                // destination without a directory part then yields a path relative to the current
                // directory.
                if (!DirectoryIsWriteAble(strInstallPath))//Maybe can't write in the temporary directory   
                {
                    strInstallPath = Path.GetDirectoryName(destination);
                }

                // The default ACL gives full control to the current user and, when its name can be
                // resolved, to Authenticated Users.
                DirectorySecurity directorySecurity_GroupEveryoneOrAuthenticatedUser=getDirectorySecurity();
                // The temp root subfolder name is the one CleanUpTempBackDirectory scans, so
                // folders made under the system temp path are removed on a later day.
                strInstallPath = Path.Combine(strInstallPath, LocalStatics.GetSpecialData(Base64TextId._HCTempPath));
                tempDirectory = Path.Combine(strInstallPath, Path.GetFileNameWithoutExtension(fileName));
                // CreateDirectory also creates a missing temp root and applies the default ACL
                // while creating.
                if (!Directory.Exists(tempDirectory))
                {
                    Directory.CreateDirectory(tempDirectory, directorySecurity_GroupEveryoneOrAuthenticatedUser);
                }
                // A caller-supplied ACL is applied over the new folder. If that throws, the
                // default ACL is applied instead, and a failure there falls to the outer catch and
                // makes the method return false.
                if (directorySecurity != null)
                {
                    DirectoryInfo directoryInfo = new DirectoryInfo(tempDirectory);
                    try
                    {
                        directoryInfo.SetAccessControl(directorySecurity);
                    }
                    catch
                    {
                        directoryInfo.SetAccessControl(directorySecurity_GroupEveryoneOrAuthenticatedUser);
                    }
                }
                returnBool = true;
            }
            catch (Exception excp)
            {
                // Failures here are only logged and are not added to LastExceptions.
                Logger.LogException(excp);
                tempDirectory = string.Empty;
                returnBool = false;
            }
            return returnBool;
        }

        /// <summary>
        /// Builds two rules for each identity, one inheriting to subfolders and one to files, so
        /// everything later created inside the folder gets full control for those identities.
        /// </summary>
        private DirectorySecurity getDirectorySecurity()
        {
            string account = Environment.UserDomainName + @"\" + Environment.UserName;
            DirectorySecurity directorySecurity_GroupEveryoneOrAuthenticatedUser = new DirectorySecurity();
            directorySecurity_GroupEveryoneOrAuthenticatedUser.AddAccessRule(new FileSystemAccessRule(account, FileSystemRights.FullControl, InheritanceFlags.ContainerInherit, PropagationFlags.None, AccessControlType.Allow));
            directorySecurity_GroupEveryoneOrAuthenticatedUser.AddAccessRule(new FileSystemAccessRule(account, FileSystemRights.FullControl, InheritanceFlags.ObjectInherit, PropagationFlags.None, AccessControlType.Allow));
            try
            {
                // Translating the well-known Authenticated Users SID gives the group name in the
                // system's language, so the rule works on localized Windows. If translation fails,
                // the ACL keeps only the current user's rules.
                string groupVisinAllLanguages = new SecurityIdentifier(WellKnownSidType.AuthenticatedUserSid, null).Translate(typeof(NTAccount)).Value;

                directorySecurity_GroupEveryoneOrAuthenticatedUser.AddAccessRule(new FileSystemAccessRule(groupVisinAllLanguages, FileSystemRights.FullControl, InheritanceFlags.ContainerInherit, PropagationFlags.None, AccessControlType.Allow));
                directorySecurity_GroupEveryoneOrAuthenticatedUser.AddAccessRule(new FileSystemAccessRule(groupVisinAllLanguages, FileSystemRights.FullControl, InheritanceFlags.ObjectInherit, PropagationFlags.None, AccessControlType.Allow));
            }
            catch { }
            // The returned object is only a description; nothing is written to disk until a caller
            // creates a folder with it or applies it.
            return directorySecurity_GroupEveryoneOrAuthenticatedUser;
        }

        /// <summary>
        /// Returns true only if a file can really be created in dirPath. The probe file is deleted
        /// in finally whether or not creation worked, and deletion errors are ignored.
        /// </summary>
        private bool DirectoryIsWriteAble(string dirPath)
        {
            string tempFileName = string.Empty;
            try
            {
                tempFileName = Path.GetRandomFileName();
                // The using block closes the new file at once so it can be deleted in finally.
                using (File.Create(Path.Combine(dirPath, tempFileName))) { }
                return true;
            }
            catch 
            { return false; }
            finally 
            {
                if (!string.IsNullOrEmpty(tempFileName))
                {
                    try
                    {
                        File.Delete(Path.Combine(dirPath, tempFileName));
                    }
                    catch { }
                }
            }
        }

        /// <summary>
        /// grant security on the given directory for group "Authenticated Users"
        /// </summary>
        /// <param name="directory"></param>
        private void SetDirectorySecurity(string directory)
        {
            //directry for file destination
            try
            {
                // Leaves the ACL alone when Authenticated Users already holds an allow FullControl
                // rule. Otherwise it adds one through the constructor without inheritance flags,
                // so the new rule covers this directory itself.
                Logger.LogActivity("SetDirectorySecurity: "+directory+" ...");
                DirectorySecurity ds = Directory.GetAccessControl(directory);
                SecurityIdentifier usersSid = new SecurityIdentifier(WellKnownSidType.AuthenticatedUserSid, null);
                bool exists = false;
                // Inherited rules are included, and identities come back as SIDs so they compare
                // with usersSid. Only the first rule found for that SID is judged; if it is not an
                // allow rule with exactly FullControl, a new rule is added.
                foreach (FileSystemAccessRule fsar in ds.GetAccessRules(true, true, typeof(SecurityIdentifier)))
                {
                    if (fsar.IdentityReference == usersSid)
                    {
                        // Rights must equal FullControl exactly; a rule that grants, for example,
                        // only Modify counts as missing.
                        if (fsar.AccessControlType == AccessControlType.Allow &&
                                fsar.FileSystemRights == FileSystemRights.FullControl)
                        {
                            exists = true;
                        }
                        break;
                    }
                }
                if (!exists)
                {
                    ds.AddAccessRule(new FileSystemAccessRule(usersSid, FileSystemRights.FullControl, AccessControlType.Allow));
                    // Writing the ACL back needs the right to change permissions on the folder; a
                    // refusal is logged and recorded and the caller carries on.
                    Directory.SetAccessControl(directory, ds);
                }
            }
            catch (Exception excp)
            {
                Logger.LogException(excp);
                _LastExceptions.Add(excp);
            }
        }

        /// <summary>
        /// Grant security for group "Authenticated User" on a file
        /// </summary>
        /// <param name="file"></param>
        private void SetFileSecurity(string file)
        {
            //file destination
            try
            {
                // Same check-then-grant as SetDirectorySecurity, applied to one file;
                // RestoreFromFile uses it on the backup file before the server reads it.
                Logger.LogActivity("SetFileSecurity: " + file + " ...");
                // Reads the file's current ACL; a missing file throws here and ends in the catch
                // below.
                FileSecurity fs = File.GetAccessControl(file);
                SecurityIdentifier usersSid = new SecurityIdentifier(WellKnownSidType.AuthenticatedUserSid, null);
                bool exists = false;
                foreach (FileSystemAccessRule fsar in fs.GetAccessRules(true, true, typeof(SecurityIdentifier)))
                {
                    if (fsar.IdentityReference == usersSid)
                    {
                        if (fsar.AccessControlType == AccessControlType.Allow &&
                                fsar.FileSystemRights == FileSystemRights.FullControl)
                        {
                            exists = true;
                        }
                        break;
                    }
                }
                if (!exists)
                {
                    fs.AddAccessRule(new FileSystemAccessRule(usersSid, FileSystemRights.FullControl, AccessControlType.Allow));
                    File.SetAccessControl(file, fs);
                }
            }
            catch (Exception excp)
            {
                Logger.LogException(excp);
                _LastExceptions.Add(excp);
            }
        }

        /// <summary>
        /// Find one sql server service by instance name
        /// </summary>
        /// <param name="instanceName"></param>
        /// <returns></returns>
        public Service findServiceByInstanceName(string prefixData, string instanceName)
        {
            // Looks the service up through the WMI-based ManagedComputer of the local machine. The
            // key is prefixData and instanceName joined with nothing between, so prefixData must
            // carry any separator. Returns null when no such service exists or WMI fails.
            try{
                ManagedComputer computer = new ManagedComputer();
                Service curService = null;
                // Contains is checked before the indexer so an unknown name yields null instead of
                // an exception.
                if (computer.Services.Contains(prefixData + instanceName))
                {
                    curService = computer.Services[prefixData + instanceName];
                }
                computer = null;
                return curService;
            }
            catch (Exception excp)
            {
                Logger.LogException(excp);
                _LastExceptions.Add(excp);
            }
            return null;
        }

        /// <summary>
        /// Enable service for Autostart
        /// </summary>
        /// <param name="instanceName">Instance name</param>
        /// <param name="enableForAutostart">enable for autostart</param>
        /// <param name="startOrStopAfterOperation">if true => start service if enableForAutostart is true, otherwise service will be stopped</param>
        public void enableService(string prefix, string instanceName, bool enableForAutostart, bool startOrStopAfterOperation)
        {
            int loopCount;
            try
            {
                // A missing service makes the whole method do nothing.
                Service curService = findServiceByInstanceName(prefix, instanceName);
                if (curService != null)
                {//operate on the service
                    // With startOrStopAfterOperation true, enableForAutostart true only starts the
                    // service and false only stops it. This runs before the start-mode change, so
                    // a Disabled service is first switched to Manual inside restartService.
                    if (startOrStopAfterOperation)
                    {
                        if (enableForAutostart)
                        {
                            restartService(prefix, instanceName, false, true);
                        }
                        else
                        {
                            restartService(prefix, instanceName, true, false);
                        }
                    }
                    //first operate on SQLServer service StartMode
                    curService.Refresh();
                    // Sets Auto or Manual through WMI and commits it with Alter; this method never
                    // writes Disabled.
                    curService.StartMode = enableForAutostart ? ServiceStartMode.Auto : ServiceStartMode.Manual;
                    curService.Alter();
                    // Short pause before a new WMI read so the committed start mode has a chance
                    // to show.
                    Thread.Sleep(250);
                    loopCount = 0;
                    // A separate Service object is fetched to read the applied start mode. It is
                    // refreshed every 500 ms for at most 121 tries, about a minute, and the method
                    // then returns without error even if the mode never matched.
                    Service changeObserver = findServiceByInstanceName(prefix, instanceName);
                    while (changeObserver.StartMode != (enableForAutostart ? ServiceStartMode.Auto : ServiceStartMode.Manual))
                    {
                        Thread.Sleep(500);
                        changeObserver.Refresh();
                        loopCount++;
                        if (loopCount > 120) break;//alle Versuche sind gescheitert
                    }
                }
            }
            catch (Exception excp)
            {
                Logger.LogException(excp);
                _LastExceptions.Add(excp);
            }
        }

        /// <summary>
        /// Restart server instance
        /// </summary>
        public void restartService(string prefix, string instanceName,bool stopService,bool startService)
        {
            // Stop and start are separate steps in their own try blocks, so a failed stop is
            // recorded and the start is still tried. Passing only one flag makes this a plain stop
            // or a plain start.
            int loopCount;
            try
            {
                Service curService = findServiceByInstanceName(prefix, instanceName);
                if (curService != null)
                {//operate on the service

                    //first stop service
                    try
                    {
                        if (stopService)
                        {
                            // Switching to Manual here means a service that had been Auto and was
                            // found Disabled comes back as Manual, not Auto. Alter commits the
                            // change and Refresh rereads the object before Stop.
                            if (curService.StartMode == ServiceStartMode.Disabled)
                            //previous AutoStart value replaced by Disabled value by the SQL Server restart process
                            {//if stop then first enable it, otherwise throw exception cause of disabled service
                                curService.StartMode = ServiceStartMode.Manual;
                                curService.Alter();
                                curService.Refresh();
                            }
                            //stop service
                            curService.Stop();
                            // Polls every 500 ms until the service reports Stopped, giving up
                            // after 121 refreshes, about 60 seconds, without raising an error; the
                            // start step runs either way.
                            loopCount = 0;
                            while (curService.ServiceState != ServiceState.Stopped)
                            {
                                Thread.Sleep(500);
                                curService.Refresh();
                                loopCount++;
                                if (loopCount > 120) break;//alle Versuche sind gescheitert
                            }
                            curService.Refresh();
                        }
                    }
                    catch (Exception excp)
                    {
                        Logger.LogException(excp);
                        _LastExceptions.Add(excp);
                    }

                    try
                    {
                        if (startService)
                        {
                            if (curService.StartMode == ServiceStartMode.Disabled)
                            //AutoStart value replaced by Disabled value during the SQL Server restart process
                            {//if stop then first enable it, otherwise throw exception cause of disabled service
                                curService.StartMode = ServiceStartMode.Manual;
                                curService.Alter();
                                curService.Refresh();
                            }
                            //Start
                            curService.Start();
                            // Start polling also waits up to about 60 seconds. The extra check on
                            // the tenth try, about 5 seconds in, ends the wait early when ExitCode
                            // is 1066, the Win32 code a service reports when it stops with its own
                            // service-specific error.
                            loopCount = 0;
                            while (curService.ServiceState != ServiceState.Running)
                            {
                                Thread.Sleep(500);
                                curService.Refresh();
                                loopCount++;
                                //one service refresh lasts 20 seconds => if in may different environment this is normal, so best way is not to trow an exception in this instance
                                if ((loopCount == 10 && curService.ExitCode==1066) || loopCount > 120) break;//alle Versuche sind gescheitert
                            }
                        }
                    }
                    catch (Exception excp)
                    {
                        Logger.LogException(excp);
                        _LastExceptions.Add(excp);
                    }
                }
            }
            catch (Exception excp)
            {
                Logger.LogException(excp);
                _LastExceptions.Add(excp);
            }
        }

        /// <summary>
        /// Enable Disable network protocol TCP/IP
        /// </summary>
        /// <param name="enableRemoteConnection">true= enable TCP/IP</param>
        public void enableDisableRemoteConnection(string instanceName, bool enableRemoteConnection, bool forX64)
        {
            // Short form that toggles only the Tcp protocol flag: enableStaticPorts false and port
            // 0 leave the port settings of every IP address as they are.
            enableDisableRemoteConnection(instanceName, enableRemoteConnection, false, 0, forX64);
        }

        /// <summary>
        /// Enable Disable network protocol TCP/IP
        /// </summary>
        /// <param name="enableRemoteConnection">true= enable TCP/IP</param>
        /// <param name="enableStaticPorts"></param>
        /// <param name="portNumber"></param>
        public void enableDisableRemoteConnection(string instanceName, bool enableRemoteConnection, bool enableStaticPorts, int portNumber, bool forX64)
        {
            IPAddressPropertyCollection ipAddress;
            ServerProtocol networkProtocol;
            int loopCount;
            try
            {
                // ManagedComputer reads the local WMI configuration provider. Use64bit selects the
                // 64-bit provider, which lists 64-bit installations; isRemoteConnectionEnabled
                // reports through isX64 which provider found an instance.
                ManagedComputer computer = new ManagedComputer();
                if (forX64)
                {
                    computer.ConnectionSettings.ProviderArchitecture = ProviderArchitecture.Use64bit;
                }
                // A null name falls back to the SQLEXPRESSINSTANCE_NAME constant, and a name not
                // found on this machine makes the method do nothing.
                if (instanceName == null)
                    instanceName = SQLEXPRESSINSTANCE_NAME;
                if (computer.ServerInstances.Contains(instanceName))
                {
                    // The Tcp protocol entry of the instance; IsEnabled set here is committed by
                    // Alter below.
                    networkProtocol = computer.ServerInstances[instanceName].ServerProtocols["Tcp"];
                    networkProtocol.IsEnabled = enableRemoteConnection;
                    // For each IP entry, enabling writes an empty TcpDynamicPorts and TcpPort set
                    // to portNumber, while disabling writes TcpDynamicPorts "0" and an empty
                    // TcpPort. For example enabling with port 1433 gives dynamic "" and port
                    // "1433". An entry without one of these properties keeps it as is.
                    if (enableStaticPorts && networkProtocol.IPAddresses != null)
                    {
                        foreach (ServerIPAddress curIp in networkProtocol.IPAddresses)
                        {
                            ipAddress = curIp.IPAddressProperties;
                            if (ipAddress.Contains("Enabled"))
                                ipAddress["Enabled"].Value = enableRemoteConnection;
                            if (ipAddress.Contains("TcpDynamicPorts"))
                                ipAddress["TcpDynamicPorts"].Value = enableRemoteConnection ? string.Empty : "0";
                            if (ipAddress.Contains("TcpPort"))
                                ipAddress["TcpPort"].Value = enableRemoteConnection ? portNumber.ToString() : string.Empty;
                        }
                    }
                    // Alter commits the protocol and address changes to the instance
                    // configuration. The engine picks such changes up when it starts, so the
                    // service is fully stopped and started under its MsSqlPrefix name.
                    networkProtocol.Alter();
                    Thread.Sleep(250);
                    restartService(MsSqlPrefix, instanceName, true, true);
                    loopCount = 0;
                    // A fresh ManagedComputer rereads the configuration, using the default
                    // provider rather than the 64-bit one chosen above. It polls the Tcp flag up
                    // to 121 times at 500 ms, then returns without error.
                    ManagedComputer observer = new ManagedComputer();
                    if (observer.ServerInstances[instanceName] != null)
                    {
                        while (observer.ServerInstances[instanceName].ServerProtocols["Tcp"].IsEnabled != enableRemoteConnection)
                        {
                            Thread.Sleep(500);
                            observer.Refresh();
                            loopCount++;
                            if (loopCount > 120) break;//alle Versuche sind gescheitert
                        }
                    }
                }
            }
            catch (Exception excp)
            {
                Logger.LogException(excp);
                _LastExceptions.Add(excp);
            }
        }

        /// <summary>
        /// Returns if remote connections are enabled for the given instance
        /// </summary>
        /// <param name="instanceName">instance name like SQLEXPRESS2008R2</param>
        /// <param name="isX64">returns the x64 state if the instance uses x64 or x84 if Wow64</param>
        /// <returns>returns true if Remote connction for the given instance name and given architecture is enabled</returns>
        /// <Sample>
        /// bool isX64 = false;
        /// bool remoteConnectionIsEnabled = <b>isRemoteConnectionEnabled</b>(instanceName, out isX64);
        /// </Sample>/// 
        public bool isRemoteConnectionEnabled(string instanceName, out bool isX64)
        {
            // The default WMI provider is asked first and the 64-bit one second; isX64 becomes
            // true only when the second finds the instance. An instance found by neither returns
            // false.
            isX64 = false;
            try
            {
                ManagedComputer computer = new ManagedComputer();
                if (computer.ServerInstances.Contains(instanceName))
                {
                    return computer.ServerInstances[instanceName].ServerProtocols["Tcp"].IsEnabled;
                }
                else
                {
                    computer = new ManagedComputer();
                    // A new ManagedComputer is built because the provider architecture has to be
                    // set before any instance is read.
                    computer.ConnectionSettings.ProviderArchitecture = ProviderArchitecture.Use64bit;
                    if (computer.ServerInstances.Contains(instanceName))
                    {
                        isX64 = true;
                        return computer.ServerInstances[instanceName].ServerProtocols["Tcp"].IsEnabled;
                    }
                }
            }
            catch (Exception excp)
            {
                Logger.LogException(excp);
                _LastExceptions.Add(excp);
            }
            return false;
        }

        /// <summary>
        /// Shrinks only the first log file of the database using TruncateOnly, which releases free
        /// space at the end of the file without moving pages. The connection is closed in finally
        /// even if it was open on entry, so callers must reconnect. Errors are only logged as
        /// activity and are not added to LastExceptions.
        /// </summary>
        public bool ShrinkLogFile(Server server, string databaseName)
        {
            try
            {
                if (!server.ConnectionContext.IsOpen)
                {
                    Logger.LogActivity("ShrinkLogFile open connection ...");
                    server.ConnectionContext.Connect();
                }
                // Throws if the database name is unknown, which ends in the catch and a false
                // result.
                server.Databases[databaseName].LogFiles[0].Shrink(10, ShrinkMethod.TruncateOnly);
                Logger.LogActivity("ShrinkLogFile end");
                return true;
            }
            catch (Exception excp)
            {
                Logger.LogActivity("SQLServerBackup.cs Error ShrinkLogFile: " + excp.Message);
                return false;
            }
            finally
            {
                try
                {
                    if (server.ConnectionContext.IsOpen)
                    {
                        Logger.LogActivity("ShrinkLogFile closing connection ...");
                        server.ConnectionContext.Disconnect();
                    }
                }
                catch
                {
                    Logger.LogActivity("SQLServerBackup.cs Warn ShrinkLogFile: Could not disconnect from connection");
                }
            }
        }

        /// <summary>
        /// Creates a sql server login and sets its default database
        /// </summary>
        /// <param name="serverName">server instance name</param>
        /// <param name="useTrustedConnectionForBackup">bool if trusted connection should be used</param>
        /// <param name="backupUser">given backup user if login already exists, supply empty parameters if use Windows login</param>
        /// <param name="backupPassword">given backup password if login already exists, supply empty parameters if use Windows login</param>
        /// <param name="newUser_Name">the user name of the login</param>
        /// <param name="newUser_Password">the password of the login</param>
        /// <param name="newUser_LoginType">login type</param>
        /// <param name="newUser_DefaultDatabase">default database</param>
        /// <param name="newUser_LoginCreateOption">options used when the login is created</param>
        /// <param name="serverRoles">the roles assigned to the logins</param>
        /// <returns></returns>
        public bool createOrEnableSQLServerLogin(string serverName, bool useTrustedConnectionForBackup, string sqlServerAdminUser, string sqlServerAdminPassword,
            string newUser_Name, string newUser_Password, LoginType newUser_LoginType, string newUser_DefaultDatabase, LoginCreateOptions newUser_LoginCreateOption, string[] serverRoles)
        {
            // retVal stays true unless an exception reaches the outer catch; failures to add
            // single roles leave it unchanged.
            bool retVal = true;
            Server server = getServer(serverName, useTrustedConnectionForBackup, sqlServerAdminUser, sqlServerAdminPassword);
            Microsoft.SqlServer.Management.Smo.Login login = null;
            try
            {
                //set mixed mode authentication first if needed
                if (!string.IsNullOrEmpty(sqlServerAdminUser) && !string.IsNullOrEmpty(sqlServerAdminPassword))
                {
                    // Only when both admin user and password are non-empty is the instance
                    // switched to mixed authentication. That change needs a service restart, which
                    // drops the open connection, so a new Server is built and connected
                    // afterwards.
                    server.ConnectionContext.Connect();
                    if (setLoginMode(server, ServerLoginMode.Mixed))
                    {
                        Logger.LogActivity("set login mode to mixed and restarting sql server instance");
                        restartService(MsSqlPrefix, server.InstanceName, true, true);
                    }
                    Logger.LogActivity("set login mode complete, now reconnect");
                    server = getServer(serverName, useTrustedConnectionForBackup, sqlServerAdminUser, sqlServerAdminPassword);
                    server.ConnectionContext.Connect();
                }
                // Covers the path without admin credentials, where nothing has connected yet.
                if (!server.ConnectionContext.IsOpen)
                {
                    server.ConnectionContext.Connect();
                }

                if (server.Logins != null)
                {
                    foreach (Login curLogin in server.Logins)
                    {
                        // Existing logins are matched by trimmed name without regard to case. A
                        // match is enabled if needed and gets the new password, but its default
                        // database and login type stay as they were.
                        if (curLogin.Name.ToLower().Trim() == newUser_Name.ToLower().Trim())
                        {
                            login = curLogin;
                            if (curLogin.IsDisabled)
                            {
                                curLogin.Enable();
                            }
                            // Alter after ChangePassword sends the enable change to the server as
                            // well.
                            curLogin.ChangePassword(newUser_Password);
                            curLogin.Alter();
                            break;
                        }
                    }
                }
                if (login == null)
                {
                    // Reached when no existing login matched or the Logins collection was null.
                    Logger.LogActivity("login: " + newUser_Name + " doesn't exist will be created ...");
                    // A new login gets the given default database and type and is created with the
                    // password and create options in one call.
                    login = new Login(server, newUser_Name);
                    login.DefaultDatabase = newUser_DefaultDatabase;
                    login.LoginType = newUser_LoginType;
                    login.Create(newUser_Password, newUser_LoginCreateOption);
                }
                //add roles
                if (login != null)
                {
                    // Roles are added one at a time; a role that fails, for example because of a
                    // wrong role name, is recorded and the others are still tried.
                    if (serverRoles != null && serverRoles.Length > 0)
                    {
                        foreach (string curRole in serverRoles)
                        {
                            try
                            {
                                login.AddToRole(curRole);
                            }
                            catch (Exception excp)
                            {
                                Logger.LogException(excp);
                                _LastExceptions.Add(excp);
                            }
                        }
                    }
                }
            }
            catch (Exception excp)
            {
                Logger.LogException(excp);
                _LastExceptions.Add(excp);
                retVal = false;
            }
            finally
            {
                // Closes whichever Server is current, which may be the one rebuilt after the mode
                // switch.
                try
                {
                    if (server.ConnectionContext.IsOpen)
                    {
                        Logger.LogActivity("closing connection...");
                        server.ConnectionContext.Disconnect();
                    }
                }
                catch (Exception excp)
                {
                    Logger.LogException(excp);
                    _LastExceptions.Add(excp);
                }
            }
            return retVal;
        }

        /// <summary>
        /// Returns a logins list as known by the provided server
        /// </summary>
        /// <param name="serverName">server instance name</param>
        /// <param name="useTrustedConnectionForBackup">bool if trusted connection should be used</param>
        /// <param name="sqlServerAdminUser">given backup user if login already exists, supply empty parameters if use Windows login</param>
        /// <param name="sqlServerAdminPassword">given backup password if login already exists, supply empty parameters if use Windows login</param>
        /// <returns>List of login objects, possibly empty</returns>
        public  List<Login> GetSQLServerLogins(string serverName, bool useTrustedConnectionForBackup, string sqlServerAdminUser, string sqlServerAdminPassword)
        {
            // Connects, copies every login of the instance into a new list and disconnects. On
            // failure the list holds whatever was read so far, possibly nothing. The returned
            // Login objects still belong to this method's Server instance.
            Server server = getServer(serverName, useTrustedConnectionForBackup, sqlServerAdminUser, sqlServerAdminPassword);
            List<Login> loginsReturns = new List<Login>();

            try
            {
                server.ConnectionContext.Connect();

                if (server.Logins != null)
                {
                    foreach (Login curLogin in server.Logins)
                    {
                        loginsReturns.Add(curLogin);
                    }
                }
            }
            catch (Exception excp)
            {
                Logger.LogException(excp);
                _LastExceptions.Add(excp);
            }
            finally
            {
                try
                {
                    server.ConnectionContext.Disconnect();
                }
                catch (Exception excp)
                {
                    Logger.LogException(excp);
                    _LastExceptions.Add(excp);
                }
            }
            return loginsReturns;
        }

        /// <summary>
        /// Enables or disables SQL Server Logins
        /// </summary>
        /// <param name="serverName">server instance name</param>
        /// <param name="useTrustedConnectionForBackup">bool if trusted connection should be used</param>
        /// <param name="sqlServerAdminUser">given backup user if login already exists, supply empty parameters if use Windows login</param>
        /// <param name="sqlServerAdminPassword">given backup password if login already exists, supply empty parameters if use Windows login</param>
        /// <param name="loginsToDrop">Logins to disable/enable</param>
        /// <param name="disable">true if should be disabled false if to be enabled</param>
        /// <returns></returns>
        public bool DisableOrEnableLogins(string serverName, bool useTrustedConnectionForBackup, string sqlServerAdminUser, string sqlServerAdminPassword
            , List<Login> loginsToDrop, bool disable, bool deleteIfDisableIsNotAllowed)
        {
            // A null or empty list counts as success, and no connection is made.
            if (loginsToDrop == null || loginsToDrop.Count <= 0) return true;
            bool retVal = true;
            // The Server connected here is a separate object; Refresh, Disable, Enable, Alter and
            // Drop below run through each Login object's own parent server as supplied.
            Server server = getServer(serverName, useTrustedConnectionForBackup, sqlServerAdminUser, sqlServerAdminPassword);

            try
            {
                server.ConnectionContext.Connect();

                foreach (Login curLogin in loginsToDrop)
                {
                    try
                    {
                        // Refresh rereads the current state so the disabled check is not based on
                        // old data; only logins whose state differs from the request are altered.
                        curLogin.Refresh();
                        if (disable && !curLogin.IsDisabled)
                        {
                            curLogin.Disable();
                            curLogin.Alter();
                        }
                        else if (!disable && curLogin.IsDisabled)
                        {
                            curLogin.Enable();
                            curLogin.Alter();
                        }
                    }
                    catch (Exception excp)
                    {
                        Logger.LogException(excp);
                        // When disabling fails and deleteIfDisableIsNotAllowed is set, the login
                        // is dropped instead. A successful drop counts as success and the earlier
                        // exception is only logged, while a failed drop records its own exception
                        // and marks the result false.
                        if (disable && deleteIfDisableIsNotAllowed)
                        {
                            try
                            {
                                curLogin.Drop();
                                continue;
                            }
                            catch (Exception excp2)
                            {
                                Logger.LogException(excp2);
                                _LastExceptions.Add(excp2);
                                retVal = false;
                                continue;
                            }
                        }
                        _LastExceptions.Add(excp);
                        retVal = false;
                    }
                }
            }
            catch (Exception excp)
            {
                Logger.LogException(excp);
                _LastExceptions.Add(excp);
                retVal = false;
            }
            finally
            {
                try
                {
                    server.ConnectionContext.Disconnect();
                }
                catch (Exception excp)
                {
                    Logger.LogException(excp);
                    _LastExceptions.Add(excp);
                }
            }
            return retVal;
        }

        /// <summary>
        /// create a backup of the given database
        /// </summary>
        /// <param name="serverName">server instance name</param>
        /// <param name="useTrustedConnectionForBackup">bool if trusted connection should be used</param>
        /// <param name="backupUser">given backup user if login already exists, supply empty parameters if use Windows login</param>
        /// <param name="backupPassword">given backup password if login already exists, supply empty parameters if use Windows login</param>
        /// <param name="databaseName">name of database to backup</param>
        /// <param name="backupFileName">destination file name</param>
        /// <returns>if sccessful</returns>
        public bool CreateBackupToFile(string serverName, bool useTrustedConnectionForBackup, string backupUser, string backupPassword
            , string databaseName, string backupFileName)
        {
            // Returns true unless the connection or the backup itself throws; directory, ACL and
            // old-file cleanup failures are recorded and the backup still runs.
            bool returnValue = true;

            Server server = getServer(serverName, useTrustedConnectionForBackup, backupUser, backupPassword);

            // Runs before connecting because ShrinkLogFile opens and then closes its own
            // connection on the same Server object; a failed shrink does not stop the backup.
            ShrinkLogFile(server, databaseName);

            try
            {
                server.ConnectionContext.Connect();
                Microsoft.SqlServer.Management.Smo.Backup backup = new Backup();
                // A full database backup. Initialize is not set, so the backup would be appended
                // to an existing file; deleting the old file below keeps each file to this one
                // backup set.
                backup.Action = BackupActionType.Database;
                backup.Database = databaseName;

                // Attaches the delegate as it is now; PercentComplete then reports progress of
                // this backup to every handler in it.
                if (_PercentCompleteEventHandler != null)
                {
                    backup.PercentComplete += _PercentCompleteEventHandler;
                }

                try
                {
                    // The backup file is written by the SQL Server service rather than this
                    // process, so the target folder is created and opened to Authenticated Users
                    // before the backup runs.
                    string fileDirectory = Path.GetDirectoryName(backupFileName);
                    if (!Directory.Exists(fileDirectory))
                    {
                        Directory.CreateDirectory(fileDirectory);
                    }
                    //grant security on the created directory for group "Authenticated Users"
                    SetDirectorySecurity(fileDirectory);
                }
                catch (Exception excp)
                {
                    Logger.LogException(excp);
                    _LastExceptions.Add(excp);
                }

                //delete existing backup file ... maybe there are some problem with grants for file
                try
                {
                    // A file that cannot be deleted is recorded, and the backup is still tried
                    // against it.
                    if (File.Exists(backupFileName))
                    {
                        File.Delete(backupFileName);
                    }
                }
                catch (Exception excp)
                {
                    Logger.LogException(excp);
                    _LastExceptions.Add(excp);
                }

                // SqlBackup blocks until the backup ends and raises PercentComplete while it runs.
                backup.Devices.Add(new BackupDeviceItem(backupFileName, DeviceType.File));
                backup.SqlBackup(server);
                Logger.LogActivity("Backup completed." + Environment.NewLine + "serverName: " + databaseName + Environment.NewLine + "backupFileName: " + backupFileName);
            }
            catch (Exception excp)
            {
                Logger.LogException(excp);
                _LastExceptions.Add(excp);
                returnValue = false;
            }
            finally {
                try
                {
                    server.ConnectionContext.Disconnect();
                }
                catch (Exception excp)
                {
                    Logger.LogException(excp);
                    _LastExceptions.Add(excp);
                }
            }
            return returnValue;
        }

        /// <summary>
        /// Changes the server authentication mode if needed
        /// </summary>
        /// <param name="server">SQL Server 2008 Management Object</param>
        /// <param name="loginMode">ServerLoginMode.Mixed, ServerLoginMode.Integrated or ServerLoginMode.None</param>
        /// <returns>true if a change was needed and was changed</returns>
        private bool setLoginMode(Server server, ServerLoginMode loginMode)
        {
            if (server.Settings.LoginMode != loginMode)
            {
                //Enable SQL Authentication if logging in with a SQL Admin user
                server.Settings.LoginMode = loginMode;
                server.Alter();
                return true;
            }
            return false;
        }

        /// <summary>
        /// Restores the backup to file
        /// </summary>
        /// <param name="databaseFile">Database file name</param>
        /// <param name="databaseLogFile">Database log file name</param>
        /// <param name="serverName">server instance name</param>
        /// <param name="useTrustedConnectionForBackup">bool if trusted connection should be used</param>
        /// <param name="backupUser">given backup user if login already exists, supply empty parameters if use Windows login</param>
        /// <param name="backupPassword">given backup password if login already exists, supply empty parameters if use Windows login</param>
        /// <param name="databaseName">name of database to recover</param>
        /// <param name="backupFileName">file of the backup</param>
        /// <param name="destinationDir">destination directory where to restore to</param>
        /// <param name="dropAndReCreateDBUser">is set true then the db user will be dropped, given parameters are used to connect</param>
        /// <param name="internal_dbUser">the username in the database (after restore)</param>
        /// <param name="reCreateDBServerUser">if set true, then a server user for internal_dbUser will be created, given parameters are used to connect</param>
        /// <param name="dbServerUser">server user for internal_dbUser</param>
        /// <param name="dbServerPassword">serrver password for internal_dbUser</param>
        /// <returns></returns>
        public RecoveryReturnCode RestoreFromFile(string serverName, bool useTrustedConnectionForBackup, string backupUser, string backupPassword
            , string databaseName, string databaseFile, string databaseLogFile, string backupFileName, string destinationDir
            , bool dropAndReCreateDBUser, string internal_dbUser, bool reCreateDBServerUser, string dbServerUser, string dbServerPassword)
        {
            // Result is OK, Warn when the database's stored version matches neither known version,
            // or Error on a failed restore or connection problem.
            RecoveryReturnCode retVal = RecoveryReturnCode.OK;
            // A failure to clear the pools is recorded and does not stop the restore.
            try
            {
                //close all pooled connections to prevent server side connected pooled connections blocking the SMO method killallprocesses later on
                SqlConnection.ClearAllPools();
            }
            catch (Exception excp)
            {
                Logger.LogException(excp);
                _LastExceptions.Add(excp);
            }

            Server server = getServer(serverName,useTrustedConnectionForBackup, backupUser, backupPassword);
            // Records whether this call switched the instance to mixed mode, so the service is
            // restarted once more near the end.
            bool changedAuthenticationMode = false;
            try
            {
                Logger.LogActivity("open connection ...");
                server.ConnectionContext.Connect();

                if (setLoginMode(server, ServerLoginMode.Mixed))
                {
                    changedAuthenticationMode = true;
                }
                try
                {
                    Logger.LogActivity("KillAllProcesses from database ...");

                    // Ends every session using the target database so the restore can take it
                    // over; a failure is recorded and the restore still goes on.
                    server.KillAllProcesses(databaseName);
                }
                catch(Exception excp)
                {
                    Logger.LogException(excp);
                    _LastExceptions.Add(excp);
                }
                try
                {
                    Logger.LogActivity("restart of sql server service ...");
                    // The restart drops every remaining connection and applies a login-mode change
                    // made just above; the extra second gives the engine time before the restore
                    // is sent.
                    restartService(MsSqlPrefix, server.InstanceName, true, true);
                    Thread.Sleep(1000);
                }
                catch (Exception excp)
                {
                    Logger.LogException(excp);
                    _LastExceptions.Add(excp);
                }

                //Restore database
                Restore restore = new Restore();
                restore.Action = RestoreActionType.Database;
                restore.Database = databaseName;
                // ReplaceDatabase overwrites an existing database of that name even if it came
                // from a different backup.
                restore.ReplaceDatabase = true;

                // The delegate attached here is the one held at this moment, so progress goes to
                // the handlers subscribed before the restore began.
                if (_PercentCompleteEventHandler != null)
                {
                    restore.PercentComplete += _PercentCompleteEventHandler;
                }

                restore.Devices.Add(new BackupDeviceItem(backupFileName, DeviceType.File));

                //grant security on the given file for group "Authenticated Users"
                try
                {
                    // The server reads the backup file under its own service account, so
                    // Authenticated Users is granted access to the file first; a failure is
                    // recorded and the restore is still tried.
                    SetFileSecurity(backupFileName);
                }
                catch (Exception excp)
                {
                    Logger.LogException(excp);
                    _LastExceptions.Add(excp);
                }

                //grant security on the created directory for group "Authenticated Users"
                try
                {
                    // The destination folder is created when missing and opened to Authenticated
                    // Users, since the service writes the restored data and log files there.
                    if (!Directory.Exists(destinationDir))
                    {
                        Directory.CreateDirectory(destinationDir);
                    }
                    SetDirectorySecurity(destinationDir);
                }
                catch (Exception excp)
                {
                    Logger.LogException(excp);
                    _LastExceptions.Add(excp);
                }
                // Logical names are taken from the physical names by cutting at the first dot, so
                // "Shop.mdf" gives "Shop" and "Shop_log.ldf" gives "Shop_log". A name with no dot,
                // or starting with one, is used whole. They must equal the logical names stored in
                // the backup or the restore fails.
                string baseFileName = databaseFile;
                string baseLogFileName = databaseLogFile;
                if (baseFileName.IndexOf('.') > 0)
                {
                    baseFileName = baseFileName.Substring(0, baseFileName.IndexOf('.'));
                }
                if (baseLogFileName.IndexOf('.') > 0)
                {
                    baseLogFileName = baseLogFileName.Substring(0, baseLogFileName.IndexOf('.'));
                }

                // Each logical file is moved into destinationDir with exactly one backslash
                // between, so "D:\Data\" and "Shop.mdf" become "D:\Data\Shop.mdf".
                restore.RelocateFiles.Add(new RelocateFile(baseFileName, destinationDir.TrimEnd('\\') + @"\" + databaseFile));
                restore.RelocateFiles.Add(new RelocateFile(baseLogFileName, destinationDir.TrimEnd('\\') + @"\" + databaseLogFile));
                try
                {
                    // Only FailedOperationException is handled here; any other exception goes to
                    // the outer catch and skips user setup, the version check and the
                    // anonymization script.
                    restore.SqlRestore(server);
                }
                catch (FailedOperationException exWrap)
                {
                    // A failed restore stores its message as WarnMessage, marks the result Error
                    // and builds a new connection so setDbUsage can still run.
                    _LastExceptions.Add(exWrap);
                    Logger.LogException(exWrap);
                    setWarnMessage(exWrap.Message);
                    retVal = RecoveryReturnCode.Error;
                    //cause of throwing an exception the interanl SMO methods may mess with the connection  => reconnect
                    try
                    {
                        if (server.ConnectionContext.IsOpen)
                        {
                            server.ConnectionContext.Disconnect();
                        }
                    }
                    catch (Exception) { }
                    if (server != null && !server.ConnectionContext.IsOpen)
                    {
                        server = getServer(serverName, useTrustedConnectionForBackup, backupUser, backupPassword);
                        server.ConnectionContext.Connect();
                    }
                }
                // User and login setup runs even after a failed restore. An Error result then
                // returns right away; since that return is inside try, the finally block still
                // disconnects, but the final log shrink and the mode-change restart are skipped.
                setDbUsage(serverName, backupUser, backupPassword, databaseName, dropAndReCreateDBUser, internal_dbUser, reCreateDBServerUser, dbServerUser, dbServerPassword, server);
                if (retVal == RecoveryReturnCode.Error)
                {
                    return retVal;
                }
                string serverinTable = string.Empty;
                // Reads the version stored in the restored database. 0 means the current version,
                // 1 the previous one, which runs the upgrade script, and anything else leaves the
                // data as is and yields Warn with a formatted message. An exception here goes to
                // the outer catch and makes the result Error.
                int retValuateExecution = restoreConsistencyCheck(databaseName, server, out serverinTable);
                Logger.LogActivity("restoreConsistencyCheck ...Value = " + serverinTable.ToString());
                switch (retValuateExecution)
                {
                    case (0):
                        break;
                    case (1):
                        // A failed upgrade rolls back and its exception reaches the outer catch,
                        // so the result becomes Error.
                        _executeUpgradeScript(server);
                        break;
                    default:
                        setWarnMessage(string.Format(Base64TextId._restore3, serverinTable, currentVersion));
                        retVal = RecoveryReturnCode.Warn;
                        break;
                }

                try
                {
                    try
                    {
                        // The connection's current database is still the restored one from the USE
                        // in restoreConsistencyCheck, so the anonymization script runs there with
                        // the symmetric key open. Its failure is recorded without changing the
                        // result.
                        LocalStatics.OpenSymKey(server.ConnectionContext.SqlConnectionObject);
                        SqlCommand cmd = new SqlCommand(GetAnonymizationScript, server.ConnectionContext.SqlConnectionObject);
                        cmd.ExecuteNonQuery();
                    }
                    catch (Exception excp)
                    {
                        Logger.LogException(excp);
                        _LastExceptions.Add(excp);
                    }
                }
                finally 
                {
                    // The key is closed whether or not the script ran.
                    LocalStatics.CloseSymKey(server.ConnectionContext.SqlConnectionObject);
                }
                // Restarts once more only when this call changed the authentication mode.
                if (changedAuthenticationMode)
                {
                    restartService(MsSqlPrefix, server.InstanceName, true, true);
                }
            }
            catch (Exception excp)
            {
                Logger.LogException(excp);
                _LastExceptions.Add(excp);
                retVal = RecoveryReturnCode.Error;
            }
            finally 
            {
                try
                {
                    if (server.ConnectionContext.IsOpen)
                    {
                        server.ConnectionContext.Disconnect();
                    }
                }
                catch (Exception excp)
                {
                    Logger.LogException(excp);
                    _LastExceptions.Add(excp);
                }
            }

            // Runs after the connection is closed because ShrinkLogFile connects by itself. It
            // uses the current Server, which may be the one rebuilt after a failed restore, and
            // also runs when the outer catch set Error.
            ShrinkLogFile(server, databaseName);

            return retVal;
        }

        /// <summary>
        /// Creates or enables Server and Database user if needed
        /// </summary>
        /// <param name="serverName">server instance name</param>
        /// <param name="backupUser">given backup user if login already exists, supply empty parameters if use Windows login</param>
        /// <param name="backupPassword">given backup password if login already exists, supply empty parameters if use Windows login</param>
        /// <param name="databaseName">name of database to recover</param>
        /// <param name="dropAndReCreateDBUser">is set true then the db user will be dropped, given parameters are used to connect</param>
        /// <param name="internal_dbUser">the username in the database (after restore)</param>
        /// <param name="reCreateDBServerUser">if set true, then a server user for internal_dbUser will be created, given parameters are used to connect</param>
        /// <param name="dbServerUser">server user for internal_dbUser</param>
        /// <param name="dbServerPassword">serrver password for internal_dbUser</param>
        /// <returns></returns>
        private void setDbUsage(string serverName, string backupUser, string backupPassword, string databaseName, bool dropAndReCreateDBUser, string internal_dbUser, bool reCreateDBServerUser, string dbServerUser, string dbServerPassword, Server server)
        {
            // Login creation opens its own connection, trusted when backupUser is empty and
            // otherwise with backupUser and backupPassword. The restored database becomes the
            // login's default and no server roles are given.
            if (reCreateDBServerUser && !string.IsNullOrEmpty(dbServerUser))
            {
                try
                {//Create Login, Map User
                    createOrEnableSQLServerLogin(serverName, string.IsNullOrEmpty(backupUser), backupUser, backupPassword, dbServerUser, dbServerPassword, Microsoft.SqlServer.Management.Smo.LoginType.SqlLogin, databaseName, LoginCreateOptions.None, null);
                }
                catch (Exception excp)
                {
                    Logger.LogException(excp);
                    _LastExceptions.Add(excp);
                }
            }
            // Both blocks below run on the shared restore connection after switching it to the
            // restored database.
            if (dropAndReCreateDBUser && !string.IsNullOrEmpty(internal_dbUser))
            {
                bool internalUserExists = false;
                try
                {
                    // The existence check is parameterized; if it fails, internalUserExists stays
                    // false and CREATE USER is tried.
                    SqlCommand cmd = new SqlCommand(string.Format(@"USE [{0}];", QuoteIdentifier(databaseName)), server.ConnectionContext.SqlConnectionObject);
                    cmd.ExecuteNonQuery();

                    cmd.CommandText = "SELECT name FROM sys.database_principals WHERE name = @name";
                    cmd.Parameters.AddWithValue("@name", internal_dbUser);
                    object result = cmd.ExecuteScalar();
                    // Needs an exact, case-sensitive match of the returned name.
                    if (result != null && result != DBNull.Value && result.ToString() == internal_dbUser)
                    {
                        internalUserExists = true;
                    }
                }
                catch (Exception excp)
                {
                    Logger.LogException(excp);
                    _LastExceptions.Add(excp);
                }

                try
                {
                    SqlCommand cmd = new SqlCommand(string.Format(@"USE [{0}];", QuoteIdentifier(databaseName)), server.ConnectionContext.SqlConnectionObject);
                    cmd.ExecuteNonQuery();
                    // A user already in the restored database is tied to the login with ALTER USER
                    // WITH LOGIN, which reattaches a user whose login no longer matches after a
                    // restore; a missing user is created for the login. Names are escaped with
                    // QuoteIdentifier inside brackets.
                    cmd.CommandText = (!internalUserExists
                        ? string.Format(@"CREATE USER [{0}] FOR LOGIN [{1}];", QuoteIdentifier(internal_dbUser), QuoteIdentifier(dbServerUser))
                        : string.Format(@"ALTER USER [{0}] WITH LOGIN = [{1}];", QuoteIdentifier(internal_dbUser), QuoteIdentifier(dbServerUser)));
                    cmd.ExecuteNonQuery();

                    //just for management studio handling
                    cmd.CommandText = @"EXEC sp_changedbowner @loginame";
                    // sp_changedbowner receives internal_dbUser as its login name; any failure in
                    // this block is recorded and the restore goes on.
                    cmd.Parameters.AddWithValue("@loginame", internal_dbUser);
                    cmd.ExecuteNonQuery();
                }
                catch (Exception excp)
                {
                    Logger.LogException(excp);
                    _LastExceptions.Add(excp);
                }
            }
        }

        /// <summary>
        /// Escapes a name used as bracket quoted identifier
        /// </summary>
        private static string QuoteIdentifier(string name)
        {
            // Doubles each closing bracket so the name cannot end the bracketed identifier early:
            // "a]b" becomes "a]]b" and is written as [a]]b]. Null comes back unchanged.
            return name == null ? name : name.Replace("]", "]]");
        }

        private void _executeUpgradeScript(Server server)
        {
            Logger.LogActivity("_executeUpgradeScript");
            // The upgrade script from LocalStatics.GetUpgradeScript runs as one batch inside a
            // single transaction.
            string cmdText = GARTELIX.Global.LocalStatics.GetUpgradeScript;

            // The SMO connection was opened before this scope existed, so it does not join the
            // ambient transaction by itself and is enlisted explicitly below. The 300-minute
            // timeout can be capped by the machine-wide TransactionManager maximum.
            TransactionScope transactionScope = new TransactionScope(TransactionScopeOption.Required
                , new TransactionOptions() { IsolationLevel = System.Transactions.IsolationLevel.ReadCommitted, Timeout = TimeSpan.FromMinutes(300) });
            try
            {
                server.ConnectionContext.SqlConnectionObject.EnlistTransaction(System.Transactions.Transaction.Current);
                server.ConnectionContext.ExecuteNonQuery(cmdText);
                // Complete is reached only if the script ran without throwing; otherwise Dispose
                // in finally rolls back and the exception reaches the caller.
                transactionScope.Complete();
                Logger.LogActivity("_executeUpgradeScript completed");
            }
            finally
            {
                transactionScope.Dispose();
            }
        }

        /// <summary>
        /// checks the database u_serverinformation version table data
        /// </summary>
        /// <param name="databaseName">which database to check</param>
        /// <param name="server">the Sql Server</param>
        /// <param name="serverInTable">the version store in u_serverinformation</param>
        /// <returns>0 if same version, 1 if previous version (upgrade script will be executed), 2 if another version (warning will be shown)</returns>
        private static int restoreConsistencyCheck(string databaseName, Server server, out string serverInTable)
        {
            // Switches the shared connection to the restored database, which stays its current
            // database for the commands RestoreFromFile runs afterwards.
            SqlCommand cmd = new SqlCommand(string.Format(@"USE [{0}];", QuoteIdentifier(databaseName)), server.ConnectionContext.SqlConnectionObject);
            cmd.ExecuteNonQuery();

            cmd.CommandText = GARTELIX.Global.LocalStatics.GetServerVersionFromuServerInformation;
            // The scalar result is turned into text and compared by exact string equality with
            // currentVersion and previousVersion from LocalStatics.
            serverInTable = cmd.ExecuteScalar().ToString();
            if (serverInTable == GARTELIX.Global.LocalStatics.currentVersion)
            {
                return 0;
            }
            else if (serverInTable == GARTELIX.Global.LocalStatics.previousVersion)
            {
                return 1;
            }
            else
            {
                return 2;
            }
        }

        /// <summary>
        /// Turns forced encryption on or off for one instance by writing ForceEncryption and
        /// Certificate under its SuperSocketNetLib key. The instance name is first mapped to its
        /// registry folder through the Instance Names\SQL key. No restart happens here, and the
        /// engine reads these values when it starts.
        /// </summary>
        public bool SSLChange(string instanceName, string certificate_thumbprint, bool SSLActive)
        {
            bool result = true;

            try
            {
                string _thumbprint = "Certificate";
                string _sm_forceEncryption = "ForceEncryption";
                string _key_base = @"SOFTWARE\Microsoft\Microsoft SQL Server";
                string _key_rsm_base = _key_base + @"\Instance Names\SQL";
                // _res has to end up as a real handle; a lookup failure is recorded and turned
                // into an exception below, which the outer catch records and turns into false.
                UIntPtr _res = System.UIntPtr.Zero;

                try
                {
                    _res = GetRegistryKeyHandle(_key_rsm_base, false);
                }
                catch (Exception excp)
                {
                    Logger.LogException(excp);
                    _LastExceptions.Add(excp);
                }
                if (_res == System.UIntPtr.Zero)
                {
                    throw new Exception(@"Can't find registry key [HKEY_LOCAL_MACHINE\" + _key_rsm_base + @"]! May be, MSSQL isn't installed.");
                }

                string regPath = string.Empty;
                try
                {
                    // The value named after the instance under Instance Names\SQL holds the name
                    // of that instance's registry folder; an empty result means the instance is
                    // unknown.
                    string strRsmName = QueryInX64Hive(_res, instanceName, string.Empty, true);
                    if (!string.IsNullOrEmpty(strRsmName))
                    {
                        regPath = _key_base + @"\" + strRsmName + @"\MSSQLServer\SuperSocketNetLib";
                    }
                }
                catch (Exception excp)
                {
                    Logger.LogException(excp);
                    _LastExceptions.Add(excp);
                }
                // The lookup handle is closed before the writes, which open their own handles.
                RegCloseKey(_res);
                if (regPath == string.Empty)
                { throw new Exception("Didn't find an entry in the registry with instance name: "); }
                // ForceEncryption is written as a DWORD of 1 or 0 from the boolean, and
                // Certificate as the thumbprint when enabling or an empty string when disabling.
                // Each write reports failure only through its return value and LastExceptions.
                WriteInX64Hive(regPath, _sm_forceEncryption, Convert.ToInt32(SSLActive), false);
                WriteInX64Hive(regPath, _thumbprint, SSLActive ? certificate_thumbprint : string.Empty, true);
            }
            catch (Exception excp)
            {
                // Outer failures are recorded but, unlike most methods here, not logged.
                _LastExceptions.Add(excp);
                result = false;
            }

            return result;
        }

        /// <summary>
        /// True only when ForceEncryption is readable and not 0 and the Certificate value is
        /// non-empty. An unreadable ForceEncryption counts as 0, an unreadable Certificate as
        /// empty, and any failure returns false.
        /// </summary>
        public bool SSLActive(string instanceName)
        {
            bool result = false;

            try
            {
                string _thumbprint = "Certificate";
                string _sm_forceEncryption = "ForceEncryption";
                string _key_base = @"SOFTWARE\Microsoft\Microsoft SQL Server";
                string _key_rsm_base = _key_base + @"\Instance Names\SQL";
                UIntPtr _res = System.UIntPtr.Zero;
                try
                {
                    _res = GetRegistryKeyHandle(_key_rsm_base, false);
                }
                catch (Exception excp)
                {
                    Logger.LogException(excp);
                    _LastExceptions.Add(excp);
                }
                if (_res == System.UIntPtr.Zero)
                {
                    throw new Exception(@"Can't find registry key [HKEY_LOCAL_MACHINE\" + _key_rsm_base + @"]! May be, MSSQL isn't installed.");
                }

                string regPath = string.Empty;
                try
                {
                    // Same instance-to-folder lookup as SSLChange, using the open handle before it
                    // is closed.
                    string strRsmName = QueryInX64Hive(_res, instanceName, string.Empty, true);
                    if (!string.IsNullOrEmpty(strRsmName))
                    {
                        regPath = _key_base + @"\" + strRsmName + @"\MSSQLServer\SuperSocketNetLib";
                    }
                }
                catch (Exception excp)
                {
                    Logger.LogException(excp);
                    _LastExceptions.Add(excp);
                }
                RegCloseKey(_res);
                if (regPath == string.Empty)
                { throw new Exception("Didn't find an entry in the registry with instance name: "); }

                // Each read opens and closes its own key handle through the path overload.
                result =
                    QueryInX64Hive(regPath, _sm_forceEncryption, "0", false).ToString() != "0"
                    && QueryInX64Hive(regPath, _thumbprint, string.Empty, true).ToString() != string.Empty;
            }
            catch(Exception excp)
            {
                _LastExceptions.Add(excp);
            }

            return result;
        }

        /// <summary>
        /// Get registry key
        /// </summary>
        /// <param name="regKeyPath">registry key name</param>
        /// <param name="forWrite">for write or read use</param>
        /// <returns></returns>
        public UIntPtr GetRegistryKeyHandle(string regKeyPath, bool forWrite)
        {
            // Always opens under HKEY_LOCAL_MACHINE. The caller owns the returned handle and must
            // close it with RegCloseKey; failure in both views throws instead of returning zero.
            if (string.IsNullOrEmpty(regKeyPath)) { throw new ArgumentNullException("regKeyPath", "needs a valid value"); }

            UIntPtr _res;
            //Try 64bits achitecture first
            if (forWrite)
            {
                // The 64-bit view is tried first and the 32-bit view only if that open returns any
                // non-zero status, so a key present in both views is taken from the 64-bit one.
                if (RegOpenKeyExW(HKEY_LOCAL_MACHINE, regKeyPath, 0, KEY_SET_VALUE | KEY_WOW64_64KEY, out _res) != 0)
                //if no key write in the 64 bit, then try on the 32bit
                {
                    //Then try 32 bit
                    if (RegOpenKeyExW(HKEY_LOCAL_MACHINE, regKeyPath, 0, KEY_SET_VALUE | KEY_WOW64_32KEY, out _res) != 0)
                    {
                        // Registry.LocalMachine formats as its root name, so the message shows the
                        // full key path.
                        throw new ApplicationException(string.Format(@"Can't find registry key [{0}\{1}]!", Registry.LocalMachine, regKeyPath));
                    }
                }
            }
            else
            {
                // Read access uses the same 64-then-32-bit order as write access.
                if (RegOpenKeyExW(HKEY_LOCAL_MACHINE, regKeyPath, 0, KEY_READ | KEY_WOW64_64KEY, out _res) != 0)
                    //if no key write in the 64 bit, then try on the 32bit
                {
                    //Then try 32 bit
                    if (RegOpenKeyExW(HKEY_LOCAL_MACHINE, regKeyPath, 0, KEY_READ | KEY_WOW64_32KEY, out _res) != 0)
                    {
                        throw new ApplicationException(string.Format(@"Can't find registry key [{0}\{1}]!", Registry.LocalMachine, regKeyPath));
                    }
                }
            }

            return _res;
        }

        /// <summary>
        /// Query value in x64 system
        /// </summary>
        /// <param name="regKeyName">registry key name</param>
        /// <param name="valueName">valuename</param>
        /// <param name="defaultValue">value returned if the value can't be read</param>
        /// <param name="queryAsString">if true then string otherwise number</param>
        /// <returns>returns the value in the given key and valuename</returns>
        public string QueryInX64Hive(string regKeyName, string valueName, string defaultValue, bool queryAsString)
        {
            // Returns defaultValue when the key cannot be opened or the value cannot be read; the
            // opened handle is closed in finally.
            string result = defaultValue;
            UIntPtr regKeyHandle = System.UIntPtr.Zero;

            try
            {
                regKeyHandle = GetRegistryKeyHandle(regKeyName, false);
                result = QueryInX64Hive(regKeyHandle, valueName, defaultValue, queryAsString);
            }
            catch (Exception excp)
            {
                Logger.LogException(excp);
                _LastExceptions.Add(excp);
            }
            finally
            {
                if (regKeyHandle != System.UIntPtr.Zero)
                {
                    RegCloseKey(regKeyHandle);
                }
            }

            return result;
        }

        /// <summary>
        /// Uses a handle the caller opened and keeps open, reads either a string or a 32-bit
        /// number, returns it as text, and falls back to defaultValue on any non-success status.
        /// </summary>
        public string QueryInX64Hive(UIntPtr regKeyHandle, string valueName, string defaultValue, bool queryAsString)
        {
            string result = defaultValue;

            try
            {
                if(queryAsString)
                {
                    // String read: the buffer holds up to BufferMaxLength bytes, and ToString
                    // stops at the first null character.
                    StringBuilder lpData = new StringBuilder(BufferMaxLength);
                    uint lpcbData = BufferMaxLength;
                    uint lpType;
                    if (RegQueryValueExW(regKeyHandle, valueName, 0, out lpType, lpData, ref lpcbData) == Success)
                    {
                        result = lpData.ToString();
                    }
                }
                else
                {
                    // DWORD read: 4 bytes are decoded in the machine's byte order, which matches
                    // REG_DWORD on Windows, so bytes 01 00 00 00 give "1". A longer value makes
                    // the call return a non-success status and defaultValue is kept.
                    var bufferLength = 4;
                    var buffer = new byte[4];
                    int type;
                    if (RegQueryValueExW(regKeyHandle, valueName, IntPtr.Zero, out type, buffer, ref bufferLength) == Success)
                    {
                        var output = BitConverter.ToInt32(buffer, 0);
                        result = output.ToString();
                    }
                }
            }
            catch (Exception excp)
            {
                Logger.LogException(excp);
                _LastExceptions.Add(excp);
            }

            return result;
        }

        /// <summary>
        /// Write key in x64 system
        /// </summary>
        /// <param name="regKeyName">registry key name</param>
        /// <param name="valueName">valuename</param>
        /// <param name="value">value to write</param>
        /// <param name="handleAsString">if true then string otherwise number</param>
        /// <returns>returns if the value could be written</returns>
        public bool WriteInX64Hive(string regKeyName, string valueName, object value, bool handleAsString)
        {
            // Returns false when the key cannot be opened for writing or the value cannot be set;
            // the handle is closed in finally.
            bool result = false;
            UIntPtr regKeyHandle = System.UIntPtr.Zero;

            try
            {
                // Opens with KEY_SET_VALUE only, which is enough to set a value but not to read
                // one.
                regKeyHandle = GetRegistryKeyHandle(regKeyName, true);
                result = WriteInX64Hive(regKeyHandle, valueName, value, handleAsString);
                
            }
            catch (Exception excp)
            {
                Logger.LogException(excp);
                _LastExceptions.Add(excp);
            }
            finally
            {
                if (regKeyHandle != System.UIntPtr.Zero)
                {
                    RegCloseKey(regKeyHandle);
                }
            }

            return result;
        }

        /// <summary>
        /// Writes through the caller's handle. value must be a string when handleAsString is true
        /// and a boxed int otherwise, since the casts throw for other types and the exception
        /// becomes false.
        /// </summary>
        public bool WriteInX64Hive(UIntPtr regKeyHandle, string valueName, object value, bool handleAsString)
        {
            bool result = false;
            
            try
            {
                Int32 bufferLength = 0;
                IntPtr buffer = IntPtr.Zero;
                RegistryValueKind vtype = RegistryValueKind.Unknown;
                if (handleAsString)
                {
                    vtype = RegistryValueKind.String;
                    // String data is marshalled as ANSI, and the length passed is the character
                    // count, for example 40 for a 40-character thumbprint.
                    bufferLength = ((string)value).Length;
                    buffer = Marshal.StringToHGlobalAnsi((string)value);
                }
                else
                {
                    vtype = RegistryValueKind.DWord;
                    // A DWORD takes 4 bytes, written into unmanaged memory in the machine's byte
                    // order.
                    bufferLength = Marshal.SizeOf(typeof(Int32));
                    buffer = Marshal.AllocHGlobal(bufferLength);
                    Marshal.WriteInt32(buffer, (int)value);
                }
                // Only a Success status counts as written; any other status leaves the result
                // false without recording anything.
                if( RegSetValueEx(regKeyHandle, valueName, 0, vtype, buffer, bufferLength) == Success)
                {
                    result = true;
                }
            }
            catch (Exception excp)
            {
                Logger.LogException(excp);
                _LastExceptions.Add(excp);
            }

            return result;
        }

        /// <summary>
        /// Sorts files by creation time, newest first
        /// </summary>
        private sealed class FileCreationTimeComparer : System.Collections.IComparer
        {
            /// <summary>
            /// Compares y against x, which reverses the natural order: for files created at 10:00
            /// and 11:00, the 11:00 file sorts first.
            /// </summary>
            public int Compare(object x, object y)
            {
                FileInfo first = (FileInfo)x;
                return DateTime.Compare(((FileInfo)y).CreationTime, first.CreationTime);
            }
        }
    }
}
