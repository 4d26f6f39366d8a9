/*
 * Runs backup and restore of a local SQL Server Express instance, either interactively through the
 * two buttons or unattended from command-line switches. The constructor tests the connection, then
 * reads the switches and either shows help, starts one of the two background workers, or runs the
 * login maintenance and exits; with no switch the form simply stays open. Backup and restore both
 * lock the UI, feed library progress events into the progress bar, and append timestamped lines to
 * one StringBuilder shared under lockObj. writeLogFile flushes that buffer to a file only when the
 * log checkbox is ticked or commandLineMode is set. TestSqlConnection loads the credential fields
 * that every later login and restore call passes on, so it runs first.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Data.SqlClient;
using System.Diagnostics;
using System.Diagnostics.CodeAnalysis;
using System.IO;
using System.Drawing;
using System.Linq;
using System.Security.Principal;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using System.Security.AccessControl;

using BRARENEX.SQLServerBackupRestore;
using GARTELIX.Global;
using Microsoft.SqlServer.Management.Smo;
using TelleRix.ZIP;
using TelleRix;

using Login = Microsoft.SqlServer.Management.Smo.Login;
using VELVANOR.Utility;
using VELVANOR.Utils;
using System.Configuration;


public sealed partial class BackupRestoreForm : Form
{
	/// <summary>
	/// Admin login name loaded by TestSqlConnection and passed as a credential to every
	/// SqlServerBackup call.
	/// </summary>
	private string sqlserverUserName;
	/// <summary>
	/// Target folder for command-line runs; the backup worker later overwrites it with a full file
	/// path built from that folder.
	/// </summary>
	private string strBackupPath = String.Empty;
	private string strBackupFileNameOnly = String.Empty;

	/// <summary>
	/// Set by TestSqlConnection to the configured entry that connected, or to a single fallback
	/// value; passed next to sqlserverUserName into the library calls.
	/// </summary>
	private string strUserName;

	/// <summary>
	/// Loaded by TestSqlConnection; this name is one of the two logins that DisableUnlistedLogins
	/// leaves enabled.
	/// </summary>
	private string strSQLUserName;
	private string strSQLPassword;

	private VELVANORCommandLineArgParser cmdlineParameters;
	private AppSettingsReader appSettingsReader;
	/// <summary>
	/// When true, errors skip the message boxes in LogException and log lines are buffered and
	/// written whether or not the checkbox is ticked.
	/// </summary>
	private bool commandLineMode = false;

	/// <summary>
	/// Written by the recovery worker and turned into the process exit code by its completion
	/// handler, 1 on failure.
	/// </summary>
	private bool recoveryFailed = false;

	/// <summary>
	/// Warning text from the last successful restore; empty means it finished without warnings.
	/// </summary>
	private string backupRecoveryMessage;

	public BackupRestoreForm(string[] strCmdLine)
	{
		InitializeComponent();

		this.appSettingsReader = new AppSettingsReader();

		CheckForIllegalCrossThreadCalls = false;

		// Passing true also fills the server and password boxes with their configured defaults
		// before testing; the red hint shows only when no connection succeeded.
		this.lblInstanceText.Visible = !TestSqlConnection(true);

		// A missing switch reads as null, so the first switch present in the order help, backup,
		// recovery, scheduled decides the mode.
		this.cmdlineParameters = new VELVANORCommandLineArgParser(strCmdLine, true);
		if (this.cmdlineParameters[RESOURCES.HELP] != null)
		{
			#region Hilfe

			StringBuilder helpText = new StringBuilder(RESOURCES.HELP_DESCRIPTION);
			helpText.AppendLine();
			helpText.AppendLine(RESOURCES.HELP_MANUALBACKUP);
			helpText.AppendLine();
			helpText.AppendLine(RESOURCES.HELP_MANUALBACKUP_FILE);
			helpText.AppendLine();
			helpText.AppendLine(RESOURCES.HELP_MANUALBACKUP_PATH);
			helpText.AppendLine();
			helpText.AppendLine();
			helpText.AppendLine(RESOURCES.BACKUP_PARAMETER);
			helpText.AppendLine(RESOURCES.BACKUP_PARAMETER_1);
			helpText.AppendLine();
			helpText.AppendLine(RESOURCES.BACKUP_PARAMETER_2);
			helpText.AppendLine();
			helpText.AppendLine(RESOURCES.BACKUP_PARAMETER_3);
			helpText.AppendLine();
			helpText.AppendLine(RESOURCES.BACKUP_PARAMETER_4);
			helpText.AppendLine();
			helpText.AppendLine(RESOURCES.BACKUP_PARAMETER_5);
			helpText.AppendLine();
			helpText.AppendLine();

			MessageBox.Show(helpText.ToString(), RESOURCES.CMDLINE_PARAMETER, MessageBoxButtons.OK, MessageBoxIcon.Information);

			// Exiting here ends the process before the form is ever shown.
			Environment.Exit(0);
			#endregion
		}
		else if (this.cmdlineParameters[RESOURCES.COMMANDLINE_BACKUP] != null)
		{
			commandLineMode = true;
			// The worker runs CreateBackup off the UI thread; its completion handler exits with
			// code 0 whatever the result.
			this.backgroundWorkerCmdlineBackup.RunWorkerAsync();
			this.Refresh();
		}
		else if (this.cmdlineParameters[RESOURCES.COMMANDLINE_RECOVERY] != null)
		{
			// The completion handler of this worker sets the exit code from recoveryFailed.
			this.backgroundWorkerCmdlineRecovery.RunWorkerAsync();
			this.Refresh();
		}
		else if (this.cmdlineParameters[RESOURCES.AUTOMODE_BACKUP_SCHEDULED] != null)
		{
			#region Auto mode
			commandLineMode = true;
			// The return value is not used; each failing step reports itself through the log and a
			// message box.
			DisableOrEnableAdditionalLogins();

			Environment.Exit(0);
			#endregion
		}
	}

	

	/// <summary>
	/// Ends the process with exit code 1 when connected over a UNC path, so callers only continue
	/// with a local folder in strBackupPath.
	/// </summary>
	private void getTargetFolder(GlobalStatics.FOLDER_ENUM eFolder)
	{
		if (GlobalStatics.isConnectedOverUNCPath)
		{
			MessageBox.Show(RESOURCES.INFO_NO_INSTANCE_FOUND, RESOURCES.INFO_INSTANCE_NOT_FOUND, MessageBoxButtons.OK, MessageBoxIcon.Warning);
			Environment.Exit(1);
		}

		this.strBackupPath = GlobalStatics.getDirectoryPathToFolder(Environment.MachineName, eFolder);
	}

	/// <summary>
	/// Check for valid server credentials
	/// </summary>
	/// <param name="bStartInstance">true; if the default connection values have to be filled in</param>
	/// <returns>true; if SQL server access is possible</returns>
	public bool TestSqlConnection(bool bStartInstance)
	{
		string result;
		try
		{
			this.sqlserverUserName = GlobalStatics.getSpecialData("AdminSQL");
			this.strSQLUserName = GlobalStatics.getSpecialData("ZenbevikSQL");
			this.strSQLPassword = GlobalStatics.getSpecialData("ZenbevikSQLPwd");

			if (bStartInstance)
			{
				this.txtUserName.Text = "(local)\\" + GlobalStatics.SQLEXPRESSINSTANCE_NAME;
				this.txtPassword.Text = GlobalStatics.getSpecialData("SAPwd");
			}

			// A failed service start is only logged; the connection attempts below still run and
			// decide the result.
			if (!GlobalStatics.StartService(GlobalStatics.MsSqlPrefix+GlobalStatics.SQLEXPRESSINSTANCE_NAME, out result))
			{
				writeBackupRecoveryLog(result);
			}

			bool bConnected = false;
			// Connect Timeout of 3 seconds bounds each attempt, so trying several configured
			// entries stays short.
			string sqlConnString = "Data Source={0}; User Id={2}; Password={3}; Connect Timeout=3; Min Pool Size = 1;";

			string[] ServerName = GlobalStatics.getSpecialDataList("ServerName").ToArray();
			// Tries each configured entry in order and stops at the first whose connection opens;
			// with three entries where only the second works, strUserName ends as the second.
			foreach (string serverName in ServerName)
			{
				strUserName = serverName;
				string sqlConnStringFinal = string.Format(sqlConnString, this.txtUserName.Text, this.txtPassword.Text, this.sqlserverUserName, this.strUserName);

				SqlConnection conn = null;
				try
				{
					conn = new SqlConnection(sqlConnStringFinal);
					conn.Open();

					bConnected = true;
					break;
				}
				catch { }
				finally
				{
					try
					{
						// The connection only proves access, so it is closed straight away.
						if (conn != null && conn.State == ConnectionState.Open) conn.Close();
					}
					catch { }
				}
			}
			// With no success, strUserName falls back to the single configured value so later
			// calls still receive one.
			if (!bConnected) this.strUserName = GlobalStatics.getSpecialData("ServerName");
			return bConnected;
		}
		catch
		{
		}

		// Any exception, such as failing to read the configuration, counts as no access.
		return false;				
	}

	private void btnBackup_Click(object sender, EventArgs e)
	{
		try
		{
			this.lblInstanceText.Visible = false;
			
			writeBackupRecoveryLog("INFO: Backup wird gestartet ...");
			// The yyyyMMdd_HHmmss prefix makes the default file names sort by creation time.
			this.saveFileDialog.FileName = DateTime.Now.ToString("yyyyMMdd_HHmmss") + "_Backup.sdf";

			
			labelConnection.Text = RESOURCES.BACKUP_STARTED;
			if (this.saveFileDialog.ShowDialog() == DialogResult.OK)
			{
				// Refuses to write directly into the Windows system directory; the comparison
				// ignores case, and subfolders of it are accepted.
				if (Path.GetDirectoryName(this.saveFileDialog.FileName).ToLower() == Environment.SystemDirectory.ToLower())
				{
					MessageBox.Show(RESOURCES.INFO_SYSTEM_FOLDER_WARNING, RESOURCES.ERROR_FILE_BACKUP, MessageBoxButtons.OK, MessageBoxIcon.Information);
					return;
				}

				string filePath = this.saveFileDialog.FileName;
				string password = this.txtPassword.Text;
				string user = this.txtUserName.Text;

				if (CreateBackup(filePath, user, password))
				{
					MessageBox.Show(RESOURCES.INFO_FILE_BACKUP_SUCCESS, RESOURCES.INFORMATION, MessageBoxButtons.OK, MessageBoxIcon.Information);
				}
				else
				{
					// In the small-file case CreateBackup has put an error text into
					// labelConnection; after an exception it has already shown its own message and
					// the label still holds the start text.
					MessageBox.Show(this.labelConnection.Text, RESOURCES.ERROR_FILE_BACKUP, MessageBoxButtons.OK, MessageBoxIcon.Warning);
				}
			}
		}
		catch (Exception ex)
		{
			LogException(RESOURCES.ERROR_FILE_BACKUP, RESOURCES.ERROR_DATABASE_BACKUP, ex);
		}
		finally
		{
			// Runs on every exit, including a cancelled dialog, so buffered log lines are flushed
			// once per attempt.
			labelConnection.Text = String.Empty;
			writeLogFile();
		}
	}

	private void btnRecovery_Click(object sender, EventArgs e)
	{
		try
		{
			this.lblInstanceText.Visible = false;
			writeBackupRecoveryLog(RESOURCES.INFO_DATABASE_RECOVERY_STARTED);
			labelConnection.Text = RESOURCES.INFO_DATABASE_RECOVERY_STARTED;

			this.progressBarBackupRecovery.Value = 0;

			if (this.openFileDialogBak.ShowDialog() != DialogResult.OK) return;

			try
			{
				// Preselects the data folder; if it cannot be resolved, the dialog keeps its own
				// default.
				this.folderBrowserDialog.SelectedPath = GlobalStatics.getDirectoryPathToFolder(Environment.MachineName, GlobalStatics.FOLDER_ENUM.Data);
			}
			catch { }

			if (this.folderBrowserDialog.ShowDialog() != DialogResult.OK) return;

			#region Test validity of selected path

			// Same system-directory guard as for backups, applied to the chosen folder itself.
			if (this.folderBrowserDialog.SelectedPath.ToLower() == Environment.SystemDirectory.ToLower())
			{
				MessageBox.Show(RESOURCES.INFO_SYSTEM_FOLDER_WARNING, RESOURCES.ERROR_FILE_BACKUP, MessageBoxButtons.OK, MessageBoxIcon.Information);
				return;
			}
			#endregion

			// Nothing has been changed on disk or on the server before this confirmation.
			DialogResult result = MessageBox.Show(RESOURCES.INFO_WARNING_RECOVERY, RESOURCES.WARNING, MessageBoxButtons.YesNo, MessageBoxIcon.Question);
			if (result == DialogResult.Yes)
			{
				string destDBPath = this.folderBrowserDialog.SelectedPath;
				string sourceFilePath = this.openFileDialogBak.FileName;
				string strUserPassword = this.txtPassword.Text;
				string strUserName = this.txtUserName.Text;

				bool bOk = RestoreDataBase(sourceFilePath, destDBPath, strUserName, strUserPassword);

				if (bOk)
				{
					if (SqlLogWriter.LoadLimitEnabled())
					{
						SqlLogWriter logWriter = new SqlLogWriter();
						logWriter.InsertLogEntry();
					}
					// RestoreDataBase leaves the library's warning text here; any non-empty text
					// turns the success message into a warning that lists it.
					if (!string.IsNullOrWhiteSpace(this.backupRecoveryMessage))
					{
						MessageBox.Show(string.Format("Die Wiederherstellung wurde mit Hinweisen abgeschlossen:{0}{1}", Environment.NewLine, this.backupRecoveryMessage), RESOURCES.TECHNICAL_MESSAGES, MessageBoxButtons.OK, MessageBoxIcon.Warning);
					}
					else
					{
						MessageBox.Show(RESOURCES.INFO_DATABASE_RESTORE_SUCCESS, RESOURCES.INFORMATION, MessageBoxButtons.OK, MessageBoxIcon.Information);
					}
				}
			} 
		}
		catch (Exception ex)
		{
			LogException(RESOURCES.ERROR_DATABASE_RESTORE, RESOURCES.ERROR_FILE_RECOVERY, ex);				
		}
		finally
		{
			labelConnection.Text = string.Empty;
			writeLogFile();
		}
	}

	#region Recovery
	/// <summary>
	/// Starts the recovery process and returns the success value.
	/// </summary>
	/// <param name="sourceFilePath">Backup file to restore</param>
	/// <param name="destDBPath">Destination Path for the restore process</param>
	/// <param name="username">SQL Server instance</param>
	/// <param name="strUserPassword">SQL Server password</param>
	/// <returns>true; if the restore was successful, otherwise false</returns>
	private bool RestoreDataBase(string sourceFilePath, string destDBPath, string username, string strUserPassword)
	{
		try
		{
			// Cleared first so warnings from an earlier restore are not shown for this one.
			this.backupRecoveryMessage = string.Empty;
			EnableOrDisableUserInterface(false);
			this.Refresh();

			// Works on a copy in the temp folder under a fixed name; a leftover copy has its
			// attributes reset to Normal so a read-only flag does not block the delete.
			string destFilePath = Path.Combine(Path.GetTempPath(), "bmkbackup.sdf");
			
			#region Make a local copy first
			try
			{
				if (File.Exists(destFilePath))
				{
					try { File.SetAttributes(destFilePath, FileAttributes.Normal); }
					catch { }
					File.Delete(destFilePath);
				}
			}
			catch (Exception ex)
			{
				// A failed delete is only logged; the overwriting copy below may still replace the
				// file.
				LogException(RESOURCES.ERROR_REMOVE_FILE, RESOURCES.ERROR_DATABASE_RESTORE, ex);
			}
			File.Copy(sourceFilePath, destFilePath, true);
			try
			{
				// When this returns true, destFilePath plus ".zip" is used from here on and the
				// copy is deleted; when it returns false or throws, only a log entry is made and
				// the copy is restored as it is.
				if (ZIPArchivUtility.exportFileContent(destFilePath, GlobalStatics.getSpecialData("BackupFile"), destFilePath+".zip", true))
				{
					try { File.Delete(destFilePath); } catch { }
					destFilePath = destFilePath + ".zip";
				}
				else writeBackupRecoveryLog(RESOURCES.ERROR_UNZIP_FILE);
			}
			catch (Exception ex)
			{
				LogException(RESOURCES.ERROR_UNZIP_FILE, RESOURCES.INFO_NO_ZIPFILE, ex);
			}
			#endregion

			#region Create login (username/password)

			writeBackupRecoveryLog("filePath     : " + destFilePath);
			writeBackupRecoveryLog("Destination  : " + destDBPath);
			writeBackupRecoveryLog("File for DB  : " + username);
			writeBackupRecoveryLog("Begin the operation ...");
			SqlServerBackup backup = new SqlServerBackup();
			writeBackupRecoveryLog("Create database account ...");
			// Creates or enables a login named by the instance string with the sysadmin role,
			// using the admin credentials, before the restore needs it.
			backup.createOrEnableSQLServerLogin(username, true, String.Empty, String.Empty, this.sqlserverUserName, this.strUserName, LoginType.SqlLogin, string.Empty, LoginCreateOptions.None, new string[] { "sysadmin" });
			writeBackupRecoveryLog("Account created/enabled");
			this.Refresh();
			#endregion
			
			#region Recover database
			writeBackupRecoveryLog("Begin the operation ...");
			// Library progress reaches the progress bar through backupOfRestoreProgress.
			backup.PercentComplete += new PercentCompleteEventHandler(backupOfRestoreProgress);
			RecoveryReturnCode success = backup.RestoreFromFile(username, false, this.sqlserverUserName, this.strUserName, strUserPassword, GlobalStatics.getSpecialData("UserName"), GlobalStatics.getSpecialData("UserPassword"), destFilePath, destDBPath, true, this.strSQLUserName, true, this.strSQLUserName, this.strSQLPassword);
			// Error throws, so the outer catch logs it and the method returns false. With
			// Warn the restore continues, and WarnMessage is passed to the caller
			// through backupRecoveryMessage.
			if (success == RecoveryReturnCode.Error)
			{
				writeBackupRecoveryLog(backup.LastExceptions);
				throw new Exception(RESOURCES.ERROR_FILE_RESTORE);
			}
			else if (success == RecoveryReturnCode.Warn)
			{
				writeBackupRecoveryLog(RESOURCES.WARNING + backup.WarnMessage);
			}
			
			// Exceptions the library collected without failing are logged on the success and Warn
			// paths as well.
			writeBackupRecoveryLog(backup.LastExceptions);
			writeBackupRecoveryLog("Database reactivated ...");
			#endregion

			#region Disable log-in
			writeBackupRecoveryLog(RESOURCES.INFO_DISABLE_LOGIN);
			// After the restore every login except the two configured names is disabled.
			this.DisableUnlistedLogins();
			#endregion

			#region Remove temp file
			writeBackupRecoveryLog(RESOURCES.INFO_REMOVING_TEMPORARY);
			try
			{
				// Deletes whichever temp file was restored, the extracted one or the plain copy; a
				// failure leaves it behind silently.
				File.Delete(destFilePath);
			}
			catch {}

			#endregion

			this.Cursor = Cursors.Default;

			// Read only after success, so a Warn result still reaches the caller as text.
			backupRecoveryMessage = backup.WarnMessage;

			return true;
		}
		catch (Exception ex)
		{
			LogException(RESOURCES.ERROR_DATABASE_RESTORE,RESOURCES.ERROR_FILE_RECOVERY, ex);
		} 
		finally
		{
			// Re-enables the UI and resets the progress bar whether the restore succeeded or
			// threw.
			EnableOrDisableUserInterface(true);
		}

		return false;
	}

#region Disable SQL Server logins		
	
/// <summary>
/// Three independent steps, each in its own try so a failure does not skip the next; the result is
/// false if any step failed. The first enables the instance-named login with sysadmin, the second
/// calls the same method with false and the configured SQL credentials, the third disables unlisted
/// logins.
/// </summary>
bool DisableOrEnableAdditionalLogins()
{
	bool flag = true;
	try
	{
		SqlServerBackup sqlServerBackup = new SqlServerBackup();
		sqlServerBackup.createOrEnableSQLServerLogin((@"(local)" + "\\" + GlobalStatics.SQLEXPRESSINSTANCE_NAME), true, String.Empty, String.Empty, this.sqlserverUserName, this.strUserName, LoginType.SqlLogin, string.Empty, LoginCreateOptions.None, new string[] { "sysadmin" });
	}
	catch
	{
		flag = false;
		writeBackupRecoveryLog("SqlServerBackup (createOrEnableSQLServerLogin) failed");
		// These message boxes appear even in command-line mode.
		MessageBox.Show("Disable Logins failed: 1");
	}
	try
	{
		SqlServerBackup sqlServerBackup2 = new SqlServerBackup();
		sqlServerBackup2.createOrEnableSQLServerLogin((@"(local)" + "\\" + GlobalStatics.SQLEXPRESSINSTANCE_NAME), false, this.sqlserverUserName, this.strUserName, this.strSQLUserName, this.strSQLPassword, LoginType.SqlLogin, string.Empty, LoginCreateOptions.None, (string[])null);
	}
	catch
	{
		flag = false;
		writeBackupRecoveryLog("SqlServerBackup (createOrEnableSQLServerLogin) failed");
		MessageBox.Show("Disable Logins failed: 2");
	}
	try
	{
		DisableUnlistedLogins();
	}
	catch
	{
		flag = false;
		writeBackupRecoveryLog("DisableOrEnableAdditionalLogins failed");
		MessageBox.Show("Disable Logins failed: 3");
	}
	return flag;
}
	
/// <summary>
/// Gathers every login whose lowercased name is not one of the two configured names and hands them
/// to DisableOrEnableLogins in one call. Errors are logged here and not rethrown.
/// </summary>
public void DisableUnlistedLogins()
{
	try
	{
		List<string> list = new List<string>();
		list.Add(this.sqlserverUserName);
		list.Add(this.strSQLUserName);
		SqlServerBackup sqlServerBackup = new SqlServerBackup();
		List<Login> list2 = new List<Login>();
		foreach (Login login in sqlServerBackup.GetSQLServerLogins((@"(local)" + "\\" + GlobalStatics.SQLEXPRESSINSTANCE_NAME), false, this.sqlserverUserName, this.strUserName))
		{
			if (!list.Contains(login.Name.ToLower()))
			{
				list2.Add(login);
			}
		}
		sqlServerBackup.DisableOrEnableLogins((@"(local)" + "\\" + GlobalStatics.SQLEXPRESSINSTANCE_NAME), false, this.sqlserverUserName, this.strUserName, list2, true, true);
	}
	catch (Exception ex)
	{
		writeBackupRecoveryLog(RESOURCES.ERROR_DEACTIVE_ACCOUNTS + ex.Message + RESOURCES.ERROR_DEACTIVE_ACCOUNTS_STACK + ex.StackTrace);
	}
}

#endregion

	#endregion

#region Exception Handling
	#region private void LogException(string strExceptionHeaderText, string strMsgBoxTitle, Exception ex)
	/// <summary>
	/// Show error message 'kind of MsgBox', write it to logfile and reset cursor
	/// </summary>
	/// <param name="strExceptionHeaderText">String; headline for method</param>
	/// <param name="strMsgBoxTitle">String; title for msgbox</param>
	/// <param name="ex">Exception</param>
	private void LogException(string strExceptionHeaderText, string strMsgBoxTitle, Exception ex)
	{
		// The cursor is reset here because callers may throw while the wait cursor is on.
		this.Cursor = Cursors.Default;
		// In command-line mode there is no dialog, only the log entry below.
		if (!commandLineMode)
		{
			MessageBox.Show(strMsgBoxTitle + ": " + ex.Message, strExceptionHeaderText, MessageBoxButtons.OK, MessageBoxIcon.Warning);
		}

		writeBackupRecoveryLog(RESOURCES.BEGIN_EXCEPTION + strExceptionHeaderText + ": : : " + strMsgBoxTitle + ", " + ex.Message + ", " + ex.StackTrace);
	} 
	#endregion
#endregion

#region User interface controls
	private void EnableOrDisableUserInterface(bool bEnable)
	{
		// The group box holds the input fields and both action buttons; with the close button also
		// disabled, no second operation can start while one runs.
		this.groupBox1.Enabled = this.button1.Enabled = bEnable;
		if (!bEnable)
		{
			this.Cursor = Cursors.WaitCursor;				
		}
		else 
		{
			// Progress is reset on enable so the next run starts from 0.
			this.progressBarBackupRecovery.Value = 0;
			this.Cursor = Cursors.Default;
		}
	}
#endregion

	#region void writeBackupRecoveryLog(string strMessage)
	/// <summary>
	/// Add a message with a timestamp to the log buffer if logging is active
	/// </summary>
	/// <param name="strMessage">Message to write to logfile</param>
	void writeBackupRecoveryLog(string strMessage)
	{
		// Locked because worker threads and the UI thread write to the buffer that writeLogFile
		// replaces.
		lock (lockObj)
		{
			// Messages arriving while logging is off are dropped, not kept for later.
			if (this.checkBoxWriteLog.Checked || commandLineMode)
			{
				sbLogBackupRecovery.AppendLine(DateTime.Now.ToString("dd.MM.yyyy HH:mm:ss") + ":    " + strMessage);
			}
		}
	} 
	#endregion

	#region void writeBackupRecoveryLog(List<Exception> exceptionList)
	/// <summary>
	/// Write Exception List to logfile
	/// </summary>
	/// <param name="exceptionList">List of Exceptions</param>
	void writeBackupRecoveryLog(List<Exception> exceptionList)
	{
		// A null or empty list adds nothing.
		if (exceptionList != null && exceptionList.Count > 0)
		{
			foreach (Exception ex in exceptionList)
			{
				writeBackupRecoveryLog("ERROR: " + ex.Message + ", " + ex.StackTrace);
			}
		}			
	} 
	#endregion

#region Write log file
	#region private void writeLogFile()
	/// <summary>
	/// writes the log file if necessary
	/// </summary>
	private void writeLogFile()
	{
		lock (lockObj)
		{
			try
			{
				if (!this.checkBoxWriteLog.Checked && !commandLineMode) return;

				if (sbLogBackupRecovery != null && sbLogBackupRecovery.Length > 0)
				{
					// Each flush creates a new timestamped file in the application folder using
					// the system default code page; the buffer is then replaced so the next flush
					// holds only newer lines. An IO error is swallowed and the buffer kept.
					File.AppendAllText(Application.StartupPath + "\\_Backup_Recovery_" + DateTime.Now.ToString("yyyyMMdd_HHmmss") + ".log", sbLogBackupRecovery.ToString(),System.Text.Encoding.Default);
					sbLogBackupRecovery = new StringBuilder();
				}
			}
			catch
			{
			}
		}
	}
	#endregion
	private StringBuilder sbLogBackupRecovery = new StringBuilder();
	private readonly object lockObj = new object();

#endregion

	#region private bool CreateBackup(string filePath, string user, string password)
	private bool CreateBackup(string filePath, string user, string password)
	{
		string strTempPath = string.Empty;
		try
		{
			this.EnableOrDisableUserInterface(false);
			this.Refresh();

			writeBackupRecoveryLog("Zielpfad   : " + filePath);
			writeBackupRecoveryLog("Client-User: " + user);
			writeBackupRecoveryLog("Backup wird ausgeführt ...");
			SqlServerBackup backup = new SqlServerBackup();
			backup.PercentComplete += new PercentCompleteEventHandler(backupOfRestoreProgress);
			string sFilePath = string.Empty;
			// The raw backup goes first into a temp folder the library provides; without one it is
			// written at the final path itself.
			if (backup.GetTempDirectory(filePath, null, out strTempPath))
			{
				sFilePath = Path.Combine(strTempPath, Path.GetFileName(filePath));
			}
			else
			{
				strTempPath = string.Empty;
				sFilePath = filePath;
			}
			if (!backup.CreateBackupToFile(user, false, this.sqlserverUserName, this.strUserName, password, sFilePath))
			{
				// Pauses before removing the partial file; the throw below reaches the catch,
				// which logs and returns false.
				Thread.Sleep(1000);
				if (File.Exists(sFilePath)) { try { File.Delete(sFilePath); } catch { } }
				writeBackupRecoveryLog(backup.LastExceptions);
				throw new Exception(RESOURCES.ERROR_FILE_BACKUP);
			}

			// Writes the archive to filePath with the raw backup as its single entry, named from
			// configuration.
			if (!ZIPArchivUtility.CreateZipFileWithSingleFile(filePath, sFilePath, GlobalStatics.getSpecialData("BackupFile"),CrossProjectStatics.TabellenIndex[0]))
			{
				Thread.Sleep(1000);
				if (File.Exists(sFilePath)) { try { File.Delete(sFilePath); } catch { } }
				if (File.Exists(filePath)) { try { File.Delete(filePath); } catch { } }
				writeBackupRecoveryLog("ZIP-File creation failed !");
				throw new Exception(RESOURCES.ERROR_FILE_BACKUP);
			}

			Thread.Sleep(1000);
			// An archive of 1000 bytes or less counts as failure: both files are removed and false
			// is returned without an exception, so LogException is not called.
			if (new FileInfo(filePath).Length <= 1000)
			{
				this.labelConnection.Text = RESOURCES.ERROR_UNSPECIFIED;
				if (File.Exists(sFilePath)) { try { File.Delete(sFilePath); } catch { } }
				if (File.Exists(filePath)) { try { File.Delete(filePath); } catch { } }
				return false;
			}

			writeBackupRecoveryLog(backup.LastExceptions);

			this.Cursor = Cursors.Default;
			this.labelConnection.Text = RESOURCES.INFO_FILE_BACKUP_SUCCESS;
			writeBackupRecoveryLog(this.labelConnection.Text);

			backup = null;
			return true;
		}
		catch (Exception ex)
		{
			LogException(RESOURCES.ERROR_FILE_BACKUP, RESOURCES.ERROR_DATABASE_BACKUP, ex);
		} 
		finally
		{
			// On every path the temp folder is removed recursively and the library's own temp
			// folder is cleaned.
			if (!string.IsNullOrEmpty(strTempPath) && Directory.Exists(strTempPath))
			{
				try { Directory.Delete(strTempPath, true); }
				catch { }
			}
			SqlServerBackup.CleanUpTempBackDirectory();

			this.Cursor = Cursors.Default;
			EnableOrDisableUserInterface(true);
		}
		return false;
	} 
	#endregion

#region Command line BackupRecovery
	#region private void backgroundWorkerCmdlineRecovery_DoWork(object sender, DoWorkEventArgs e)

	private void backgroundWorkerCmdlineRecovery_DoWork(object sender, DoWorkEventArgs e)
	{
		try
		{
			Thread.Sleep(50);
			if (cmdlineParameters[RESOURCES.COMMANDLINE_RECOVERY] == null)
			{
				MessageBox.Show(RESOURCES.INFO_BACKUP_RECOVERY_FILE, RESOURCES.INFO_INSTANCE_NOT_FOUND, MessageBoxButtons.OK, MessageBoxIcon.Stop);
				Environment.Exit(1);
			}				
			// The switch value itself is the path of the backup file to restore.
			this.strBackupFileNameOnly = cmdlineParameters[RESOURCES.COMMANDLINE_RECOVERY];

			if (!File.Exists(this.strBackupFileNameOnly))
			{
				MessageBox.Show("Die Datei " + this.strBackupFileNameOnly + " wurde nicht gefunden.", RESOURCES.INFO_INSTANCE_NOT_FOUND, MessageBoxButtons.OK, MessageBoxIcon.Stop);
				Environment.Exit(1);
			}

			// An explicit path switch is made absolute; otherwise the data folder is used, and
			// getTargetFolder exits on a UNC connection.
			if(cmdlineParameters[RESOURCES.BACKUP_PATH] != null)
			{
				strBackupPath = Path.GetFullPath(cmdlineParameters[RESOURCES.BACKUP_PATH]);
			}
			else
			{
				getTargetFolder(GlobalStatics.FOLDER_ENUM.Data);
			}
			
			try
			{
				if (!Directory.Exists(strBackupPath)) Directory.CreateDirectory(strBackupPath);
			}
			catch (Exception)
			{
				// If the folder cannot be created, the default data folder replaces even an
				// explicitly given path.
				getTargetFolder(GlobalStatics.FOLDER_ENUM.Data);
			}

		
			// Restores with the local instance name and the configured SA password; false becomes
			// exit code 1.
			this.recoveryFailed = !this.RestoreDataBase(this.strBackupFileNameOnly, this.strBackupPath, "(local)\\" + GlobalStatics.SQLEXPRESSINSTANCE_NAME, GlobalStatics.getSpecialData("SAPwd"));
		}  
		catch (Exception ex)
		{
			// An exception here is only logged; recoveryFailed keeps its previous value.
			writeBackupRecoveryLog(RESOURCES.ERROR_REMOVE_FILE + ex.Message + ", " + ex.StackTrace);
		}
	} 
	#endregion

	#endregion

#region Command line backup

	private void backgroundWorkerCmdlineBackup_DoWork(object sender, DoWorkEventArgs e)
	{
		try
		{
			Thread.Sleep(50);
			if (cmdlineParameters[RESOURCES.BACKUP_PATH] != null)
			{
				strBackupPath = Path.GetFullPath(cmdlineParameters[RESOURCES.BACKUP_PATH]);
			}
			else
			{
				getTargetFolder(GlobalStatics.FOLDER_ENUM.Backup);
			}

			try
			{
				if (!Directory.Exists(strBackupPath)) Directory.CreateDirectory(strBackupPath);
			}
			catch (Exception)
			{
				getTargetFolder(GlobalStatics.FOLDER_ENUM.Backup);
			}

			// Ten files are kept unless the count switch parses; an unparseable value leaves 10.
			int numFilesToKeep = 10;
			try
			{
				if (cmdlineParameters[RESOURCES.AUTO_BACKUP_COUNT] != null)
				{
					numFilesToKeep = Int32.Parse(cmdlineParameters[RESOURCES.AUTO_BACKUP_COUNT]);
				}
			}
			catch { }

			SqlServerBackup sqlServerBackup = new SqlServerBackup();
			// Old files are pruned before the new backup is written.
			sqlServerBackup.removeOldBackupFiles(this.strBackupPath, numFilesToKeep);

			// From here strBackupPath holds a full file path inside the folder, not the folder.
			strBackupPath = GlobalStatics.getFullBackupFilePath(this.strBackupPath);

			// The result is not used; the completion handler exits with 0 either way.
			CreateBackup(strBackupPath, "(local)\\" + GlobalStatics.SQLEXPRESSINSTANCE_NAME, GlobalStatics.getSpecialData("SAPwd"));
		}
		catch { }
	}

	#endregion

	/// <summary>
	/// Raised by the library during backup and restore; Percent goes straight into the bar, whose
	/// range is left at its default.
	/// </summary>
	void backupOfRestoreProgress(object sender, PercentCompleteEventArgs e)
	{
		this.progressBarBackupRecovery.Value = e.Percent;
	}

	private void backgroundWorkerCmdlineBackup_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
	{
		Environment.Exit(0);
	}

	private void backgroundWorkerCmdlineRecovery_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
	{
		// The log is flushed here because Environment.Exit ends the process right after; a failed
		// restore gives exit code 1, otherwise 0.
		if (commandLineMode)
		{
			try
			{ 
			writeLogFile(); }
			catch { }
		}
		Environment.Exit(this.recoveryFailed ? 1 : 0);
	}

	private void txtPassword_TextChanged(object sender, EventArgs e)
	{
		// Each edit reruns the full connection test with the current box values; passing false
		// keeps the boxes as typed, and each attempt can wait up to the 3 second timeout.
		this.lblInstanceText.Visible = !TestSqlConnection(false);
	}

	private void button1_Click(object sender, EventArgs e)
	{
		this.Close();
	}
	
	/// <summary>
	/// Calls killBackgroundWorker on both workers whether or not they were started; any exception
	/// is ignored so closing goes ahead.
	/// </summary>
	private void BackupRestoreForm_FormClosing(object sender, FormClosingEventArgs e)
	{
		try
		{
			if (this.backgroundWorkerCmdlineRecovery != null)
				this.backgroundWorkerCmdlineRecovery.killBackgroundWorker();
			if (this.backgroundWorkerCmdlineBackup != null)
				this.backgroundWorkerCmdlineBackup.killBackgroundWorker();
		}
		catch { }
	}

	
}
