using System;
using System.IO;
using System.Windows.Forms;

using System.Xml.Schema;

using System.Security.Cryptography.X509Certificates;
using System.Net;
using System.Data.SqlClient;
using FahrpruefungVerwaltung;
using GARTELIX.Global;

using PruefstellenBusiness = FahrpruefungVerwaltung.Business;
using System.Data;

/// <summary>
/// Enthält die Instanzenvariablen für diese Plugin-DLL.
/// </summary>
public abstract class InstanceSettings
{
    /// <summary>
    /// Static settings for the whole plugin. They are filled once by initSettings and read through
    /// the properties below.
    /// </summary>
    private static bool m_bCheckAllImageFiles;

    /// <summary>If this variable is set, the Image-Validation is executed.</summary>
    public static bool CheckAllImageFiles
    {
        get { return m_bCheckAllImageFiles; }
        set { m_bCheckAllImageFiles = value; }
    }

    /// <summary>This constructor is only necessary to avoid CodeAnalysis warning CA1053</summary>
    protected InstanceSettings() { }

    private static PruefstellenBusiness m_OInternalBusiness = null;

    /// <summary>
    /// Captured once, when the type is initialised.
    /// </summary>
    private static string m_sProgramPath = Application.StartupPath;

    /// <summary>Ist true, sobald initSettings erfolgreich durchlaufen wurde.</summary>
    public static bool isInited = false;

    private static GARTELIX.Global.ClientSettings m_OCustomClientSettings = new GARTELIX.Global.ClientSettings();

    #region Attributinitialisierung

    /// <remarks>Default ist false</remarks>
    private static bool m_bCompression = false;

    /// <remarks>Default ist true</remarks>
    private static bool m_bXMLValidation = true;

    /// <remarks>Default ist true</remarks>
    private static bool m_bDigitalSignature = true;

    /// <remarks>Default ist false</remarks>
    private static bool m_bIncomingAllowOnlySignedInformation = false;

    /// <remarks>Default ist true</remarks>
    private static bool m_bOutgoingAllowOnlySignedInformation = true;

    /// <remarks>Default ist string.Empty</remarks>
    private static string m_sCertThumbPrint = string.Empty;

    /// <remarks>Default ist string.Empty</remarks>
    private static string m_sCertificateSubject = string.Empty;

    /// <remarks>Default ist string.Empty</remarks>
    private static string m_sLizenznummer = string.Empty;

    /// <remarks>Default ist 0.</remarks>
    private static int m_iBundeslandNr = 0;

    /// <remarks>Default ist string.Empty</remarks>
    private static string m_sXSDPath = string.Empty;

    /// <remarks>Default ist string.Empty</remarks>
    private static string m_sBilderPath = string.Empty;

    private static string m_sDgsVideoPath = string.Empty;

    /// <remarks>Default ist string.Empty</remarks>
    private static string m_sBackupPathDB = string.Empty;

    /// <remarks>Default ist string.Empty</remarks>
    private static string m_sImpexDirectory = string.Empty;

    /// <remarks>Default ist string.Empty</remarks>
    private static string m_sReportDirectory = string.Empty;

    private static string m_sFPVDownloadPath = string.Empty;

    /// <remarks>Default ist string.Empty</remarks>
    private static string m_sPPCDownloadPath = string.Empty;

    /// <remarks>Default ist string.Empty</remarks>
    private static string m_sCertificateDownloadPath = string.Empty;

    /// <remarks>Default ist string.Empty</remarks>
    private static string m_sPS_WS_URI = string.Empty;

    /// <remarks>Default ist string.Empty</remarks>
    private static string m_sFPV_WS_URI = string.Empty;

    #endregion

    /// <summary>Zugriff auf die statische Business-Instanz.</summary>
    public static PruefstellenBusiness InternalBusiness
    {
        // Created lazily on first access and shared from then on.
        get
        {
            if (m_OInternalBusiness == null) { m_OInternalBusiness = new PruefstellenBusiness(); }
            return m_OInternalBusiness;
        }
    }

    /// <summary>Der Pfad zum Programm (Application.StartupPath).</summary>
    public static string ProgramPath
    {
        get { return m_sProgramPath; }
    }

    /// <summary>
    /// Das Client Settings Objekt. Beinhaltet die allgemeinen Clienteinstellungen, wie z.B. den 'Default printer'.
    /// </summary>
    public static GARTELIX.Global.ClientSettings CustomClientSettings
    {
        get { return m_OCustomClientSettings; }
    }

    /// <summary>Der DBModulHost aus den Clienteinstellungen.</summary>
    public static string GARTELIX_DBMODULE_HOST
    {
        get { return CustomClientSettings.GARTELIX_DBMODULE_HOST1; }
    }

    /// <summary>
    /// Der bevorzugte Drucker des Anwenders, wenn nicht vorhanden der 'Default printer', wenn auch nicht vorhanden 'string.empty'.
    /// </summary>
    public static string DefaultPrinter
    {
        // Falls back to the system default printer when the configured name is blank or no printer
        // of that name exists.
        get
        {
            string sConfigPrinter = CustomClientSettings.DefaultPrinter1;
            // Trim().Length throws if DefaultPrinter1 is null.
            if (sConfigPrinter.Trim().Length > 0 && GARTELIX.Global.GlobalUtility.existsPrinter(sConfigPrinter))
            {
                return sConfigPrinter;
            }
            else
            {
                return GARTELIX.Global.GlobalUtility.GetDefaultSystemPrinterName();
            }
        }
        set { CustomClientSettings.DefaultPrinter1 = value; }
    }

    /// <summary>Die ProxyUri die für einen Internetzugriff verwendet werden soll.</summary>
    public static string ProxyUri
    {
        get { return CustomClientSettings.ProxyUri1; }
    }

    /// <summary>Verwendung des DefaultCredential auf true/false</summary>
    public static bool ProxyDefaultCredentials
    {
        get { return CustomClientSettings.ProxyDefaultCredentials1; }
    }

    /// <summary>Proxy für lokale Adressen umgehen.</summary>
    public static bool BypassProxyOnLocal
    {
        get { return CustomClientSettings.ByPassProxyOnLocal1; }
    }

    /// <summary>Username bei Verwendung eines authentifizierten Netzwerkcredential</summary>
    public static string ProxyUsername
    {
        get { return CustomClientSettings.ProxyUsername1; }
    }

    /// <summary>Passwort bei Verwendung eines authentifizierten Netzwerkcredential</summary>
    public static string ProxyPassword
    {
        get { return CustomClientSettings.ProxyPassword1; }
    }

    public static bool EnableCompression
    {
        get { return m_bCompression; }
    }

    public static bool EnableXMLValidation
    {
        get { return m_bXMLValidation; }
    }

    public static bool EnableDigitalSignature
    {
        get { return m_bDigitalSignature; }
    }

    public static bool Incoming_AllowOnlySignedInformation
    {
        get { return m_bIncomingAllowOnlySignedInformation; }
    }

    public static bool Outgoing_AllowOnlySignedInformation
    {
        get { return m_bOutgoingAllowOnlySignedInformation; }
    }

    /// <summary>Thumbprint des lokalen Zertifikats.</summary>
    public static string Cert_ThumbPrint
    {
        get { return m_sCertThumbPrint; }
    }

    public static string CertificateSubject
    {
        get { return m_sCertificateSubject; }
    }

    public static string Lizenznummer
    {
        get { return m_sLizenznummer; }
    }

    public static int BundeslandNr
    {
        get { return m_iBundeslandNr; }
    }

    #region zusätzliche eingefügte Variablen

    /// <summary>
    /// Pfad/Dateiname für die Updateerkennung, 'Path.GetTempPath() + @"\GARTELIX_AM_RECENTUPDATE.dat"'
    /// </summary>
    public static string UpdateFileNameInTempPath
    {
        get
        {
            return Path.Combine(Path.GetTempPath(), @"GARTELIX_AM_RECENTUPDATE.dat");
        }
    }
    #endregion

    #region Custom

    /// <summary>
    /// Anzahl der Minuten um die der Prüfling bei der Sprachhelfer FZF-Prüfung mehr Zeit haben soll.
    /// </summary>
    public const int SPRACHHELFER_EXTRATIME_IN_MINUTES = 20;

    /// <summary>
    /// Aufsichtsperson des Clients anlegen, falls kein Pin-Code vorhanden (= 0). Ansonsten den Pin-Code mit dem Namen und dem FPV-Anwender-Code herstellen oder ggf. entfernen.
    /// </summary>
    /// <param name="code"></param>
    /// <param name="name"></param>
    /// <param name="fpvBenutzer_ID"></param>
    public static void ManageAufsichtspersonCodeFS(int code, string name, int fpvBenutzer_ID)
    {
        // A non-zero code logs a supervisor in. Code 0 logs one out, and only on the PC that
        // performed the login.
        if (code != 0)
        {
            // A login is written only if no supervisor is logged in yet, so an existing login is
            // never overwritten from another PC.
            if (!isAufsichtspersonConnected) // keine Aufsichtsperson angemeldet..
            {
                //Systemparameter updaten (es ersetzt die vorhandenen)
                InternalBusiness.UpdateSystemparameterByName(GARTELIX.Global.GlobalStatics.SYSPARAM_KEY_PRV.AUFSICHTSPERSONCODE,
                    GARTELIX.Global.GlobalStatics.SYSPARAM_TEILSYSTEME.AM, code.ToString());

                InternalBusiness.UpdateSystemparameterByName(GARTELIX.Global.GlobalStatics.SYSPARAM_KEY_PRV.AUFSICHTSPERSON_CLIENTNAME,
                    GARTELIX.Global.GlobalStatics.SYSPARAM_TEILSYSTEME.AM, Environment.MachineName);

                InternalBusiness.UpdateSystemparameterByName(GARTELIX.Global.GlobalStatics.SYSPARAM_KEY_PRV.AUFSICHTSPERSON_NAME,
                    GARTELIX.Global.GlobalStatics.SYSPARAM_TEILSYSTEME.AM, name);

                // The timestamp is stored as local time in the format dd.MM.yyyy HH:mm:ss, for
                // example 05.03.2024 14:07:09.
                InternalBusiness.UpdateSystemparameterByName(GARTELIX.Global.GlobalStatics.SYSPARAM_KEY_PRV.LOGINZEITPUNKT,
                    GARTELIX.Global.GlobalStatics.SYSPARAM_TEILSYSTEME.AM, DateTime.Now.ToString("dd.MM.yyyy HH:mm:ss"));

                // Stores the user ID when it is zero or positive, or when it is -1 or -2. Any
                // other negative value is stored as an empty string.
                if (fpvBenutzer_ID >= 0 || fpvBenutzer_ID == -1 ||
                    fpvBenutzer_ID == -2)
                {
                    InternalBusiness.UpdateSystemparameterByName(GARTELIX.Global.GlobalStatics.SYSPARAM_KEY_PRV.AUFSICHTSPERSON_USERID,
                        GARTELIX.Global.GlobalStatics.SYSPARAM_TEILSYSTEME.AM, fpvBenutzer_ID.ToString());
                }
                else
                {
                    InternalBusiness.UpdateSystemparameterByName(GARTELIX.Global.GlobalStatics.SYSPARAM_KEY_PRV.AUFSICHTSPERSON_USERID,
                        GARTELIX.Global.GlobalStatics.SYSPARAM_TEILSYSTEME.AM, string.Empty);
                }

            }
        }
        else if (isAufsichtsPersonOnThisPC)
        {
            // Pin-Code von diesem Client entfernen (es kann also nur am gleichen Client abgezogen werden)
            InternalBusiness.UpdateSystemparameterByName(GARTELIX.Global.GlobalStatics.SYSPARAM_KEY_PRV.AUFSICHTSPERSONCODE,
                GARTELIX.Global.GlobalStatics.SYSPARAM_TEILSYSTEME.AM, string.Empty);

            // Every login field is cleared, including LOGINORT_BUNDESNAME, which the login branch
            // does not set.
            InternalBusiness.UpdateSystemparameterByName(GARTELIX.Global.GlobalStatics.SYSPARAM_KEY_PRV.AUFSICHTSPERSON_CLIENTNAME,
                GARTELIX.Global.GlobalStatics.SYSPARAM_TEILSYSTEME.AM, string.Empty);

            InternalBusiness.UpdateSystemparameterByName(GARTELIX.Global.GlobalStatics.SYSPARAM_KEY_PRV.AUFSICHTSPERSON_NAME,
                GARTELIX.Global.GlobalStatics.SYSPARAM_TEILSYSTEME.AM, string.Empty);

            InternalBusiness.UpdateSystemparameterByName(GARTELIX.Global.GlobalStatics.SYSPARAM_KEY_PRV.AUFSICHTSPERSON_USERID,
                GARTELIX.Global.GlobalStatics.SYSPARAM_TEILSYSTEME.AM, string.Empty);

            InternalBusiness.UpdateSystemparameterByName(GARTELIX.Global.GlobalStatics.SYSPARAM_KEY_PRV.LOGINZEITPUNKT,
                GARTELIX.Global.GlobalStatics.SYSPARAM_TEILSYSTEME.AM, string.Empty);

            InternalBusiness.UpdateSystemparameterByName(GARTELIX.Global.GlobalStatics.SYSPARAM_KEY_PRV.LOGINORT_BUNDESNAME,
                GARTELIX.Global.GlobalStatics.SYSPARAM_TEILSYSTEME.AM, string.Empty);
        }
    }

    /// <summary>Ist eine Aufsichtsperson mit Pin-Code angemeldet.</summary>
    public static bool isAufsichtspersonConnected
    {
        // Connected means that the stored code parses to a value greater than 0.
        get { return InternalBusiness.getAufsichtspersonCode() > 0; }
    }

    /// <summary>Aufsichtsperson ist auf diesem Rechner angemeldet, getestetes Kriterium ist der Host-Name und PIN-Code müssen gesetzt sein.</summary>
    public static bool isAufsichtsPersonOnThisPC
    {
        get
        {
            // The host comparison ignores case, for example "PC01" matches "pc01".
            return isAufsichtspersonConnected
                && AufsichtsPersonHost.ToLower().Equals(Environment.MachineName.ToLower());
        }
    }

    /// <summary>Zu welchem Client ist die Aufsichtsperson angemeldet, leer wenn nicht vorhanden.</summary>
    public static string AufsichtsPersonHost
    {
        get { return InternalBusiness.getAufsichtspersonsHost(); }
    }

    /// <summary>Name der anwesenden Aufsichtsperson.</summary>
    public static string AufsichtPersonName
    {
        get { return InternalBusiness.getAufsichtspersonName(); }
    }

    /// <summary>FPVBenutzerID der anwesenden Aufsichtsperson.</summary>
    public static int AufsichtsPerson_FPVBenutzerID
    {
        get { return InternalBusiness.getAufsichtsperson_FPVBenutzerID(); }
    }

    /// <summary>Ist eine Prüfung an diesem Client angemeldetet und läuft, YES = true, NO = false.</summary>
    public static bool Pruefungsmodus
    {
        get { return InternalBusiness.getPruefungsmodusStatus(); }
        // Writes only when the supervisor is logged in on this PC. On any other PC the assignment
        // is silently ignored.
        set
        {
            if (isAufsichtsPersonOnThisPC)
            {
                InternalBusiness.UpdateSystemparameterByName(GARTELIX.Global.GlobalStatics.SYSPARAM_KEY_PRV.PRUEFUNGSMODUS,
                GARTELIX.Global.GlobalStatics.SYSPARAM_TEILSYSTEME.AM, value.ToString());
            }
        }
    }

    /// <summary>Das Verzeichnis des XSD's.</summary>
    public static string XSDPath
    {
        get { return m_sXSDPath; }
    }

    /// <summary>Das Verzeichnis der Bilder.</summary>
    public static string BilderPath
    {
        get { return m_sBilderPath; }
    }

    /// <summary>Der Pfad zum Verzeichnis 'Backupdatenbank' im FileShare.</summary>
    public static string BackupPathDB
    {
        get { return m_sBackupPathDB; }
    }

    /// <summary>Das Verzeichnis das ImpEx.</summary>
    public static string ImpexDirectory
    {
        get { return m_sImpexDirectory; }
    }

    /// <summary>Das Verzeichnis der Reports.</summary>
    public static string ReportDirectory
    {
        get { return m_sReportDirectory; }
    }

    /// <summary>Das Verzeichnis des Downloads für FPV.</summary>
    public static string FPVDownloadPath
    {
        get { return m_sFPVDownloadPath; }
    }

    /// <summary>Das Verzeichnis der Downloads für PPC.</summary>
    public static string PPCDownloadPath
    {
        get { return m_sPPCDownloadPath; }
    }

    /// <summary>Das Verzeichnis des Downloads für das Zertifikat.</summary>
    public static string CertificateDownloadPath
    {
        get { return m_sCertificateDownloadPath; }
    }

    /// <summary>
    /// Die Uri des URI.<para>Systemparameter = 15</para>
    /// </summary>
    public static string PS_WS_URI
    {
        get { return m_sPS_WS_URI; }
    }

    /// <summary>
    /// Die Uri des URI.<para>Systemparameter = 16</para>
    /// </summary>
    public static string FPV_WS_URI
    {
        get { return m_sFPV_WS_URI; }
    }

    /// <summary>
    /// Pfad zur PC-VisitExe
    /// </summary>
    public static string PCVISIT_EXE
    {
        get { return Path.Combine(Application.StartupPath, @"PLUGINS\PCVISITLauncher.dll"); }
    }

    /// <summary>
    /// Das Verzeichnis der Videos für DGS-Fragen.
    /// </summary>
    public static string DgsVideoPath
    {
        get
        {
            return m_sDgsVideoPath;
        }
    }

    //
    // Temporary variables (and properties) for preventing getSpecifiedSystemParameterAsString calls
    // at various locations.
    //

    private static string m_sFRAGENSTANDSDATUM_SYSTEMPARAMETER_TMP = null;

    public static string FRAGENSTANDSDATUM_SYSTEMPARAMETER_TMP
    {
        get
        {
            return m_sFRAGENSTANDSDATUM_SYSTEMPARAMETER_TMP;
        }
        set
        {
            m_sFRAGENSTANDSDATUM_SYSTEMPARAMETER_TMP = value;
        }
    }


    #endregion

    #region Initsettings / Getsetting

    /// <summary>Lädt die Clienteinstellungen aus der angegebenen Datei und initialisiert Verzeichnisse und Systemparameter.</summary>
    /// <returns>true, wenn die Initialisierung erfolgreich war bzw. bereits erfolgt ist.</returns>
    public static bool initSettings(string settingsFile)
    {
        // Runs at most once. After a successful pass it returns true at once, without reading the
        // file again.
        bool doReturn = isInited;
        if (doReturn == true) { return true; }
        try
        {
            VELVANOR.BaseConfigManager.TalviVia oTalviVia =
                    new VELVANOR.BaseConfigManager.TalviVia(settingsFile);
            // A non-null result from loadConfig means loading failed. An exception from the config
            // manager is swallowed, and initialisation then goes on with the current settings.
            if (oTalviVia.loadConfig(InstanceSettings.CustomClientSettings) != null) { return false; }
        }
        catch
        {
            // KEIN EIGENER DBCONNECTOR IN PLUGIN
        }

        // The DB host must be set, because every later step builds on it.
        if (GARTELIX_DBMODULE_HOST.Trim().Length <= 0) { return false; }

        // Set before getConnection so the connection is established afresh.
        GARTELIX.Global.GlobalStatics.mustReconnect = true;
        try
        {
            SqlConnection dbConnection = InternalBusiness.getConnection();
            // A connection that is not Open, including one that only a failed fallback produced,
            // stops initialisation.
            if (dbConnection == null || dbConnection.State != System.Data.ConnectionState.Open)
            {
                return false;
            }
        }
        catch
        {
            return false;
        }

        // Folder paths are derived from the DB host. They are not checked here;
        // validateDirectories does that.
        m_sImpexDirectory = GlobalStatics.getDirectoryPathToFolder(GARTELIX_DBMODULE_HOST, GlobalStatics.FOLDER_ENUM.IMPEX);
        m_sReportDirectory = GlobalStatics.getDirectoryPathToFolder(GARTELIX_DBMODULE_HOST, GlobalStatics.FOLDER_ENUM.REPORT_CMD);

        m_sXSDPath = GlobalStatics.getDirectoryPathToFolder(GARTELIX_DBMODULE_HOST, GlobalStatics.FOLDER_ENUM.XSD);
        m_sBilderPath = GlobalStatics.getDirectoryPathToFolder(GARTELIX_DBMODULE_HOST, GlobalStatics.FOLDER_ENUM.IMAGES);
        m_sBackupPathDB = GlobalStatics.getDirectoryPathToFolder(GARTELIX_DBMODULE_HOST, GlobalStatics.FOLDER_ENUM.BACKUPDATENBANK);
        m_sFPVDownloadPath = GlobalStatics.getDirectoryPathToFolder(GARTELIX_DBMODULE_HOST, GlobalStatics.FOLDER_ENUM.DOWNLOADS_FPV);
        m_sPPCDownloadPath = GlobalStatics.getDirectoryPathToFolder(GARTELIX_DBMODULE_HOST, GlobalStatics.FOLDER_ENUM.DOWNLOADS_AMD);
        m_sCertificateDownloadPath = GlobalStatics.getDirectoryPathToFolder(GARTELIX_DBMODULE_HOST, GlobalStatics.FOLDER_ENUM.DOWNLOADS_ZERTIFIKAT);

        m_sDgsVideoPath = GlobalStatics.getDirectoryPathToFolder(GARTELIX_DBMODULE_HOST, GlobalStatics.FOLDER_ENUM.DGSVIDEO);

        m_sPS_WS_URI = InternalBusiness.getSpecifiedSystemParameterAsString(
            GARTELIX.Global.GlobalStatics.SYSPARAM_KEY_PRV.PS_WS_URI,
            GARTELIX.Global.GlobalStatics.SYSPARAM_TEILSYSTEME.AM).ToString();

        // The stored value is a format string whose {0} is replaced by the DB host.
        m_sFPV_WS_URI = string.Format(
            InternalBusiness.getSpecifiedSystemParameterAsString(
            GARTELIX.Global.GlobalStatics.SYSPARAM_KEY_PRV.FPV_WS_URI,
            GARTELIX.Global.GlobalStatics.SYSPARAM_TEILSYSTEME.AM).ToString(), GARTELIX_DBMODULE_HOST);

        if (m_sFPV_WS_URI.ToLower().StartsWith(@"http://1"))
        {
            m_sFPV_WS_URI = @"http://2" + m_sFPV_WS_URI.Substring(7);
        }

        m_sCertificateSubject = InternalBusiness.getSpecifiedSystemParameterAsString(
            GARTELIX.Global.GlobalStatics.SYSPARAM_KEY_PRV.CERTIFICATE_SUBJECT,
            GARTELIX.Global.GlobalStatics.SYSPARAM_TEILSYSTEME.AM).ToString();

        // If the value does not parse as an integer, BundeslandNr is set to 0.
        int.TryParse(InternalBusiness.getSpecifiedSystemParameterAsString(
            GARTELIX.Global.GlobalStatics.SYSPARAM_KEY_PRV.BUNDESAMTCODE,
            GARTELIX.Global.GlobalStatics.SYSPARAM_TEILSYSTEME.AM).ToString(), out m_iBundeslandNr);

        m_sLizenznummer = InternalBusiness.getSpecifiedSystemParameterAsString(
            GARTELIX.Global.GlobalStatics.SYSPARAM_KEY_PRV.LIZENZNUMMER,
            GARTELIX.Global.GlobalStatics.SYSPARAM_TEILSYSTEME.AM).ToString();

        // XML-Transport Configuration with static methods

        TelleRix.XML.XMLTransport.initXMLTransport(EnableCompression);

        TelleRix.XML.XMLTransport.initXMLValidation(EnableXMLValidation);

        TelleRix.XML.XMLTransport.initXMLSignature
            (EnableDigitalSignature, CertificateSubject, Outgoing_AllowOnlySignedInformation, Incoming_AllowOnlySignedInformation);

        // Set only at the very end, so a failed pass can be retried with another call.
        isInited = true;
        return true;
    }

    /// <summary>
    /// Zusätzlicher Überladener Funktion zum Speichern der Daten in einer Datei.
    /// </summary>
    /// <param name="clientSettings"></param>
    /// <returns></returns>
    public static bool saveClientSettingsToFile(string settingsFile, GARTELIX.Global.ClientSettings clientSettings)
    {
        // Replaces the whole settings object before saving, so later reads of CustomClientSettings
        // see the new one.
        m_OCustomClientSettings = clientSettings;
        return saveClientSettingsToFile(settingsFile);
    }

    /// <summary>Speichert den Inhalt 'InstanceSettings.CustomClientSettings' in die Config Datei.</summary>
    /// <returns>Wenn false, dann konnte die Datei nicht gespeichert werden</returns>
    public static bool saveClientSettingsToFile(string settingsFile)
    {
        try
        {
            VELVANOR.BaseConfigManager.TalviVia oTalviVia =
                    new VELVANOR.BaseConfigManager.TalviVia(settingsFile);
            // A null result from saveConfig means success. Any exception yields false.
            return oTalviVia.saveConfig(InstanceSettings.CustomClientSettings) == null;
        }
        catch
        {
            return false;
        }
    }

    /// <returns>wenn true , alle Verzeichnisse da sind</returns>
    public static bool validateDirectories()
    {
        // Only these six folders are checked. The backup, certificate and sign-language video
        // folders are not.
        bool doReturn = false;
        try
        {
            if (Directory.Exists(m_sImpexDirectory)
                && Directory.Exists(m_sReportDirectory)
                && Directory.Exists(m_sXSDPath)
                && Directory.Exists(m_sBilderPath)
                && Directory.Exists(m_sFPVDownloadPath)
                && Directory.Exists(m_sPPCDownloadPath))
            {
                doReturn = true;
            }
        }
        catch
        {
            doReturn = false;
        }
        return doReturn;
    }

    public static void initCertificate(X509Certificate2 cert)
    {
        // Stores only the thumbprint. A null cert throws.
        m_sCertThumbPrint = cert.Thumbprint;
    }

    #endregion

    #region Sonderlocke
    /// <summary>
    /// Pfad zur Providerdatei von TP3
    /// </summary>
    public static string ConfigurationFilePathForTP3
    {
        get { return Application.StartupPath + @"\loginProvider\" + GARTELIX.Global.GlobalStatics.DEFAULT_SETTINGS_FILENAME; }
    }

    #endregion

    public static WebProxy getWebProxyForConnections()
    {
        WebProxy proxy;
        // Returns null when no proxy URI is configured. An invalid URI makes the Uri constructor
        // throw.
        if (!string.IsNullOrEmpty(ProxyUri))
        {
            proxy = new WebProxy();
            proxy.Address = new Uri(ProxyUri);

            if (ProxyDefaultCredentials)
            {
                proxy.UseDefaultCredentials = true;
            }
            else
            {
                proxy.UseDefaultCredentials = false;
                // Explicit credentials are used only when default credentials are turned off.
                proxy.Credentials = new NetworkCredential(ProxyUsername, ProxyPassword);
            }
            proxy.BypassProxyOnLocal = BypassProxyOnLocal;
            return proxy;
        }
        return null;
    }
}
