/*
 * Exposes exam, video, result and maintenance operations as SOAP web methods, passing most calls
 * on to PruefungUtil after running their string arguments through PruefungUtil.getValue. The
 * constructor runs InitService on every instantiation, loading instance settings, the machine
 * certificate and the root thumbprint, and it logs failures in the certificate and parameter steps
 * instead of throwing. The backup, DB-module update and migration methods first check a
 * transaction key against GlobalStatics special data and serialize on FPVStatics.syncObj. Update
 * and migration call CYVEFENGenerateBackup first with the stored key, which re-enters the same
 * lock on the same thread. The running-checks look for processes by name, and for migration they
 * reset the connection and initialize again once the process is gone.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Web;
using System.Web.Services;
using GARTELIX.Global;
using BRARENEX.Security;
using System.Security.Cryptography.X509Certificates;
using BRARENEX.SQLServerBackupRestore;
using FahrpruefungVerwaltung;

/// <summary>
/// Settings, certificate and thumbprint live in InstanceSettings and other statics, so no instance
/// field carries anything between calls, and each request's fresh Service instance repeats the
/// initialization.
/// </summary>
[WebService(Namespace = "http://fpv.example/fpvservice")]
[WebServiceBinding(ConformsTo = WsiProfiles.BasicProfile1_1)]
public class Service : System.Web.Services.WebService
{
    /// <summary>
    /// Initialization runs here rather than lazily, so every web method body runs after settings
    /// have been loaded for this instance.
    /// </summary>
    public Service()
    {
        InitService();
    }

    private void InitService()
    {
        // The settings file path is resolved against the application root by Server.MapPath; this
        // call sits outside the try, so its exceptions escape the constructor unlogged.
        InstanceSettings.initSettings(Server.MapPath(GlobalStatics.DEFAULT_SETTINGS_FILENAME));
        try
        {
            // Takes the first certificate in the local machine store whose subject name matches
            // the configured subject. If the lookup or any later step throws, control jumps to the
            // catch and this call sets neither the certificate nor the thumbprint.
            X509Certificate2 cert = CertificateManager.findCertificates(X509FindType.FindBySubjectName, InstanceSettings.CertificateSubject, false, StoreLocation.LocalMachine)[0];
            InstanceSettings.initCertificate(cert);

            // The empty catch on this step keeps a failed serial-number write from skipping the
            // root thumbprint step below.
            try { PruefungUtil.setSystemParameterValue(GlobalStatics.SYSPARAM_KEY_PRV.CERTSERIAL, GlobalStatics.SYSPARAM_TEILSYSTEME.COMMON, cert.SerialNumber); }
            catch { }

            // Calling ToString on a null parameter result throws NullReferenceException, which
            // lands in the outer catch like any other failure here.
            DigitaleSignature.ThumbPrintOfRootCert = new Business().getSpecifiedSystemParameter(GlobalStatics.SYSPARAM_KEY_PRV.EMRCAROOTSERIAL.ToString(), GlobalStatics.SYSPARAM_TEILSYSTEME.COMMON, GlobalStatics.getSpecialData(Validation_Messages.VALIDATION_ERROR_DBINDEPENDENT_GENERAL_UNKNOWN), null).ToString();
        }
        catch (Exception ex)
        {
            // The second entry logs only ex.StackTrace and not ex.Message, so the log shows the
            // call path without the error text.
            ServiceLogger.writeLogMessageToDataBase(Messages_CONST.MESSAGE_CODES.ERR, "WebService.Service", "All initializations caused error");
            ServiceLogger.writeLogMessageToDataBase(Messages_CONST.MESSAGE_CODES.ERR, "WebService.Service", "Exception: " + ex.StackTrace);
        }
    }

    /// <summary>
    /// The explicit values start at 1, so default(FragenTyp) is 0 and matches no named member.
    /// </summary>
    private enum FragenTyp
    {
        Hauptfrage = 1,
        Zusatzfrage = 2
    }

    /// <summary>
    /// The method is a pass-through: each of the three strings goes through getValue, and the
    /// candidate list string comes back unchanged.
    /// </summary>
    [WebMethod]
    // Gets the list with candidates as a string
    public string CYVEFENGetExamCandidatesList(string teilsyskenn, string versnr, string code)
    {
        return PruefungUtil.GetExamCandidates(PruefungUtil.getValue(teilsyskenn), PruefungUtil.getValue(versnr), PruefungUtil.getValue(code));
    }

    /// <summary>
    /// Nothing is returned, so the caller cannot see whether the alignment worked.
    /// PPCVersionsAbgleich takes the version first and the subsystem second, the reverse of this
    /// method's parameter order.
    /// </summary>
    [WebMethod]
    // Aligns the PPC version and sets it online or offline
    public void CYVEFENSetPPCOnlineOffline(string teilsyskenn, string versnr, bool online)
    {
        PruefungUtil.PPCVersionsAbgleich(PruefungUtil.getValue(versnr), PruefungUtil.getValue(teilsyskenn), online);
    }

    /// <summary>
    /// Is answering with null if no records changed
    /// </summary>
    [WebMethod]
    public string CYVEFENGetUpdateListForPPCTeilsystem(string teilsyskenn, string versnr)
    {
        // A null result and an empty result from PruefungUtil both reach the caller as null, e.g.
        // "" → null, while a non-empty list is returned as is.
        string updList = PruefungUtil.CYVEFENGetUpdateListForTeilsystem(GlobalStatics.SYSPARAM_TEILSYSTEME.PPC, PruefungUtil.getValue(teilsyskenn), PruefungUtil.getValue(versnr));
        if (!string.IsNullOrEmpty(updList))
            return updList;
        return null;
    }

    [WebMethod]
    // Gets the exam query as CYVEFEN->TTE string
    public byte[] CYVEFENGetExamQuery(string teilsyskenn, string antragsnr, DateTime termin)
    {
        // termin is passed through directly; only the string arguments go through getValue.
        return (PruefungUtil.GetExamQuery(PruefungUtil.getValue(teilsyskenn), PruefungUtil.getValue(antragsnr), termin));
    }

    [WebMethod]
    // Gets the DGS video
    public byte[] CYVEFENGetDgsVideo(string teilsyskenn, string videoName)
    {
        // Path.GetFileName keeps only the last path segment, e.g. "..\clips\a.mp4" becomes
        // "a.mp4", so GetDgsVideo never receives directory parts of videoName.
        return (PruefungUtil.GetDgsVideo(PruefungUtil.getValue(teilsyskenn), Path.GetFileName(videoName)));
    }

    [WebMethod]
    public string CYVEFENGetExamResult(string teilsyskenn, string antragsnr, DateTime termin)
    {
        // This uses the same empty-to-null normalization as the update list, so an empty reason
        // string returns null.
        string reason = PruefungUtil.GetExamResult(PruefungUtil.getValue(teilsyskenn), PruefungUtil.getValue(antragsnr), termin);
        if (!string.IsNullOrEmpty(reason))
            return reason;
        return null;
    }

    [WebMethod]
    public string CYVEFENSaveExamResult(string teilsyskenn, string antragsnr, string examresult)
    {
        // Validation runs before any database write. A rejected result returns the same error text
        // as a failed write, so the caller cannot tell the two cases apart.
        if(!PruefungUtil.ValidateExamResultForOnlineExam(examresult))
        {
            return GARTELIX.Global.GlobalStatics.getSpecialData(GARTELIX.Global.Validation_Messages.VALIDATION_ERROR_EXAM_RESULT_NO_REASON_FOR_FALSE_EXAM);
        }
        // A row count above zero means the result was stored and yields string.Empty; zero or a
        // negative count falls through to the error text, so callers treat the empty string as
        // success.
        if (PruefungUtil.WriteExamResultToDB(examresult, PruefungUtil.getValue(teilsyskenn), PruefungUtil.getValue(antragsnr)) > 0)
            return string.Empty;
        else
            return GARTELIX.Global.GlobalStatics.getSpecialData(GARTELIX.Global.Validation_Messages.VALIDATION_ERROR_EXAM_RESULT_NO_REASON_FOR_FALSE_EXAM);
    }

    [WebMethod]
    public void CYVEFENSaveLogList(string teilsyskenn, string antragsnr, string loglist)
    {
        // Nothing is returned, and any exception from WriteLogListToDB propagates to the SOAP
        // caller as a fault.
        PruefungUtil.WriteLogListToDB(loglist, PruefungUtil.getValue(teilsyskenn), PruefungUtil.getValue(antragsnr));
    }

    [WebMethod]
    public bool CYVEFENIsCandidatValid(string teilsyskenn, string antragsnr, DateTime termin)
    {
        return (PruefungUtil.IsCandidateValid(PruefungUtil.getValue(teilsyskenn), PruefungUtil.getValue(antragsnr), termin));
    }

    [WebMethod]
    public bool CYVEFENIsConnectionOK(string param) // Ist der Parmeter leer, so False, ansonsten True!
    {
        return (!string.IsNullOrEmpty(PruefungUtil.getValue(param)));
    }

    [WebMethod]
    public string CYVEFENIsSignatureOK(string signedString)
    {
        // The string from IsSignatureOK is returned uninterpreted. Unlike the other parameters,
        // signedString does not pass through getValue.
        return PruefungUtil.IsSignatureOK(signedString);
    }


    /// <summary>
    /// this method with the returnvalue string containing the backupfile name is called in this assembly and the CYVEFEN-DB-Setup(Installer). catch any error because the caller is dependent on the exception, s. Installer MessageForm.cs
    /// </summary>
    /// <param name="backupTransactionKey">first transactionkey for GenerateBackup</param>
    /// <returns>the backup file name for success, otherwise the error messages; null after a runtime error</returns>
    [WebMethod]
    public string CYVEFENGenerateBackup(string backupTransactionKey)
    {
        // The shared lock serializes backup, DB-module update and migration. C# locks are
        // reentrant, so CYVEFENUpdateDBModule and startMigration can call this method while they
        // already hold the lock on the same thread.
        lock (FPVStatics.syncObj)
        {
            // Every failure path appends a specific message to this runtime-failed prefix, so the
            // caller receives, for example, the prefix followed by BACKUP_ERROR_TRANSACTION; only
            // success replaces it with a file name.
            string backupResultMessage = GlobalStatics.getSpecialData(Backup_Messages.BACKUP_ERROR_RUNTIME_FAILED);
            // we need backupTransactionKey as special key because only the OCXFSO should be allowed to perform the backup. It is not the one and only protection because on internet connections this should be done by https-cert.
            if (!GlobalStatics.validateValue_ForSpecialDataArray(SPECIALDATA_ID.Db_Backup_Key, backupTransactionKey))
            {
                ServiceLogger.writeLogMessageToDataBase(Messages_CONST.MESSAGE_CODES.ERR, "WebService.Service", "error TransactionKey");
                backupResultMessage += Backup_Messages.BACKUP_ERROR_TRANSACTION;
                return backupResultMessage;
            }

            // if db is on a unc path then no backup
            if (GlobalStatics.isConnectedOverUNCPath)
            {
                ServiceLogger.writeLogMessageToDataBase(Messages_CONST.MESSAGE_CODES.ERR, "WebService.Service", "DB is on UNC path no Backup performed");
                backupResultMessage += Backup_Messages.BACKUP_ERROR_UNC_PATH;
                return backupResultMessage;
            }

            String tempDirForBackup = string.Empty;
            try
            {
                // get the user backup path
                string userBackupPathLocation = GlobalStatics.getDirectoryPathToFolder(Environment.MachineName, GlobalStatics.FOLDER_ENUM.USER_BACKUP_FOLDER);

                // begin checks
                string sqlServerInstanceName = GlobalStatics.SQLEXPRESSINSTANCE_NAME;

                SqlServerBackup backupObject = new SqlServerBackup();
                backupObject.removeOldBackupFiles(userBackupPathLocation, 10);
                // we do not care what result removeOldBackupFiles gave

                string fullBackupFilePath = GlobalStatics.getFullBackupFilePath(userBackupPathLocation);

                // An existing target file causes a return before any process starts, so an earlier
                // backup with the same computed path is never overwritten.
                if (File.Exists(fullBackupFilePath))
                {
                    ServiceLogger.writeLogMessageToDataBase(Messages_CONST.MESSAGE_CODES.ERR, "WebService.Service", Backup_Messages.BACKUP_ERROR_FILE_LOCAL_EXIST);
                    backupResultMessage += Backup_Messages.BACKUP_ERROR_FILE_LOCAL_EXIST;
                    return backupResultMessage;
                }

                // From here on userBackupPathLocation holds the full file path rather than the
                // folder, and both the process arguments and the returned file name are built from
                // it.
                userBackupPathLocation = fullBackupFilePath;

                //--------------------------- create backup ---------------------------------
                string backupFileName = string.Empty;

                ProcessStartInfo procStartInfo = createBackupProcessStartInfo(userBackupPathLocation);

                // Starts the backup executable that sits next to this assembly; the request thread
                // then blocks while it polls the process below.
                Process process = Process.Start(procStartInfo);

                // waiting...
                for (int i = 0; i <= 14; i++)
                {
                    // The loop makes up to 15 passes, each waiting at most 30 *
                    // Miliseconds4Seconds, and leaves early through the break once HasExited is
                    // seen. On the pass with i == 14 the timeout message is appended after the
                    // wait and the loop ends without reading an exit code, so backupFileName stays
                    // empty.
                    if (!process.HasExited) // i<=14
                    {
                        process.Refresh();
                        process.WaitForExit(30 * GlobalStatics.Miliseconds4Seconds); // implicit refresh internal and then exit if process finished
                        if (i == 14)
                        {
                            ServiceLogger.writeLogMessageToDataBase(Messages_CONST.MESSAGE_CODES.ERR, "WebService.Service", "WaitForBackupStarting runtime occurred");
                            backupResultMessage += Backup_Messages.BACKUP_ERROR_RUNTIME_WAITFORBACKUP;
                        }
                    }
                    else
                    {
                        // This branch is reached only after the process has exited, so ExitCode
                        // can be read.
                        int exitCode = process.ExitCode;
                        // Codes outside WsBackupExitCode get COMMON_ERROR_NA appended. Defined
                        // codes missing from the switch reach default and change neither string,
                        // so the bare prefix is returned.
                        if (Enum.IsDefined(typeof(GlobalStatics.WsBackupExitCode), exitCode))
                        {
                            switch ((GlobalStatics.WsBackupExitCode)exitCode)
                            {
                                case GlobalStatics.WsBackupExitCode.SUCCESS:
                                    // Success returns only the file name, e.g. a full path
                                    // D:\Backup\db.bak yields db.bak.
                                    backupFileName = Path.GetFileName(userBackupPathLocation);
                                    break;
                                case GlobalStatics.WsBackupExitCode.ERROR_INVALID_PARAM:
                                    ServiceLogger.writeLogMessageToDataBase(Messages_CONST.MESSAGE_CODES.ERR, "WebService.Service", "error wsBackupExecutable ERROR_INVALID_PARAM error");
                                    backupResultMessage += Backup_Messages.BACKUP_ERROR_ARGUMENTS;
                                    break;
                                case GlobalStatics.WsBackupExitCode.ERROR_INSUFFICIENT_DISKSPACE:
                                    ServiceLogger.writeLogMessageToDataBase(Messages_CONST.MESSAGE_CODES.ERR, "WebService.Service", "error wsBackupExecutable ERROR_INSUFFICIENT_DISKSPACE");
                                    backupResultMessage += Backup_Messages.BACKUP_ERROR_INSUFFICIENT_DISKSPACE;
                                    break;
                                case GlobalStatics.WsBackupExitCode.ERROR_INSUFFICIENT_MEMORY:
                                    ServiceLogger.writeLogMessageToDataBase(Messages_CONST.MESSAGE_CODES.ERR, "WebService.Service", "error wsBackupExecutable ERROR_INSUFFICIENT_MEMORY");
                                    backupResultMessage += Backup_Messages.BACKUP_ERROR_INSUFFICIENT_MEMORY;
                                    break;
                                case GlobalStatics.WsBackupExitCode.ERROR_SQL_COMMAND:
                                    ServiceLogger.writeLogMessageToDataBase(Messages_CONST.MESSAGE_CODES.ERR, "WebService.Service", "error wsBackupExecutable ERROR_SQL_COMMAND");
                                    backupResultMessage += Backup_Messages.BACKUP_ERROR_SQL;
                                    break;
                                case GlobalStatics.WsBackupExitCode.ERROR_FILE_EXIST:
                                    ServiceLogger.writeLogMessageToDataBase(Messages_CONST.MESSAGE_CODES.ERR, "WebService.Service", "error wsBackupExecutable ERROR_FILE_EXIST");
                                    backupResultMessage += Backup_Messages.BACKUP_ERROR_FILE;
                                    break;
                                default:
                                    break;
                            }
                        }
                        else
                        {
                            ServiceLogger.writeLogMessageToDataBase(Messages_CONST.MESSAGE_CODES.ERR, "WebService.Service", "not a defined ExitCode: " + exitCode.ToString());
                            backupResultMessage += Backup_Messages.COMMON_ERROR_NA;
                        }
                        break; // exit loop for(int i=0;i<=14;i++)
                    }
                }

                // An empty backupFileName means failure, so the accumulated message is returned;
                // otherwise the file name is returned.
                return string.IsNullOrEmpty(backupFileName) ? backupResultMessage : backupFileName;
            }
            catch (Exception ex)
            {
                // After logging Message and StackTrace, control runs the finally block and then
                // falls through to the null return at the end.
                ServiceLogger.writeLogMessageToDataBase(Messages_CONST.MESSAGE_CODES.ERR, "WebService.Service", "runtime error: " + ex.Message);
                ServiceLogger.writeLogMessageToDataBase(Messages_CONST.MESSAGE_CODES.ERR, "WebService.Service", "runtime exception: " + ex.StackTrace);
            }
            finally
            {
                // clean up temporary backup folders
                if (!String.IsNullOrEmpty(tempDirForBackup) && Directory.Exists(tempDirForBackup))
                {
                    try
                    {
                        Directory.Delete(tempDirForBackup, true);
                    }
                    catch
                    {
                    }
                }
                // This runs on every exit from the try, including the return for an existing file,
                // but not on the key and UNC returns above, which come before the try.
                SqlServerBackup.CleanUpTempBackDirectory();
            }
            return null;
        }
    }

    private ProcessStartInfo createBackupProcessStartInfo(string fullBackupFilePath)
    {
        string retVal = string.Empty;

        string rt = Path.GetDirectoryName(new Uri(System.Reflection.Assembly.GetExecutingAssembly().CodeBase).LocalPath);
        // The backup path is wrapped in double quotes so that a path with spaces stays one
        // argument; the instance and database names are not quoted.
        string exeParams = " -backupdevice \"" + fullBackupFilePath + "\" -sqlinstancename " + GlobalStatics.SQLEXPRESSINSTANCE_NAME + " -rawdbname " + GlobalStatics.RAWDBNAME;
        ProcessStartInfo procStartInfo = new ProcessStartInfo(Path.Combine(rt, GlobalStatics.WSBACKUP_EXECUTABLE_NAME), exeParams);
        // With UseShellExecute set to false the executable starts directly, which CreateNoWindow
        // needs in order to take effect.
        procStartInfo.UseShellExecute = false;
        procStartInfo.CreateNoWindow = true;
        procStartInfo.WindowStyle = ProcessWindowStyle.Hidden;

        return procStartInfo;
    }
    
    [WebMethod]
    public bool CYVEFENUpdateDBModule(string dbInstallVersion, string transactionKey)
    {
        lock (FPVStatics.syncObj)
        {
            try
            {
                // Unlike the other key checks, this one passes a third argument, 1, to
                // validateValue_ForSpecialDataArray.
                if (!GlobalStatics.validateValue_ForSpecialDataArray(SPECIALDATA_ID.Db_Backup_Key, transactionKey, 1))
                {
                    ServiceLogger.writeInternalWarningMessage("wrong transactionKey", "CYVEFENUpdateDBModule");
                    return false;
                }

                try
                {
                    // The backup uses the stored key from special data, so it passes the key check
                    // inside. Any non-blank result is logged as debug output, and that includes
                    // error messages as well as file names.
                    string backupres = CYVEFENGenerateBackup(GlobalStatics.getSpecialData(SPECIALDATA_ID.Db_Backup_Key));
                    if(!string.IsNullOrWhiteSpace(backupres))
                    {
                        ServiceLogger.writeInternalDebugMessage(string.Format("CYVEFENUpdateDBModule(): Backup fertig: {0}", backupres), "CYVEFENUpdateDBModule");
                    }
                }
                catch (Exception ex)
                {
                    ServiceLogger.writeInternalErrorMessage(ex, "CYVEFENUpdateDBModule(): Backup fehlgeschlagen", "CYVEFENUpdateDBModule");
                }
                // Only the update result decides the return value; the backup outcome, good or
                // bad, has no effect on it.
                return FPVStatics.UpdateDBModule(dbInstallVersion);
            }
            catch (Exception ex)
            {
                ServiceLogger.writeInternalErrorMessage(ex, "CYVEFENUpdateDBModule(): startUpdateDBModule runtime error", "CYVEFENUpdateDBModule");
            }
            // Reached after any exception in the update, so false covers a rejected key as well as
            // a runtime failure.
            return false;
        }
    }

    /// <summary>
    /// checks if the executable that updates the CYVEFEN-SqlServer-Db is running
    /// </summary>
    [WebMethod]
    public bool CYVEFENIsDBUpdateRunning(string transactionKey)
    {
        // There is no lock here, so this check does not wait while an update or backup holds
        // FPVStatics.syncObj.
        try
        {
            if (!GlobalStatics.validateValue_ForSpecialDataArray(SPECIALDATA_ID.Db_Backup_Key, transactionKey))
            {
                ServiceLogger.writeInternalWarningMessage("wrong transactionKey", "CYVEFENUpdateDBModule");
                return false;
            }

            try
            {
                // GetProcessesByName matches any local process with that name, so any such process
                // counts as a running update.
                bool retVal = Process.GetProcessesByName(GlobalStatics.UPDATE_FSODB_EXECUTABLE_FILENAME).Length > 0;

                #region remove temp folder of Installer if not run anymore
                if (!retVal)
                {
                    try
                    {
                        // The installer temp folder is removed only when no update process runs,
                        // the assembly version string equals this literal, and both the temp
                        // folder and the setup data folder exist; a deletion error is logged and
                        // leaves the return value false.
                        if (System.Reflection.Assembly.GetExecutingAssembly().GetName().Version.ToString() == "1.0.0.0")
                        {
                            if (Directory.Exists(GlobalStatics.getDirectoryPathToFolder(Environment.MachineName, GlobalStatics.FOLDER_ENUM.DB_SETUP_TEMP_FOLDER_OF_INSTALLER))
                                && Directory.Exists(GlobalStatics.getDirectoryPathToFolder(Environment.MachineName, GlobalStatics.FOLDER_ENUM.SETUP_DATASRC_FOLDER)))
                            {
                                // remove folder SetupData of CYVEFEN-Setup-exe
                                Directory.Delete(GlobalStatics.getDirectoryPathToFolder(Environment.MachineName, GlobalStatics.FOLDER_ENUM.DB_SETUP_TEMP_FOLDER_OF_INSTALLER), true);
                            }
                        }
                    }
                    catch (Exception ex)
                    {
                        ServiceLogger.writeInternalErrorMessage(ex, "Runtime error DBSetupTempFolder Remove", "CYVEFENUpdateDBModule");
                    }
                }
                #endregion

                return (retVal);
            }
            catch (Exception ex)
            {
                ServiceLogger.writeInternalErrorMessage(ex, "update exe check runtime error", "CYVEFENUpdateDBModule");
            }
        }
        catch (Exception ex)
        {
            ServiceLogger.writeInternalErrorMessage(ex, "wrong transactionKey", "CYVEFENUpdateDBModule");
        }
        // False also comes back after a rejected key or an exception, so callers cannot tell these
        // cases from "not running".
        return false;
    }


    /// <summary>
    /// the simplest impersonation check method
    /// </summary>
    [WebMethod]
    public bool checkUpdateUser(string transactionKey)
    {
        try
        {
            if (!GlobalStatics.validateValue_ForSpecialDataArray(SPECIALDATA_ID.Db_Backup_Key, transactionKey))
            {
                return false;
            }
            // The result is true only when the key matches and testImpersonation reports success;
            // any exception yields false without logging.
            return FPVStatics.testImpersonation();
        }
        catch
        {
        }
        return false;
    }

    [WebMethod]
    public bool startMigration(string transactionKeyMigrationPack, string migrationPack)
    {
        lock (FPVStatics.syncObj)
        {
            try
            {
                // Migration uses its own key, MigrationPack_Key, instead of the backup key checked
                // by the other maintenance methods.
                if (!GlobalStatics.validateValue_ForSpecialDataArray(SPECIALDATA_ID.MigrationPack_Key, transactionKeyMigrationPack))
                    return false;
                try { CYVEFENGenerateBackup(GlobalStatics.getSpecialData(SPECIALDATA_ID.Db_Backup_Key)); } // must be called. transactionKey is checked internally
                catch { }
                // The install starts whether or not the backup worked, since both the backup's
                // result and any exception from it are ignored.
                return FPVStatics.InstallMigrationPack(migrationPack);
            }
            catch (Exception ex)
            {
                ServiceLogger.writeInternalErrorMessage(ex, "startMigration runtime error", "CYVEFENUpdateDBModule");
            }
            return false;
        }
    }

    [WebMethod]
    public bool CYVEFENIsMigrationPackUpdateRunning(string transactionKeyMigrationPack, string migrationPack)
    {
        try
        {
            if (!GlobalStatics.validateValue_ForSpecialDataArray(SPECIALDATA_ID.MigrationPack_Key, transactionKeyMigrationPack))
                return false;
            // must be closed after migration startet in the other process.
            try
            {
                // before because it deletes current connstr info. This operation after a failed startMigration, the reconnection to the database is disabled (see: ppc refresh-button)
                PruefungUtil.CloseConnectionInternal();

                // The process name is the pack's file name without extension, e.g.
                // C:\packs\Mig01.exe → Mig01, which is the form GetProcessesByName expects.
                bool retVal = Process.GetProcessesByName(Path.GetFileNameWithoutExtension(migrationPack)).Length > 0;

                if (!retVal)
                {
                    // Once no migration process remains, the internal connection is closed, the
                    // settings are marked as not initialized, and InitService repeats the
                    // constructor's setup so that the service connects again.
                    InstanceSettings.InternalBusiness.CloseConnectionInternal();
                    InstanceSettings.isInited = false;
                    InitService();
                }

                return retVal;
            }
            catch            
            {
                // nothing because caller only checks to run
            }
        }
        catch (Exception ex)
        {
            // Only exceptions from the key check reach this catch; failures inside the inner try
            // are swallowed and also end in false.
            ServiceLogger.writeInternalErrorMessage(ex, "wrong transactionKey", "CYVEFENUpdateDBModule");
        }
        return false;
    }
}
