/*
 * Shared constants, enums and static helpers for the whole program, many of them thin wrappers
 * over LocalStatics: special-data lookups, connection-string templates, symmetric-key and service
 * calls, and text cleanup. Folder paths are built from the FPVServer registry entries, which
 * RegKeyWorker reads on each call with nothing cached, and they resolve either to a UNC share or
 * to the local install root. Other helpers look up account SIDs, grant or revoke NTFS rights on
 * directories, compare version strings and check for an attached debugger. Many helpers swallow
 * exceptions and fall back to null, false, an empty string or doing nothing.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Security.AccessControl;
using System.Security.Principal;
using BRARENEX.SQLServerBackupRestore;
using System.Runtime.InteropServices;

namespace GARTELIX.Global
{
    public abstract class GlobalStatics
    {
        #region public STATIKS

        public const int DEFAULT_BACKUPFILES_TO_STORE = 10;
        /// <summary>
        /// A writable static, not a constant: assigning it changes the settings file name for every
        /// later reader in the process.
        /// </summary>
        public static string DEFAULT_SETTINGS_FILENAME = "settings.xml";
        /// <summary>
        /// Timestamp pattern for backup file names: fourteen digits from year down to second, so
        /// the names sort chronologically as plain text.
        /// </summary>
        public const string BACKUP_FILE_NAMEFORMAT = "yyyyMMddHHmmss";
        /// <summary>
        /// Day-first display pattern; unlike BACKUP_FILE_NAMEFORMAT it does not sort
        /// chronologically as text.
        /// </summary>
        public const string DEFAULT_DATETIME_FORMAT = "dd.MM.yyyy HH:mm:ss";
        public const string XMLNS_FPV_FSR = "urn:at.gv.brz.fsr";
        public const string XMLNS_FPV_EXPORT = "http://www.bos.at/fsr";
        public const string PCVISIT_DownloadURL = "http://www.pcvisit.de/service/gastmodule.html";
        public const string URL_SUPPORT_HOMEPAGE = "https://support.example/sites/FS-Online/default.aspx";
        /// <summary>
        /// Writable like DEFAULT_SETTINGS_FILENAME; a change is seen by every later reader in the
        /// process.
        /// </summary>
        public static int SQLServer_STATIC_PORT = 7200;
        /// <summary>
        /// This value and the next are read from LocalStatics once, when GlobalStatics is
        /// initialized; a later change on the LocalStatics side is not seen through these fields.
        /// </summary>
        public static readonly string MsSqlPrefix = LocalStatics.MsSqlPrefix;
        public static readonly string SQLEXPRESSINSTANCE_NAME = LocalStatics.SQLEXPRESSINSTANCE_NAME;
        public static string SqlExpress2008InstanzName = "SQLEXPRESS2008";



        /// <summary>
        /// Equal to SYSPARAM_TEILSYSTEME.PRV.ToString(), so the constant and the enum name give the
        /// same key text.
        /// </summary>
        public const string SYSPARAM_PRV_KENNUNG = "PRV";
        /// <summary>
        /// VariableName of the largest database size in MB (Sync_Globals_Settings_Sicherung).
        /// </summary>
        public const string SYSPARAM_maximum_database_size_in_MB = "maximum_database_size_in_MB";
        /// <summary>
        /// Enum zur Unterscheidung zw. den enthaltenen SYSPARAM - Werten
        /// </summary>
        public enum SYSPARAM_TEILSYSTEME
        {
            /// <summary>
            /// Implicit values 0 to 9 in declaration order, PRV being 0 and EPVWFS 9; any stored
            /// number depends on that order.
            /// </summary>
            PRV,
            PPC,
            DB,
            undefiniertes_Teilsystem,
            AM,
            Alle,
            COMMON,
            ASSIST,
            GENERAL,
            EPVWFS
        }

        /// <summary>
        /// Die Konstanten stellen ein unter .NET nicht lösbares Problem dar (Enum ist kein Generic), aber in den SQL-Procs verwendet werden
        /// WICHTIG: -> Gleiche INDIZES wie auf RI - TB1
        /// </summary>
        public enum SYSPARAM_KEY_PRV
        {
            /// <summary>
            /// Values are implicit and count from 0 in declaration order: AktProgrammVersion 0,
            /// Aufsichtsperson 1, BisDatum 2. Inserting, removing or moving a member shifts every
            /// later number and breaks the index alignment the summary demands, so new members
            /// belong at the end.
            /// </summary>
            AktProgrammVersion,
            Aufsichtsperson,
            BisDatum,
            DBVersion,
            Pruefungsmodus_STATUS,
            Aufsichtsperson_HOST,
            Seriennummer,
            XML_ENABLE_COMPRESSION,
            XML_ENABLE_VALIDATION,
            XML_ENABLE_DIGITALSIGNATURE,
            XML_INCOMING_ONLYSIGNED,
            XML_OUTGOING_ONLYSIGNED,
            XML_CERT_SUBJECT,
            FS_BUNDESLAND,
            FS_LIZENZNUMMER,
            PS_WS_URI,
            FPV_WS_URI,
            PRINT_Protokoll,
            PRINT_Fragen,
            PRINT_Images,
            PRINT_Images_ALL,
            PRINT_Images_WRONG,
            PRINT_Duplikat,
            FRAGENSTANDS_DATUM,
            Aufsichtsperson_BenutzerID,
            Aufsichtsperson_Name,
            COMPATIBLITY_2_0_16_0,
            INSTALL_MIGRATION_PACK2017,
            IS_INSTALLED_MIGRATION_PACK2017,
            FSONL_FPV_CERTSerialNumber,
            FSONL_CERTIFICATE_HELP_LINK,
            EID_istAktiv,
            Aufsichtsperson_AnmeldeDatum,
            Aufsichtsperson_IstEidAnmeldung,
            Dgs_Seriennummer,
            Dgs_Pruefstelle,
            Dgs_Pruefung_moeglich,
            Dgs_Pruefung_ist_aktiv,
            CERTIFICATE_Thumbprint,
            MinPPCVersion,
            CERTSERIAL,
            EMRCAROOTSERIAL,
            CERTIFICATE_SUBJECT,
            BUNDESAMTCODE,
            LIZENZNUMMER,
            FRAGENSTAND_NEU,
            SYSPARAM_DB_VERSION,
            SYSTEMPARAM_SERIENNUMMER,
            SYSTEMPARAM_PRUEFUNGSMODUS,
            SYSTEMPARAM_AUFSICHTSPERSON,
            SYSTEMPARAM_AUFSICHTSPERSON_AUTHTYPE,
            SYSTEMPARAM_AUFSICHTSPERSON_CODE,
            SYSTEMPARAM_EID_IN_FE_AKTIV,
            AUFSICHTSPERSON_HOST,
            AUFSICHTSPERSON_FPVBENUTZERID,
            AUFSICHTSPERSON_ANMELDUNG_TIMESTAMP,
            AUFSICHTSPERSONCODE,
            AUFSICHTSPERSON_CLIENTNAME,
            AUFSICHTSPERSON_NAME,
            AUFSICHTSPERSON_USERID,
            LOGINZEITPUNKT,
            LOGINORT_BUNDESNAME,
            PRUEFUNGSMODUS,
            Benutzername,
            STANDORT_BUNDESLAND,
            WFServerWebService,
            Zertifikatseriennummer,
            Zertifikatliste
        };

        /// <summary>
        /// Erlaubte SchemaValues für DB2-Zugriff
        /// </summary>
        /// <returns></returns>
        public static List<string> getAllowedDataBaseSchema_Keys()
        {
            // Builds a new list on each call, so a caller may change it freely; its single entry
            // is the Database value from LocalStatics' connection-string values.
            return new List<string>() { LocalStatics.MsSql.ConnectionStringValues.Database };
        }

        #endregion

        #region Settings stuff

        /// <summary>
        /// Gibt einheitliche Werte für SpecialData zurück (Merge)
        /// </summary>
        /// <param name="data_obj"></param>
        /// <returns></returns>
        public static String getSpecialData(String data_obj)
        {
            // Index 0: the first entry of the special-data list, or string.Empty when the list is
            // null or empty.
            return getSpecialData(data_obj, 0);
        }

        /// <summary>
        /// Gibt einheitliche Werte als Liste für
        /// SpecialData (DGSSERver, DGSCP, ..) zurück
        /// </summary>
        /// <param name="data_obj"></param>
        /// <returns></returns>
        public static List<String> getSpecialDataList(String data_obj)
        {
            // Returns LocalStatics' list as it comes; isDebuggerAttachedOrPresent calls AddRange
            // on it without a null check.
            return LocalStatics.GetSpecialDataList(data_obj);
        }

        /// <summary>
        /// Gibt einheitliche Werte für SpecialData zurück (Merge) + INDEX (für XXX1, XXX2, XXXn, ...
        /// </summary>
        /// <param name="data_obj"></param>
        /// <returns></returns>
        public static String getSpecialData(String data_obj, int index)
        {
            List<String> data_list = LocalStatics.GetSpecialDataList(data_obj);

            if (data_list != null && data_list.Count > 0)
            {
                // An index past the end falls back to the last entry: with entries [a, b], index 1
                // and index 5 both give b. A negative index passes this test and reaches the list
                // indexer, which throws ArgumentOutOfRangeException.
                if (data_list.Count > index)
                    return data_list[index].ToString();
                else
                    return data_list[data_list.Count - 1].ToString();
            }
            // A null or empty list yields string.Empty, never null.
            return string.Empty;
        }

        /// <summary>
        /// Validiert einen String mit einem Speziellen String gemerged aus SpecialData
        /// Gibt TRUE zurück, wenn der gesuchte String in den gemerged String vorkommt.
        /// Dies dient zur Kompatibilität von ausgewählten internen Strings für die Odbc Client
        /// </summary>
        /// <param name="data_obj"></param>
        /// <returns></returns>
        public static bool validateValue_ForSpecialDataArray(String data_obj, String validationValue, int maxCompatibilityIndex = -1)
        {
            try
            {
                List<String> data_list = LocalStatics.GetSpecialDataList(data_obj);

                if (data_list != null && data_list.Count > 0)
                {
                    for (int i = 0; i < data_list.Count; i++)
                    {
                        // -1 means search the whole list; otherwise only entries 0 to
                        // maxCompatibilityIndex count. Example: entries [x, y, z], value z, limit
                        // 1: x and y do not match, then i = 2 exceeds 1 and false is returned
                        // before z is compared.
                        if (maxCompatibilityIndex != -1 && i > maxCompatibilityIndex)
                            return false;

                        // Exact, case-sensitive comparison; the first match wins.
                        if (data_list[i].ToString() == validationValue)
                            return true;
                    }
                }
            }
            catch { }

            // Also the result when the lookup throws, because the empty catch turns every
            // exception into no match.
            return false;
        }





        /// <summary>
        /// Liefert das generierte "Standard" ConnectionString Template
        /// </summary>
        /// <returns></returns>
        public static String GetDefaultTemplate_sa(String hostname, String instance, String param1)
        {
            // Six fields joined by '|': \\host\instance twice, the login sa, the special-data
            // values for the backup file name and for SPECIAL_SA, and finally param1, or the
            // USER_PWD special data when param1 is null or empty.
            return String.Format(
            @"\\{0}\{1}|\\{0}\{1}|sa|{2}|{3}|{4}"
            , new Object[] 
                { 
                    hostname,
                    instance,
                    getSpecialData("DBConst.SPECIAL_DATA_DB_BACKUPFILENAME"),
                    getSpecialData("DBConst.SPECIAL_SA"),
                    string.IsNullOrEmpty(param1) ? getSpecialData("DBConst.USER_PWD") : param1
                });
        }

        /// <summary>
        /// Liefert das generierte "Standard" ConnectionString Template für GARTELIX - Benutzer
        /// </summary>
        /// <returns></returns>
        public static String getDefaultTemplate_GARTELIX(String hostname, String param1 = null)
        {
            // A connection string to host\SQLEXPRESSINSTANCE_NAME: the database, the program's
            // login and its password (param1 where given).
            return String.Format(
                @"Data Source={0}\{1};Initial Catalog={2};User ID={3};Password='{4}'"
                , new Object[]
                { 
                    hostname,
                    SQLEXPRESSINSTANCE_NAME,
                    getSpecialData("DBConst.SPECIAL_DATA_DB_BACKUPFILENAME"),
                    getSpecialData("DBConst.SPECIAL_BM_USERPW"),
                    string.IsNullOrEmpty(param1) ?
                      getSpecialData("DBConst.USER_PWD") : param1
                });
        }

        #endregion

        #region MSSQL methods
        /// <summary>
        /// Kapselungsmethode zur respektierung der SQL-Ents-Lizenz (Im privaten Einsatz wird symetric kein Schlüssel geöffnet)
        /// </summary>
        /// <param name="sqlConnection"></param>
        public static void openSymKey(SqlConnection sqlConnection)
        {
            // Only delegates; what happens with a closed or null connection is decided by
            // LocalStatics, and closeSymKey and IsSymKeyOpen delegate in the same way.
            LocalStatics.OpenSymKey(sqlConnection);
        }

        /// <summary>
        /// Kapselungsmethode zur respektierung der SQL-Ents-Lizenz (Im privaten Einsatz wird symetric kein Schlüssel geschlossen)
        /// </summary>
        /// <param name="sqlConnection"></param>
        public static void closeSymKey(SqlConnection sqlConnection)
        {
            LocalStatics.CloseSymKey(sqlConnection);
        }

        /// <summary>
        /// Kapslungsmethode zur prüfung, ob der aktuelle Schlüssel geöffnet ist oder nicht
        /// </summary>
        /// <param name="sqlConnection"></param>
        /// <returns></returns>
        public static bool IsSymKeyOpen(SqlConnection sqlConnection)
        {
            return LocalStatics.IsSymKeyOpen(sqlConnection);
        }
        
        #endregion

        #region service stuff
        /// <summary>
        /// Startet Instanzen von windows services
        /// </summary>
        /// <param name="serviceName"></param>
        /// <param name="error"></param>
        /// <returns></returns>
        public static bool StartService(String serviceName, out String error)
        {
            // Delegates; both the result and the text assigned to error come from
            // LocalStatics.StartService.
            return LocalStatics.StartService(serviceName, out error);
        }
        #endregion

        #region public ENUMS

        /// <summary>
        /// Einheitliche Konstanten von zu erstellenden Ordnern
        /// </summary>
        public enum FOLDER_ENUM
        {
            /// <summary>
            /// getDirectoryPathToFolder uses a member's ToString() as the folder name, so renaming
            /// a member changes which folder is addressed.
            /// </summary>
            FPV_UpdatesPPC2013,
            FPV_UpdatesFPV2013,
            FPV_Impex2013,
            FPV_Reports2013,
            FPV_XSDDefinitions2013,
            FPV_Images2013,
            FPV_Backup2013,
            FPV_Database2013,
            NorsaVan2013,
            CYVEFEN_NorsaVan2013,
            CYVEFEN_NorsaVanTmp2013,
            CYVEFEN_MigrationPacks2013,
            CYVEFEN_Zertifikate2013,
            FPV_DgsVideos,
            WIN_CERTIFICATE,
            Data,
            Backup,
            TEMP,
            TEMP2,
            SESSIONTEMP,
            MIGRATIONS,
            XSD,
            IMAGES,
            DGSVIDEO,
            IMPEX,
            REPORT_CMD,
            BACKUPDATENBANK,
            USER_BACKUP_FOLDER,
            DOWNLOADS_AMD,
            DOWNLOADS_FPV,
            DOWNLOADS_ZERTIFIKAT,
            DB_SETUP_TEMP_FOLDER_OF_INSTALLER,
            SETUP_DATASRC_FOLDER,
            Zertifikate,
            Remote_Upload_Records,
            User_Data,
            DNI,
            Scanner,
            Upload_PhoneRecords,
            /// <summary>
            /// Differs from Backup only in case; on a case-insensitive Windows file system both
            /// names address the same folder.
            /// </summary>
            BACKUP,
            Config,
            Records,
            Certificates
        }

        /// <summary>
        /// ENUM für Bundesländer
        /// </summary>
        public enum BUNDESLAND
        {
            /// <summary>
            /// Only WIEN is given 1 explicitly; the rest count up, BURGENLAND 2 through VORARLBERG
            /// 9. N shares 0 with UNDEFINIERT, so ToString() of 0 may return either name.
            /// </summary>
            UNDEFINIERT = 0,
            WIEN = 1,
            BURGENLAND,
            NIEDERÖSTERREICH,
            STEIERMARK,
            OBERÖSTERREICH,
            KÄRNTEN,
            SALZBURG,
            TIROL,
            VORARLBERG,
            /// <summary>No state chosen (CertificateStoreManager's default).</summary>
            N = UNDEFINIERT
        }
        /// <summary>
        /// ENUM für FPV-Module
        /// </summary>
        public enum MODUL_KATEGORIE
        {
            /// <summary>
            /// Implicit values 0 to 3 in declaration order.
            /// </summary>
            ALL,
            AM,
            FL,
            NORMALPRUEFUNG
        }
        /// <summary>
        /// The same List instance as LocalStatics.ExitCodesSuccess, taken at type initialization:
        /// codes added or removed through either name show up in both.
        /// </summary>
        public static readonly List<int> ExitCodesSuccess = LocalStatics.ExitCodesSuccess;

        public static string GetAnonymizationFromLocalStatics
        {
            // Read from LocalStatics on each access; nothing is kept here.
            get { return LocalStatics.GetAnonymizationScript; }
        }

        /// <summary>
        /// Answers from currentVersion's side: 1 when compareVersion is newer, -1 when older, 0
        /// when equal, 2 when either string fails to parse. Example: current 1.2 against compare
        /// 1.10 gives 1, since Version compares numbers part by part (2 &lt; 10), not as text.
        /// </summary>
        public static int CompareVersions(string currentVersion, string compareVersion)
        {
            Version cv;
            Version lv;
            // lv holds currentVersion and cv compareVersion. Version.TryParse needs two to four
            // numeric parts, so a bare 5, null or an empty string ends in the 2 below.
            if (Version.TryParse(currentVersion, out lv) && Version.TryParse(compareVersion, out cv))
            {
                // Missing parts rank below 0: current 1.2 against 1.2.0 gives 1, because 1.2 has
                // no build number.
                if (lv < cv)
                    return 1;
                else if (lv > cv)
                    return -1;
                else
                    return 0;
            }

            // 2 lies outside -1..1, so callers have to test for it before treating the result as
            // an ordering.
            return 2;
        }

        #region string stuff
        public static string RemoveUnprintableCharacters(string text)
        {
            // Delegates to LocalStatics; which characters count as unprintable is decided there.
            return LocalStatics.RemoveUnprintableCharacters(text);
        }
        #endregion


        /// <summary>
        /// Implicit values: FRAGE 0 and ANTWORT1 to ANTWORT4 1 to 4, so an answer's number equals
        /// its value.
        /// </summary>
        public enum DGSVIDEO_TYP
        {
            FRAGE,
            ANTWORT1,
            ANTWORT2,
            ANTWORT3,
            ANTWORT4
        }

        public enum WsBackupExitCode
        {
            Success = 0,
            ZipFileSizeInvalid = 1,
            ZipFailed = 2,
            BackupFailed = 3,
            UnknownError = 4,
            InvalidArguments = 5,
            // The exit codes of the web service's backup program.
            SUCCESS = Success,
            ERROR_INVALID_PARAM = InvalidArguments,
            ERROR_SQL_COMMAND = BackupFailed,
            /// <summary>
            /// Codes 6 to 8 exist only under the second set of names; SUCCESS, ERROR_INVALID_PARAM
            /// and ERROR_SQL_COMMAND alias 0, 5 and 3, so ToString() of those values may return
            /// either name.
            /// </summary>
            ERROR_FILE_EXIST = 6,
            ERROR_INSUFFICIENT_DISKSPACE = 7,
            ERROR_INSUFFICIENT_MEMORY = 8
        }
        #endregion


        #region public properties

        /// <summary>
        /// One writable flag shared by the whole process; GlobalStatics only initializes it and
        /// does not read it.
        /// </summary>
        public static bool mustReconnect = false;
        public static bool isConnectedOverUNCPath
        {
            // Evaluated on every access with a fresh registry read. True whenever Install_Root
            // under the FPVServer key is absent, which includes a missing key or a failed read,
            // since getRegistryKeyValue returns null in those cases.
            get
            {

                // Prüfen ob der Client über UNC-Pfad verbunden ist
                if (RegKeyWorker.getRegistryKeyValue(RegKeyWorker.REGISTRY_KEYS.REGISTRY_BASE_PATH_FPVServer, RegKeyWorker.REGISTRY_VALUES.FPVServer_INSTALL_ROOT) != null)
                {
                    return false;
                }
                return true;
            }
        }

        #endregion

        #region private fields

        /// <summary>
        /// Only a default; the parameter of the same name in getFullBackupFilePath hides it there.
        /// </summary>
        private static string basePath = "C:\\Program Files\\FPV\\";
        #endregion 


        #region public methods

        // Methods
        /// <summary>
        /// Gibt den aktuellen Dateipfad unter berücksichtigung des Zeitnamens zurück
        /// </summary>
        /// <param name="basePath"></param>
        /// <returns></returns>
        public static string getFullBackupFilePath(string basePath)
        {
            // The name is the current local time in BACKUP_FILE_NAMEFORMAT plus .backup, joined to
            // the basePath argument rather than the field; two calls within the same second give
            // the same path.
            return Path.Combine(basePath, string.Concat(DateTime.Now.ToString(BACKUP_FILE_NAMEFORMAT), ".backup"));
        }

        /// <summary>
        /// Gibt einen Directory - Path für den Ordner im Wizard - Share zurück
        /// </summary>
        /// <param name="localFolderName"></param>
        /// <returns></returns>
        public static string getDirectoryPathToFolder(string serverName, FOLDER_ENUM localFolderName)
        {
            // The registry is read once by the property and again in the local branch. Share case:
            // server SRV1 and FOLDER_ENUM.Backup give \\SRV1\FPVServer2013\Backup\. Local case:
            // Install_Root is joined to the name with no separator and serverName is ignored, so
            // Install_Root D:\FPV\ and IMPEX give D:\FPV\IMPEX\; the stored value must end in a
            // backslash. Both forms end in a backslash.
            if (isConnectedOverUNCPath)
            {
                return string.Format("\\\\{0}\\FPVServer2013\\{1}\\", serverName, localFolderName.ToString());
            }
            else
            {
                // Den AktuellenServerpfad aus dem Registry verwenden
                return string.Format("{0}{1}\\",
                    RegKeyWorker.getRegistryKeyValue(
                        RegKeyWorker.REGISTRY_KEYS.REGISTRY_BASE_PATH_FPVServer,
                        RegKeyWorker.REGISTRY_VALUES.FPVServer_INSTALL_ROOT
                    ).ToString()
                    , localFolderName.ToString());
            }
        }

        /// <summary>
        /// Gibt die ermittelte SID für die entsprechende UserName/Domain - Combi zurück
        /// </summary>
        /// <returns></returns>
        public static SecurityIdentifier GetSIDfromUserName(string domain, string user)
        {
            try
            {
                // Everyone is matched case-insensitively after trimming and returned as the
                // well-known World SID with no account lookup; domain is not used then.
                if (user.ToUpper().Trim() == "EVERYONE")
                    return new SecurityIdentifier(WellKnownSidType.WorldSid, null);

                NTAccount account = new NTAccount(domain, user);
                // Translate throws when the account cannot be resolved; that, a null user and any
                // other exception land in the empty catch, so the caller gets null.
                return (SecurityIdentifier)account.Translate(typeof(SecurityIdentifier));
            }
            catch { }

            return null;
        }

        public static void grantAccessToDirectoryForUser(List<SecurityIdentifier> sidList, string directory, bool fullAccess)
        {
            // sidList itself must not be null. Null entries, such as failed GetSIDfromUserName
            // results, are skipped, and each SID is processed on its own, so an error for one does
            // not stop the rest.
            foreach (SecurityIdentifier sid in sidList)
            {
                if (sid != null)
                {
                    grantAccessToDirectoryForUser(sid, directory, fullAccess);
                }
            }
        }

        private static void grantAccessToDirectoryForUser(SecurityIdentifier sid, string directory, bool fullAccess)
        {
            try
            {
                // A missing directory is a silent no-op.
                if (!Directory.Exists(directory))
                {
                    return;
                }

                DirectorySecurity directorySecurity = Directory.GetAccessControl(directory);

                bool found = false;
                // Lists explicit and inherited rules, with SIDs as identities so they can be
                // compared with sid.
                foreach (FileSystemAccessRule accessRule in directorySecurity.GetAccessRules(true, true, typeof(SecurityIdentifier)))
                {
                    // Only the first rule for this SID is examined, whatever it holds, because the
                    // break ends the loop after it.
                    if (accessRule.IdentityReference == sid)
                    {
                        // Counts as present only for an Allow rule whose rights are exactly Modify
                        // (full access) or exactly ReadAndExecute; any other first rule for the
                        // SID leads to a new rule being added.
                        if (accessRule.AccessControlType == AccessControlType.Allow && ((fullAccess && accessRule.FileSystemRights == FileSystemRights.Modify) || (!fullAccess && accessRule.FileSystemRights == (FileSystemRights.ReadAndExecute))))
                        {
                            found = true;
                        }
                        break;
                    }
                }

                if (!found)
                {
                    // Full access grants Modify plus Write, otherwise ReadAndExecute, inherited by
                    // subfolders and files alike.
                    directorySecurity.AddAccessRule(new FileSystemAccessRule(sid,
                    (fullAccess) ? (FileSystemRights.Modify | FileSystemRights.Write) : FileSystemRights.ReadAndExecute,
                    InheritanceFlags.ContainerInherit | InheritanceFlags.ObjectInherit, PropagationFlags.None, AccessControlType.Allow));

                    // Nothing changes on disk until this call; any exception, for example missing
                    // rights to change the ACL, is swallowed, so the caller gets no sign of
                    // failure.
                    Directory.SetAccessControl(directory, directorySecurity);
                }
            }
            catch { }
        }

        /// <summary>
        /// Counterpart of the grant: the first rule found for the SID fixes the access type, and
        /// RemoveAccessRuleAll drops every rule of that identity and type. Errors are swallowed the
        /// same way.
        /// </summary>
        private static void revokeAccessToDirectoryForUser(SecurityIdentifier sid, string directory)
        {
            try
            {
                if (!Directory.Exists(directory))
                {
                    return;
                }

                DirectorySecurity directorySecurity = Directory.GetAccessControl(directory);
                FileSystemAccessRule rule = null;

                foreach (FileSystemAccessRule accessRule in directorySecurity.GetAccessRules(true, true, typeof(SecurityIdentifier)))
                {
                    if (accessRule.IdentityReference == sid)
                    {
                        rule = accessRule;
                        break;
                    }
                }

                if (rule != null)
                {
                    directorySecurity.RemoveAccessRuleAll(rule);
                    Directory.SetAccessControl(directory, directorySecurity);
                }
            }
            catch { }
        }

        #endregion

        #region web service and business constants
        /// <summary>
        /// Factor from seconds to milliseconds: 30 seconds times 1000 gives 30000 ms.
        /// </summary>
        public const int Miliseconds4Seconds = 1000;
        /// <summary>The file of the certificate service's public certificate (CertificateStoreManager).</summary>
        public const string gsFileNameCYVEFEN = "CYVEFEN_PS_Public.cer";
        /// <summary>The database the web service's backup program saves.</summary>
        public static readonly string RAWDBNAME = LocalStatics.GetSpecialData("DBConst.SPECIAL_DATA_DB_BACKUPFILENAME");
        /// <summary>The backup program beside the web service's assembly, and the process name of the database update.</summary>
        public const string WSBACKUP_EXECUTABLE_NAME = "WsBackup.exe";
        public const string UPDATE_FSODB_EXECUTABLE_FILENAME = "UpdateFSODB";
        public const string XSDFile_FPV_CYVEFENExamResult = "CYVEFENExamResult.xsd";
        public const string XSDFile_FPV_CYVEFENExamQuery = "CYVEFENExamQuery.xsd";
        public const string FILENAME_FPV_EXAMQUERY_IN_ZIP = "ExamQuery.xml";
        /// <summary>Between a question's id and its version in a serial.</summary>
        public const string SERIAL_DELIMITER = "_";
        /// <summary>
        /// Year-first date with hyphens, ten characters, which sorts chronologically as text.
        /// </summary>
        public const string DATE_FORMAT_SYSTEM_GLOBAL_FRAGENSTAND = "yyyy-MM-dd";
        public const string PARAM_PTHEORIEKLASSE_NAME_DGS = "dgs";
        public const string GENERAL_NO_CALLABLE_USERROLE = "GENERAL_NO_CALLABLE_USERROLE";
        public static string GlobalStaticsAssemblyVersion
        {
            // Version of the assembly that contains GlobalStatics, not of the calling program,
            // formatted by Version.ToString().
            get { return typeof(GlobalStatics).Assembly.GetName().Version.ToString(); }
        }

        /// <summary>Deactivates the selected language (parameter STR_ID_SELECTED_SPRACHE).</summary>
        public const string STR_ID_SELECTED_SPRACHE = "@idSelectedSprache";
        public const string PRUEFUNGS_THEORIE_SPRACHE_DEAKTIVIEREN = "UPDATE Sprachen SET Aktiv = 0 WHERE ID = @idSelectedSprache";
        /// <summary>The exam model's name of an exam (parameter @PTheorie_ID).</summary>
        public const string GET_PRUEFUNGSMODELLNAME_BY_PRUEFUNG_ID = "SELECT pm.Bezeichnung FROM Pruefung_Theorie pt JOIN Pruefungsmodell pm ON pm.ID = pt.Pruefungsmodell_ID WHERE pt.PTheorie_ID = @PTheorie_ID";

        // Column names: questions (Frage), question texts (Fragetexte), follow-up links, answers,
        // files and candidates (Kandidat, Personenstammdaten).
        public const string STR_FRAGE_FRAGE_ID = "Frage_ID";
        public const string STR_VERSION_INSIDE_FRAGE = "Frage_version";
        public const string STR_VERSION = "Version";
        public const string STR_BEZEICHNUNG_FRAGE = "Bezeichnung";
        public const string STR_SERIENNUMMER_FRAGE = "Seriennummer";
        public const string STR_THEMEN_ID = "Thema_id";
        public const string STR_ZIVIL_FRAGE = "Zivil";
        public const string STR_RICHTIG1_FRAGE = "Richtig1";
        public const string STR_RICHTIG2_FRAGE = "Richtig2";
        public const string STR_RICHTIG3_FRAGE = "Richtig3";
        public const string STR_RICHTIG4_FRAGE = "Richtig4";
        public const string STR_ACTIVE_FRAGE = "Aktiv";
        public const string STR_SCH_KLASSE_ID = "inSchwierigkeitsklassen";
        public const string STR_BILDKLEIN_ID_FRAGE = "BildKlein_ID";
        public const string STR_BILDKLEIN_ANIMATION_ID_FRAGE = "BildKleinAnimation_ID";
        public const string STR_BILDGROSS_ID_FRAGE = "BildGross_ID";
        public const string STR_BILDGROSS_ANIMATION_ID_FRAGE = "BildGrossAnimation_ID";
        public const string STR_VIDEO_ID_FRAGE = "Video_ID";
        public const string STR_VIDEO_ID_FRAGE_DGS = "DgsVideo_ID";
        public const string STR_FRAGE1_ID_VERKNUEPFUNG_ZF = "Frage1_ID";
        public const string STR_VERSION1_FRAGE_VERKNUEPFUNG_ZF = "Frage1_Version";
        public const string STR_FRAGE2_ID_VERKNUEPFUNG_ZF = "Frage2_ID";
        public const string STR_FILETABLE_ORIGINAL_FILENAME = "OriginalFilename";
        public const string STR_AFORMELNR_ANTWORT = "AFormelNr";
        public const string STR_BRUTTO_BEI_RICHTIG_ANTWORT = "BruttoBeiRichtig";
        public const string STR_NETTO_BEI_RICHTIG_ANTWORT = "NettoBeiRichtig";
        public const string STR_ZWEI_RICHTIG_ANTWORT = "ZweiRichtig";
        public const string STR_FRAGE_SPRACHE_ID_FRAGETEXTE = "FrageSprache_ID";
        public const string STR_FRAGETEXT_FRAGESPRACHE = "Fragetext";
        public const string STR_ANTWORTTEXT1_FRAGESPRACHE = "Antworttext1";
        public const string STR_ANTWORTTEXT2_FRAGESPRACHE = "Antworttext2";
        public const string STR_ANTWORTTEXT3_FRAGESPRACHE = "Antworttext3";
        public const string STR_ANTWORTTEXT4_FRAGESPRACHE = "Antworttext4";
        public const string STR_FRAGETEXT_AUDIODATEI_ID_FRAGESPRACHE = "FragetextAudiodatei_ID";
        public const string STR_FRAGETEXT_VIDEODATEI_ID_FRAGESPRACHE = "FragetextVideodatei_ID";
        public const string STR_ANTWORTTEXT1_AUDIODATEI_ID_FRAGESPRACHE = "Antworttext1Audiodatei_ID";
        public const string STR_ANTWORTTEXT1_VIDEODATEI_ID_FRAGESPRACHE = "Antworttext1Videodatei_ID";
        public const string STR_ANTWORTTEXT2_AUDIODATEI_ID_FRAGESPRACHE = "Antworttext2Audiodatei_ID";
        public const string STR_ANTWORTTEXT2_VIDEODATEI_ID_FRAGESPRACHE = "Antworttext2Videodatei_ID";
        public const string STR_ANTWORTTEXT3_AUDIODATEI_ID_FRAGESPRACHE = "Antworttext3Audiodatei_ID";
        public const string STR_ANTWORTTEXT3_VIDEODATEI_ID_FRAGESPRACHE = "Antworttext3Videodatei_ID";
        public const string STR_ANTWORTTEXT4_AUDIODATEI_ID_FRAGESPRACHE = "Antworttext4Audiodatei_ID";
        public const string STR_ANTWORTTEXT4_VIDEODATEI_ID_FRAGESPRACHE = "Antworttext4Videodatei_ID";
        public const string STR_KANDIDAT_ID_KANDIDAT = "Kandidat_ID";
        public const string STR_STAMMDATEN_ID_KANDIDAT = "Stammdaten_ID";
        public const string STR_GESCHLECHT_STAMMDATEN = "Geschlecht";
        public const string STR_AKAD_PRED_STAMMDATEN = "AkadPred";
        public const string STR_AKAD_POST_STAMMDATEN = "AkadPost";
        public const string STR_VORNAME_STAMMDATEN = "Vorname";
        public const string STR_NACHNAME_STAMMDATEN = "Nachname";
        public const string STR_ORT_WOHNSITZ = "WohnOrt";
        public const string STR_PLZ_WOHNSITZ = "WohnPLZ";
        public const string STR_STRASSE_WOHNSITZ = "WohnStrasse";
        public const string STR_DT_GEBURT_STAMMDATEN = "GebDatum";
        public const string STR_STAAT_GEBURT = "GebStaat";
        public const string STR_ORT_GEBURT = "GebOrt";
        public const string STR_STAATSBUERGERSCHAFT_STAMMDATEN = "Staatsbuergerschaft";
        public const string STR_GEBNAME_STAMMDATEN = "GebName";
        public const string STR_NAMEVORHER_STAMMDATEN = "NameVorher";
        public const string STR_NACHWEISIDENTITAET_STAMMDATEN = "NachweisIdentitaet";
        public const string STR_BLUTGRUPPE_STAMMDATEN = "Blutgruppe";
        public const string STR_VORNAMEVATER_STAMMDATEN = "VornameVater";
        public const string STR_VORNAMEMUTTER_STAMMDATEN = "VornameMutter";
        #endregion

        #region debuggerstuff
        /// <summary>
        /// Win32 check for a native debugger on this process; Debugger.IsAttached covers only
        /// managed debugging.
        /// </summary>
        [DllImport("kernel32.dll")]
        private static extern  bool IsDebuggerPresent();

        /// <summary>
        /// Three checks, cheapest first: the managed Debugger.IsAttached, the native
        /// IsDebuggerPresent, and, only when both are false, a scan of every running process
        /// against the names in the DebuggerProcesses and CommonDebuggerProcesses special data.
        /// </summary>
        public static bool isDebuggerAttachedOrPresent()
        {
            List<string> debuggerProcesses = getSpecialDataList("DebuggerProcesses");
            // Both lookups must return a list: AddRange on or with null throws, and nothing in
            // this method catches that.
            debuggerProcesses.AddRange(getSpecialDataList("CommonDebuggerProcesses"));
            bool returnValue = false;

            returnValue = System.Diagnostics.Debugger.IsAttached || IsDebuggerPresent();

            if (!returnValue)
            {
                foreach (var process in System.Diagnostics.Process.GetProcesses())
                {
                    try
                    {
                        // ProcessName has no .exe and is lowered here while the list is not, so
                        // entries must be stored in lower case to match. Reading a process that
                        // has already exited can throw; the per-process catch skips it.
                        if (debuggerProcesses.Contains(process.ProcessName.ToLower()))
                        {
                            returnValue = true;
                            break;
                        }
                    }
                    catch { }
                }
            }

            return returnValue;

        }
        #endregion

    }
}
