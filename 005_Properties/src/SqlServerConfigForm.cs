/*
 * A Windows Forms dialog that shares a set of data folders on this machine, configures the local
 * SQL Server Express instance, and manages this host's certificate for SQL Server and IIS SSL,
 * showing each item's state as an image. The constructor reads the root data folder from the
 * registry, then loadPaths fills one row per folder and runs every status probe. The OK button
 * runs commitPathsToFile to set everything up, and the Remove button runs
 * setAllDirectoriesForSharingAndDataDirectories to take it down. Both disable the button panel
 * while working and set GlobalStatics.mustReconnect when they finish. With CONFIG or TASK on the
 * command line, a one-shot timer runs the matching flow, writes the buffered log to a file and
 * exits.
 */
using GARTELIX.Global;
using TelleRix;
using TelleRix.XML;
using BRARENEX.SQLServerBackupRestore;
using Microsoft.SqlServer.Management.Smo.Wmi;
using Microsoft.Win32;
using VELVANOR.Utility;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Data.SqlClient;
using System.Drawing;
using System.IO;
using System.Management;
using System.Net;
using System.Security.Cryptography.X509Certificates;
using System.Security.Principal;
using System.Text;
using System.Windows.Forms;
using FOLDER_ENUM = GARTELIX.Global.GlobalStatics.FOLDER_ENUM;

/// <summary>
/// All checks and actions run on the UI thread and block it, so the code calls Refresh between
/// steps to repaint the status images during long WMI, registry and service calls.
/// </summary>
public sealed class SqlServerConfigForm : Form
{
    // ====

    public enum ACEFLAGS
    {
        ObjInh = 0x1,
        ContInh = 0x2,
        NoProp = 0x4,
        InhOnly = 0x8
    }

    /// <summary>
    /// Bit values for the AccessMask of a share ACE; grantEveryOneAccessIfNotPresent writes F_FULL
    /// for every trustee.
    /// </summary>
    public enum ACCESSMASK
    {
        F_List = 0x1, // List folder contents
        F_Add = 0x2, // Create files in the folder
        F_Append = 0x4, // Append data to files in the folder
        F_Rd_EA = 0x8,
        F_Wr_EA = 0x10,
        F_Ex_Trav = 0x20, // Traverse folder
        F_Del_Child = 0x40, // Delete subfolders
        F_Rd_Attr = 0x80, // Read Attributes
        F_Wr_Attr = 0x100, // Write Attributes
        F_Delete = 0x10000, // Delete
        F_Rd_Contr = 0x20000, // Get security informations
        F_Wr_DAC = 0x40000, // Change security
        F_Wr_Owner = 0x80000, // Change owner
        F_Synch = 0x100000, // Synchronize various
        F_FULL = 2032127 // all except special rights
    }

    /// <summary>
    /// Allow takes the value 0, the same literal that grantEveryOneAccessIfNotPresent writes as
    /// AceType.
    /// </summary>
    public enum ACETYPES
    {
        Allow,
        Deny,
        Audit
    }

    /// <summary>
    /// Set only when the constructor ends with a non-empty root folder; it decides whether the
    /// button panel starts enabled, and commitPathsToFile returns at once while it is false.
    /// </summary>
    private bool m_XMLLoaded = false;
    /// <summary>
    /// Its indexer gives null for an absent switch; the constructor and the timer tick test "?",
    /// "CONFIG" and "TASK" this way to choose the mode.
    /// </summary>
    VELVANORCommandLineArgParser m_ArgList;
    /// <summary>
    /// Stays null if its constructor throws; every later use then throws and ends in the calling
    /// method's catch, or in its caller's catch, and the affected image stays as it was.
    /// </summary>
    SqlServerBackup m_sqlServerBackupRestore = null;
    /// <summary>
    /// Log text is buffered only while this is true, and the constructor sets it only for CONFIG or
    /// TASK runs; in interactive use every log call is discarded.
    /// </summary>
    private bool doLog = false;

    /// <summary>
    /// Guards sb so that appending in updateLog and flushing in writeLogToFile do not interleave.
    /// </summary>
    object lck = new object();
    /// <summary>
    /// Replaced with a new builder after each flush to file, so each log line is written once.
    /// </summary>
    StringBuilder sb = new StringBuilder();

    /// <summary>
    /// Owns the image list and timer; Dispose releases them through this container.
    /// </summary>
    private IContainer components = null;
    private Label m_LabelOpen;
    private Panel m_PanelButtons;
    private Button m_ButtonClose;
    private Button m_ButtonOK;
    private Button m_ButtonRemove;
    private GroupBox m_GroupBoxShares;
    private Label m_LabelHeaderName;
    private Label m_LabelHeaderNetworkPath;
    private PictureBox m_PictureBoxDni;
    private Label m_LabelHeaderShared;
    private Label m_LabelDescription;
    private TextBox m_TextBoxLib3_PhoneRecord;
    private PictureBox m_PictureBoxScanner;
    private Label m_LabelHeaderFolder;
    private PictureBox m_PictureBoxLib3_RemoteUploadRecords;
    private Label m_LabelLib3_PhoneRecords;
    private PictureBox m_PictureBoxLib3_PhoneRecords;
    private Label m_LabelDNI;
    private Label m_LabelScanner;
    private GroupBox m_GroupBoxSeparator;
    private Label m_LabelLib3_RemoteUploadRecords;
    private TextBox m_TextBoxPath_Lib3_RemoteUploadRecords;
    private TextBox m_TextBox_Dni;
    private TextBox m_TextBoxPath_Scanner;
    private TextBox m_TextBox_Scanner;
    private TextBox m_TextBoxPath_Dni;
    private TextBox txtTextBoxLib3_RemoteUploadRecord;
    private TextBox m_TextBoxPath_Lib3_PhoneRecords;
    private GroupBox m_GroupBoxSqlServer;
    private PictureBox m_PictureBoxSqlServerIsServiceRunning_StartType_automatic;
    private Label m_LabelSqlServerStartType;
    private PictureBox m_PictureBoxSqlServerIsServiceRunning;
    private Label m_LabelSqlServerServiceRunning;
    private PictureBox m_PictureBoxIsEnabledSQLExpressRemoteding;
    private Label m_LabelSqlExpressRemote;
    /// <summary>
    /// Image 0 is shown for a negative or missing state and image 1 for a positive one, in every
    /// status PictureBox.
    /// </summary>
    private ImageList m_ImageList1;
    private Label m_LabelRootFolder;
    private TextBox m_TextBoxRootFolder;
    private PictureBox m_PictureBoxLogo;
    /// <summary>
    /// Started only by the constructor in CONFIG or TASK mode, and stopped by its first tick, so it
    /// triggers the silent run once.
    /// </summary>
    private Timer m_timer1;
    private Label m_LabelLib4;
    private PictureBox m_PictureBoxLib4;
    private TextBox m_TextBoxpath_Lib4;
    private TextBox m_TextBox_Lib4;
    private Label m_Label_Config;
    private PictureBox m_PictureBoxConfig;
    private TextBox m_TextBoxPath_Config;
    private TextBox m_TextBox_Config;
    private Label m_Label_Records;
    private PictureBox m_PictureBox_Records;
    private TextBox m_TextBoxPath_Records;
    private TextBox m_TextBox_Records;
    private GroupBox m_GroupBoxCertificates;
    private PictureBox m_PictureBoxIsCertificateEnabled_IIS;
    private Label m_LabelIISCertificate;
    private PictureBox m_PictureBoxIsCertificateEnabled_SQLExpress;
    private Label m_LabelSqlExpressCertificate;
    private PictureBox m_PictureBoxIsCertificateEnabled;
    private Label m_LabelCertificate;
    private Label m_Label_Certificates;
    private PictureBox m_PictureBox_Certificates;
    private TextBox m_TextBoxPath_Certificates;
    private TextBox m_TextBox_Certificates;
    private TextBox m_TextBoxBackUp;
    private Label m_LabelBackUp;
    private PictureBox m_PictureBoxPath_BackUp;
    private TextBox m_TextBoxPath_Backup;



    public SqlServerConfigForm(String[] args)
    {
        // Must come first, because every later step reads or writes controls created here.
        InitializeComponent();
        m_ArgList = new VELVANORCommandLineArgParser(args, true);
        try
        {
            // If this fails the field stays null; the probes in loadPaths then fail inside their
            // own catch blocks, and the form still opens.
            m_sqlServerBackupRestore = new SqlServerBackup();
        }
        catch (Exception ex)
        {
            // doLog is still false at this point, so this message and any other logged during
            // construction are dropped, even in silent runs.
            log(StringTable.bf(83179986), StringTable.bf(83179968), ex);
        }

        try
        {
            // A missing registry value gives null, which leaves the root folder box empty and
            // disables the buttons below.
            Object sharedDirectoryPath = RegKeyWorker.getRegistryKeyValue(RegKeyWorker.REGISTRY_KEYS.REGISTRY_BASE_PATH_FPVServer, StringTable.bf(83179907));

            if (sharedDirectoryPath != null)
            {
                // The stored value points at a subfolder; cutting that suffix yields the root, for
                // example D:\Data\Records\Type3Documents becomes D:\Data\.
                m_TextBoxRootFolder.Text = sharedDirectoryPath.ToString().Replace(@"\Records\Type3Documents", @"\");
            }

            // loadPaths resets the cursor in its finally block, and the reset below covers the
            // case where loadPaths is not reached.
            this.Cursor = Cursors.WaitCursor;
            loadPaths();
        }
        catch (Exception ex)
        {
            log(StringTable.bf(83179986), StringTable.bf(83179951), ex);
        }

        // The root folder is the base for every folder that commitPathsToFile creates, so without
        // it the form stays read-only and shows an error box.
        if (m_TextBoxRootFolder.Text.Length > 0)
        {
            m_XMLLoaded = true;
        }
        else
        {
            MessageBox.Show(StringTable.bf(83179849), StringTable.bf(83179817), MessageBoxButtons.OK, MessageBoxIcon.Error);
        }

        m_PanelButtons.Enabled = m_XMLLoaded;
        this.Cursor = Cursors.Default;

        // /? takes priority over CONFIG and TASK, so only the help box is shown and the form stays
        // interactive.
        if (m_ArgList["?"] != null)
        {
            StringBuilder help = new StringBuilder(String.Concat("Commands supported"));
            help.AppendLine();
            help.AppendLine(StringTable.bf(83179748));
            help.AppendLine();
            help.AppendLine("[/?] \t->\therlp");
            help.AppendLine("[/CONFIG] \t->\trun and configure FPV network share options silently");
            help.AppendLine("[/TASK] \t->\trun and disable FPV network share options silently");
            MessageBox.Show(help.ToString(), StringTable.bf(83180498), MessageBoxButtons.OK, MessageBoxIcon.Information);
        }
        else if (m_ArgList["CONFIG"] != null || m_ArgList["TASK"] != null)
        {
            m_PanelButtons.Enabled = false;
            sb = new StringBuilder();
            doLog = true;
            m_timer1.Start();
        }
    }



    // ===================================================
    // = load information regarding configureation paths =
    // ===================================================
    private void loadPaths()
    {
        try
        {
            // Each of the nine rows follows the same steps: the folder name from the enum, the UNC
            // path from getMachinePath, a share-exists probe for the enum name, then a Refresh
            // before the next slow query.
            txtTextBoxLib3_RemoteUploadRecord.Text = FOLDER_ENUM.Remote_Upload_Records.ToString();
            m_TextBoxPath_Lib3_RemoteUploadRecords.Text = getMachinePath(FOLDER_ENUM.Remote_Upload_Records);
            // The probe uses the enum name, while create and remove take the text after the last
            // backslash of the path box; both are the same because getMachinePath ends with that
            // enum name.
            loadLabelWithDataForPathInfo(FOLDER_ENUM.Remote_Upload_Records.ToString(), m_PictureBoxLib3_RemoteUploadRecords);
            Refresh();

            m_TextBox_Lib4.Text = FOLDER_ENUM.User_Data.ToString();
            m_TextBoxpath_Lib4.Text = getMachinePath(FOLDER_ENUM.User_Data);
            loadLabelWithDataForPathInfo(FOLDER_ENUM.User_Data.ToString(), m_PictureBoxLib4);
            Refresh();

            m_TextBox_Dni.Text = FOLDER_ENUM.DNI.ToString();
            m_TextBoxPath_Dni.Text = getMachinePath(FOLDER_ENUM.DNI);
            loadLabelWithDataForPathInfo(FOLDER_ENUM.DNI.ToString(), m_PictureBoxDni);
            Refresh();

            m_TextBox_Scanner.Text = FOLDER_ENUM.Scanner.ToString();
            m_TextBoxPath_Scanner.Text = getMachinePath(FOLDER_ENUM.Scanner);
            loadLabelWithDataForPathInfo(FOLDER_ENUM.Scanner.ToString(), m_PictureBoxScanner);
            Refresh();

            m_TextBoxLib3_PhoneRecord.Text = FOLDER_ENUM.Upload_PhoneRecords.ToString();
            m_TextBoxPath_Lib3_PhoneRecords.Text = getMachinePath(FOLDER_ENUM.Upload_PhoneRecords);
            loadLabelWithDataForPathInfo(FOLDER_ENUM.Upload_PhoneRecords.ToString(), m_PictureBoxLib3_PhoneRecords);
            Refresh();

            m_TextBoxBackUp.Text = FOLDER_ENUM.BACKUP.ToString();
            m_TextBoxPath_Backup.Text = getMachinePath(FOLDER_ENUM.BACKUP);
            loadLabelWithDataForPathInfo(FOLDER_ENUM.BACKUP.ToString(), m_PictureBoxPath_BackUp);
            Refresh();

            m_TextBox_Config.Text = FOLDER_ENUM.Config.ToString();
            m_TextBoxPath_Config.Text = getMachinePath(FOLDER_ENUM.Config);
            loadLabelWithDataForPathInfo(FOLDER_ENUM.Config.ToString(), m_PictureBoxConfig);
            Refresh();

            m_TextBox_Records.Text = FOLDER_ENUM.Records.ToString();
            m_TextBoxPath_Records.Text = getMachinePath(FOLDER_ENUM.Records);
            loadLabelWithDataForPathInfo(FOLDER_ENUM.Records.ToString(), m_PictureBox_Records);
            Refresh();

            m_TextBox_Certificates.Text = FOLDER_ENUM.Certificates.ToString();
            m_TextBoxPath_Certificates.Text = getMachinePath(FOLDER_ENUM.Certificates);
            loadLabelWithDataForPathInfo(FOLDER_ENUM.Certificates.ToString(), m_PictureBox_Certificates);
            Refresh();

            // Each probe catches and logs its own errors, so one failing probe does not stop the
            // others or change the images it does not own.
            updateStatusOfSQLExpressRemoteDirectory();
            updateSQLServerServiceStatus();
            updateSQLServerService_StartType_Status();
            updateCertificateStatus();
            reportSQLServerSSLState();
            reportIISSSLState();

        }
        catch (Exception ex)
        {
            log(StringTable.bf(83180518), StringTable.bf(83180432), ex);
        }
        finally
        {
            // This resets the wait cursor that the constructor set before calling loadPaths.
            this.Cursor = Cursors.Default;
            this.Refresh();
        }
    }


    // =====================================================
    // = get and update the security data regarding SQL Express remote data
    // =====================================================
    private void updateStatusOfSQLExpressRemoteDirectory()
    {
        try
        {
            Boolean value = false;
            // The picture follows the method's return value; the out value is not used here.
            if (m_sqlServerBackupRestore.isRemoteConnectionEnabled(GlobalStatics.SQLEXPRESSINSTANCE_NAME, out value))
            {
                m_PictureBoxIsEnabledSQLExpressRemoteding.Image = m_ImageList1.Images[1];

            }
            else
            {
                m_PictureBoxIsEnabledSQLExpressRemoteding.Image = m_ImageList1.Images[0];
            }
        }
        catch (Exception ex)
        {
            // On any exception, including a null helper, the image keeps whatever it showed
            // before.
            log(StringTable.bf(83180464), StringTable.bf(83180371), ex);
        }
        this.Refresh();
    }

    private void updateSQLServerServiceStatus()
    {
        try
        {
            // The flag starts as true, so a missing service and a service in any state other than
            // Running both end on the negative image.
            Boolean noServices = true;
            // This service lookup, an empty first argument plus StringTable.bf(83180412), is
            // repeated in the start-type check and in both enableService calls.
            Service service = m_sqlServerBackupRestore.findServiceByInstanceName(String.Empty, StringTable.bf(83180412));
            if (service != null)
            {
                if (ServiceState.Running == service.ServiceState)
                {
                    m_PictureBoxSqlServerIsServiceRunning.Image = m_ImageList1.Images[1];
                    noServices = false;
                }
            }
            if (noServices == true)
            {
                m_PictureBoxSqlServerIsServiceRunning.Image = m_ImageList1.Images[0];
            }
        }
        catch (Exception ex)
        {
            log(StringTable.bf(83180397), StringTable.bf(83180371), ex);
        }
        this.Refresh();
    }

    private void updateSQLServerService_StartType_Status()
    {
        try
        {
            // The flag works the other way round here: it becomes true only for the Auto start
            // mode, so a missing service or any other mode leaves it false and selects the
            // negative image.
            Boolean noServices = false;
            Service service = m_sqlServerBackupRestore.findServiceByInstanceName(String.Empty, StringTable.bf(83180412));
            if (service != null)
            {
                if (ServiceStartMode.Auto == service.StartMode)
                {
                    m_PictureBoxSqlServerIsServiceRunning_StartType_automatic.Image = m_ImageList1.Images[1];
                    noServices = true;
                }
            }
            if (noServices == false)
            {
                m_PictureBoxSqlServerIsServiceRunning_StartType_automatic.Image = m_ImageList1.Images[0];
            }
        }
        catch (Exception ex)
        {
            log(StringTable.bf(83180299), StringTable.bf(83180371), ex);
        }
        this.Refresh();
    }

    #region Certificate Work
    // ===========================================
    // = setting and updating certificate status =
    // ===========================================
    private void updateCertificateStatus()
    {
        try
        {

            // The state is positive only when a certificate for this host name is present in both
            // the My and Root stores, the pair that createLocalProtectCertificateAndActivate sets
            // up.
            String hostName = System.Net.Dns.GetHostName();
            if (XMLCrypto.getCertificate(hostName, StoreName.My) != null
                && XMLCrypto.getCertificate(hostName, StoreName.Root) != null)
            {
                m_PictureBoxIsCertificateEnabled.Image = m_ImageList1.Images[1];
            }
            else
            {
                m_PictureBoxIsCertificateEnabled.Image = m_ImageList1.Images[0];
            }
        }
        catch (Exception ex)
        {
            log(StringTable.bf(83180334), StringTable.bf(83180371), ex);
        }
        this.Refresh();
    }

    /// <summary>
    /// true creates or reuses and installs the host certificate, and false deletes it from both
    /// stores.
    /// </summary>
    private void setOrUnsetCertificateInformationAndServices(bool setCertificate)
    {
        if (setCertificate)
        {
            createLocalProtectCertificateAndActivate();
            return;
        }
        uninstallLocalComputerCertificate();
    }

    private void createLocalProtectCertificateAndActivate()
    {
        String hostName = System.Net.Dns.GetHostName();
        // A new certificate is made only when the My store has none for this host; otherwise the
        // existing one is kept, and only the Root copy and access grants below are applied.
        if (XMLCrypto.getCertificate(hostName, StoreName.My) == null)
        {
            DateTime beginDate = DateTime.Now;
            // The validity runs from now until 00:00 of the date 84 months (6 × 14), or seven
            // years, after today.
            DateTime endDate = beginDate.Date.AddMonths(6 * 14);

            // destFolder adds a StringTable.bf suffix to the Certificates folder name, while the
            // existence check below uses the bare folder name.
            String destFolder = Path.Combine(m_TextBoxRootFolder.Text, FOLDER_ENUM.Certificates.ToString() + StringTable.bf(83180251));

            try
            {
                // Each step has its own try, so a failure is logged and the next step still runs.
                if (!Directory.Exists(Path.Combine(m_TextBoxRootFolder.Text, FOLDER_ENUM.Certificates.ToString())))
                {
                    Directory.CreateDirectory(Path.Combine(m_TextBoxRootFolder.Text, FOLDER_ENUM.Certificates.ToString()));
                }
            }
            catch (Exception ex)
            {
                log(StringTable.bf(83180276), "createCertificate_DirectoryCheck", ex);
            }


            // The generator executable is looked up in the same directory as this program's
            // executable.
            String execPath = Path.Combine(Path.GetDirectoryName(Application.ExecutablePath), @"DownloadGenerateServerCertificate.exe");
            try
            {
                XMLCrypto.createSeverCertificate(execPath, destFolder, beginDate, endDate, hostName, StoreName.My);
            }
            catch (Exception ex)
            {
                log(StringTable.bf(83180276), "createCertificate_NewCertificateCreation", ex);
            }

            try
            {
                // Any Root certificate for this host left from before is removed, so the copy step
                // below places the new certificate in Root.
                X509Certificate2 rootCertificate = XMLCrypto.getCertificate(hostName, StoreName.Root);
                if (rootCertificate != null)
                {
                    XMLCrypto.deleteCertificate(rootCertificate, StoreName.Root);
                }
            }
            catch (Exception ex)
            {
                log(StringTable.bf(83180276), "createCertificate_DeletePrevCertificate", ex);
            }


        }

        // This runs on both paths: the My certificate is copied into Root whenever Root has none
        // for this host.
        if (XMLCrypto.getCertificate(hostName, StoreName.Root) == null)
        {
            XMLCrypto.copyX509Certificate(hostName, StoreName.My, StoreName.Root, false);
        }

        // These calls are not wrapped in try, so any exception here reaches the catch of
        // commitPathsToFile or of the remove flow.
        String userName = XMLCrypto.getUserNameForWellKnownSid(WellKnownSidType.NetworkServiceSid);
        XMLCrypto.grantAccessToEveryone(hostName, String.Empty, userName, StoreName.Root);
        XMLCrypto.grantAccessToEveryone(hostName, String.Empty, userName);
    }


    private void uninstallLocalComputerCertificate()
    {
        // force uninstall of certificate
        String hostName = System.Net.Dns.GetHostName();
        // The My deletion uses the getCertificate overload without a store argument; neither call
        // is wrapped, so errors go to the caller's catch.
        XMLCrypto.deleteCertificate(XMLCrypto.getCertificate(hostName), StoreName.My);
        XMLCrypto.deleteCertificate(XMLCrypto.getCertificate(hostName, StoreName.Root), StoreName.Root);

    }

    private void reportSQLServerSSLState()
    {
        try
        {
            // Positive when the helper reports SSL as active for the fixed SQL Express instance.
            if (m_sqlServerBackupRestore.SSLActive(GlobalStatics.SQLEXPRESSINSTANCE_NAME))
            {
                m_PictureBoxIsCertificateEnabled_SQLExpress.Image = m_ImageList1.Images[1];
            }
            else
            {
                m_PictureBoxIsCertificateEnabled_SQLExpress.Image = m_ImageList1.Images[0];
            }
        }
        catch (Exception ex)
        {
            log(StringTable.bf(83180045), StringTable.bf(83180371), ex);
        }
        this.Refresh();
    }


    /// <summary>
    /// Sends true to setSQLServerCertificate and false to unsetSQLServerCertificate.
    /// </summary>
    private void updateSQLServerCertificate(bool set)
    {
        if (set)
        {
            setSQLServerCertificate();
            return;
        }
        unsetSQLServerCertificate();
    }

    private void setSQLServerCertificate()
    {
        // The thumbprint is passed in lower case; if the My store has no certificate nothing
        // changes, which is why commitPathsToFile runs the certificate step first.
        X509Certificate2 certificate = XMLCrypto.getCertificate(Dns.GetHostName(), StoreName.My);
        if (certificate != null)
        {
            m_sqlServerBackupRestore.SSLChange(GlobalStatics.SQLEXPRESSINSTANCE_NAME, certificate.Thumbprint.ToLower(), true);
        }
    }

    private void unsetSQLServerCertificate()
    {
        // An empty thumbprint with false turns SSL off for the instance.
        m_sqlServerBackupRestore.SSLChange(GlobalStatics.SQLEXPRESSINSTANCE_NAME, String.Empty, false);
    }


    private void reportIISSSLState()
    {
        try
        {
            if (checkIISSSLStatus())
            {
                m_PictureBoxIsCertificateEnabled_IIS.Image = m_ImageList1.Images[1];
            }
            else
            {
                m_PictureBoxIsCertificateEnabled_IIS.Image = m_ImageList1.Images[0];
            }
        }
        catch (Exception ex)
        {
            log(StringTable.bf(83180067), StringTable.bf(83180371), ex);
        }
        this.Refresh();
    }

    /// <summary>
    /// Sends true to setIISSLStatus and false to unsetIISSLStatus.
    /// </summary>
    private void updateIISSSLStatus(bool set)
    {
        if (set)
        {
            setIISSLStatus();
            return;
        }
        unsetIISSLStatus();
    }

    private bool checkIISSSLStatus()
    {
        Boolean found = false;
        // When IIS7API.IIS7Active is true, the Default Web Site is queried through that API;
        // otherwise the metabase properties of site 1 and its ROOT are read.
        if (IIS7API.IIS7Active())
        {
            found = IIS7API.SSLActive("Default Web Site");
        }
        else
        {
            String[] certProperties = new String[2]{
                    MetaBaseAPI.GetProperty("/LM/W3SVC/1", "SendCertRequest"),
                    MetaBaseAPI.GetProperty("/LM/W3SVC/1", "SSLCertHash")
            };
            String accessSslFlags = MetaBaseAPI.GetProperty("/LM/W3SVC/1/ROOT", "AccessSSLFlags");

            // On the metabase path the state is positive only when both site-level values are
            // non-empty and the AccessSSLFlags of ROOT reads exactly the string "286".
            found = certProperties.Length > 0
                    && certProperties[0] != String.Empty
                    && certProperties[1] != String.Empty
                    && accessSslFlags == Convert.ToString(286);
        }

        return found;
    }

    private SqlConnection getInitialSqlConnection()
    {
        SqlConnection con = null;

        if (con == null || GlobalStatics.mustReconnect)
        {
            try
            {
                if (con != null)
                {
                    con.Dispose();
                }
                // When an earlier configure or remove run set mustReconnect, every pooled
                // connection is cleared before a new one is built, and the flag is then reset.
                if (GlobalStatics.mustReconnect)
                {
                    SqlConnection.ClearAllPools();
                }
                GlobalStatics.mustReconnect = false;
            }
            catch (Exception ex)
            {
                log(StringTable.bf(83180904), StringTable.bf(83180805), ex);
            }

            con = new SqlConnection(GlobalStatics.getDefaultTemplate_GARTELIX(StringTable.bf(83180839), null));
        }

        if (con.State == ConnectionState.Closed || con.State == ConnectionState.Broken)
        {
            try
            {
                con.Open();
            }
            catch
            {
                // If opening fails, each entry of the special-data list is tried in turn and the
                // first connection that opens is kept; if none opens, an unopened connection is
                // returned.
                foreach (String specialDat in GlobalStatics.getSpecialDataList(StringTable.bf(83180841)))
                {
                    try
                    {
                        con = new SqlConnection(GlobalStatics.getDefaultTemplate_GARTELIX(StringTable.bf(83180839), specialDat));
                        con.Open();
                        break;
                    }
                    catch { }
                }
            }
        }
        return con;
    }

    private bool setOrUnsetSQLSSLWithQuery()
    {
        Boolean succeeded = false;
        SqlConnection con = null;
        try
        {
            // The query, its two parameter values and the expected result all come from
            // StringTable.bf.
            String sqlCommand = StringTable.bf(83180765);
            con = getInitialSqlConnection();
            if (con != null)
            {
                SqlCommand cmd = new SqlCommand(sqlCommand, con);
                cmd.Parameters.AddWithValue("name", StringTable.bf(83180626));
                cmd.Parameters.AddWithValue("type", StringTable.bf(83180565));
                Object nn = cmd.ExecuteScalar();

                // Success needs the scalar result, lower-cased and trimmed, to equal the expected
                // value; any exception, including an unopened connection, makes the method return
                // false.
                if (nn.ToString().ToLower().Trim() == StringTable.bf(83180571))
                {
                    succeeded = true;
                }
            }
        }
        catch (Exception ex)
        {
            succeeded = false;
            log(StringTable.bf(83180558), StringTable.bf(83180581), ex);
        }
        finally
        {
            // The connection is closed in all cases, and errors while closing are ignored so they
            // cannot replace the result.
            try
            {
                if (con != null)
                {
                    con.Close();
                }
            }
            catch { }
        }
        return succeeded;
    }

    private void setIISSLStatus()
    {
        // Reads the My certificate that the certificate step installs; commitPathsToFile runs that
        // step before this one.
        X509Certificate2 installCertificate = XMLCrypto.getCertificate(Dns.GetHostName(), StoreName.My);
        if (IIS7API.IIS7Active())
        {
            IIS7API.SetCertificate(installCertificate.GetCertHash(), "01", true);
            Boolean enableSSLQuery = setOrUnsetSQLSSLWithQuery();
            // Whether the site requires SSL follows the query result above.
            IIS7API.SetSSLforApplication("Default Web Site", enableSSLQuery);
        }
        else
        {
            String certHash = string.Empty;
            // Each two-character pair of the thumbprint becomes ",0" plus the pair, and the
            // leading comma is cut afterwards: "3FA0…" gives "03F,0A0,…", one entry for each of
            // the 20 pairs in a 40-character thumbprint.
            for (int i = 0; i < installCertificate.Thumbprint.Length / 2; i++)
            {
                certHash += @",0" + installCertificate.Thumbprint.Substring(i * 2, 2);
            }
            certHash = certHash.Substring(1);
            MetaBaseAPI.SetBinaryProperty("/LM/W3SVC/1", "SendCertRequest", certHash);
            MetaBaseAPI.SetProperty("/LM/W3SVC/1", "SSLCertHash", "01");

            Boolean enableSSLQuery = setOrUnsetSQLSSLWithQuery();
            // On this path SSL is required only when the query succeeds; otherwise AccessSSLFlags
            // is left unchanged.
            if (enableSSLQuery)
            {
                MetaBaseAPI.SetProperty("/LM/W3SVC/1/ROOT", "AccessSSLFlags", "8"); //Set the site to require ssl
            }
        }
    }

    private void unsetIISSLStatus()
    {
        // Needs no certificate, so it still works when the remove flow calls it before deleting
        // the certificate.
        if (IIS7API.IIS7Active())
        {
            IIS7API.SetCertificate(null, String.Empty, false);

            IIS7API.SetSSLforApplication("Default Web Site", false);

        }
        else
        {
            MetaBaseAPI.ClearProperty("/LM/W3SVC/1", "SendCertRequest");
            MetaBaseAPI.ClearProperty("/LM/W3SVC/1", "SSLCertHash");
            MetaBaseAPI.SetProperty("/LM/W3SVC/1/ROOT", "AccessSSLFlags", "0"); //CLEAR the site to require ssl
        }
    }


    #endregion Certificate Work
    //===================================
    // = Set Paths                       =
    // =================================
    // get the names of the machine paths

    private String getMachinePath(FOLDER_ENUM folderEnum)
    {
        // Builds the UNC path from this machine's name and the enum name; for example, on a
        // machine named SRV01, Scanner gives \\SRV01\Scanner.
        return String.Format(@"\\{0}\{1}", Environment.MachineName, folderEnum.ToString());
    }


    private void loadLabelWithDataForPathInfo(String searchFolder, PictureBox pictureBox)
    {
        try
        {
            // HasFolderPermission catches its own errors and returns false, so a failed query
            // shows as not shared.
            if (HasFolderPermission(searchFolder))
            {
                pictureBox.Image = m_ImageList1.Images[1];

            }
            else
            {
                pictureBox.Image = m_ImageList1.Images[0];
            }

        }
        catch (Exception ex)
        {
            log(StringTable.bf(83181440), StringTable.bf(83181477) + searchFolder + StringTable.bf(83181407), ex);
        }
    }

    private void m_ButtonOK_Click(object sender, EventArgs e)
    {
        commitPathsToFile();
    }

    private void commitPathsToFile()
    {
        try
        {
            // Without a root folder nothing is done, and the finally block below still runs.
            if (!m_XMLLoaded)
            {
                return;
            }
            this.Cursor = Cursors.WaitCursor;

            try
            {
                // Each of the two registry keys is opened for writing, and its value is rewritten
                // as DWORD 0 when it equals StringTable.bf(83181313); any failure, including a
                // missing key or value, is logged and the next step runs.
                using (RegistryKey instanceFindKey = Registry.LocalMachine.OpenSubKey(StringTable.bf(83181385), true))
                {
                    if (instanceFindKey != null && instanceFindKey.GetValue(StringTable.bf(83181328)).ToString() == StringTable.bf(83181313))
                    {
                        instanceFindKey.SetValue(StringTable.bf(83181328), "0", RegistryValueKind.DWord);
                    }
                    instanceFindKey.Close();
                }
            }
            catch (Exception ex)
            {
                log(StringTable.bf(83181321), StringTable.bf(83181348), ex);
            }

            try
            {
                using (RegistryKey installedpath = Registry.LocalMachine.OpenSubKey(StringTable.bf(83181296), true))
                {
                    if (installedpath != null && installedpath.GetValue(StringTable.bf(83181328)).ToString() == StringTable.bf(83181313))
                    {
                        installedpath.SetValue(StringTable.bf(83181328), "0", RegistryValueKind.DWord);
                    }
                    installedpath.Close();
                }
            }
            catch (Exception ex)
            {
                log(StringTable.bf(83181321), StringTable.bf(83181191), ex);
            }

            // This call is not wrapped, so a failure here skips every step below and goes to the
            // outer catch.
            RegKeyWorker.setRegistryKeyValue(RegKeyWorker.REGISTRY_KEYS.REGISTRY_BASE_PATH_FPVServer, StringTable.bf(83181151), StringTable.bf(83181313));
            m_LabelOpen.Visible = true;
            m_PanelButtons.Enabled = false;
            this.Refresh();

            // Shares are created row by row. The last argument sets whether folder permissions and
            // a share ACL are applied: false for phone records, backup and scanner, and true for
            // the other six.
            AddAndUpdateValuesWithXML(m_TextBoxLib3_PhoneRecord, m_TextBoxPath_Lib3_PhoneRecords, m_LabelLib3_PhoneRecords, m_PictureBoxLib3_PhoneRecords, false);
            this.Refresh();
            AddAndUpdateValuesWithXML(m_TextBoxBackUp, m_TextBoxPath_Backup, m_LabelBackUp, m_PictureBoxPath_BackUp, false);
            this.Refresh();
            AddAndUpdateValuesWithXML(m_TextBox_Dni, m_TextBoxPath_Dni, m_LabelDNI, m_PictureBoxDni, true);
            this.Refresh();
            AddAndUpdateValuesWithXML(m_TextBox_Scanner, m_TextBoxPath_Scanner, m_LabelScanner, m_PictureBoxScanner, false);
            this.Refresh();
            AddAndUpdateValuesWithXML(txtTextBoxLib3_RemoteUploadRecord, m_TextBoxPath_Lib3_RemoteUploadRecords, m_LabelLib3_RemoteUploadRecords, m_PictureBoxLib3_RemoteUploadRecords, true);
            this.Refresh();
            AddAndUpdateValuesWithXML(m_TextBox_Lib4, m_TextBoxpath_Lib4, m_LabelLib4, m_PictureBoxLib4, true);
            this.Refresh();
            AddAndUpdateValuesWithXML(m_TextBox_Config, m_TextBoxPath_Config, m_Label_Config, m_PictureBoxConfig, true);
            this.Refresh();
            AddAndUpdateValuesWithXML(m_TextBox_Records, m_TextBoxPath_Records, m_Label_Records, m_PictureBox_Records, true);
            this.Refresh();
            AddAndUpdateValuesWithXML(m_TextBox_Certificates, m_TextBoxPath_Certificates, m_Label_Certificates, m_PictureBox_Certificates, true);
            this.Refresh();

            Boolean isEnabled = false;
            // Remote connections are enabled on the fixed static port only when the check reports
            // them off, and the check's out value is passed through.
            if (!m_sqlServerBackupRestore.isRemoteConnectionEnabled(GlobalStatics.SQLEXPRESSINSTANCE_NAME, out isEnabled))
            {
                m_sqlServerBackupRestore.enableDisableRemoteConnection(GlobalStatics.SQLEXPRESSINSTANCE_NAME, true, true, GlobalStatics.SQLServer_STATIC_PORT, isEnabled);
            }
            updateStatusOfSQLExpressRemoteDirectory();

            // The service is then enabled with both flags true, and its running and Auto-start
            // images are refreshed.
            m_sqlServerBackupRestore.enableService(String.Empty, StringTable.bf(83180412), true, true);
            updateSQLServerServiceStatus();
            updateSQLServerService_StartType_Status();

            // certificate
            setOrUnsetCertificateInformationAndServices(true);
            updateCertificateStatus();

            // SQL Server and IIS SSL come after the certificate step because both read the My
            // store certificate that it installs.
            updateSQLServerCertificate(true);
            reportSQLServerSSLState();

            // security flags
            updateIISSSLStatus(true);
            reportIISSSLState();

            // restart the service
            m_sqlServerBackupRestore.restartService(GlobalStatics.MsSqlPrefix, GlobalStatics.SQLEXPRESSINSTANCE_NAME, true, true);

            return;
        }
        catch (Exception ex)
        {
            log(StringTable.bf(83181321), StringTable.bf(83181170), ex);
        }
        finally
        {
            // This runs after success, the early return and failure alike: it unlocks the buttons,
            // hides the busy label and sets mustReconnect so the next getInitialSqlConnection
            // clears the pools.
            m_PanelButtons.Enabled = true;
            this.Cursor = Cursors.Default;
            m_LabelOpen.Visible = false;
            GlobalStatics.mustReconnect = true;
            this.Refresh();
        }


    }

    private void setAllDirectoriesForSharingAndDataDirectories(bool set)
    {
        try
        {
            this.Cursor = Cursors.WaitCursor;

            // Only the Remove button passes false and is asked to confirm; the TASK run passes
            // true and skips the question. Apart from this, set does not change the steps below.
            if (!set && MessageBox.Show(StringTable.bf(83181079), StringTable.bf(83177915), MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.Yes)
            {
                return;
            }


            m_PanelButtons.Enabled = false;
            m_LabelOpen.Visible = true;
            this.Refresh();

            // Only the shares are removed, in the same row order as commitPathsToFile; the folders
            // and their files stay on disk.
            MassRemoveDataFromFile(m_TextBoxPath_Lib3_PhoneRecords, m_PictureBoxLib3_PhoneRecords);
            this.Refresh();
            MassRemoveDataFromFile(m_TextBoxPath_Backup, m_PictureBoxPath_BackUp);
            this.Refresh();
            MassRemoveDataFromFile(m_TextBoxPath_Dni, m_PictureBoxDni);
            this.Refresh();
            MassRemoveDataFromFile(m_TextBoxPath_Scanner, m_PictureBoxScanner);
            this.Refresh();
            MassRemoveDataFromFile(m_TextBoxPath_Lib3_RemoteUploadRecords, m_PictureBoxLib3_RemoteUploadRecords);
            this.Refresh();
            MassRemoveDataFromFile(m_TextBoxpath_Lib4, m_PictureBoxLib4);
            this.Refresh();
            MassRemoveDataFromFile(m_TextBoxPath_Config, m_PictureBoxConfig);
            this.Refresh();
            MassRemoveDataFromFile(m_TextBoxPath_Records, m_PictureBox_Records);
            this.Refresh();
            MassRemoveDataFromFile(m_TextBoxPath_Certificates, m_PictureBox_Certificates);
            this.Refresh();

            // SSL is turned off in SQL Server and IIS before the certificate is deleted. The
            // certificate and SSL steps then run again after the SQL Server steps below.
            updateSQLServerCertificate(false);
            reportSQLServerSSLState();
            updateIISSSLStatus(false);
            reportIISSSLState();
            setOrUnsetCertificateInformationAndServices(false);
            updateCertificateStatus();

            // sql restrictions
            Boolean isEnabled = false;
            // Remote connections are disabled only when they are currently enabled, and port 0 is
            // passed.
            if (m_sqlServerBackupRestore.isRemoteConnectionEnabled(GlobalStatics.SQLEXPRESSINSTANCE_NAME, out isEnabled))
            {
                m_sqlServerBackupRestore.enableDisableRemoteConnection(GlobalStatics.SQLEXPRESSINSTANCE_NAME, false, true, 0, isEnabled);
            }
            updateStatusOfSQLExpressRemoteDirectory();

            // The same service that commitPathsToFile enables is disabled here with the first flag
            // false.
            m_sqlServerBackupRestore.enableService(String.Empty, StringTable.bf(83180412), false, true);
            updateSQLServerServiceStatus();
            updateSQLServerService_StartType_Status();

            setOrUnsetCertificateInformationAndServices(false);
            updateCertificateStatus();

            // security flags
            updateSQLServerCertificate(false);
            reportSQLServerSSLState();
            updateIISSSLStatus(false);
            reportIISSSLState();

            return;
        }
        catch (Exception ex)
        {
            log(StringTable.bf(83177822), StringTable.bf(83177805), ex);
        }
        finally
        {
            m_PanelButtons.Enabled = true;
            this.Cursor = Cursors.Default;
            m_LabelOpen.Visible = false;
            GlobalStatics.mustReconnect = true;
            this.Refresh();
        }
    }

    private void AddAndUpdateValuesWithXML(TextBox textBoxUserName, TextBox textBoxPath, Label label, PictureBox picBox, bool change)
    {
        try
        {
            // The local folder is the root folder plus the row's folder name, and it is created if
            // missing.
            String path = Path.Combine(m_TextBoxRootFolder.Text, textBoxUserName.Text);

            if (!Directory.Exists(path))
            {
                Directory.CreateDirectory(path);
            }

            // The share name is the text after the last backslash of the UNC path, so
            // \\SRV01\Scanner gives Scanner; the row label becomes the description, and the limit
            // is 20 users.
            if (createNetworkShare(path, textBoxPath.Text.Substring(textBoxPath.Text.LastIndexOf(@"\") + 1), label.Text, 20, change))
            {
                picBox.Image = m_ImageList1.Images[1];
            }
            else
            {
                picBox.Image = m_ImageList1.Images[0];
            }
            return;
        }
        catch (Exception ex)
        {
            // On an exception the row image keeps its previous state.
            log(StringTable.bf(83177838), StringTable.bf(83177733), ex);
        }
    }

    private void MassRemoveDataFromFile(TextBox PathLocation, PictureBox PictureBoxIsFolderShared)
    {

        try
        {
            // Only a successful removal switches the image to negative; a name that matched no
            // share also counts as success.
            if (removeSharedDirectory(PathLocation.Text.Substring(PathLocation.Text.LastIndexOf(@"\") + 1)))
            {
                PictureBoxIsFolderShared.Image = m_ImageList1.Images[0];
            }
        }
        catch (Exception e)
        {
            log(StringTable.bf(83177774), StringTable.bf(83177669), e);
        }
    }

    public Boolean HasFolderPermission(String folder)
    {
        try
        {
            // Any WMI error is logged and read as false, so the method never throws.
            if (WmiInstance.FindInstances(@"Select * from win32_share where name = '" + escapeWqlValue(folder) + @"'").Count > 0)
            {
                return true;
            }
            return false;
        }
        catch (Exception e)
        {
            log(StringTable.bf(83177627), StringTable.bf(83177656), e);

        }
        return false;
    }

    private Boolean removeSharedDirectory(String sharedInf)
    {
        try
        {
            // Every share with this exact name is deleted. If a delete throws, the method returns
            // false, and shares deleted before it stay deleted.
            foreach (WmiInstance objShare in WmiInstance.FindInstances(@"Select * from win32_share where name = '" + escapeWqlValue(sharedInf) + @"'"))
            {
                objShare.Delete();
            }
            return true;
        }
        catch (Exception ex)
        {
            log(StringTable.bf(83177561), StringTable.bf(83177573), ex);
        }
        return false;
    }

    private static String escapeWqlValue(String value)
    {
        // Null becomes empty. Backslashes are doubled before quotes are escaped, so the
        // backslashes added for quotes are not doubled again: a'b\c becomes a\'b\\c.
        return (value ?? String.Empty).Replace(@"\", @"\\").Replace("'", @"\'");
    }

    private Boolean createNetworkShare(String folder, String sharedInf, String description, uint maxUsers, bool changePermissions)
    {
        try
        {
            UInt32 result = 0;

            // An existing share of the same name is removed first, so the new share replaces it
            // with the current folder, description and ACL.
            if (HasFolderPermission(sharedInf))
            {
                removeSharedDirectory(sharedInf);
            }

            List<SecurityIdentifier> identity = new List<SecurityIdentifier>();

            // One identity comes from StringTable.bf(83177476) and one from a name looked up
            // through getSpecialData; null entries are skipped when the share ACL is built.
            identity.Add(GlobalStatics.GetSIDfromUserName(String.Empty, StringTable.bf(83177476)));
            identity.Add(GlobalStatics.GetSIDfromUserName(String.Empty, GlobalStatics.getSpecialData(StringTable.bf(83177527))));

            // The folder ACL is granted before the share exists, and it receives the same
            // changePermissions flag.
            GlobalStatics.grantAccessToDirectoryForUser(identity, folder, changePermissions);

            if (changePermissions)
            {
                result = grantEveryOneAccessIfNotPresent(identity, folder, sharedInf, description, maxUsers);
            }
            else
            {
                // Without changePermissions, no security descriptor object is passed to the share
                // creation.
                result = WmiInstance.CreateProcess(null, description, maxUsers, sharedInf, String.Empty, folder, 0);
            }

            // A non-zero WMI result becomes an exception, which the empty catch below swallows, so
            // callers see only false and nothing is logged.
            if (result != 0)
            {
                throw new Exception(StringTable.bf(83177531));
            }

            return true;
        }
        catch (Exception)
        {
        }
        return false;
    }




    private uint grantEveryOneAccessIfNotPresent(List<SecurityIdentifier> identities, String path, String sharedInf, String description, uint maxUsers)
    {
        try
        {
            // The descriptor is a new instance of the class named by StringTable.bf(83178456);
            // each non-null identity adds one ACE with its SID bytes, the full access mask,
            // container inheritance and AceType 0.
            ManagementObject setEveryOneAccess = new ManagementClass(StringTable.bf(83178456)).CreateInstance();

            List<Object> setSecuritiesList = new List<Object>();

            foreach (SecurityIdentifier secIdentity in identities)
            {
                if (secIdentity != null)
                {
                    ManagementObject trusteeObject = new ManagementClass(@"Win32_Trustee").CreateInstance();

                    Byte[] AcctInBytes = new Byte[secIdentity.BinaryLength];
                    secIdentity.GetBinaryForm(AcctInBytes, 0);
                    trusteeObject["SID"] = AcctInBytes;

                    ManagementObject setAccesstoEveryone = new ManagementClass(@"Win32_ACE").CreateInstance();
                    setAccesstoEveryone["AccessMask"] = ACCESSMASK.F_FULL;
                    setAccesstoEveryone["AceFlags"] = ACEFLAGS.ContInh;
                    setAccesstoEveryone["AceType"] = 0;
                    setAccesstoEveryone["Trustee"] = trusteeObject;

                    setSecuritiesList.Add(setAccesstoEveryone);
                }
            }



            // If every identity is null, the DACL is an empty array.
            setEveryOneAccess["DACL"] = setSecuritiesList.ToArray();

            return WmiInstance.CreateProcess(setEveryOneAccess, description, maxUsers, sharedInf, String.Empty, path, 0);
        }
        catch (Exception ex)
        {
            log(StringTable.bf(83178356), StringTable.bf(83178349), ex);
        }
        // 1 counts as failure, so createNetworkShare handles an exception here the same way as a
        // non-zero WMI result.
        return 1;
    }

    private void m_timer1_Tick(object sender, EventArgs e)
    {


        // The timer is stopped before any work, so the blocking run below cannot be started again
        // by a later tick.
        m_timer1.Stop();
        try
        {
            if (m_ArgList["CONFIG"] != null)
            {
                // CONFIG wins when both switches are given. The exit code is 0 whether or not the
                // steps succeed, because both flows catch their own errors.
                commitPathsToFile();
                // The log must be written before Exit, because Environment.Exit ends the process
                // without running the finally block below.
                writeLogToFile();
                System.Environment.Exit(0);
            }
            else if (m_ArgList["TASK"] != null)
            {
                setAllDirectoriesForSharingAndDataDirectories(true);
                writeLogToFile();
                System.Environment.Exit(0);
            }
            else
            {
                m_PanelButtons.Enabled = true;
            }

            return;
        }
        catch (Exception ex)
        {
            log(StringTable.bf(83178292), StringTable.bf(83178198), ex);
        }
        finally
        {
            // Covers the paths that do not exit; calling it again is harmless because each flush
            // empties the buffer.
            writeLogToFile();
        }
    }

    private void m_ButtonClose_Click(object sender, EventArgs e)
    {
        Application.Exit();
    }

    #region LoggingHandling
    private void log(String errorLevel, String emptyValue, Exception ex)
    {
        // The cursor is reset so a failure during a wait-cursor step does not leave the busy
        // cursor showing.
        this.Cursor = Cursors.Default;
        // The line joins StringTable.bf separators with the level text, the context text, the
        // exception message and the stack trace.
        updateLog(String.Concat(StringTable.bf(83178238), (errorLevel), StringTable.bf(83178209)
            , (emptyValue), StringTable.bf(83178135), (ex.Message), StringTable.bf(83178135), (ex.StackTrace)));
    }

    private void updateLog(String newContent)
    {

        lock (lck)
        {

            // Outside CONFIG and TASK runs the text is dropped here, so interactive errors leave
            // no record.
            if (doLog)
            {
                sb.AppendLine(DateTime.Now.ToString(StringTable.bf(83178140)) + StringTable.bf(83178162) + (newContent));
            }

        }

    }

    private void writeLogToFile()
    {

        lock (lck)
        {

            try
            {

                // Only silent runs write a file; otherwise the buffer is left untouched.
                if (!doLog)
                {
                    return;
                }

                if (sb != null && sb.Length > 0)
                {
                    // The file sits in the startup folder and its name carries a date-formatted
                    // part, so runs that produce the same name append to one file; file errors are
                    // ignored, and then the buffer is not cleared.
                    File.AppendAllText(Application.StartupPath + @"\WorkConfigurationLogFile-" + DateTime.Now.ToString(StringTable.bf(83178068)) + StringTable.bf(83178049), sb.ToString(), Encoding.Default);
                    sb = new StringBuilder();
                }
            }
            catch
            {

            }
        }


    }
    #endregion LoggingHandling

    protected override void Dispose(bool disposing)
    {
        // The container frees the image list and timer, and base.Dispose releases the controls
        // hosted by the form.
        if (disposing && components != null)
        {
            components.Dispose();
        }
        base.Dispose(disposing);
    }

    /// <summary>
    /// Creates every control and places the nine share rows 25 pixels apart inside one group box.
    /// It wires Close, OK and Remove (Remove through a lambda that passes false) and the 250 ms
    /// timer, and loads the image list, logo and icon from the form's resources.
    /// </summary>
    private void InitializeComponent()
    {
        this.components = new Container();
        ComponentResourceManager resources = new ComponentResourceManager(typeof(SqlServerConfigForm));
        this.m_LabelOpen = new Label();
        this.m_PanelButtons = new Panel();
        this.m_ButtonClose = new Button();
        this.m_ButtonOK = new Button();
        this.m_ButtonRemove = new Button();
        this.m_GroupBoxShares = new GroupBox();
        this.m_Label_Certificates = new Label();
        this.m_PictureBox_Certificates = new PictureBox();
        this.m_TextBoxPath_Certificates = new TextBox();
        this.m_TextBox_Certificates = new TextBox();
        this.m_Label_Records = new Label();
        this.m_PictureBox_Records = new PictureBox();
        this.m_TextBoxPath_Records = new TextBox();
        this.m_TextBox_Records = new TextBox();
        this.m_Label_Config = new Label();
        this.m_PictureBoxConfig = new PictureBox();
        this.m_TextBoxPath_Config = new TextBox();
        this.m_TextBox_Config = new TextBox();
        this.m_LabelLib4 = new Label();
        this.m_PictureBoxLib4 = new PictureBox();
        this.m_TextBoxpath_Lib4 = new TextBox();
        this.m_TextBox_Lib4 = new TextBox();
        this.m_LabelHeaderName = new Label();
        this.m_LabelHeaderNetworkPath = new Label();
        this.m_PictureBoxDni = new PictureBox();
        this.m_LabelHeaderShared = new Label();
        this.m_LabelDescription = new Label();
        this.m_TextBoxLib3_PhoneRecord = new TextBox();
        this.m_PictureBoxScanner = new PictureBox();
        this.m_LabelHeaderFolder = new Label();
        this.m_PictureBoxLib3_RemoteUploadRecords = new PictureBox();
        this.m_LabelLib3_PhoneRecords = new Label();
        this.m_PictureBoxLib3_PhoneRecords = new PictureBox();
        this.m_LabelDNI = new Label();
        this.m_LabelScanner = new Label();
        this.m_GroupBoxSeparator = new GroupBox();
        this.m_LabelLib3_RemoteUploadRecords = new Label();
        this.m_TextBoxPath_Lib3_RemoteUploadRecords = new TextBox();
        this.m_TextBox_Dni = new TextBox();
        this.m_TextBoxPath_Scanner = new TextBox();
        this.m_TextBox_Scanner = new TextBox();
        this.m_TextBoxPath_Dni = new TextBox();
        this.txtTextBoxLib3_RemoteUploadRecord = new TextBox();
        this.m_TextBoxPath_Lib3_PhoneRecords = new TextBox();
        this.m_GroupBoxSqlServer = new GroupBox();
        this.m_PictureBoxSqlServerIsServiceRunning_StartType_automatic = new PictureBox();
        this.m_LabelSqlServerStartType = new Label();
        this.m_PictureBoxSqlServerIsServiceRunning = new PictureBox();
        this.m_LabelSqlServerServiceRunning = new Label();
        this.m_PictureBoxIsEnabledSQLExpressRemoteding = new PictureBox();
        this.m_LabelSqlExpressRemote = new Label();
        this.m_ImageList1 = new ImageList(this.components);
        this.m_LabelRootFolder = new Label();
        this.m_TextBoxRootFolder = new TextBox();
        this.m_PictureBoxLogo = new PictureBox();
        this.m_timer1 = new Timer(this.components);
        this.m_GroupBoxCertificates = new GroupBox();
        this.m_PictureBoxIsCertificateEnabled_IIS = new PictureBox();
        this.m_LabelIISCertificate = new Label();
        this.m_PictureBoxIsCertificateEnabled_SQLExpress = new PictureBox();
        this.m_LabelSqlExpressCertificate = new Label();
        this.m_PictureBoxIsCertificateEnabled = new PictureBox();
        this.m_LabelCertificate = new Label();
        this.m_TextBoxBackUp = new TextBox();
        this.m_LabelBackUp = new Label();
        this.m_PictureBoxPath_BackUp = new PictureBox();
        this.m_TextBoxPath_Backup = new TextBox();
        this.m_PanelButtons.SuspendLayout();
        this.m_GroupBoxShares.SuspendLayout();
        ((ISupportInitialize)(this.m_PictureBox_Certificates)).BeginInit();
        ((ISupportInitialize)(this.m_PictureBox_Records)).BeginInit();
        ((ISupportInitialize)(this.m_PictureBoxConfig)).BeginInit();
        ((ISupportInitialize)(this.m_PictureBoxLib4)).BeginInit();
        ((ISupportInitialize)(this.m_PictureBoxDni)).BeginInit();
        ((ISupportInitialize)(this.m_PictureBoxScanner)).BeginInit();
        ((ISupportInitialize)(this.m_PictureBoxLib3_RemoteUploadRecords)).BeginInit();
        ((ISupportInitialize)(this.m_PictureBoxLib3_PhoneRecords)).BeginInit();
        this.m_GroupBoxSqlServer.SuspendLayout();
        ((ISupportInitialize)(this.m_PictureBoxSqlServerIsServiceRunning_StartType_automatic)).BeginInit();
        ((ISupportInitialize)(this.m_PictureBoxSqlServerIsServiceRunning)).BeginInit();
        ((ISupportInitialize)(this.m_PictureBoxIsEnabledSQLExpressRemoteding)).BeginInit();
        ((ISupportInitialize)(this.m_PictureBoxLogo)).BeginInit();
        this.m_GroupBoxCertificates.SuspendLayout();
        ((ISupportInitialize)(this.m_PictureBoxIsCertificateEnabled_IIS)).BeginInit();
        ((ISupportInitialize)(this.m_PictureBoxIsCertificateEnabled_SQLExpress)).BeginInit();
        ((ISupportInitialize)(this.m_PictureBoxIsCertificateEnabled)).BeginInit();
        ((ISupportInitialize)(this.m_PictureBoxPath_BackUp)).BeginInit();
        this.SuspendLayout();
        // 
        // m_LabelOpen
        // 
        this.m_LabelOpen.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
        this.m_LabelOpen.Font = new Font(StringTable.bf(83178093), 8.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
        this.m_LabelOpen.Location = new Point(13, 547);
        this.m_LabelOpen.Name = StringTable.bf(83177984);
        this.m_LabelOpen.Size = new Size(676, 22);
        this.m_LabelOpen.TabIndex = 7;
        this.m_LabelOpen.Text = StringTable.bf(83178047);
        this.m_LabelOpen.TextAlign = ContentAlignment.MiddleCenter;
        this.m_LabelOpen.Visible = false;
        // 
        // m_PanelButtons
        // 
        this.m_PanelButtons.Anchor = AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
        this.m_PanelButtons.Controls.Add(this.m_ButtonClose);
        this.m_PanelButtons.Controls.Add(this.m_ButtonOK);
        this.m_PanelButtons.Controls.Add(this.m_ButtonRemove);
        this.m_PanelButtons.Location = new Point(15, 582);
        this.m_PanelButtons.Name = StringTable.bf(83178955);
        this.m_PanelButtons.Size = new Size(673, 39);
        this.m_PanelButtons.TabIndex = 3;
        // 
        // m_ButtonClose
        // 
        this.m_ButtonClose.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
        this.m_ButtonClose.Location = new Point(542, 11);
        this.m_ButtonClose.Name = StringTable.bf(83178982);
        this.m_ButtonClose.Size = new Size(121, 25);
        this.m_ButtonClose.TabIndex = 2;
        this.m_ButtonClose.Text = StringTable.bf(83178901);
        this.m_ButtonClose.UseVisualStyleBackColor = true;
        this.m_ButtonClose.Click += new EventHandler(this.m_ButtonClose_Click);
        // 
        // m_ButtonOK
        // 
        this.m_ButtonOK.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
        this.m_ButtonOK.Location = new Point(164, 11);
        this.m_ButtonOK.Name = StringTable.bf(83178887);
        this.m_ButtonOK.Size = new Size(191, 25);
        this.m_ButtonOK.TabIndex = 0;
        this.m_ButtonOK.Text = StringTable.bf(83178943);
        this.m_ButtonOK.UseVisualStyleBackColor = true;
        this.m_ButtonOK.Click += new EventHandler(this.m_ButtonOK_Click);
        // 
        // m_ButtonRemove
        // 
        this.m_ButtonRemove.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
        this.m_ButtonRemove.Location = new Point(361, 11);
        this.m_ButtonRemove.Name = StringTable.bf(83178839);
        this.m_ButtonRemove.Size = new Size(175, 25);
        this.m_ButtonRemove.TabIndex = 1;
        this.m_ButtonRemove.Text = StringTable.bf(83178828);
        this.m_ButtonRemove.UseVisualStyleBackColor = true;
        this.m_ButtonRemove.Click += (sender, e) => setAllDirectoriesForSharingAndDataDirectories(false);
        // 
        // m_GroupBoxShares
        // 
        this.m_GroupBoxShares.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
        this.m_GroupBoxShares.Controls.Add(this.m_TextBoxBackUp);
        this.m_GroupBoxShares.Controls.Add(this.m_LabelBackUp);
        this.m_GroupBoxShares.Controls.Add(this.m_PictureBoxPath_BackUp);
        this.m_GroupBoxShares.Controls.Add(this.m_TextBoxPath_Backup);
        this.m_GroupBoxShares.Controls.Add(this.m_Label_Certificates);
        this.m_GroupBoxShares.Controls.Add(this.m_PictureBox_Certificates);
        this.m_GroupBoxShares.Controls.Add(this.m_TextBoxPath_Certificates);
        this.m_GroupBoxShares.Controls.Add(this.m_TextBox_Certificates);
        this.m_GroupBoxShares.Controls.Add(this.m_Label_Records);
        this.m_GroupBoxShares.Controls.Add(this.m_PictureBox_Records);
        this.m_GroupBoxShares.Controls.Add(this.m_TextBoxPath_Records);
        this.m_GroupBoxShares.Controls.Add(this.m_TextBox_Records);
        this.m_GroupBoxShares.Controls.Add(this.m_Label_Config);
        this.m_GroupBoxShares.Controls.Add(this.m_PictureBoxConfig);
        this.m_GroupBoxShares.Controls.Add(this.m_TextBoxPath_Config);
        this.m_GroupBoxShares.Controls.Add(this.m_TextBox_Config);
        this.m_GroupBoxShares.Controls.Add(this.m_LabelLib4);
        this.m_GroupBoxShares.Controls.Add(this.m_PictureBoxLib4);
        this.m_GroupBoxShares.Controls.Add(this.m_TextBoxpath_Lib4);
        this.m_GroupBoxShares.Controls.Add(this.m_TextBox_Lib4);
        this.m_GroupBoxShares.Controls.Add(this.m_LabelHeaderName);
        this.m_GroupBoxShares.Controls.Add(this.m_LabelHeaderNetworkPath);
        this.m_GroupBoxShares.Controls.Add(this.m_PictureBoxDni);
        this.m_GroupBoxShares.Controls.Add(this.m_LabelHeaderShared);
        this.m_GroupBoxShares.Controls.Add(this.m_LabelDescription);
        this.m_GroupBoxShares.Controls.Add(this.m_TextBoxLib3_PhoneRecord);
        this.m_GroupBoxShares.Controls.Add(this.m_PictureBoxScanner);
        this.m_GroupBoxShares.Controls.Add(this.m_LabelHeaderFolder);
        this.m_GroupBoxShares.Controls.Add(this.m_PictureBoxLib3_RemoteUploadRecords);
        this.m_GroupBoxShares.Controls.Add(this.m_LabelLib3_PhoneRecords);
        this.m_GroupBoxShares.Controls.Add(this.m_PictureBoxLib3_PhoneRecords);
        this.m_GroupBoxShares.Controls.Add(this.m_LabelDNI);
        this.m_GroupBoxShares.Controls.Add(this.m_LabelScanner);
        this.m_GroupBoxShares.Controls.Add(this.m_GroupBoxSeparator);
        this.m_GroupBoxShares.Controls.Add(this.m_LabelLib3_RemoteUploadRecords);
        this.m_GroupBoxShares.Controls.Add(this.m_TextBoxPath_Lib3_RemoteUploadRecords);
        this.m_GroupBoxShares.Controls.Add(this.m_TextBox_Dni);
        this.m_GroupBoxShares.Controls.Add(this.m_TextBoxPath_Scanner);
        this.m_GroupBoxShares.Controls.Add(this.m_TextBox_Scanner);
        this.m_GroupBoxShares.Controls.Add(this.m_TextBoxPath_Dni);
        this.m_GroupBoxShares.Controls.Add(this.txtTextBoxLib3_RemoteUploadRecord);
        this.m_GroupBoxShares.Controls.Add(this.m_TextBoxPath_Lib3_PhoneRecords);
        this.m_GroupBoxShares.Location = new Point(12, 72);
        this.m_GroupBoxShares.Name = StringTable.bf(83178850);
        this.m_GroupBoxShares.Size = new Size(677, 315);
        this.m_GroupBoxShares.TabIndex = 1;
        this.m_GroupBoxShares.TabStop = false;
        this.m_GroupBoxShares.Text = StringTable.bf(83178783);
        // 
        // m_Label_Certificates
        // 
        this.m_Label_Certificates.AutoSize = true;
        this.m_Label_Certificates.Location = new Point(60, 281);
        this.m_Label_Certificates.Name = StringTable.bf(83178806);
        this.m_Label_Certificates.Size = new Size(54, 13);
        this.m_Label_Certificates.TabIndex = 54;
        this.m_Label_Certificates.Text = StringTable.bf(83178795);
        // 
        // m_PictureBox_Certificates
        // 
        this.m_PictureBox_Certificates.Location = new Point(613, 276);
        this.m_PictureBox_Certificates.Name = StringTable.bf(83178713);
        this.m_PictureBox_Certificates.Size = new Size(24, 24);
        this.m_PictureBox_Certificates.SizeMode = PictureBoxSizeMode.CenterImage;
        this.m_PictureBox_Certificates.TabIndex = 53;
        this.m_PictureBox_Certificates.TabStop = false;
        // 
        // m_TextBoxPath_Certificates
        // 
        this.m_TextBoxPath_Certificates.BackColor = Color.White;
        this.m_TextBoxPath_Certificates.Location = new Point(364, 278);
        this.m_TextBoxPath_Certificates.Name = StringTable.bf(83178748);
        this.m_TextBoxPath_Certificates.ReadOnly = true;
        this.m_TextBoxPath_Certificates.Size = new Size(221, 20);
        this.m_TextBoxPath_Certificates.TabIndex = 52;
        // 
        // m_TextBox_Certificates
        // 
        this.m_TextBox_Certificates.BackColor = Color.White;
        this.m_TextBox_Certificates.Location = new Point(126, 278);
        this.m_TextBox_Certificates.Name = StringTable.bf(83178652);
        this.m_TextBox_Certificates.ReadOnly = true;
        this.m_TextBox_Certificates.Size = new Size(221, 20);
        this.m_TextBox_Certificates.TabIndex = 51;
        // 
        // m_Label_Records
        // 
        this.m_Label_Records.AutoSize = true;
        this.m_Label_Records.Location = new Point(17, 256);
        this.m_Label_Records.Name = StringTable.bf(83178684);
        this.m_Label_Records.Size = new Size(97, 13);
        this.m_Label_Records.TabIndex = 50;
        this.m_Label_Records.Text = StringTable.bf(83178583);
        // 
        // m_PictureBox_Records
        // 
        this.m_PictureBox_Records.Location = new Point(613, 251);
        this.m_PictureBox_Records.Name = StringTable.bf(83178575);
        this.m_PictureBox_Records.Size = new Size(24, 24);
        this.m_PictureBox_Records.SizeMode = PictureBoxSizeMode.CenterImage;
        this.m_PictureBox_Records.TabIndex = 49;
        this.m_PictureBox_Records.TabStop = false;
        // 
        // m_TextBoxPath_Records
        // 
        this.m_TextBoxPath_Records.BackColor = Color.White;
        this.m_TextBoxPath_Records.Location = new Point(364, 253);
        this.m_TextBoxPath_Records.Name = StringTable.bf(83178616);
        this.m_TextBoxPath_Records.ReadOnly = true;
        this.m_TextBoxPath_Records.Size = new Size(221, 20);
        this.m_TextBoxPath_Records.TabIndex = 48;
        // 
        // m_TextBox_Records
        // 
        this.m_TextBox_Records.BackColor = Color.White;
        this.m_TextBox_Records.Location = new Point(126, 253);
        this.m_TextBox_Records.Name = StringTable.bf(83178526);
        this.m_TextBox_Records.ReadOnly = true;
        this.m_TextBox_Records.Size = new Size(221, 20);
        this.m_TextBox_Records.TabIndex = 47;
        // 
        // m_Label_Config
        // 
        this.m_Label_Config.AutoSize = true;
        this.m_Label_Config.Location = new Point(13, 231);
        this.m_Label_Config.Name = StringTable.bf(83178548);
        this.m_Label_Config.Size = new Size(101, 13);
        this.m_Label_Config.TabIndex = 46;
        this.m_Label_Config.Text = StringTable.bf(83178540);
        // 
        // m_PictureBoxConfig
        // 
        this.m_PictureBoxConfig.Location = new Point(613, 226);
        this.m_PictureBoxConfig.Name = StringTable.bf(83179461);
        this.m_PictureBoxConfig.Size = new Size(24, 24);
        this.m_PictureBoxConfig.SizeMode = PictureBoxSizeMode.CenterImage;
        this.m_PictureBoxConfig.TabIndex = 45;
        this.m_PictureBoxConfig.TabStop = false;
        // 
        // m_TextBoxPath_Config
        // 
        this.m_TextBoxPath_Config.BackColor = Color.White;
        this.m_TextBoxPath_Config.Location = new Point(364, 228);
        this.m_TextBoxPath_Config.Name = StringTable.bf(83179519);
        this.m_TextBoxPath_Config.ReadOnly = true;
        this.m_TextBoxPath_Config.Size = new Size(221, 20);
        this.m_TextBoxPath_Config.TabIndex = 13;
        // 
        // m_TextBox_Config
        // 
        this.m_TextBox_Config.BackColor = Color.White;
        this.m_TextBox_Config.Location = new Point(126, 228);
        this.m_TextBox_Config.Name = StringTable.bf(83179410);
        this.m_TextBox_Config.ReadOnly = true;
        this.m_TextBox_Config.Size = new Size(221, 20);
        this.m_TextBox_Config.TabIndex = 12;
        // 
        // m_LabelLib4
        // 
        this.m_LabelLib4.AutoSize = true;
        this.m_LabelLib4.Location = new Point(6, 206);
        this.m_LabelLib4.Name = StringTable.bf(83179401);
        this.m_LabelLib4.Size = new Size(108, 13);
        this.m_LabelLib4.TabIndex = 42;
        this.m_LabelLib4.Text = StringTable.bf(83179436);
        // 
        // m_PictureBoxLib4
        // 
        this.m_PictureBoxLib4.Location = new Point(613, 201);
        this.m_PictureBoxLib4.Name = StringTable.bf(83179331);
        this.m_PictureBoxLib4.Size = new Size(24, 24);
        this.m_PictureBoxLib4.SizeMode = PictureBoxSizeMode.CenterImage;
        this.m_PictureBoxLib4.TabIndex = 41;
        this.m_PictureBoxLib4.TabStop = false;
        // 
        // m_TextBoxpath_Lib4
        // 
        this.m_TextBoxpath_Lib4.BackColor = Color.White;
        this.m_TextBoxpath_Lib4.Location = new Point(364, 203);
        this.m_TextBoxpath_Lib4.Name = StringTable.bf(83179384);
        this.m_TextBoxpath_Lib4.ReadOnly = true;
        this.m_TextBoxpath_Lib4.Size = new Size(221, 20);
        this.m_TextBoxpath_Lib4.TabIndex = 11;
        // 
        // m_TextBox_Lib4
        // 
        this.m_TextBox_Lib4.BackColor = Color.White;
        this.m_TextBox_Lib4.Location = new Point(126, 203);
        this.m_TextBox_Lib4.Name = StringTable.bf(83179290);
        this.m_TextBox_Lib4.ReadOnly = true;
        this.m_TextBox_Lib4.Size = new Size(221, 20);
        this.m_TextBox_Lib4.TabIndex = 10;
        // 
        // m_LabelHeaderName
        // 
        this.m_LabelHeaderName.AutoSize = true;
        this.m_LabelHeaderName.Font = new Font(StringTable.bf(83178093), 8.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
        this.m_LabelHeaderName.Location = new Point(187, 57);
        this.m_LabelHeaderName.Name = StringTable.bf(83179324);
        this.m_LabelHeaderName.Size = new Size(102, 13);
        this.m_LabelHeaderName.TabIndex = 1;
        this.m_LabelHeaderName.Text = StringTable.bf(83179297);
        // 
        // m_LabelHeaderNetworkPath
        // 
        this.m_LabelHeaderNetworkPath.AutoSize = true;
        this.m_LabelHeaderNetworkPath.Font = new Font(StringTable.bf(83178093), 8.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
        this.m_LabelHeaderNetworkPath.Location = new Point(428, 57);
        this.m_LabelHeaderNetworkPath.Name = StringTable.bf(83179224);
        this.m_LabelHeaderNetworkPath.Size = new Size(92, 13);
        this.m_LabelHeaderNetworkPath.TabIndex = 2;
        this.m_LabelHeaderNetworkPath.Text = StringTable.bf(83179213);
        // 
        // m_PictureBoxDni
        // 
        this.m_PictureBoxDni.Location = new Point(613, 126);
        this.m_PictureBoxDni.Name = StringTable.bf(83179257);
        this.m_PictureBoxDni.Size = new Size(24, 24);
        this.m_PictureBoxDni.SizeMode = PictureBoxSizeMode.CenterImage;
        this.m_PictureBoxDni.TabIndex = 38;
        this.m_PictureBoxDni.TabStop = false;
        // 
        // m_LabelHeaderShared
        // 
        this.m_LabelHeaderShared.Font = new Font(StringTable.bf(83178093), 8.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
        this.m_LabelHeaderShared.Location = new Point(586, 42);
        this.m_LabelHeaderShared.Name = StringTable.bf(83179152);
        this.m_LabelHeaderShared.Size = new Size(79, 28);
        this.m_LabelHeaderShared.TabIndex = 3;
        this.m_LabelHeaderShared.Text = StringTable.bf(83179141);
        this.m_LabelHeaderShared.TextAlign = ContentAlignment.MiddleCenter;
        // 
        // m_LabelDescription
        // 
        this.m_LabelDescription.AutoSize = true;
        this.m_LabelDescription.Font = new Font(StringTable.bf(83178093), 8.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
        this.m_LabelDescription.Location = new Point(9, 26);
        this.m_LabelDescription.Name = StringTable.bf(83179195);
        this.m_LabelDescription.Size = new Size(415, 13);
        this.m_LabelDescription.TabIndex = 0;
        this.m_LabelDescription.Text = StringTable.bf(83179180);
        // 
        // m_TextBoxLib3_PhoneRecord
        // 
        this.m_TextBoxLib3_PhoneRecord.BackColor = Color.White;
        this.m_TextBoxLib3_PhoneRecord.Location = new Point(126, 78);
        this.m_TextBoxLib3_PhoneRecord.Name = StringTable.bf(83179024);
        this.m_TextBoxLib3_PhoneRecord.ReadOnly = true;
        this.m_TextBoxLib3_PhoneRecord.Size = new Size(221, 20);
        this.m_TextBoxLib3_PhoneRecord.TabIndex = 0;
        // 
        // m_PictureBoxScanner
        // 
        this.m_PictureBoxScanner.Location = new Point(613, 151);
        this.m_PictureBoxScanner.Name = StringTable.bf(83179058);
        this.m_PictureBoxScanner.Size = new Size(24, 24);
        this.m_PictureBoxScanner.SizeMode = PictureBoxSizeMode.CenterImage;
        this.m_PictureBoxScanner.TabIndex = 36;
        this.m_PictureBoxScanner.TabStop = false;
        // 
        // m_LabelHeaderFolder
        // 
        this.m_LabelHeaderFolder.AutoSize = true;
        this.m_LabelHeaderFolder.Font = new Font(StringTable.bf(83178093), 8.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
        this.m_LabelHeaderFolder.Location = new Point(29, 56);
        this.m_LabelHeaderFolder.Name = StringTable.bf(83179041);
        this.m_LabelHeaderFolder.Size = new Size(80, 13);
        this.m_LabelHeaderFolder.TabIndex = 5;
        this.m_LabelHeaderFolder.Text = StringTable.bf(83175890);
        // 
        // m_PictureBoxLib3_RemoteUploadRecords
        // 
        this.m_PictureBoxLib3_RemoteUploadRecords.Location = new Point(613, 176);
        this.m_PictureBoxLib3_RemoteUploadRecords.Name = StringTable.bf(83175872);
        this.m_PictureBoxLib3_RemoteUploadRecords.Size = new Size(24, 24);
        this.m_PictureBoxLib3_RemoteUploadRecords.SizeMode = PictureBoxSizeMode.CenterImage;
        this.m_PictureBoxLib3_RemoteUploadRecords.TabIndex = 35;
        this.m_PictureBoxLib3_RemoteUploadRecords.TabStop = false;
        // 
        // m_LabelLib3_PhoneRecords
        // 
        this.m_LabelLib3_PhoneRecords.AutoSize = true;
        this.m_LabelLib3_PhoneRecords.Location = new Point(35, 81);
        this.m_LabelLib3_PhoneRecords.Name = StringTable.bf(83175929);
        this.m_LabelLib3_PhoneRecords.Size = new Size(79, 13);
        this.m_LabelLib3_PhoneRecords.TabIndex = 7;
        this.m_LabelLib3_PhoneRecords.Text = StringTable.bf(83175837);
        // 
        // m_PictureBoxLib3_PhoneRecords
        // 
        this.m_PictureBoxLib3_PhoneRecords.Location = new Point(613, 76);
        this.m_PictureBoxLib3_PhoneRecords.Name = StringTable.bf(83175860);
        this.m_PictureBoxLib3_PhoneRecords.Size = new Size(24, 24);
        this.m_PictureBoxLib3_PhoneRecords.SizeMode = PictureBoxSizeMode.CenterImage;
        this.m_PictureBoxLib3_PhoneRecords.TabIndex = 33;
        this.m_PictureBoxLib3_PhoneRecords.TabStop = false;
        // 
        // m_LabelDNI
        // 
        this.m_LabelDNI.AutoSize = true;
        this.m_LabelDNI.Location = new Point(68, 131);
        this.m_LabelDNI.Name = StringTable.bf(83175850);
        this.m_LabelDNI.Size = new Size(46, 13);
        this.m_LabelDNI.TabIndex = 10;
        this.m_LabelDNI.Text = StringTable.bf(83175747);
        // 
        // m_LabelScanner
        // 
        this.m_LabelScanner.AutoSize = true;
        this.m_LabelScanner.Location = new Point(37, 156);
        this.m_LabelScanner.Name = StringTable.bf(83175794);
        this.m_LabelScanner.Size = new Size(77, 13);
        this.m_LabelScanner.TabIndex = 13;
        this.m_LabelScanner.Text = StringTable.bf(83175791);
        // 
        // m_GroupBoxSeparator
        // 
        this.m_GroupBoxSeparator.Location = new Point(11, 72);
        this.m_GroupBoxSeparator.Name = StringTable.bf(83175706);
        this.m_GroupBoxSeparator.Size = new Size(655, 2);
        this.m_GroupBoxSeparator.TabIndex = 25;
        this.m_GroupBoxSeparator.TabStop = false;
        // 
        // m_LabelLib3_RemoteUploadRecords
        // 
        this.m_LabelLib3_RemoteUploadRecords.AutoSize = true;
        this.m_LabelLib3_RemoteUploadRecords.Location = new Point(6, 181);
        this.m_LabelLib3_RemoteUploadRecords.Name = StringTable.bf(83175732);
        this.m_LabelLib3_RemoteUploadRecords.Size = new Size(108, 13);
        this.m_LabelLib3_RemoteUploadRecords.TabIndex = 14;
        this.m_LabelLib3_RemoteUploadRecords.Text = StringTable.bf(83175723);
        // 
        // m_TextBoxPath_Lib3_RemoteUploadRecords
        // 
        this.m_TextBoxPath_Lib3_RemoteUploadRecords.BackColor = Color.White;
        this.m_TextBoxPath_Lib3_RemoteUploadRecords.Location = new Point(364, 178);
        this.m_TextBoxPath_Lib3_RemoteUploadRecords.Name = StringTable.bf(83175630);
        this.m_TextBoxPath_Lib3_RemoteUploadRecords.ReadOnly = true;
        this.m_TextBoxPath_Lib3_RemoteUploadRecords.Size = new Size(221, 20);
        this.m_TextBoxPath_Lib3_RemoteUploadRecords.TabIndex = 9;
        // 
        // m_TextBox_Dni
        // 
        this.m_TextBox_Dni.BackColor = Color.White;
        this.m_TextBox_Dni.Location = new Point(126, 128);
        this.m_TextBox_Dni.Name = StringTable.bf(83175648);
        this.m_TextBox_Dni.ReadOnly = true;
        this.m_TextBox_Dni.Size = new Size(221, 20);
        this.m_TextBox_Dni.TabIndex = 4;
        // 
        // m_TextBoxPath_Scanner
        // 
        this.m_TextBoxPath_Scanner.BackColor = Color.White;
        this.m_TextBoxPath_Scanner.Location = new Point(364, 153);
        this.m_TextBoxPath_Scanner.Name = StringTable.bf(83175556);
        this.m_TextBoxPath_Scanner.ReadOnly = true;
        this.m_TextBoxPath_Scanner.Size = new Size(221, 20);
        this.m_TextBoxPath_Scanner.TabIndex = 7;
        // 
        // m_TextBox_Scanner
        // 
        this.m_TextBox_Scanner.BackColor = Color.White;
        this.m_TextBox_Scanner.Location = new Point(126, 153);
        this.m_TextBox_Scanner.Name = StringTable.bf(83175612);
        this.m_TextBox_Scanner.ReadOnly = true;
        this.m_TextBox_Scanner.Size = new Size(221, 20);
        this.m_TextBox_Scanner.TabIndex = 6;
        // 
        // m_TextBoxPath_Dni
        // 
        this.m_TextBoxPath_Dni.BackColor = Color.White;
        this.m_TextBoxPath_Dni.Location = new Point(364, 128);
        this.m_TextBoxPath_Dni.Name = StringTable.bf(83175508);
        this.m_TextBoxPath_Dni.ReadOnly = true;
        this.m_TextBoxPath_Dni.Size = new Size(221, 20);
        this.m_TextBoxPath_Dni.TabIndex = 5;
        // 
        // txtTextBoxLib3_RemoteUploadRecord
        // 
        this.txtTextBoxLib3_RemoteUploadRecord.BackColor = Color.White;
        this.txtTextBoxLib3_RemoteUploadRecord.Location = new Point(126, 178);
        this.txtTextBoxLib3_RemoteUploadRecord.Name = StringTable.bf(83175496);
        this.txtTextBoxLib3_RemoteUploadRecord.ReadOnly = true;
        this.txtTextBoxLib3_RemoteUploadRecord.Size = new Size(221, 20);
        this.txtTextBoxLib3_RemoteUploadRecord.TabIndex = 8;
        // 
        // m_TextBoxPath_Lib3_PhoneRecords
        // 
        this.m_TextBoxPath_Lib3_PhoneRecords.BackColor = Color.White;
        this.m_TextBoxPath_Lib3_PhoneRecords.Location = new Point(364, 78);
        this.m_TextBoxPath_Lib3_PhoneRecords.Name = StringTable.bf(83175530);
        this.m_TextBoxPath_Lib3_PhoneRecords.ReadOnly = true;
        this.m_TextBoxPath_Lib3_PhoneRecords.Size = new Size(221, 20);
        this.m_TextBoxPath_Lib3_PhoneRecords.TabIndex = 1;
        // 
        // m_GroupBoxSqlServer
        // 
        this.m_GroupBoxSqlServer.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
        this.m_GroupBoxSqlServer.Controls.Add(this.m_PictureBoxSqlServerIsServiceRunning_StartType_automatic);
        this.m_GroupBoxSqlServer.Controls.Add(this.m_LabelSqlServerStartType);
        this.m_GroupBoxSqlServer.Controls.Add(this.m_PictureBoxSqlServerIsServiceRunning);
        this.m_GroupBoxSqlServer.Controls.Add(this.m_LabelSqlServerServiceRunning);
        this.m_GroupBoxSqlServer.Controls.Add(this.m_PictureBoxIsEnabledSQLExpressRemoteding);
        this.m_GroupBoxSqlServer.Controls.Add(this.m_LabelSqlExpressRemote);
        this.m_GroupBoxSqlServer.Location = new Point(12, 394);
        this.m_GroupBoxSqlServer.Name = StringTable.bf(83175436);
        this.m_GroupBoxSqlServer.Size = new Size(675, 64);
        this.m_GroupBoxSqlServer.TabIndex = 2;
        this.m_GroupBoxSqlServer.TabStop = false;
        this.m_GroupBoxSqlServer.Text = StringTable.bf(83175485);
        // 
        // m_PictureBoxSqlServerIsServiceRunning_StartType_automatic
        // 
        this.m_PictureBoxSqlServerIsServiceRunning_StartType_automatic.Location = new Point(613, 26);
        this.m_PictureBoxSqlServerIsServiceRunning_StartType_automatic.Name = StringTable.bf(83176415);
        this.m_PictureBoxSqlServerIsServiceRunning_StartType_automatic.Size = new Size(24, 24);
        this.m_PictureBoxSqlServerIsServiceRunning_StartType_automatic.SizeMode = PictureBoxSizeMode.CenterImage;
        this.m_PictureBoxSqlServerIsServiceRunning_StartType_automatic.TabIndex = 44;
        this.m_PictureBoxSqlServerIsServiceRunning_StartType_automatic.TabStop = false;
        // 
        // m_LabelSqlServerStartType
        // 
        this.m_LabelSqlServerStartType.AutoSize = true;
        this.m_LabelSqlServerStartType.Location = new Point(444, 32);
        this.m_LabelSqlServerStartType.Name = StringTable.bf(83176421);
        this.m_LabelSqlServerStartType.Size = new Size(163, 13);
        this.m_LabelSqlServerStartType.TabIndex = 43;
        this.m_LabelSqlServerStartType.Text = StringTable.bf(83176342);
        // 
        // m_PictureBoxSqlServerIsServiceRunning
        // 
        this.m_PictureBoxSqlServerIsServiceRunning.Location = new Point(366, 26);
        this.m_PictureBoxSqlServerIsServiceRunning.Name = StringTable.bf(83176369);
        this.m_PictureBoxSqlServerIsServiceRunning.Size = new Size(24, 24);
        this.m_PictureBoxSqlServerIsServiceRunning.SizeMode = PictureBoxSizeMode.CenterImage;
        this.m_PictureBoxSqlServerIsServiceRunning.TabIndex = 42;
        this.m_PictureBoxSqlServerIsServiceRunning.TabStop = false;
        // 
        // m_LabelSqlServerServiceRunning
        // 
        this.m_LabelSqlServerServiceRunning.AutoSize = true;
        this.m_LabelSqlServerServiceRunning.Location = new Point(217, 32);
        this.m_LabelSqlServerServiceRunning.Name = StringTable.bf(83176286);
        this.m_LabelSqlServerServiceRunning.Size = new Size(143, 13);
        this.m_LabelSqlServerServiceRunning.TabIndex = 41;
        this.m_LabelSqlServerServiceRunning.Text = StringTable.bf(83176259);
        // 
        // m_PictureBoxIsEnabledSQLExpressRemoteding
        // 
        this.m_PictureBoxIsEnabledSQLExpressRemoteding.Location = new Point(120, 26);
        this.m_PictureBoxIsEnabledSQLExpressRemoteding.Name = StringTable.bf(83176302);
        this.m_PictureBoxIsEnabledSQLExpressRemoteding.Size = new Size(24, 24);
        this.m_PictureBoxIsEnabledSQLExpressRemoteding.SizeMode = PictureBoxSizeMode.CenterImage;
        this.m_PictureBoxIsEnabledSQLExpressRemoteding.TabIndex = 40;
        this.m_PictureBoxIsEnabledSQLExpressRemoteding.TabStop = false;
        // 
        // m_LabelSqlExpressRemote
        // 
        this.m_LabelSqlExpressRemote.AutoSize = true;
        this.m_LabelSqlExpressRemote.Location = new Point(8, 32);
        this.m_LabelSqlExpressRemote.Name = StringTable.bf(83176195);
        this.m_LabelSqlExpressRemote.Size = new Size(106, 13);
        this.m_LabelSqlExpressRemote.TabIndex = 39;
        this.m_LabelSqlExpressRemote.Text = StringTable.bf(83176244);
        // 
        // m_ImageList1
        // 
        this.m_ImageList1.ImageStream = ((ImageListStreamer)(resources.GetObject(StringTable.bf(83176234))));
        this.m_ImageList1.TransparentColor = Color.Transparent;
        this.m_ImageList1.Images.SetKeyName(0, StringTable.bf(83176143));
        this.m_ImageList1.Images.SetKeyName(1, StringTable.bf(83176188));
        // 
        // m_LabelRootFolder
        // 
        this.m_LabelRootFolder.AutoSize = true;
        this.m_LabelRootFolder.Font = new Font(StringTable.bf(83178093), 8.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
        this.m_LabelRootFolder.Location = new Point(73, 15);
        this.m_LabelRootFolder.Name = StringTable.bf(83176174);
        this.m_LabelRootFolder.Size = new Size(106, 13);
        this.m_LabelRootFolder.TabIndex = 8;
        this.m_LabelRootFolder.Text = StringTable.bf(83176083);
        // 
        // m_TextBoxRootFolder
        // 
        this.m_TextBoxRootFolder.BackColor = Color.White;
        this.m_TextBoxRootFolder.Location = new Point(185, 12);
        this.m_TextBoxRootFolder.Multiline = true;
        this.m_TextBoxRootFolder.Name = StringTable.bf(83176075);
        this.m_TextBoxRootFolder.ReadOnly = true;
        this.m_TextBoxRootFolder.Size = new Size(412, 41);
        this.m_TextBoxRootFolder.TabIndex = 0;
        // 
        // m_PictureBoxLogo
        // 
        this.m_PictureBoxLogo.Image = ((Image)(resources.GetObject(StringTable.bf(83176110))));
        this.m_PictureBoxLogo.Location = new Point(15, 12);
        this.m_PictureBoxLogo.Name = StringTable.bf(83176006);
        this.m_PictureBoxLogo.Size = new Size(50, 41);
        this.m_PictureBoxLogo.SizeMode = PictureBoxSizeMode.AutoSize;
        this.m_PictureBoxLogo.TabIndex = 10;
        this.m_PictureBoxLogo.TabStop = false;
        // 
        // m_timer1
        // 
        this.m_timer1.Interval = 250;
        this.m_timer1.Tick += new EventHandler(this.m_timer1_Tick);
        // 
        // m_GroupBoxCertificates
        // 
        this.m_GroupBoxCertificates.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
        this.m_GroupBoxCertificates.Controls.Add(this.m_PictureBoxIsCertificateEnabled_IIS);
        this.m_GroupBoxCertificates.Controls.Add(this.m_LabelIISCertificate);
        this.m_GroupBoxCertificates.Controls.Add(this.m_PictureBoxIsCertificateEnabled_SQLExpress);
        this.m_GroupBoxCertificates.Controls.Add(this.m_LabelSqlExpressCertificate);
        this.m_GroupBoxCertificates.Controls.Add(this.m_PictureBoxIsCertificateEnabled);
        this.m_GroupBoxCertificates.Controls.Add(this.m_LabelCertificate);
        this.m_GroupBoxCertificates.Location = new Point(12, 473);
        this.m_GroupBoxCertificates.Name = StringTable.bf(83176052);
        this.m_GroupBoxCertificates.Size = new Size(675, 64);
        this.m_GroupBoxCertificates.TabIndex = 13;
        this.m_GroupBoxCertificates.TabStop = false;
        this.m_GroupBoxCertificates.Text = StringTable.bf(83176034);
        // 
        // m_PictureBoxIsCertificateEnabled_IIS
        // 
        this.m_PictureBoxIsCertificateEnabled_IIS.Location = new Point(614, 26);
        this.m_PictureBoxIsCertificateEnabled_IIS.Name = StringTable.bf(83175965);
        this.m_PictureBoxIsCertificateEnabled_IIS.Size = new Size(24, 24);
        this.m_PictureBoxIsCertificateEnabled_IIS.SizeMode = PictureBoxSizeMode.CenterImage;
        this.m_PictureBoxIsCertificateEnabled_IIS.TabIndex = 44;
        this.m_PictureBoxIsCertificateEnabled_IIS.TabStop = false;
        // 
        // m_LabelIISCertificate
        // 
        this.m_LabelIISCertificate.AutoSize = true;
        this.m_LabelIISCertificate.Location = new Point(444, 32);
        this.m_LabelIISCertificate.Name = StringTable.bf(83175997);
        this.m_LabelIISCertificate.Size = new Size(146, 13);
        this.m_LabelIISCertificate.TabIndex = 43;
        this.m_LabelIISCertificate.Text = StringTable.bf(83176912);
        // 
        // m_PictureBoxIsCertificateEnabled_SQLExpress
        // 
        this.m_PictureBoxIsCertificateEnabled_SQLExpress.Location = new Point(366, 26);
        this.m_PictureBoxIsCertificateEnabled_SQLExpress.Name = StringTable.bf(83176958);
        this.m_PictureBoxIsCertificateEnabled_SQLExpress.Size = new Size(24, 24);
        this.m_PictureBoxIsCertificateEnabled_SQLExpress.SizeMode = PictureBoxSizeMode.CenterImage;
        this.m_PictureBoxIsCertificateEnabled_SQLExpress.TabIndex = 42;
        this.m_PictureBoxIsCertificateEnabled_SQLExpress.TabStop = false;
        // 
        // m_LabelSqlExpressCertificate
        // 
        this.m_LabelSqlExpressCertificate.AutoSize = true;
        this.m_LabelSqlExpressCertificate.Location = new Point(217, 32);
        this.m_LabelSqlExpressCertificate.Name = StringTable.bf(83176862);
        this.m_LabelSqlExpressCertificate.Size = new Size(78, 13);
        this.m_LabelSqlExpressCertificate.TabIndex = 41;
        this.m_LabelSqlExpressCertificate.Text = StringTable.bf(83176885);
        // 
        // m_PictureBoxIsCertificateEnabled
        // 
        this.m_PictureBoxIsCertificateEnabled.Location = new Point(120, 26);
        this.m_PictureBoxIsCertificateEnabled.Name = StringTable.bf(83176878);
        this.m_PictureBoxIsCertificateEnabled.Size = new Size(24, 24);
        this.m_PictureBoxIsCertificateEnabled.SizeMode = PictureBoxSizeMode.CenterImage;
        this.m_PictureBoxIsCertificateEnabled.TabIndex = 40;
        this.m_PictureBoxIsCertificateEnabled.TabStop = false;
        // 
        // m_LabelCertificate
        // 
        this.m_LabelCertificate.AutoSize = true;
        this.m_LabelCertificate.Location = new Point(8, 32);
        this.m_LabelCertificate.Name = StringTable.bf(83176779);
        this.m_LabelCertificate.Size = new Size(88, 13);
        this.m_LabelCertificate.TabIndex = 39;
        this.m_LabelCertificate.Text = StringTable.bf(83176813);
        // 
        // m_TextBoxBackUp
        // 
        this.m_TextBoxBackUp.BackColor = Color.White;
        this.m_TextBoxBackUp.Location = new Point(126, 103);
        this.m_TextBoxBackUp.Name = StringTable.bf(83176706);
        this.m_TextBoxBackUp.ReadOnly = true;
        this.m_TextBoxBackUp.Size = new Size(221, 20);
        this.m_TextBoxBackUp.TabIndex = 55;
        // 
        // m_LabelBackUp
        // 
        this.m_LabelBackUp.AutoSize = true;
        this.m_LabelBackUp.Location = new Point(29, 106);
        this.m_LabelBackUp.Name = StringTable.bf(83176740);
        this.m_LabelBackUp.Size = new Size(85, 13);
        this.m_LabelBackUp.TabIndex = 57;
        this.m_LabelBackUp.Text = StringTable.bf(83176664);
        // 
        // m_PictureBoxPath_BackUp
        // 
        this.m_PictureBoxPath_BackUp.Location = new Point(613, 101);
        this.m_PictureBoxPath_BackUp.Name = StringTable.bf(83176691);
        this.m_PictureBoxPath_BackUp.Size = new Size(24, 24);
        this.m_PictureBoxPath_BackUp.SizeMode = PictureBoxSizeMode.CenterImage;
        this.m_PictureBoxPath_BackUp.TabIndex = 58;
        this.m_PictureBoxPath_BackUp.TabStop = false;
        // 
        // m_TextBoxPath_Backup
        // 
        this.m_TextBoxPath_Backup.BackColor = Color.White;
        this.m_TextBoxPath_Backup.Location = new Point(364, 103);
        this.m_TextBoxPath_Backup.Name = StringTable.bf(83176681);
        this.m_TextBoxPath_Backup.ReadOnly = true;
        this.m_TextBoxPath_Backup.Size = new Size(221, 20);
        this.m_TextBoxPath_Backup.TabIndex = 56;
        // 
        // SqlServerConfigForm
        // 
        this.AutoScaleDimensions = new SizeF(6F, 13F);
        this.AutoScaleMode = AutoScaleMode.Font;
        this.ClientSize = new Size(701, 634);
        this.Controls.Add(this.m_GroupBoxCertificates);
        this.Controls.Add(this.m_PictureBoxLogo);
        this.Controls.Add(this.m_TextBoxRootFolder);
        this.Controls.Add(this.m_LabelRootFolder);
        this.Controls.Add(this.m_LabelOpen);
        this.Controls.Add(this.m_PanelButtons);
        this.Controls.Add(this.m_GroupBoxShares);
        this.Controls.Add(this.m_GroupBoxSqlServer);
        this.FormBorderStyle = FormBorderStyle.FixedDialog;
        this.Icon = ((Icon)(resources.GetObject(StringTable.bf(83176587))));
        this.MaximizeBox = false;
        this.MinimizeBox = false;
        this.Name = StringTable.bf(83176632);
        this.Text = StringTable.bf(83176619);
        this.m_PanelButtons.ResumeLayout(false);
        this.m_GroupBoxShares.ResumeLayout(false);
        this.m_GroupBoxShares.PerformLayout();
        ((ISupportInitialize)(this.m_PictureBox_Certificates)).EndInit();
        ((ISupportInitialize)(this.m_PictureBox_Records)).EndInit();
        ((ISupportInitialize)(this.m_PictureBoxConfig)).EndInit();
        ((ISupportInitialize)(this.m_PictureBoxLib4)).EndInit();
        ((ISupportInitialize)(this.m_PictureBoxDni)).EndInit();
        ((ISupportInitialize)(this.m_PictureBoxScanner)).EndInit();
        ((ISupportInitialize)(this.m_PictureBoxLib3_RemoteUploadRecords)).EndInit();
        ((ISupportInitialize)(this.m_PictureBoxLib3_PhoneRecords)).EndInit();
        this.m_GroupBoxSqlServer.ResumeLayout(false);
        this.m_GroupBoxSqlServer.PerformLayout();
        ((ISupportInitialize)(this.m_PictureBoxSqlServerIsServiceRunning_StartType_automatic)).EndInit();
        ((ISupportInitialize)(this.m_PictureBoxSqlServerIsServiceRunning)).EndInit();
        ((ISupportInitialize)(this.m_PictureBoxIsEnabledSQLExpressRemoteding)).EndInit();
        ((ISupportInitialize)(this.m_PictureBoxLogo)).EndInit();
        this.m_GroupBoxCertificates.ResumeLayout(false);
        this.m_GroupBoxCertificates.PerformLayout();
        ((ISupportInitialize)(this.m_PictureBoxIsCertificateEnabled_IIS)).EndInit();
        ((ISupportInitialize)(this.m_PictureBoxIsCertificateEnabled_SQLExpress)).EndInit();
        ((ISupportInitialize)(this.m_PictureBoxIsCertificateEnabled)).EndInit();
        ((ISupportInitialize)(this.m_PictureBoxPath_BackUp)).EndInit();
        this.ResumeLayout(false);
        this.PerformLayout();
    }
}
