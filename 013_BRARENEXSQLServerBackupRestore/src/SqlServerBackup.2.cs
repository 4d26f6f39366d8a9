/*
 * Drives a local SQL Server instance for backup and restore through SMO, WMI-managed services and
 * raw registry calls. Backup and restore each build an unconnected Server via
 * getSqlServerConnection, shrink the log file, and pass the PercentComplete handlers on to SMO's
 * own progress event. Restore chains a login-mode change, session kill, service restart, file
 * relocation, login and user mapping, a version check and an anonymization script. Most failures
 * are caught, logged and appended to one shared exception list, so callers read LastExceptions and
 * WarnMessage after a call instead of catching. Registry helpers open HKLM keys in the 64-bit view
 * first, then the 32-bit view.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Data.Sql;
using System.IO;
using System.Runtime.InteropServices;
using System.Text;

using Microsoft.SqlServer.Management.Smo;
using Microsoft.SqlServer.Management.Smo.Wmi;
using Microsoft.SqlServer.Management.Common;
using Microsoft.Win32;
using System.Security.AccessControl;
using System.Security.Principal;
using System.Transactions;
using Microsoft.SqlServer.Management.Sdk.Sfc;
using GARTELIX.Global;

using IsolationLevel = System.Transactions.IsolationLevel;
using ServiceStartMode = Microsoft.SqlServer.Management.Smo.Wmi.ServiceStartMode;
using ServiceState = Microsoft.SqlServer.Management.Smo.Wmi.ServiceState;

namespace BRARENEX.SQLServerBackupRestore
{
	/// <summary>
	/// State is per instance: every catch block appends to the same exception list and
	/// RestoreFromFile overwrites the warning text, so errors from earlier calls on one instance
	/// stay visible until a caller clears LastExceptions.
	/// </summary>
	public class SqlServerBackup
	{
		#region WinAPI
		//see WinError.h

		/// <summary>
		///The operation completed successfully.
		/// </summary>
		public const int Success = 0;
		//
		// Summary:
		//     Indicates that the system cannot find the file specified. Cannot find the file
		//     specified.
		public const int FileNotFound = 2;
		//
		// Summary:
		//     Denies Access to Registry
		public const int AccessDenied = 5;
		//
		// Summary:
		//     The parameter is incorrect.
		public const int InvalidParameter = 87;
		//
		// Summary:
		//     More data is available.
		public const int MoreData = 234;
		//
		// Summary:
		//     No more entries
		public const int NoMoreEntries = 259;

		//
		// Summary:
		//     Registry Entry marked for deletion
		public const int MarkedForDeletion = 1018;






		/// <summary>
		/// Predefined root key handles; only HKEY_LOCAL_MACHINE is passed to RegOpenKeyExW in this
		/// class, with a KEY_* access mask ORed onto a registry-view flag.
		/// </summary>
		public static UIntPtr HKEY_CURRENT_USER = unchecked((UIntPtr)0x80000001);
		public static UIntPtr HKEY_LOCAL_MACHINE = unchecked((UIntPtr)0x80000002);

		//
		// Summary:
		//     Permission to query subkey data.
		public static int KEY_QUERY_VALUE = 0x0001;
		//
		// Summary:
		//     Combination of STANDARD_RIGHTS_READ,KEY_QUERY_VALUE, KEY_ENUMERATE_SUB_KEYS,
		//     and KEY_NOTIFY.
		public static int KEY_READ = 0x20019;
		//
		// Summary:
		//     Permission to set subkey data.
		public static int KEY_SET_VALUE = 0x0002;
		//
		// Summary:
		//     Permission to create subkeys.
		public static int KEY_CREATE_SUB_KEY = 0x0004;
		//
		// Summary:
		//     Permission to enumerate subkeys.
		public static int KEY_ENUMERATE_SUB_KEYS = 0x0008;
		//
		// Summary:
		//     Enables a 64-bit application to access a 64-bit registry view.
		public static int KEY_WOW64_64KEY = 0x0100;
		//
		// Summary:
		//     Enables a 64-bit or 32-bit application to open a handle to the 32-bit registry
		//     view.
		//     For more information, see Accessing an Alternate Registry View.
		//     Windows 2000:  This flag is not supported.
		public static int KEY_WOW64_32KEY = 0x0200;

		/// <summary>
		/// Returns a Win32 error code, not a bool; callers compare it with Success (0). The opened
		/// key is written to phkResult and must later be released with RegCloseKey.
		/// </summary>
		[DllImport("advapi32.dll", CharSet = CharSet.Unicode, SetLastError = true, EntryPoint = "RegOpenKeyExW")]
		public static extern int RegOpenKeyExW(
			UIntPtr hKey,
			[MarshalAs(UnmanagedType.LPWStr)] string subKey,
			UInt32 options,
			int sam,
			out UIntPtr phkResult);

		[DllImport("advapi32.dll", CharSet = CharSet.Unicode, EntryPoint = "RegEnumKeyW")]
		private static extern int RegEnumKeys(
			UIntPtr hKey,
			int index,
			StringBuilder keyBuffer,
			int keyBufferSize);




		[DllImport("advapi32.dll", SetLastError = true, EntryPoint = "RegEnumValue")]
		private static extern Int32 RegEnumValue(
					 UIntPtr hKey,
					 UInt32 dwIndex,
					 StringBuilder lpValueName,
					 ref UInt32 lpcchValueName,
					 IntPtr lpReserved,
					 IntPtr lpType,
					 IntPtr lpData,
					 IntPtr lpcbData);

		/// <summary>
		/// String overload, chosen when reserved is an Int32 literal and the data buffer is a
		/// StringBuilder; lpcbData carries the buffer size in and the size written out.
		/// </summary>
		[DllImport("advapi32.dll", CharSet = CharSet.Unicode, SetLastError = true, EntryPoint = "RegQueryValueExW")]
		private static extern Int32 RegQueryValueEx(
			UIntPtr hKey,
			[MarshalAs(UnmanagedType.LPWStr)] string lpValueName,
			Int32 lpReserved,
			out UInt32 lpType,
			[MarshalAs(UnmanagedType.LPWStr)] StringBuilder lpData,
			ref UInt32 lpcbData);

		/// <summary>
		/// Byte-array overload of the same entry point, selected by passing IntPtr.Zero as
		/// reserved; SizeParamIndex ties the marshalled array length to io_lpcbData, so a 4-byte
		/// buffer suits DWORD values.
		/// </summary>
		[DllImport("Advapi32.dll",
			EntryPoint = "RegQueryValueExW",
			CallingConvention = CallingConvention.Winapi,
			CharSet = CharSet.Unicode,
			SetLastError = false)]
		private static extern Int32 RegQueryValueEx(
			  UIntPtr hKey,
			  [In, MarshalAs(UnmanagedType.LPWStr)] String lpValueName,
			  IntPtr lpReserved,
			  out Int32 lpType,
			  [Out, MarshalAs(UnmanagedType.LPArray, SizeParamIndex = 4)] Byte[] lpData,
			  ref Int32 io_lpcbData);






		[DllImport("advapi32.dll", SetLastError = true)]
		public static extern int RegCloseKey(
			UIntPtr hKey);

		/// <summary>
		/// RegistryValueKind values match the native REG_* type codes, so they pass straight
		/// through as dwType; lpData points at unmanaged memory prepared by WriteInX64Hive.
		/// </summary>
		[DllImport("advapi32.dll", SetLastError = true)]
		static extern uint RegSetValueEx(
			UIntPtr hKey,
			[MarshalAs(UnmanagedType.LPStr)] string lpValueName,
			int reserved,
			RegistryValueKind dwType,
			IntPtr lpData,
			int dwSize);
		#endregion





		/// <summary>
		/// Character capacity of the StringBuilder used for string reads in QueryInX64Hive.
		/// </summary>
		public const int BufferMaxLength = 2048;

		#region ActionProgress
		/// <summary>
		/// Fires when current operations progress changes
		/// </summary>
		public event PercentCompleteEventHandler PercentComplete
		{
			// Lock-free add: reads the current delegate, builds a combined one and publishes it
			// only if the field still holds what was read; if another thread changed it meanwhile,
			// CompareExchange returns the newer value and the loop retries with that.
			add
			{
				PercentCompleteEventHandler handler = this.PercentCompleteEvent;
				PercentCompleteEventHandler comparand;
				do
				{
					comparand = handler;
					PercentCompleteEventHandler value2 = (PercentCompleteEventHandler)Delegate.Combine(comparand, value);
					handler = System.Threading.Interlocked.CompareExchange<PercentCompleteEventHandler>(ref this.PercentCompleteEvent, value2, comparand);
				}
				while (handler != comparand);
			}
			// Same retry loop using Delegate.Remove; removing a handler that was never added
			// leaves the list unchanged, so the exchange succeeds and the loop ends after one
			// pass.
			remove
			{
				PercentCompleteEventHandler handler = this.PercentCompleteEvent;
				PercentCompleteEventHandler comparand;
				do
				{
					comparand = handler;
					PercentCompleteEventHandler value2 = (PercentCompleteEventHandler)Delegate.Remove(comparand, value);
					handler = System.Threading.Interlocked.CompareExchange<PercentCompleteEventHandler>(ref this.PercentCompleteEvent, value2, comparand);
				}
				while (handler != comparand);
			}
		}
		/// <summary>
		/// Last exceptions that occured while running module code
		/// </summary>
		private List<Exception> exceptions = new List<Exception>();
		/// <summary>
		/// Returns the live list rather than a copy, so callers see entries added later and may
		/// clear it between operations.
		/// </summary>
		public List<Exception> LastExceptions
		{
			get { return exceptions; }
		}

		/// <summary>
		/// Set only inside RestoreFromFile, to the SMO failure message of a failed restore or to a
		/// version-mismatch notice; no code in this class resets it to empty.
		/// </summary>
		private string lastWarnMessage = string.Empty;

		public string WarnMessage
		{
			get { return lastWarnMessage; }
		}

		private void setWarnMessage(string message)
		{
			lastWarnMessage = message;
		}



		/// <summary>
		/// Backing delegate for PercentComplete; CreateBackupToFile and RestoreFromFile read it
		/// directly and attach it to the SMO Backup or Restore object, so a handler added after an
		/// operation has started is not picked up by it.
		/// </summary>
		private PercentCompleteEventHandler PercentCompleteEvent;
		#endregion

		#region ScanForInstances
		/// <summary>
		/// Find any SQL Server instances in the network
		/// </summary>
		/// <param name="instanceName">The SQL Server instance name you searching for (null if filter is not needed)</param>
		/// <param name="onlyInstancesWithValidName">If the instanceName is null, use this flag to filter results</param>
		/// <returns>A list with the SQLServerInstance objects that had been found</returns>
		public List<SQLServerInstance> FindSQLServerInstancesInNetwork(string instanceName, bool onlyInstancesWithValidName)
		{
			List<SQLServerInstance> result = new List<SQLServerInstance>();

			try
			{
				// GetDataSources queries the network for SQL Server instances and blocks until the
				// answers are gathered; if it throws, the empty result is returned and the
				// exception recorded.
				DataTable sqlserverTable = SqlDataSourceEnumerator.Instance.GetDataSources();
				if (sqlserverTable != null && sqlserverTable.Rows != null)
				{
					foreach (DataRow row in sqlserverTable.Rows)
					{
						// Name filter is a case-insensitive exact match; a default instance has an
						// empty InstanceName (DBNull turns into an empty string), so without a
						// filter the flag drops rows whose name is blank or whitespace.
						if (instanceName != null)
						{
							if (row["InstanceName"].ToString().ToLower() != instanceName.ToLower()) continue; //skip
						}
						else
						{
							//Only instances with valid name
							if (onlyInstancesWithValidName && row["InstanceName"].ToString().Trim().Length <= 0) continue; //skip
						}

						// Version and IsClustered are passed on as their string forms, with DBNull
						// becoming an empty string.
						SQLServerInstance ins = new SQLServerInstance(row["ServerName"].ToString(), row["InstanceName"].ToString(), row["Version"].ToString(), row["IsClustered"].ToString());
						result.Add(ins);
					}
				}

			}
			catch (Exception ex)
			{
				// A failure partway through returns the instances added before it.
				Logger.LogException(ex);
				exceptions.Add(ex);
			}

			return result;

		}
		#endregion


		#region removeOldBackupFiles
		/// <summary>
		/// Remove old backups files
		/// </summary>
		/// <param name="path">The path to the backup files</param>
		/// <param name="keep">Number of last backup files to keep. Remove the rest.</param>
		public void removeOldBackupFiles(string path, int keep)
		{
			// Zero or a negative keep skips everything, so no files are deleted.
			if (keep > 0)
			{
				//Backup path have files
				try
				{
					DirectoryInfo dir = new DirectoryInfo(path);
					FileInfo[] files = dir.GetFiles("*.bak");
					// Only *.bak files directly in the folder are considered; when there are fewer
					// files than keep, nothing is touched.
					if (files.Length > 0 && files.Length >= keep)
					{
						// CreationTimeComparer sorts newest first, so the loop walks from the
						// oldest file towards the newer end and deletions begin with the oldest.
						Array.Sort(files, new CreationTimeComparer());
						for (int i = files.Length - 1; i >= keep - 1; i--)
						{
							try
							{
								// A file that cannot be deleted is recorded and skipped; the loop
								// continues with the next newer one.
								files[i].Delete();
							}
							catch (Exception ex)
							{
								Logger.LogException(ex);
								exceptions.Add(ex);
							}
						}

					}
				}
				catch (Exception ex)
				{
					// Reached when the folder is missing or cannot be listed.
					Logger.LogException(ex);
					exceptions.Add(ex);
				}
			}
		}
		#endregion

		#region cleanUpBackTempDirectory
		/// <summary>
		/// Removes leftover work folders named HCsql* directly under the application's temp
		/// subfolder, keeping those created on the current UTC day. Every error, including a
		/// missing parent folder, is swallowed and not recorded, since this static method has no
		/// access to the exception list.
		/// </summary>
		public static void CleanUpTempBackDirectory()
		{
			try
			{
				string parentDir = System.IO.Path.Combine(Path.GetTempPath(), ((string)LocalStatics.GetSpecialData("8FRuPaRaVErKIr9i")));
				foreach (string dir in Directory.GetDirectories(parentDir, "HCsql*", SearchOption.TopDirectoryOnly))
				{
					try
					{
						// Date-only comparison: a folder created at 23:59 UTC yesterday is deleted
						// at 00:01 today, while one created at 00:01 today is kept.
						if (Directory.GetCreationTimeUtc(dir).Date < DateTime.UtcNow.Date)
							Directory.Delete(dir, true);
					}
					catch { }
				}
			}
			catch { }
		}
		#endregion


		#region getSqlServerConnection
		/// <summary>
		/// Create SMO Server
		/// </summary>
		/// <param name="serverName">The server name and instance as formatted - SERVER\SQLEXPRESS</param>
		/// <param name="useTrustedConnectionForBackup">Trusted Connection indicator</param>
		/// <param name="sqlServerAdminUser">The username for non trusted connection</param>
		/// <param name="sqlServerAdminPassword">The password for non trusted connection</param>
		/// <returns>The server object</returns>
		private Server getSqlServerConnection(string serverName, bool useTrustedConnectionForBackup, string sqlServerAdminUser, string sqlServerAdminPassword)
		{


			// Only server and user name are logged; the password is not written.
			Logger.LogActivity("getSqlServerConnection: getting connection object for:" + Environment.NewLine +
								"Server:" + serverName + Environment.NewLine +
								"Ass user: " + sqlServerAdminUser);

			ServerConnection conn = new ServerConnection();
			conn.ServerInstance = serverName;

			// Trusted mode uses the Windows identity of the process and ignores the user and
			// password; otherwise SQL authentication is used with the given pair.
			if (useTrustedConnectionForBackup)
			{
				conn.LoginSecure = true;
			}
			else
			{
				conn.LoginSecure = false;
				conn.Login = sqlServerAdminUser;
				conn.Password = sqlServerAdminPassword;
			}

			// The Server is returned unconnected; each caller opens and closes its
			// ConnectionContext itself.
			Server server = new Server(conn);

			return server;

		}
		#endregion

		#region isDirectoryWriteable
		/// <summary>
		/// Creates a uniquely named work folder and returns its path in tempDirectory. The parent
		/// is the system temp path, or the destination's folder when temp is not writable, plus a
		/// fixed application subfolder. Returns false with an empty path on any failure; such
		/// exceptions are logged but not added to LastExceptions.
		/// </summary>
		public bool GetTempDirectory(string destination, DirectorySecurity directorySecurity, out string tempDirectory)
		{
			tempDirectory = string.Empty;
			bool result = false;

			try
			{
				// GetRandomFileName gives a name of eight characters, a dot and three characters
				// without creating anything; only the part before the extension names the new
				// folder.
				string randomFileName = Path.GetRandomFileName();
				if (File.Exists(randomFileName)) File.Delete(randomFileName);

				string parentDir = Path.GetTempPath();
				if (!isWriteable(parentDir)) parentDir = Path.GetDirectoryName(destination);

				// Built before the folder exists so CreateDirectory applies it on creation, and
				// kept as the fallback ACL below.
				DirectorySecurity parentSecurity = getSuitableFullControlSecurityDirectory();
				parentDir = Path.Combine(parentDir, (string)LocalStatics.GetSpecialData("8FRuPaRaVErKIr9i"));
				tempDirectory = Path.Combine(parentDir, Path.GetFileNameWithoutExtension(randomFileName));
				if (!Directory.Exists(tempDirectory)) Directory.CreateDirectory(tempDirectory, parentSecurity);

				//give the same access control if passed or else give full control to temp folder
				if (directorySecurity != null)
				{
					DirectoryInfo dirInfo = new DirectoryInfo(tempDirectory);
					try
					{
						// A caller-supplied ACL that cannot be set falls back to the full-control
						// ACL instead of failing the call; if the fallback also throws, the outer
						// catch returns false.
						dirInfo.SetAccessControl(directorySecurity);
					}
					catch
					{
						dirInfo.SetAccessControl(parentSecurity);
					}
				}

				result = true;
			}
			catch (Exception ex)
			{
				Logger.LogException(ex);
				tempDirectory = string.Empty;
				result = false;
			}

			return result;
		}

		private DirectorySecurity getSuitableFullControlSecurityDirectory()
		{

			string user = Environment.UserDomainName + @"\" + Environment.UserName;
			DirectorySecurity secure = new DirectorySecurity();
			secure.AddAccessRule(new FileSystemAccessRule(user, FileSystemRights.FullControl, InheritanceFlags.ContainerInherit, PropagationFlags.None, AccessControlType.Allow));
			secure.AddAccessRule(new FileSystemAccessRule(user, FileSystemRights.FullControl, InheritanceFlags.ObjectInherit, PropagationFlags.None, AccessControlType.Allow));
			try
			{
				// If the SID cannot be translated, that account is left out and only the current
				// user's rules are returned.
				string me = new SecurityIdentifier("S-1-5-32-545").Translate(typeof(NTAccount)).Value;
				secure.AddAccessRule(new FileSystemAccessRule(me, FileSystemRights.FullControl, InheritanceFlags.ContainerInherit, PropagationFlags.None, AccessControlType.Allow));
				secure.AddAccessRule(new FileSystemAccessRule(me, FileSystemRights.FullControl, InheritanceFlags.ObjectInherit, PropagationFlags.None, AccessControlType.Allow));
			}
			catch
			{
			}
			return secure;
		}




		/// <summary>
		/// Check if we have write access with current user
		/// </summary>
		/// <param name="dir"></param> 
		/// <returns></returns>
		private bool isWriteable(string dir)
		{
			// Probes writability by creating and deleting a random file; any exception, such as
			// access denied or a missing folder, means not writable.
			string filename = "";
			try
			{
				filename = Path.GetRandomFileName();
				// Dispose closes the handle at once so the finally block can delete the file.
				File.Create(Path.Combine(dir, filename)).Dispose();
				return true;

			}
			catch
			{ return false; }
			finally
			{
				// The name is set before File.Create, so cleanup is tried even when creation
				// failed; an error from that delete is ignored.
				if (!string.IsNullOrEmpty(filename))
				{
					try
					{
						File.Delete(Path.Combine(dir, filename));
					}
					catch { }
				}
			}
		}
		#endregion

		#region grantAccessToDirectoryForAuthenticatedUsers
		/// <summary>
		/// Grants the Authenticated Users group Allow FullControl on the folder unless a matching
		/// rule for that group is found first. Errors are recorded but not rethrown, so the caller
		/// continues either way.
		/// </summary>
		private void grantAccessToDirectoryForAuthenticatedUsers(string directoryPath)
		{
			try
			{
				Logger.LogActivity("Permit Authenticated Users full control permissions to directory:" + directoryPath + "'");
				DirectorySecurity dirSecurity = Directory.GetAccessControl(directoryPath);

				SecurityIdentifier name = new SecurityIdentifier(WellKnownSidType.AuthenticatedUserSid, null);

				bool hasAccess = false;
				// Explicit and inherited rules are read with SIDs as identities so they compare
				// directly with the group SID.
				AuthorizationRuleCollection rules = dirSecurity.GetAccessRules(true, true, typeof(SecurityIdentifier));

				foreach (FileSystemAccessRule rule in rules)
				{
					// Only the first rule for the group decides: if it is anything other than
					// Allow FullControl, the search stops there and a new rule is added, even when
					// a later rule would have matched.
					if (rule.IdentityReference == name)
					{
						if (rule.AccessControlType == AccessControlType.Allow && rule.FileSystemRights == FileSystemRights.FullControl)
						{
							hasAccess = true;
							break;
						}
						else
						{
							break;
						}
					}
				}

				if (!hasAccess)
				{
					// The added rule has no inheritance flags, so it covers the folder itself;
					// SetAccessControl writes the merged ACL back.
					dirSecurity.AddAccessRule(new FileSystemAccessRule(name, FileSystemRights.FullControl, AccessControlType.Allow));
					Directory.SetAccessControl(directoryPath, dirSecurity);
				}
			}
			catch (Exception ex)
			{
				Logger.LogException(ex);
				exceptions.Add(ex);
			}
		}
		#endregion

		#region grantAccessToFileForAuthenticatedUsers
		/// <summary>
		/// Same check-then-grant logic as the folder version, applied to a single file such as the
		/// backup being restored.
		/// </summary>
		private void grantAccessToFileForAuthenticatedUsers(string filePath)
		{
			try
			{
				Logger.LogActivity("Permit Authenticated Users full control permissions to file:" + filePath + "'");
				FileSecurity fileSecurity = File.GetAccessControl(filePath);

				SecurityIdentifier name = new SecurityIdentifier(WellKnownSidType.AuthenticatedUserSid, null);

				bool hasAccess = false;
				AuthorizationRuleCollection rules = fileSecurity.GetAccessRules(true, true, typeof(SecurityIdentifier));
				foreach (FileSystemAccessRule rule in rules)
				{
					if (rule.IdentityReference == name)
					{
						if (rule.AccessControlType == AccessControlType.Allow && rule.FileSystemRights == FileSystemRights.FullControl)
						{
							hasAccess = true;
							break;
						}
						else
						{
							break;
						}
					}
				}

				if (!hasAccess)
				{
					fileSecurity.AddAccessRule(new FileSystemAccessRule(name, FileSystemRights.FullControl, AccessControlType.Allow));
					File.SetAccessControl(filePath, fileSecurity);
				}
			}
			catch (Exception ex)
			{
				Logger.LogException(ex);
				exceptions.Add(ex);
			}
		}
		#endregion




		#region findServiceByInstanceName
		/// <summary>
		/// Return sql server service or sql server agent service
		/// </summary>
		/// <param name="prefixData">Service prefix: MsSql or SqlAgent</param>
		/// <param name="instanceName">Name of the database instance\service</param>
		/// <returns>Service object</returns>
		public Service findServiceByInstanceName(string prefixData, string instanceName)
		{

			// The WMI service name is prefix and instance joined with no separator, so prefix
			// 'Pre' with instance 'Inst' looks up 'PreInst'. Returns null when no such service
			// exists or WMI access fails.
			try
			{
				ManagedComputer sqlServerManagedComputer = new ManagedComputer();
				Service result = null;
				if (sqlServerManagedComputer.Services.Contains(prefixData + instanceName))
				{
					result = sqlServerManagedComputer.Services[prefixData + instanceName];
				}

				sqlServerManagedComputer = null;
				return result;
			}
			catch (Exception ex)
			{
				Logger.LogException(ex);
				exceptions.Add(ex);
			}

			return null;
		}
		#endregion
		#region enableService
		/// <summary>
		/// Enable or disable service (also will start or stop service during this change - preferable before backup/restore)
		/// </summary>
		/// <param name="prefix">Service prefix: MSSQL or SqlAgent </param>
		/// <param name="instanceName">Instance name</param>
		/// <param name="enableForAutostart">Enabled to start true / false</param>
		/// <param name="startOrStopAfterOperation">Start or stop service after this operation</param>
		public void enableService(string prefix, string instanceName, bool enableForAutostart, bool startOrStopAfterOperation)
		{
			// Starting or stopping happens before the start mode changes: enabling starts the
			// service, disabling stops it. A service that cannot be found makes the whole call a
			// no-op.
			try
			{
				Service appService = findServiceByInstanceName(prefix, instanceName);
				if (appService != null)
				{
					if (startOrStopAfterOperation)
					{
						if (enableForAutostart)
						{
							this.restartService(prefix, instanceName, false, true);
						}
						else
						{
							this.restartService(prefix, instanceName, true, false);
						}
					}

					appService.Refresh();
					// Auto when enabling, Manual when disabling; Alter writes the change through
					// WMI.
					appService.StartMode = (enableForAutostart) ? (ServiceStartMode)Enum.Parse(typeof(ServiceStartMode), "Auto") : (ServiceStartMode)Enum.Parse(typeof(ServiceStartMode), "Manual");
					appService.Alter();
					// After the short pause, the loop polls every 500 ms and gives up after 121
					// checks, about 60 s, leaving the mode unconfirmed without reporting an error.
					System.Threading.Thread.Sleep(250);
					int i = 0;
					// A fresh Service object is fetched so the check does not read appService's
					// cached state; a null lookup makes the property access throw, which the catch
					// records.
					Service serviceInfo = findServiceByInstanceName(prefix, instanceName);

					while (serviceInfo.StartMode != ((enableForAutostart) ? (ServiceStartMode)Enum.Parse(typeof(ServiceStartMode), "Auto") : (ServiceStartMode)Enum.Parse(typeof(ServiceStartMode), "Manual")))
					{
						System.Threading.Thread.Sleep(500);
						serviceInfo.Refresh();
						i++;
						if (i > 120)
						{
							break;
						}
					}
				}
			}
			catch (Exception ex)
			{
				Logger.LogException(ex);
				exceptions.Add(ex);
			}
		}
		#endregion
		#region restartService
		/// <summary>
		/// Stops and/or starts the service, stop first when both flags are set, and waits for each
		/// state. Stop and start have separate catches, so a failed stop is recorded and the start
		/// is still attempted.
		/// </summary>
		public void restartService(string prefix, string instanceName, bool stopService, bool startService)
		{
			try
			{
				Service appService = findServiceByInstanceName(prefix, instanceName);
				if (appService != null)
				{
					try
					{
						if (stopService)
						{
							// A Disabled service is switched to Manual before stopping, the same
							// as before starting below, so it stays startable afterwards.
							if (appService.StartMode == (ServiceStartMode)Enum.Parse(typeof(ServiceStartMode), "Disabled"))
							{
								appService.StartMode = (ServiceStartMode)Enum.Parse(typeof(ServiceStartMode), "Manual");
								appService.Alter();
								appService.Refresh();
							}

							appService.Stop();
							int count = 0;
							// Polls every 500 ms for up to 121 checks (about 60 s); on timeout it
							// moves on without an error.
							while (appService.ServiceState != (ServiceState)Enum.Parse(typeof(ServiceState), "Stopped"))
							{
								System.Threading.Thread.Sleep(500);
								appService.Refresh();
								count++;
								if (count > 120)
								{
									break;
								}
							}
							appService.Refresh();
						}

					}
					catch (Exception ex)
					{
						Logger.LogException(ex);
						exceptions.Add(ex);
					}

					try
					{
						if (startService)
						{
							// Windows will not start a service whose start mode is Disabled, so it
							// is set to Manual first.
							if (appService.StartMode == (ServiceStartMode)Enum.Parse(typeof(ServiceStartMode), "Disabled"))
							{
								appService.StartMode = (ServiceStartMode)Enum.Parse(typeof(ServiceStartMode), "Manual");
								appService.Alter();
								appService.Refresh();
							}

							appService.Start();
							int count = 0;
							// Same 60 s polling, but it stops early at the tenth check when
							// ExitCode is 1066, so that case costs about 5 s instead of a minute.
							while (appService.ServiceState != (ServiceState)Enum.Parse(typeof(ServiceState), "Running"))
							{
								System.Threading.Thread.Sleep(500);
								appService.Refresh();
								count++;
								if ((count == 10 && appService.ExitCode == 1066) || count > 120)
								{
									break;
								}
							}
						}
					}
					catch (Exception ex)
					{
						Logger.LogException(ex);
						exceptions.Add(ex);
					}
				}

			}
			catch (Exception ex)
			{
				Logger.LogException(ex);
				exceptions.Add(ex);
			}
		}
		#endregion








		/// <summary>
		/// Enable Or Disable Remote Connection
		/// </summary>
		/// <param name="instanceName">The service instance name</param>
		/// <param name="enableRemoteConnection">Enable\Disable</param>
		/// <param name="forX64">x86 or x64</param>
		public void enableDisableRemoteConnection(string instanceName, bool enableRemoteConnection, bool forX64)
		{
			// Shortcut that only toggles the TCP protocol flag; with static ports off, the port
			// value 0 is never used.
			enableDisableRemoteConnection(instanceName, enableRemoteConnection, false, 0, forX64);
		}

		/// <summary>
		/// Enable or Disable remote connection to the server , changing static port settings
		/// </summary>
		/// <param name="instanceName">The service instance name</param>
		/// <param name="enableRemoteConnection">Enable remote connection true/false</param>
		/// <param name="enableStaticPorts">We can change static ports if true</param>
		/// <param name="portNumber">New static port number</param>
		/// <param name="forX64">x64 version if true</param>
		public void enableDisableRemoteConnection(string instanceName, bool enableRemoteConnection, bool enableStaticPorts, int portNumber, bool forX64)
		{
			try
			{
				ManagedComputer sqlServerManagedComputer = new ManagedComputer();
				// By default WMI uses the provider view matching the process; forX64 switches to
				// the 64-bit provider so a 64-bit instance can be seen from a 32-bit process.
				if (forX64)
				{
					sqlServerManagedComputer.ConnectionSettings.ProviderArchitecture = ProviderArchitecture.Use64bit;
				}
				// A null instance name falls back to the configured default instance name; an
				// instance not found in this provider view makes the call a no-op.
				instanceName = instanceName ?? LocalStatics.SQLEXPRESSINSTANCE_NAME;
				if (sqlServerManagedComputer.ServerInstances.Contains(instanceName))
				{
					ServerProtocol protocol = sqlServerManagedComputer.ServerInstances[instanceName].ServerProtocols["Tcp"];
					protocol.IsEnabled = enableRemoteConnection;

					//Port changes
					if (enableStaticPorts && protocol.IPAddresses != null)
					{
						ProtocolPropertyCollection protocolProperties;

						// Applied to every IP entry: enabling with port 1433 sets ActiveTcpPort to
						// true, TcpDynamicPorts to '' and TcpPort to '1433'; disabling sets
						// TcpDynamicPorts to '0' and clears TcpPort. Properties an entry does not
						// have are skipped.
						foreach (ServerIPAddress ipAddress in protocol.IPAddresses)
						{
							protocolProperties = ipAddress.IPAddressProperties;

							if (protocolProperties.Contains("ActiveTcpPort"))
								protocolProperties["ActiveTcpPort"].Value = enableRemoteConnection;

							if (protocolProperties.Contains("TcpDynamicPorts"))
								protocolProperties["TcpDynamicPorts"].Value = (enableRemoteConnection) ? string.Empty : "0";

							if (protocolProperties.Contains("TcpPort"))
								protocolProperties["TcpPort"].Value = (enableRemoteConnection) ? portNumber.ToString() : string.Empty;
						}
					}

					// Alter commits the protocol flag and the IP property changes together; SQL
					// Server reads them only when the service starts, which is why the restart
					// follows.
					protocol.Alter();
					System.Threading.Thread.Sleep(250);
					this.restartService(LocalStatics.MsSqlPrefix, instanceName, true, true);

					int i = 0;
					// A new ManagedComputer reads the state again instead of a cached one; the
					// loop polls the Tcp flag every 500 ms for up to 121 checks.
					ManagedComputer managedComputer = new ManagedComputer();
					if (managedComputer.ServerInstances[instanceName] != null)
					{
						while (managedComputer.ServerInstances[instanceName].ServerProtocols["Tcp"].IsEnabled != enableRemoteConnection)
						{
							System.Threading.Thread.Sleep(500);
							managedComputer.Refresh();
							i++; if (i > 120) { break; }
						}
					}
				}

			}
			catch (Exception ex)
			{
				Logger.LogException(ex);
				exceptions.Add(ex);
			}
		}




		public bool isRemoteConnectionEnabled(string instanceName, out bool isX64)
		{
			// Checks the TCP flag in the default WMI provider view first, then in the 64-bit view;
			// isX64 becomes true only when the instance is found solely in the 64-bit view.
			// Returns false when the instance is in neither view or WMI fails.
			isX64 = false;

			try
			{
				ManagedComputer sqlServerManagedComputer = new ManagedComputer();
				if (sqlServerManagedComputer.ServerInstances.Contains(instanceName))
				{
					return sqlServerManagedComputer.ServerInstances[instanceName].ServerProtocols["Tcp"].IsEnabled;
				}
				else
				{
					sqlServerManagedComputer = new ManagedComputer();
					sqlServerManagedComputer.ConnectionSettings.ProviderArchitecture = ProviderArchitecture.Use64bit;
					if (sqlServerManagedComputer.ServerInstances.Contains(instanceName))
					{
						isX64 = true;
						return sqlServerManagedComputer.ServerInstances[instanceName].ServerProtocols["Tcp"].IsEnabled;
					}
				}
			}
			catch (Exception ex)
			{
				Logger.LogException(ex);
				exceptions.Add(ex);
			}


			return false;
		}






		public bool ShrinkLogFile(Server server, string databaseName)
		{
			// Connects if needed and shrinks the database's first log file to 10 MB with
			// TruncateOnly, which releases free space at the end of the file without moving pages.
			// Errors are only logged as activity, not added to LastExceptions, so a failed shrink
			// does not fail a backup or restore.
			try
			{
				// do not logoff if already connected from outside
				if (!server.ConnectionContext.IsOpen)
				{
					Logger.LogActivity("shrinkLogFile: connecting...");
					server.ConnectionContext.Connect();
				}

				server.Databases[databaseName].LogFiles[0].Shrink(10, (ShrinkMethod)Enum.Parse(typeof(ShrinkMethod), "TruncateOnly"));

				Logger.LogActivity("shrinkLogFile: completed");

				return true;
			}
			catch (Exception ex2)
			{
				Logger.LogActivity("Could not shrink tlog file for current database: " + ex2.Message);

				return false;
			}
			finally
			{
				try
				{
					// do not logoff if already connected from outside
					if (server.ConnectionContext.IsOpen)
					{
						Logger.LogActivity("shrinkLogFile: disconnecting...");
						server.ConnectionContext.Disconnect();
					}
				}
				catch
				{
					Logger.LogActivity("shrinkLogFile: disconnecting failed...");
				}
			}
		}

		/// <summary>
		/// Create SQL Server login with all parameters
		/// </summary>
		/// <param name="serverName">The server name</param>
		/// <param name="useTrustedConnectionForBackup">Windows Auth Option</param>
		/// <param name="sqlServerAdminUser">Sql Server Admin User</param>
		/// <param name="sqlServerAdminPassword">Sql Server Admin Password</param>
		/// <param name="newUser_Name">New User</param>
		/// <param name="newUser_Password">New Password</param>
		/// <param name="newUser_LoginType">New Login Type<Sql Login</param>
		/// <param name="newUser_DefaultDatabase">New Default Database</param>
		/// <param name="newUser_LoginCreateOption">New Login Option</param>
		/// <param name="serverRoles">List of server Roles</param>
		/// <returns>True if success</returns>
		public bool createOrEnableSQLServerLogin(string serverName, bool useTrustedConnectionForBackup,
		string sqlServerAdminUser, string sqlServerAdminPassword, string newUser_Name,
		string newUser_Password, LoginType newUser_LoginType,
		string newUser_DefaultDatabase, LoginCreateOptions newUser_LoginCreateOption, string[] serverRoles)
		{




			// Finds the login by a case- and space-insensitive name, enables it and resets its
			// password, or creates it when absent, then adds it to each listed server role.
			// Without trusted mode and with a blank user or password, the lookup is skipped and
			// creation is attempted directly.
			Server server = getSqlServerConnection(serverName, useTrustedConnectionForBackup, sqlServerAdminUser,
				sqlServerAdminPassword);

			Login login = null;
			bool result = true;

			try
			{

				if (useTrustedConnectionForBackup || (!string.IsNullOrEmpty(sqlServerAdminUser) && !string.IsNullOrEmpty(sqlServerAdminPassword)))
				{
					server.ConnectionContext.Connect();




					//change server security
					if (!string.IsNullOrEmpty(sqlServerAdminUser) && !string.IsNullOrEmpty(sqlServerAdminPassword) && changeServerSecurityToMixed(server, ServerLoginMode.Mixed))
					{
						//restart service
						Logger.LogActivity("createOrEnableSQLServerLogin: server security changed, restarting service...");
						// A new login mode takes effect only after a service restart, which also
						// drops the current connection; that is why a fresh Server is built and
						// connected below.
						restartService(LocalStatics.MsSqlPrefix, server.InstanceName, true, true);
					}




					//run on db - create a new user - login and assign permissions
					Logger.LogActivity("createOrEnableSQLServerLogin: creating user-login and assigning permissions");
					server = getSqlServerConnection(serverName, useTrustedConnectionForBackup, sqlServerAdminUser, sqlServerAdminPassword);

					server.ConnectionContext.Connect();


					if (server.Logins != null)
					{
						foreach (Login l in server.Logins)
						{
							if (l.Name.ToLower().Trim() == newUser_Name.ToLower().Trim())
							{
								login = l;
								//found it
								//enable account
								if (l.IsDisabled)
								{
									l.Enable();
								}

								// An existing login always receives the supplied password; Alter
								// persists the enabled state.
								l.ChangePassword(newUser_Password);
								l.Alter();
								break;
							}
						}

					}
				}


				//login not found - create new one
				if (login == null)
				{
					Logger.LogActivity("createOrEnableSQLServerLogin: Creating new login: " + newUser_Name + " on:");

					// Default database and login type are set before Create, which takes the
					// password and the create options together.
					login = new Login(server, newUser_Name);
					login.DefaultDatabase = newUser_DefaultDatabase;
					login.LoginType = newUser_LoginType;
					login.Create(newUser_Password, newUser_LoginCreateOption);
				}




				if (login != null && serverRoles != null && serverRoles.Length > 0)
				{
					foreach (string roleName in serverRoles)
					{
						try
						{
							// Each role is added separately; a bad role name is recorded and the
							// rest are still tried, without changing the return value.
							login.AddToRole(roleName);
						}
						catch (Exception ex)
						{
							Logger.LogException(ex);
							exceptions.Add(ex);
						}
					}
				}

			}
			catch (Exception ex)
			{
				Logger.LogException(ex);
				exceptions.Add(ex);
				// False means a connect, lookup, create or alter step threw; role failures do not
				// count.
				result = false;
			}
			finally
			{
				try
				{
					if (server.ConnectionContext.IsOpen)
					{
						Logger.LogActivity("createOrEnableSQLServerLogin: disconnecting");
						server.ConnectionContext.Disconnect();
					}
				}
				catch (Exception ex)
				{
					Logger.LogException(ex);
					exceptions.Add(ex);
				}
			}

			return result;

		}


		public List<Login> GetSQLServerLogins(string serverName, bool useTrustedConnectionForBackup,
			string sqlServerAdminUser, string sqlServerAdminPassword)
		{

			// Returns SMO Login objects read while connected; they stay tied to this Server, which
			// is disconnected before return. An error yields the logins gathered so far, possibly
			// none.
			Server server = getSqlServerConnection(serverName, useTrustedConnectionForBackup, sqlServerAdminUser, sqlServerAdminPassword);
			List<Login> loginsList = new List<Login>();

			try
			{
				server.ConnectionContext.Connect();
				if (server.Logins != null)
				{
					foreach (Login login in server.Logins)
					{
						loginsList.Add(login);
					}
				}
			}
			catch (Exception ex)
			{
				Logger.LogException(ex);
				exceptions.Add(ex);
			}
			finally
			{
				try
				{
					server.ConnectionContext.Disconnect();
				}
				catch (Exception ex)
				{
					Logger.LogException(ex);
					exceptions.Add(ex);
				}
			}
			return loginsList;

		}
		/// <summary>
		/// Disables or enables each login in the list, optionally dropping those that cannot be
		/// disabled. Returns true only when every login ended in the requested state or was
		/// dropped.
		/// </summary>
		public bool DisableOrEnableLogins(string serverName, bool useTrustedConnectionForBackup, string sqlServerAdminUser, string sqlServerAdminPassword, List<Login> loginsToDrop, bool disable, bool deleteIfDisableIsNotAllowed)
		{

			// An empty or null list counts as success without connecting.
			if (loginsToDrop == null || loginsToDrop.Count <= 0)
				return true;

			bool result = true;
			Server server = getSqlServerConnection(serverName, useTrustedConnectionForBackup, sqlServerAdminUser, sqlServerAdminPassword);

			try
			{
				server.ConnectionContext.Connect();

				foreach (Login login in loginsToDrop)
				{
					try
					{
						// Refresh reloads the state so a login already in the wanted state is left
						// alone; Alter is called only for a real change.
						login.Refresh();
						if (disable && !login.IsDisabled)
						{
							login.Disable();
							login.Alter();
						}
						else if (!disable && login.IsDisabled)
						{
							login.Enable();
							login.Alter();
						}
					}
					catch (Exception ex)
					{
						Logger.LogException(ex);
						// When disabling fails and dropping is allowed, the login is dropped
						// instead and the original error is only logged; only a failed drop, or a
						// failed change with no drop fallback, makes the result false.
						if (disable && deleteIfDisableIsNotAllowed)
						{
							try
							{
								login.Drop();
							}
							catch (Exception exx)
							{
								Logger.LogException(exx);
								exceptions.Add(exx);
								result = false;
							}
						}
						else
						{
							exceptions.Add(ex);
							result = false;
						}
					}
				}
			}
			catch (Exception ex)
			{
				Logger.LogException(ex);
				exceptions.Add(ex);
				result = false;
			}
			finally
			{
				try
				{
					server.ConnectionContext.Disconnect();
				}
				catch (Exception ex)
				{
					Logger.LogException(ex);
					exceptions.Add(ex);
				}
			}


			return result;
		}

		#region createBackupToFile
		/// <summary>
		/// Create sql server backup on file system path. If not an empty string, shrink log file.
		/// </summary>
		/// <param name="serverName">The local computer server name + instance</param>
		/// <param name="useTrustedConnectionForBackup">if true sql auth and user\password will be used</param>
		/// <param name="backupUser">Sql server user with dbo rights to backup the database</param>
		/// <param name="backupPassword">The sql server user password</param>
		/// <param name="databaseName">The name of database is the instance</param>
		/// <param name="backupFileName">The file path where the backup should be saved</param>
		public bool CreateBackupToFile(string serverName, bool useTrustedConnectionForBackup, string backupUser, string backupPassword, string databaseName, string backupFileName)
		{

			// Full database backup to one file: shrink the log, connect, prepare the folder,
			// remove any older file, run the backup. Returns false only when connecting or the
			// backup itself throws; folder and delete problems are recorded and the backup is
			// still attempted.
			bool result = true;
			Server server = getSqlServerConnection(serverName, useTrustedConnectionForBackup, backupUser, backupPassword);

			//shrinking log file size before backup
			this.ShrinkLogFile(server, databaseName);

			// ShrinkLogFile opened and then closed its own connection on this Server, so Connect
			// here opens it again.
			try
			{
				server.ConnectionContext.Connect();

				Microsoft.SqlServer.Management.Smo.Backup backup = new Microsoft.SqlServer.Management.Smo.Backup();
				backup.Action = (BackupActionType)Enum.Parse(typeof(BackupActionType), "Database");

				backup.Database = databaseName;
				if (PercentCompleteEvent != null)
				{
					// Handlers present at this point are attached; SMO raises them while SqlBackup
					// runs.
					backup.PercentComplete += PercentCompleteEvent;
				}

				try
				{
					string parentDir = Path.GetDirectoryName(backupFileName);
					if (!Directory.Exists(parentDir)) Directory.CreateDirectory(parentDir);
					grantAccessToDirectoryForAuthenticatedUsers(parentDir);
				}
				catch (Exception ex) { Logger.LogException(ex); exceptions.Add(ex); }


				try
				{
					//delete file if exists
					if (File.Exists(backupFileName))
					{
						// SMO appends a new backup set to an existing file unless told to
						// initialize it, so deleting first leaves one backup per file.
						File.Delete(backupFileName);
					}
				}
				catch (Exception ex)
				{
					Logger.LogException(ex);
					exceptions.Add(ex);
				}



				// With DeviceType File the path is opened by the SQL Server service itself, so it
				// must be reachable and writable from that service.
				backup.Devices.Add(new BackupDeviceItem(backupFileName, (DeviceType)Enum.Parse(typeof(DeviceType), "File")));


				backup.SqlBackup(server);

				Logger.LogActivity("Backup created successfully" + Environment.NewLine +
									"Database:" + databaseName + Environment.NewLine +
									"File:" + backupFileName);
			}
			catch (Exception ex)
			{
				Logger.LogException(ex);
				exceptions.Add(ex);
				result = false;
			}
			finally
			{
				try
				{
					server.ConnectionContext.Disconnect();
				}
				catch (Exception ex)
				{
					Logger.LogException(ex);
					exceptions.Add(ex);
				}
			}


			return result;
		}
		#endregion


		#region changeServerSecurityToMixed
		/// <summary>
		/// Change server security on mixed if needed. To be able to login with backupUser.
		/// </summary>
		/// <param name="server">The server object with connection</param>
		private bool changeServerSecurityToMixed(Server server, ServerLoginMode securityApproach)
		{
			// Returns true only when the mode was actually changed, so callers know a restart is
			// due; the new mode applies after the service restarts.
			if (server.Settings.LoginMode != securityApproach)
			{
				server.Settings.LoginMode = securityApproach;
				server.Alter();
				return true;
			}

			return false;
		}
		#endregion


		#region restoreFromFile
		/// <summary>
		/// Restore sql sever backup from file
		/// </summary>
		/// <param name="serverName">The local computer server name + instance</param>
		/// <param name="useTrustedConnectionForBackup">if true sql auth and user\password will be used</param>
		/// <param name="backupUser">Sql server user with dbo rights to backup the database</param>
		/// <param name="backupPassword">The sql server user password</param>
		/// <param name="databaseName">The name of database is the instance</param>
		/// <param name="databaseFile">The name of the temporary *.tmp file</param>
		/// <param name="backupFileName">The backup (*.bak) file path which will be restored</param>
		/// <param name="destinationDir">The new location for restored database files</param>
		/// <param name="dropAndReCreateDBUser">Drop and Re-Create the internal db user - [89] in app_cfg</param>
		/// <param name="internal_dbUser">The internal db user [89] in app_cfg</param>
		/// <param name="reCreateDBServerUser">Create a new db server user that will be used from db server to connect with the database</param>
		/// <param name="dbServerUser">The user name for the new db server user</param>
		/// <param name="dbServerPassword">The password for the new db server user</param>
		/// <returns>Ok, Error or Warn</returns>
		public RecoveryReturnCode RestoreFromFile(string serverName, bool useTrustedConnectionForBackup, string backupUser, string backupPassword,
			string databaseName, string databaseFile, string databaseLogFile, string backupFileName, string destinationDir,
			bool dropAndReCreateDBUser, string internal_dbUser, bool reCreateDBServerUser, string dbServerUser, string dbServerPassword)
		{

			Server server;
			Microsoft.SqlServer.Management.Smo.Restore restore;
			// Returns OK, Error when the restore or any unhandled step fails, or Warn when the
			// restored data carries an unknown version; details go to WarnMessage and
			// LastExceptions.
			RecoveryReturnCode result = RecoveryReturnCode.OK;
			string dbDataFileName, dbDataLogFileName;

			// Records that the login mode was switched, so the service is restarted once more near
			// the end.
			bool userWasChanged = false;
			// Clearing the pools drops idle pooled connections of this process that could
			// otherwise keep the database in use during the restore.
			try
			{
				//this can help if db is working remote - bug inside .net 
				SqlConnection.ClearAllPools();
			}
			catch (Exception ex)
			{
				Logger.LogException(ex);
				exceptions.Add(ex);
			}


			server = getSqlServerConnection(serverName, useTrustedConnectionForBackup, backupUser, backupPassword);


			try
			{
				Logger.LogActivity("Connecting to instance");
				server.ConnectionContext.Connect();

				//change server security
				if (changeServerSecurityToMixed(server, ServerLoginMode.Mixed))
				{
					userWasChanged = true;
				}


				try
				{
					Logger.LogActivity("Killing all processes that may using the database: " + databaseName);
					// Killing sessions is best effort; the restart below also ends any that
					// remain.
					server.KillAllProcesses(databaseName);
				}
				catch (Exception ex)
				{
					Logger.LogException(ex);
					exceptions.Add(ex);
				}

				try
				{
					Logger.LogActivity("Rebooting sql server instance");
					// The restart also lets a login-mode change from above take effect; the
					// one-second pause follows before the restore is set up.
					this.restartService(LocalStatics.MsSqlPrefix, server.InstanceName, true, true);
					System.Threading.Thread.Sleep(1000);
				}
				catch (Exception ex)
				{
					Logger.LogException(ex);
					exceptions.Add(ex);
				}




				restore = new Microsoft.SqlServer.Management.Smo.Restore();
				restore.Action = (RestoreActionType)Enum.Parse(typeof(RestoreActionType), "Database");
				restore.Database = databaseName;
				// ReplaceDatabase lets the restore overwrite an existing database of the same
				// name.
				restore.ReplaceDatabase = true;

				if (PercentCompleteEvent != null)
				{
					restore.PercentComplete += PercentCompleteEvent;
				}


				restore.Devices.Add(new BackupDeviceItem(backupFileName, (DeviceType)Enum.Parse(typeof(DeviceType), "File")));
				try
				{
					grantAccessToFileForAuthenticatedUsers(backupFileName);
				}
				catch (Exception ex)
				{
					Logger.LogException(ex);
					exceptions.Add(ex);
				}


				try
				{
					if (!Directory.Exists(destinationDir)) Directory.CreateDirectory(destinationDir);
					grantAccessToDirectoryForAuthenticatedUsers(destinationDir);
				}
				catch (Exception ex)
				{
					Logger.LogException(ex);
					exceptions.Add(ex);
				}




				dbDataFileName = databaseFile;
				dbDataLogFileName = databaseLogFile;
				// Logical file names are derived by cutting at the first dot: 'Shop.mdf' gives
				// 'Shop' and 'Shop_log.ldf' gives 'Shop_log'. A name with no dot, or one starting
				// with a dot, is used whole; these must match the logical names stored in the
				// backup for RelocateFile to apply.
				if (dbDataFileName.IndexOf('.') > 0)
				{
					dbDataFileName = dbDataFileName.Substring(0, dbDataFileName.IndexOf('.'));
				}

				if (dbDataLogFileName.IndexOf('.') > 0)
				{
					dbDataLogFileName = dbDataLogFileName.Substring(0, dbDataLogFileName.IndexOf('.'));
				}


				// Each logical file is moved into destinationDir under the physical file name
				// given by the caller.
				restore.RelocateFiles.Add(new RelocateFile(dbDataFileName, destinationDir.TrimEnd(new char[] { '\\' }) + @"\" + databaseFile));
				restore.RelocateFiles.Add(new RelocateFile(dbDataLogFileName, destinationDir.Trim(new char[] { '\\' }) + @"\" + databaseLogFile));

				try
				{
					restore.SqlRestore(server);
				}
				catch (Microsoft.SqlServer.Management.Smo.FailedOperationException exc)
				{
					// A failed restore records Error and keeps the message as the warning, then
					// reconnects with a fresh Server when the old connection is closed; processing
					// continues into changeAccessProperties before Error is returned.
					exceptions.Add(exc);
					Logger.LogException(exc);

					setWarnMessage(exc.Message);

					result = RecoveryReturnCode.Error;

					try
					{
						if (server.ConnectionContext.IsOpen)
						{
							server.ConnectionContext.Disconnect();
						}
					}
					catch (Exception) { }


					if (server != null && !(server.ConnectionContext.IsOpen)) // prevent terminating the new DB connection
					{
						server = getSqlServerConnection(serverName, useTrustedConnectionForBackup, backupUser, backupPassword);
						server.ConnectionContext.Connect();
					}

				}


				// Runs after both a successful and a failed restore, so logins and users are
				// updated even when Error is returned.
				changeAccessProperties(serverName, backupUser, backupPassword, databaseName, dropAndReCreateDBUser,
					internal_dbUser, reCreateDBServerUser, dbServerUser, dbServerPassword, server);

				if (result == RecoveryReturnCode.Error)
				{
					return result;
				}

				//check version of the database - because original AppCFG_V1 and current database changes
				string versionInBackup;
				// Reads the stored version from the restored database: 0 means current, 1 means
				// previous and upgraded in place, anything else gives a warning.
				int versionResult = checkDatabaseVersion(databaseName, server, out versionInBackup);
				Logger.LogActivity("Backup database version information - version in backup file: " + versionInBackup);

				switch (versionResult)
				{
					//current - old
					case 0:

						break;
					// An exception from updateDataBase reaches the outer catch and turns the
					// result into Error.
					case 1:
						//old - needs update - do update

						updateDataBase(server);

						break;
					case 2:
						//undefined - some other version
						setWarnMessage(string.Format(@"Restore operation completed with warning. Restored database is a Verision: ""{0}""," + @" the current software version: ""{1}"". Database needs to be updated, update all clients and confirm the question when prompted.", versionInBackup, LocalStatics.currentVersion));
						result = RecoveryReturnCode.Warn;
						break;
				}

				try
				{
					// The symmetric key is opened on the same connection the script runs on, and
					// the finally closes it even if the script fails; a script failure is recorded
					// but leaves the result unchanged.
					LocalStatics.OpenSymKey(server.ConnectionContext.SqlConnectionObject);
					//run anonymization query for newly restored DB

					SqlCommand anonymizationCommand = new SqlCommand(LocalStatics.GetAnonymizationScript, server.ConnectionContext.SqlConnectionObject);

					anonymizationCommand.ExecuteNonQuery();
				}
				catch (Exception ex)
				{
					Logger.LogException(ex);
					exceptions.Add(ex);
				}
				finally
				{
					// lets not leave encryption keys open
					LocalStatics.CloseSymKey(server.ConnectionContext.SqlConnectionObject);
				}

				//change back security
				if (userWasChanged)
					restartService(LocalStatics.MsSqlPrefix, server.InstanceName, true, true);

			}
			catch (Exception ex)
			{
				Logger.LogException(ex);
				exceptions.Add(ex);
				result = RecoveryReturnCode.Error;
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
				catch (Exception ex)
				{
					Logger.LogException(ex);
					exceptions.Add(ex);
				}
			}


			//needed after operation
			ShrinkLogFile(server, databaseName);

			// By now ShrinkLogFile has reconnected, shrunk and disconnected; its outcome does not
			// change the result.
			return result;
		}

		/// <summary>
		/// Optionally ensures the server login, then maps the database user to it and grants
		/// db_owner. Each step catches its own errors so the later steps still run; failures only
		/// reach LastExceptions.
		/// </summary>
		private void changeAccessProperties(string serverName, string backupUser, string backupPassword, string databaseName, bool dropAndReCreateDBUser, string internal_dbUser, bool reCreateDBServerUser, string dbServerUser, string dbServerPassword, Server server)
		{


			//create login for [89] user - if needed
			if (reCreateDBServerUser && !string.IsNullOrEmpty(dbServerUser))
			{
				try
				{
					// Runs over its own connection with SQL authentication and the backup
					// credentials, whatever mode the restore used; passing no roles leaves server
					// roles unchanged.
					createOrEnableSQLServerLogin(serverName, false, backupUser,
					backupPassword, dbServerUser, dbServerPassword, LoginType.SqlLogin,
					databaseName, LoginCreateOptions.None, null);
				}
				catch (Exception ex)
				{
					Logger.LogException(ex);
					exceptions.Add(ex);
				}

			}

			//drop and recreate [89] login - if needed
			if (dropAndReCreateDBUser && !string.IsNullOrEmpty(internal_dbUser))
			{
				//create user, if not exists
				bool isDBUserExists = false;

				try
				{
					// USE switches the current database of the shared connection, so later
					// commands on it run there. Brackets are escaped by doubling ']' so a name
					// such as 'a]b' stays one identifier.
					SqlCommand command = new SqlCommand("USE [" + databaseName.Replace("]", "]]") + "];", server.ConnectionContext.SqlConnectionObject);
					command.ExecuteNonQuery();

					command.CommandText = "SELECT COUNT([UID]) FROM sysusers WHERE [name] = @userName";
					command.Parameters.AddWithValue("@userName", internal_dbUser);
					Object objLoginExists = command.ExecuteScalar();
					// Exactly one matching row counts as existing; a count of 0 leads to CREATE
					// USER and 1 to ALTER USER.
					if (objLoginExists != null && objLoginExists != DBNull.Value && objLoginExists.ToString() == "1")
						isDBUserExists = true;
				}
				catch (Exception ex)
				{
					Logger.LogException(ex);
					exceptions.Add(ex);
				}


				try
				{
					SqlCommand command = new SqlCommand("USE [" + databaseName.Replace("]", "]]") + "];", server.ConnectionContext.SqlConnectionObject);
					command.ExecuteNonQuery();

					// Either statement ties the user to dbServerUser's login; dbServerUser must be
					// non-null here because Replace is called on it, otherwise this step is
					// recorded as failed.
					command.CommandText = (!isDBUserExists)
						? "CREATE USER [" + internal_dbUser.Replace("]", "]]") + "] FOR LOGIN [" + dbServerUser.Replace("]", "]]") + "]"
						: "ALTER USER [" + internal_dbUser.Replace("]", "]]") + "] WITH LOGIN = [" + dbServerUser.Replace("]", "]]") + "]";
					command.ExecuteNonQuery();

					// The user name is passed as a parameter instead of being concatenated into
					// the statement.
					command.CommandText = "EXEC sp_addrolemember N'db_owner', @userName";
					command.Parameters.AddWithValue("@userName", internal_dbUser);
					command.ExecuteNonQuery();
				}
				catch (Exception ex)
				{
					Logger.LogException(ex);
					exceptions.Add(ex);
				}
			}
		}

		private void updateDataBase(Server server)
		{

			//launch regeneration of the FKs
			Logger.LogActivity("Updating Database");
			// Runs the missing-foreign-key script as one batch inside a ReadCommitted scope with a
			// 300-minute timeout. Complete is called only after the batch returns; an exception
			// skips it and propagates to RestoreFromFile.
			string strSQL = LocalStatics.GetRecreateMissingFKs;

			TransactionScope scope = new TransactionScope(TransactionScopeOption.Required,
				new TransactionOptions
				{
					IsolationLevel = IsolationLevel.ReadCommitted,
					Timeout = TimeSpan.FromMinutes(300)
				});

			try
			{
				server.ConnectionContext.ExecuteNonQuery(strSQL);
				scope.Complete();

				Logger.LogActivity("Database update completed ok");
			}
			finally
			{
				// Dispose ends the scope; without a prior Complete the transaction is not
				// committed.
				scope.Dispose();

			}
		}

		private static int checkDatabaseVersion(string databaseName, Server server, out string versionInBackup)
		{
			// The USE also sets the database of the shared connection that the anonymization
			// script uses afterwards.
			SqlCommand processProc = new SqlCommand("USE [" + databaseName.Replace("]", "]]") + "];", server.ConnectionContext.SqlConnectionObject);
			processProc.ExecuteNonQuery();
			processProc.CommandText = @"SELECT [CFG_Value] FROM [app_cfg] WHERE [CFG_Key] = '" + LocalStatics.DBVersionCFGKey + "'";
			// ExecuteScalar returns the first column of the first row; versions are compared as
			// exact strings.
			versionInBackup = processProc.ExecuteScalar().ToString();

			if (versionInBackup == LocalStatics.currentVersion)
			{
				return 0;
			}
			else if (versionInBackup == LocalStatics.previousVersion)
			{
				return 1;
			}
			else
			{
				return 2;
			}
		}
		#endregion




		#region SetupSSL
		public bool SSLChange(string instanceName, string certificate_thumbprint, bool SSLActive)
		{
			UIntPtr tregKeyHandle;
			string regKeyPath;
			// Looks up the instance's folder name under Instance Names\SQL, then writes
			// ForceEncryption and the certificate thumbprint into that folder's SuperSocketNetLib
			// key. A failed write makes the result false, but the other write is still attempted.
			// SQL Server reads these values at startup, and this method restarts nothing.
			bool result = true;

			try
			{
				string SSLKeyPath = @"SOFTWARE\Microsoft\Microsoft SQL Server";
				string instanceKeyPath = SSLKeyPath + @"\Instance Names\SQL";
				tregKeyHandle = UIntPtr.Zero;
				try
				{
					tregKeyHandle = GetRegistryKeyHandle(instanceKeyPath, false);
				}
				catch (Exception ex)
				{
					Logger.LogException(ex);
					this.exceptions.Add(ex);
				}

				// GetRegistryKeyHandle throws rather than returning Zero, so Zero here means its
				// exception was caught above.
				if (tregKeyHandle == UIntPtr.Zero) throw new Exception("No MsSql instance was found in the registry under\"" + instanceKeyPath + "\".");



				regKeyPath = string.Empty;
				try
				{
					// The instance name is a value name under the open key; its string data is the
					// per-instance folder name, and an empty or missing value leaves regKeyPath
					// empty.
					string instanceNameValueInRegistry = this.QueryInX64Hive(tregKeyHandle, instanceName, string.Empty, true);
					if (!string.IsNullOrEmpty(instanceNameValueInRegistry))
					{
						regKeyPath = SSLKeyPath + @"\" + instanceNameValueInRegistry + @"\MSSQLServer\SuperSocketNetLib";
					}
				}
				catch (Exception ex)
				{
					Logger.LogException(ex);
					this.exceptions.Add(ex);
				}

				// Closed before writing; each write reopens its key with write access.
				RegCloseKey(tregKeyHandle);

				if (regKeyPath == string.Empty) throw new Exception("No MsSql instances lookup key was found in the registry.");

				// Convert.ToInt32 maps true to 1 and false to 0, written as a DWORD; turning
				// encryption off also writes an empty thumbprint.
				if (!this.WriteInX64Hive(regKeyPath, "ForceEncryption", Convert.ToInt32(SSLActive), false)) result = false;
				if (!this.WriteInX64Hive(regKeyPath, "Certificate", (SSLActive) ? certificate_thumbprint : string.Empty, true)) result = false;

			}
			catch (Exception ex)
			{
				this.exceptions.Add(ex);
				result = false;
			}


			return result;
		}

		public bool SSLActive(string instanceName)
		{
			UIntPtr tregKeyHandle;
			string regKeyPath;
			// Same key lookup as SSLChange, followed by two reads instead of writes.
			bool result = false;

			try
			{
				string SSLKeyPath = @"SOFTWARE\Microsoft\Microsoft SQL Server";
				string instanceKeyPath = SSLKeyPath + @"\Instance Names\SQL";
				tregKeyHandle = UIntPtr.Zero;
				try
				{
					tregKeyHandle = GetRegistryKeyHandle(instanceKeyPath, false);
				}
				catch (Exception ex)
				{
					Logger.LogException(ex);
					this.exceptions.Add(ex);
				}

				if (tregKeyHandle == UIntPtr.Zero) throw new Exception("No MsSql instance was found in the registry under\"" + instanceKeyPath + "\".");



				regKeyPath = string.Empty;
				try
				{
					string instanceNameValueInRegistry = this.QueryInX64Hive(tregKeyHandle, instanceName, string.Empty, true);
					if (!string.IsNullOrEmpty(instanceNameValueInRegistry))
					{
						regKeyPath = SSLKeyPath + @"\" + instanceNameValueInRegistry + @"\MSSQLServer\SuperSocketNetLib";
					}
				}
				catch (Exception ex)
				{
					Logger.LogException(ex);
					this.exceptions.Add(ex);
				}

				RegCloseKey(tregKeyHandle);

				if (regKeyPath == string.Empty) throw new Exception("No MsSql instances lookup key was found in the registry.");

				// True only if ForceEncryption is non-zero and a thumbprint is set; missing values
				// fall back to '0' and empty, which count as off.
				result = (this.QueryInX64Hive(regKeyPath, "ForceEncryption", "0", false).ToString() != "0" &&
						 this.QueryInX64Hive(regKeyPath, "Certificate", string.Empty, true).ToString() != string.Empty);
			}
			catch (Exception ex)
			{
				this.exceptions.Add(ex);
			}

			return result;
		}

		#endregion

		/// <summary>
		/// The function returns key handle specific registy key
		/// WinRegistry.HKEY_LOCAL_MACHINE:key still handled by having the registy view split into the separete x64 view and separate x86 view 
		/// and returns the correct key instance
		/// </summary>
		/// <param name="regKeyPath">The registry key path</param>
		/// <param name="forWrite">Open to read or to write the key value</param>
		/// <returns></returns>
		public UIntPtr GetRegistryKeyHandle(string regKeyPath, bool forWrite)
		{
			if (string.IsNullOrEmpty(regKeyPath))
			{
				throw new ArgumentNullException("regKeyPath", "Registry key path is invalid.");
			}

			// Opens HKLM\regKeyPath in the 64-bit view first and, only if that fails, in the
			// 32-bit view; write mode asks for KEY_SET_VALUE, read mode for KEY_READ. Throws when
			// both fail. The caller owns the returned handle and must pass it to RegCloseKey.
			UIntPtr hTempregKeyHandle = UIntPtr.Zero;
			if (forWrite)
			{
				if (RegOpenKeyExW(SqlServerBackup.HKEY_LOCAL_MACHINE, regKeyPath, 0, (SqlServerBackup.KEY_SET_VALUE | SqlServerBackup.KEY_WOW64_64KEY), out hTempregKeyHandle) != SqlServerBackup.Success &&
					RegOpenKeyExW(SqlServerBackup.HKEY_LOCAL_MACHINE, regKeyPath, 0, (SqlServerBackup.KEY_SET_VALUE | SqlServerBackup.KEY_WOW64_32KEY), out hTempregKeyHandle) != SqlServerBackup.Success)
				{
					throw new ApplicationException(
												string.Format("Not allowed to open the desired {0} key: '{1}'",
																Registry.LocalMachine,
																regKeyPath));
				}
			}
			else
			{
				if (RegOpenKeyExW(SqlServerBackup.HKEY_LOCAL_MACHINE, regKeyPath, 0, (SqlServerBackup.KEY_READ | SqlServerBackup.KEY_WOW64_64KEY), out hTempregKeyHandle) != SqlServerBackup.Success &&
					RegOpenKeyExW(SqlServerBackup.HKEY_LOCAL_MACHINE, regKeyPath, 0, (SqlServerBackup.KEY_READ | SqlServerBackup.KEY_WOW64_32KEY), out hTempregKeyHandle) != SqlServerBackup.Success)
				{
					throw new ApplicationException(
												string.Format("Not allowed to open the desired {0} key: '{1}'",
																Registry.LocalMachine,
																regKeyPath));
				}
			}

			return hTempregKeyHandle;

		}


		#region QueryInX64Hive



		public string QueryInX64Hive(string regKeyName, string valueName, string defaultValue, bool queryAsString)
		{
			// Opens, queries and closes the key in one call; on any failure, including a missing
			// key, defaultValue is returned.
			string result = defaultValue;
			UIntPtr regKeyHandle = UIntPtr.Zero;
			try
			{
				regKeyHandle = GetRegistryKeyHandle(regKeyName, false);
				result = QueryInX64Hive(regKeyHandle, valueName, defaultValue, queryAsString);
			}
			catch (Exception ex)
			{
				Logger.LogException(ex);
				this.exceptions.Add(ex);
			}
			finally
			{
				if (regKeyHandle != UIntPtr.Zero)
				{
					RegCloseKey(regKeyHandle);
				}
			}

			return result;
		}

		public string QueryInX64Hive(UIntPtr regKeyHandle, string valueName, string defaultValue, bool queryAsString)
		{
			// Reads from a key that is already open and leaves it open. String mode reads into a
			// 2048-character buffer; integer mode reads exactly four bytes, so only DWORD-sized
			// values succeed. Any non-success code leaves defaultValue.
			string result = defaultValue;
			try
			{
				if (queryAsString)
				{
					StringBuilder buffer = new StringBuilder(BufferMaxLength);
					UInt32 bufferAllocatedChars = (UInt32)BufferMaxLength;
					UInt32 keyValueType;
					if (RegQueryValueEx(regKeyHandle, valueName, 0, out keyValueType, buffer, ref bufferAllocatedChars) == SqlServerBackup.Success)
					{
						result = buffer.ToString();
					}
				}
				else
				{
					//query as int32
					Byte[] dataBuffer = new Byte[4];
					Int32 dataBufferLength = 4;
					Int32 dataType;
					if (RegQueryValueEx(regKeyHandle, valueName, IntPtr.Zero, out dataType, dataBuffer, ref dataBufferLength) == SqlServerBackup.Success)
					{
						// Little-endian on Windows: stored bytes 01 00 00 00 give 1, returned as
						// the string "1".
						Int32 subKeyValueAsInt = BitConverter.ToInt32(dataBuffer, 0);
						result = subKeyValueAsInt.ToString();
					}
				}

			}
			catch (Exception ex)
			{
				Logger.LogException(ex);
				this.exceptions.Add(ex);
			}
			return result;
		}

		#endregion

		#region WriteInX64Hive
		public bool WriteInX64Hive(string regKeyName, string valueName, object value, bool handleAsString)
		{
			// Opens the key for writing, writes, and closes the handle in the finally block; false
			// means the key could not be opened or the write failed.
			bool result = false;
			UIntPtr regKeyHandle = UIntPtr.Zero;
			try
			{


				regKeyHandle = GetRegistryKeyHandle(regKeyName, true);
				result = WriteInX64Hive(regKeyHandle, valueName, value, handleAsString);


			}
			catch (Exception ex)
			{
				Logger.LogException(ex);
				this.exceptions.Add(ex);
			}
			finally
			{
				//close only opened store
				if (regKeyHandle != UIntPtr.Zero)
				{
					RegCloseKey(regKeyHandle);
				}
			}

			return result;
		}


		public bool WriteInX64Hive(UIntPtr regKeyHandle, string valueName, object value, bool handleAsString)
		{
			// Copies value into unmanaged memory as an ANSI string (REG_SZ) or a 4-byte integer
			// (REG_DWORD) and hands the pointer to RegSetValueEx. value must be a string or a
			// boxed int to match the flag; a wrong type throws InvalidCastException, which is
			// recorded and yields false.
			bool result = false;
			try
			{
				int databufferLength = 0;
				IntPtr dataBuffer = IntPtr.Zero;
				RegistryValueKind resultKind = RegistryValueKind.Unknown;

				if (handleAsString)
				{
					resultKind = RegistryValueKind.String;
					databufferLength = ((string)value).Length;
					dataBuffer = Marshal.StringToHGlobalAnsi((string)value);
				}
				else
				{
					resultKind = RegistryValueKind.DWord;
					// Marshal.SizeOf for Int32 is 4, so the DWORD buffer is always four bytes.
					databufferLength = Marshal.SizeOf(typeof(Int32));
					dataBuffer = Marshal.AllocHGlobal(databufferLength);
					Marshal.WriteInt32(dataBuffer, (int)value);
				}

				if (RegSetValueEx(regKeyHandle, valueName, 0, resultKind, dataBuffer, databufferLength) == SqlServerBackup.Success)
				{
					result = true;

				}

			}
			catch (Exception ex)
			{
				Logger.LogException(ex);
				this.exceptions.Add(ex);
			}
			return result;
		}

		#endregion

		/// <summary>
		/// Sorts files with the most recently created first
		/// </summary>
		private sealed class CreationTimeComparer : System.Collections.IComparer
		{
			/// <summary>
			/// Compares y against x, reversing the natural order, so Array.Sort puts the newest
			/// file at index 0.
			/// </summary>
			public int Compare(object x, object y)
			{
				FileInfo first = (FileInfo)x;
				return DateTime.Compare(((FileInfo)y).CreationTime, first.CreationTime);
			}
		}

	}
}
