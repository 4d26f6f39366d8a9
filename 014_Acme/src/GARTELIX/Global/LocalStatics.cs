/*
 * Holds solution-wide constants: version strings, the naming of SQL Server instances, accepted
 * msiexec exit codes and the accepted schema version. It also offers a string lookup that maps a
 * key to a list of names, paths, patterns and settings. GetSpecialData picks one entry from
 * GetSpecialDataList, and the SQL text properties build their statements from that lookup and the
 * version constants. StartService moves a Windows service towards Running through
 * ServiceController, while the symmetric-key helpers run statements on a connection that the
 * caller owns and has opened. Failures in the service and key helpers come back as return values
 * or are swallowed, and are not thrown.
 */
using System;
using System.Collections.Generic;
using System.Linq;

using System.Data;
using System.Data.SqlClient;
using System.ServiceProcess;
using System.Text.RegularExpressions;



namespace GARTELIX.Global
{
    /// <summary>
    /// This class offers static variables for this solution.
    /// </summary>
    public abstract class LocalStatics
    {
        #region " Declarations "
        /// <summary>
        /// currentVersion is the value that GetRecreateMissingFKs writes under the DBVersion key,
        /// and previousVersion names the version that statement upgrades from.
        /// </summary>
        public static readonly string currentVersion = "VIT_DB_30_003_000";
        public static readonly string previousVersion = "VIT_DB_21_036_000";
        /// <summary>
        /// Windows names the service of a named SQL Server instance as this prefix plus the
        /// instance name, so the instance below runs as the service MSSQL$SQLEXPRESS.
        /// </summary>
        public static readonly string MsSqlPrefix = "MSSQL$";
        public static readonly string SQLEXPRESSINSTANCE_NAME = "SQLEXPRESS";

        /// <summary>
        /// List of successful msiexec exit codes
        /// ERROR_SUCCESS (0)
        /// ERROR_SUCCESS_REBOOT_INITIATED (1641)
        /// MSI ERROR_SUCCESS_REBOOT_REQUIRED (3010)
        /// </summary>
        public static readonly List<int> ExitCodesSuccess = new List<int> { 0, 1641, 3010 };

        /// <summary>
        /// Values of the SQL Server database. Database is the schema version ("major.minor" of
        /// schemainfo) that the programs accept.
        /// </summary>
        public abstract class MsSql
        {
            public abstract class ConnectionStringValues
            {
                public static readonly string Database = "30.3";
            }
        }
        #endregion

        #region " Special names "
        /// <summary>
        /// Returns the first entry for the key, or an empty string when the key is unknown.
        /// </summary>
        public static string GetSpecialData(string dataObject)
        {
            return GetSpecialData(dataObject, 0);
        }

        /// <summary>
        /// When index is past the end, the last entry is returned instead. For example,
        /// "LogsLocation" has two entries, so index 1 gives "Cache" and index 5 also gives "Cache".
        /// Callers must pass a non-negative index: a negative one passes the Count test, and the
        /// list indexer then throws ArgumentOutOfRangeException.
        /// </summary>
        public static string GetSpecialData(string dataObject, int index)
        {
            List<string> list = GetSpecialDataList(dataObject);
            // An unknown key yields an empty list, which ends in the empty-string branch.
            if ((list != null && list.Count > 0))
            {
                return list.Count > index ? list[index].ToString() : list[list.Count - 1].ToString();
            }
            else
            {
                return string.Empty;
            }
        }

        /// <summary>
        /// Builds a new list on every call, so a caller may change the result without affecting
        /// later lookups. Keys are matched exactly and case-sensitively by the string switch, and a
        /// null or unknown key reaches default and returns an empty list.
        /// </summary>
        public static List<string> GetSpecialDataList(string dataObject)
        {
            List<string> list = new List<string>();

            switch (dataObject)
            {
                // Keys with two identical entries give the same value at index 0 and index 1, so
                // callers asking for either index agree.
                case "ConfigurationDBName":
                    list.Add("DataConfigurator");
                    list.Add("DataConfigurator");
                    break;
                case "ESARDBName":
                    list.Add("ESARDatabase");
                    break;
                case "StatusMonitorDBName":
                    list.Add("VIT_StatusMonitor");
                    break;
                case "XAPI-DBName":
                    list.Add("VIT_XAPI");
                    break;
                case "DBDataUser":
                    list.Add("vitsa");
                    list.Add("vitsa");
                    break;
                case "ESARDBDataUser":
                    list.Add("esar");
                    list.Add("esar");
                    break;
                case "TerraStoreDataUser":
                    list.Add("Terra_Store_App");
                    list.Add("Terra_Store_App");
                    break;
                case "StagingDBDataUser":
                    list.Add("VIT_StagingApp");
                    break;
                case "AnonumizerDataUser":
                    list.Add("VIT_AnonymizerApp");
                    list.Add("VIT_AnonymizerApp");
                    break;
                case "HistoryDBDataUser":
                    list.Add("VIT_HistoryApp");
                    list.Add("VIT_HistoryApp");
                    break;
                case "StatusMonitorDBDataUser":
                    list.Add("VIT_StatusMonitor_App");
                    break;
                case "ReplicationDataUser":
                    list.Add("VIT_Replication_App");
                    break;
                case "ConfigurationDBOwner":
                    list.Add("DataConfigurator_Owner");
                    break;
                case "ESARDBOwner":
                    list.Add("ESAR_Owner");
                    break;
                case "DBOwner":
                    list.Add("VIT_Owner");
                    break;
                case "StagingDBOwner":
                    list.Add("VIT_StagingOwner");
                    break;
                case "AnonumizerDBOwner":
                    list.Add("VIT_AnonymizerOwner");
                    break;
                case "HistoryDBOwner":
                    list.Add("VIT_HistoryOwner");
                    break;
                case "StatusMonitorDBOwner":
                    list.Add("VIT_StatusMonitor_Owner");
                    break;
                case "XAPI-DBOwner":
                    list.Add("VIT_XAPI_Owner");
                    break;
                case "SchemaOwner":
                    list.Add("dbo");
                    break;
                case "HistoryDBRoleMembership":
                    list.Add("db_datareader");
                    break;
                case "XAPI-AppRoleName":
                    list.Add("XAPI_AppRole");
                    break;
                // The backup paths come back as stored, whether a share root, a bracketed name or
                // a path relative to the working directory; nothing here resolves them.
                case "ConfigurationDBBackupPath":
                    list.Add("\\\\backups");
                    break;
                case "ESARDBBackupPath":                
                    list.Add("[DOMAIN]\\esar");
                    break;
                case "StagingDBBackupPath":
                    list.Add("..\\Backups");
                    break;
                // The lazy .*? stops at the nearest ".sql", and the dot before "sql" is escaped.
                // So "CREATE_Sprocs_Common.sql" matches, while "CREATE_Sprocs_Common_sql" does
                // not.
                case "InvalidSprocRegex":
                    list.Add("CREATE_Sprocs_.*?\\.sql");
                    break;
                // These are file-search wildcards, not regular expressions. "Log_30_1.txt" matches
                // both patterns, while "Log_21_1.txt" matches only "Log_*".
                case "LogFilesExceptFWE":
                    list.Add("Log_30_*");
                    break;
                case "LogFiles":
                    list.Add("Log_*");
                    break;
                // GetSpecialData("ServerName") without an index returns the shortcut entry; the
                // installation entry needs index 1.
                case "ServerName":
                    list.Add("-Server"); // used to create a shortcut
                    list.Add("[SERVER]"); // used during installation
                    break;
                // The setting name and its default are separate keys. The default is text, "180"
                // seconds (3 minutes), so callers must parse it.
                case "MergeInterval":
                    list.Add("TIME_INTERVAL_MERGE");
                    break;
                case "MergeIntervalDefaultSeconds":
                    list.Add("180");
                    break;
                case "HistoryDataStatusInterval":
                    list.Add("TIME_INTERVAL_HISTORY_DATA_STATUS");
                    break;
                // "300" seconds is 5 minutes, again returned as text for the caller to parse.
                case "HistoryDataStatusIntervalDefaultSeconds":
                    list.Add("300");
                    break;
                // Eighteen file names. A caller that walks the list with GetSpecialData(key, i)
                // gets the last name again for any i of 18 or more.
                case "StoredProcFiles":
                    list.Add("GARTELIX_Terra_Store_App_StoredProcs");
                    list.Add("GetAnonymizationScript");
                    list.Add("VIT_Transactional_App_StoredProcs");
                    list.Add("GARTELIX_Generic_Transactions_StoredProcs");
                    list.Add("GARTELIX_TerraStore_ManageESAR_StoredProcs");
                    list.Add("GARTELIX_Generic_ManageESAR_StoredProcs");
                    list.Add("GARTELIX_TerraStore_ConsolidatedDataUpdate_StoredProcs");
                    list.Add("GARTELIX_Generic_GetTerraStoreData_StoredProcs");
                    list.Add("GARTELIX_Generic_StagingTables_StoredProcs");
                    list.Add("GARTELIX_Anonymization_StoredProcs");
                    list.Add("GARTELIX_Common_StoredProcs");
                    list.Add("GARTELIX_Symmetric_Key_StoredProcs");
                    list.Add("GARTELIX_Watchdog_StoredProcs");
                    list.Add("GARTELIX_Generic_StoredProcs");
                    list.Add("GARTELIX_TerraStore_ConsolidatedDataUpdateID_DoNotAnonymize_Fields");
                    list.Add("VIT_CurrentData_History_StoredProcs");
                    list.Add("GARTELIX_History_StoredProcs");
                    list.Add("VIT_XAPI_App_StoredProcs");
                    break;
                // Nine folder names; three of them also appear in the StoredProcFiles list.
                case "ScriptFolders":
                    list.Add("vitsa_config");
                    list.Add("ESAR");
                    list.Add("vitalterra_transactional");
                    list.Add("StagingDatabase");
                    list.Add("VIT_WORMDatabase");
                    list.Add("VIT_CurrentData_History");
                    list.Add("VIT_CurrentData_History_StoredProcs");
                    list.Add("GARTELIX_History_StoredProcs");
                    list.Add("VIT_XAPI_App_StoredProcs");
                    break;
                // The FPV database and the programs' SQL login (getDefaultTemplate_GARTELIX,
                // DBVerbindungsTest).
                case "DBConst.SPECIAL_DATA_DB_BACKUPFILENAME":
                    list.Add("FPV");
                    break;
                // Both case labels share one body, so either key returns the same value.
                case "DBConst.SPECIAL_BM_USERPW":
                case "chjsiuhksjidp":
                    list.Add("fpvuser");
                    break;
                // Both keys share this body and return the same entry.
                case "DBConst.USER_PWD":
                case "SPECIAL_DATA_KEY":
                    list.Add("Fpv-Pass1");
                    break;
                // The application pool and the application path (below "Default Web Site") of the
                // suite's web service (IisManagement).
                case "__appPoolName__":
                    list.Add("FPVAppPool");
                    break;
                case "__path__":
                    list.Add("FPVService");
                    break;
                // Password of the .pfx files that the certificate import reads.
                case "XX_SW_CERTIFICATE_PASSWORD_XX":
                    list.Add("Cert-Pass1");
                    break;
                // The backup program (GARTELIXBackupRecovery): the admin login, whose password
                // is one of the "ServerName" entries; the database and its file names; the
                // programs' login; the name of the backup inside the zip; and the AES key (16
                // characters), password and salt of the backup file.
                case "AdminSQL":
                    list.Add("fpvadmin");
                    break;
                case "SAPwd":
                    list.Add("FPV");
                    break;
                case "UserName":
                    list.Add("FPV.mdf");
                    break;
                case "UserPassword":
                    list.Add("FPV_log.ldf");
                    break;
                case "ZenbevikSQL":
                    list.Add("fpvuser");
                    break;
                case "ZenbevikSQLPwd":
                    list.Add("Fpv-Pass1");
                    break;
                case "BackupFile":
                    list.Add("FPV.bak");
                    break;
                case "usr":
                    list.Add("Backup-Key-0001!");
                    break;
                case "pwd":
                    list.Add("Backup-Pass1");
                    break;
                case "srv":
                    list.Add("Backup-Salt1");
                    break;
                // The FPV web service: the transaction keys of backup/database update (index 0 is
                // the current key, index 1 the one older callers still send) and of migration
                // packs, the phrase that encodes image file names, the first part of a
                // backup's error message and the answer to an exam result that is not stored.
                case "Db_Backup_Key":
                    list.Add("Backup-Trans-Key2");
                    list.Add("Backup-Trans-Key1");
                    break;
                case "MigrationPack_Key":
                    list.Add("Migration-Key1");
                    break;
                case "XML_KEY_WORD":
                    list.Add("Image-Phrase1");
                    break;
                // The message text is returned as stored, in German; nothing here translates it.
                case "BACKUP_ERROR_RUNTIME_FAILED":
                    list.Add("Die Sicherung ist fehlgeschlagen:");
                    break;
                case "VALIDATION_ERROR_EXAM_RESULT_NO_REASON_FOR_FALSE_EXAM":
                    list.Add("Das Prüfungsergebnis wurde nicht gespeichert.");
                    break;
                // CertificateStoreManager: the keys it shows the certificate service and the
                // password of the .p12 files the service hands out.
                case "ValEnc":
                    list.Add("Cert-Validation-Key1");
                    break;
                case "WSEnc":
                    list.Add("Cert-Service-Key1");
                    break;
                case "CertPSSComplPerm":
                    list.Add("P12-Pass1");
                    break;
                // Index 0 gives the log folder name and index 1 the cache folder name.
                case "LogsLocation":
                    list.Add("Logs");
                    list.Add("Cache");
                    break;
                // Leaves the list empty, so GetSpecialData returns an empty string for any key not
                // listed above.
                default:
                    break;
            }

            return list;
        }
        #endregion

        /// <summary>
        /// The app_cfg key (CFG_Key) whose CFG_Value holds the database's version.
        /// </summary>
        public static readonly string DBVersionCFGKey = "DBVersion";

        /// <summary>
        /// Brings a database of previousVersion up to currentVersion. The schema declares its
        /// foreign keys with its tables, so a restored older database only needs its version
        /// raised.
        /// </summary>
        public static string GetRecreateMissingFKs
        {
            // Built only from constants, it yields UPDATE [app_cfg] SET [CFG_Value] =
            // 'VIT_DB_30_003_000' WHERE [CFG_Key] = 'DBVersion'. It changes every row with that
            // key, and it inserts nothing when no such row exists.
            get { return "UPDATE [app_cfg] SET [CFG_Value] = '" + currentVersion + "' WHERE [CFG_Key] = '" + DBVersionCFGKey + "'"; }
        }

        #region " Regular expressions "
        public static string GetAnonymizationScript
        {
            get 
            {
                // "SchemaOwner" maps to "dbo", so the query selects four columns from the
                // table-valued function [dbo].[ufnGET_VIT_GlobalDevices]().
                string schemaOwner = GetSpecialData("SchemaOwner");
                return string.Format("SELECT WORMDeviceID, ICCID, ANCode, CarrierName FROM [{0}].[ufnGET_VIT_GlobalDevices]()", schemaOwner);
            }
        }
        #endregion

        #region " Functions "
        /// <summary>
        /// Starts the specified service.
        /// If the service is paused, it will be started.
        /// If the service is already running, the function will return immediately.
        /// </summary>
        public static bool StartService(string serviceName, out string error)
        {
            ServiceController sc = new ServiceController();
            error = string.Empty;

            try
            {
                // Searches the services on the local machine and compares ServiceName exactly, so
                // case must match.
                sc = ServiceController.GetServices().FirstOrDefault(s => s.ServiceName == serviceName);
                sc.Refresh();
                // Each WaitForStatus below waits up to 5 seconds and throws when the time runs
                // out. A pending state plus the final wait can therefore take up to about 10
                // seconds before the catch reports failure.
                TimeSpan timeout = TimeSpan.FromMilliseconds(5000);
                bool start = true;

                switch (sc.Status)
                {
                    // The service has already been started.
                    case ServiceControllerStatus.Running:
                        {
                            return true;
                        }
                    // The service is already on its way to Running, so no command is sent; only
                    // the final wait runs.
                    case ServiceControllerStatus.StartPending:
                    case ServiceControllerStatus.ContinuePending:
                        {
                            start = false;
                            break;
                        }
                    // Waits until the pause completes, so the Paused branch below can send
                    // Continue.
                    case ServiceControllerStatus.PausePending:
                        {
                            sc.WaitForStatus(ServiceControllerStatus.Paused, timeout);
                            break;
                        }
                    // Waits until the service is Stopped, so Start is only issued once it has
                    // settled.
                    case ServiceControllerStatus.StopPending:
                        {
                            sc.WaitForStatus(ServiceControllerStatus.Stopped, timeout);
                            break;
                        }
                    // Stopped, Paused and any other state fall through to the start logic
                    // unchanged.
                    default:
                        {
                            break;
                        }
                }

                // ServiceController caches Status until Refresh is called, so the states reached
                // by the waits above are read here.
                sc.Refresh();
                if (start)
                {
                    if (sc.Status == ServiceControllerStatus.Paused)
                    {
                        sc.Continue();
                    }
                    else
                    {
                        sc.Start();
                    }
                }
                // Every path that reaches this line, whether started, continued or already
                // pending, waits for Running with the same timeout.
                sc.WaitForStatus(ServiceControllerStatus.Running, timeout);
                return true;
            }
            catch (Exception ex)
            {
                // The error text holds the service name and, on the next line, the full exception
                // text including its stack trace.
                error = string.Format("Cannot start the service '{0}'.{1}{2}", serviceName, Environment.NewLine, ex.ToString());
                return false;
            }
            finally
            {
                // Close and Dispose each sit in their own empty catch, so a failure in either one
                // never replaces the result already returned.
                if (sc != null)
                {
                    try
                    {
                        sc.Close();
                    }
                    catch
                    {
                    }

                    try
                    {
                        sc.Dispose();
                    }
                    catch
                    {
                    }
                }
            }
        }

        /// <summary>
        /// Opens the key in the session of the given connection only, so later statements that need
        /// it must use that same connection. Any failure is swallowed, so the caller cannot tell
        /// whether the key opened; IsSymKeyOpen answers that.
        /// </summary>
        public static void OpenSymKey(SqlConnection sqlConnection)
        {
            try
            {
                SqlCommand command = new SqlCommand("OPEN SYMMETRIC KEY " + LocalStatics.GetSpecialData("InvalidSprocRegex") + " DECRYPTION BY CERTIFICATE ", sqlConnection);
                command.ExecuteNonQuery();                
            }
            catch 
            {
                //Nothing can be executed until the SM has the symmetric key open.
            }
        }

        /// <summary>
        /// Closes every symmetric key open in that connection's session. Errors are ignored, so a
        /// call on a closed connection, or with no key open, does not throw.
        /// </summary>
        public static void CloseSymKey(SqlConnection sqlConnection)
        {
            try
            {
                SqlCommand command = new SqlCommand("CLOSE ALL SYMMETRIC KEYS", sqlConnection);
                command.ExecuteNonQuery();                
            }
            catch 
            {
            }
        }

        /// <summary>
        /// Checks the key by calling a scalar function with an empty argument. A result that is
        /// non-null and not blank counts as open, while a null or blank result, or any exception,
        /// counts as closed.
        /// </summary>
        public static bool IsSymKeyOpen(SqlConnection sqlConnection)
        {
            // A null, Closed or Broken connection returns false at once instead of raising an
            // exception from ExecuteScalar.
            if (sqlConnection == null || sqlConnection.State == ConnectionState.Closed || sqlConnection.State == ConnectionState.Broken)
            {
                return false;
            }
            try
            {
                SqlCommand command = new SqlCommand("SELECT GARTELIX_Get_ConsolidatedDataUpdate_ID('')", sqlConnection);
                object result = command.ExecuteScalar();
                return result != null && !string.IsNullOrWhiteSpace(result.ToString());
            }
            catch 
            {
                return false;
            }
        }

        public static string RemoveUnprintableCharacters(string text)
        {
            return Regex.Replace(text, @"[^\u0020-\u007F]", string.Empty);       // remove any character that is not regular text (line feed, carriage return, special characters and unprintable control characters).
        }
        #endregion
    }
}
