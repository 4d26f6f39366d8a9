/*
 * Runs a three-step certificate workflow against a remote certificate web service and a SQL Server
 * SYSPARAM table: request two certificate numbers, download the certificate files into a local
 * folder, then install them into the local machine certificate stores. Progress between steps (two
 * numbers, two flags and the last chosen folder) is kept in RegistrySettings, and UpdateControls
 * reads it to enable buttons and set the status icons. The constructor must set up the log file,
 * keys, download path, SYSPARAM values and service client before any button can work. With
 * AUTODOWNLOAD as the first argument, the Load handler runs the three steps in order without
 * dialogs and then exits. Every message goes through the static ShowMessage, which writes to the
 * log before deciding whether to show a box.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Security.Cryptography.X509Certificates;
using System.Security.Cryptography;
using System.Data.SqlClient;
using System.IO;
using System.Net;
using System.Net.Security;
using GARTELIX.Global;

namespace GARTELIX.CertificateStoreManager
{
    /// <summary>
    /// The static fields silentMode and logFilePath are shared so that static helpers such as
    /// ShowMessage and ValidateCertificate can log and respect silent mode without a form instance.
    /// </summary>
    public sealed class FormMain : Form
    {
        #region "Fields"
        /// <summary>
        /// Set only by the AUTODOWNLOAD argument. While true, ShowMessage shows no boxes and
        /// answers every question as Yes, and DownloadCertificates skips its folder picker.
        /// </summary>
        private static bool silentMode = false;
        /// <summary>
        /// The constructor replaces this with a full daily log file path. "Log.txt" is only tested
        /// as a directory there, so it normally falls back to the temp folder.
        /// </summary>
        private static string logFilePath = "Log.txt";
        private RegistrySettings registrySettings;
        /// <summary>
        /// Set together with silentMode. It makes the first UpdateControls call ignore stored
        /// numbers and makes RequestCertificates skip its "already requested" check.
        /// </summary>
        private bool autoDownload = false;
        /// <summary>
        /// Created lazily and reopened by GetConnection. Callers close it after each batch of
        /// commands, but the same object is reused afterwards.
        /// </summary>
        private SqlConnection connection = null;
        /// <summary>
        /// Rebuilt on every ConnectService call. GetService hands it out without a null check, so
        /// service calls depend on the surrounding catch blocks.
        /// </summary>
        private CertificateServiceClient serviceClient;
        /// <summary>
        /// Read once in the constructor and passed, together with serviceKey, on every web service
        /// call.
        /// </summary>
        private string validationKey = string.Empty;
        private string serviceKey = string.Empty;
        /// <summary>
        /// Filled by LoadDatabaseValues from SYSPARAM, falling back to the application settings
        /// default when empty.
        /// </summary>
        private string serviceUrl = string.Empty;
        /// <summary>
        /// Target folder for step 2. Built from a registry value in the constructor; it stays empty
        /// if that fails, and the folder picker in DownloadCertificates may replace it.
        /// </summary>
        private string certificatePath = string.Empty;

        private System.ComponentModel.IContainer components;
        private Button buttonImport;
        private Button button3;
        private Button button1;
        private Label labelManufacturer;
        private TextBox textBox1;
        private GroupBox groupBoxRequest;
        private GroupBox groupBoxDownload;
        private GroupBox groupBoxImport;
        private TextBox textBoxNumberB;
        private Label labelFirstCertificate;
        private TextBox textBoxNumberA;
        private Label labelNumber;
        private TableLayoutPanel tableLayoutPanel1;
        private Label labelSecondCertificate;
        private Label labelStatus;
        private PictureBox pictureBoxFirst;
        private PictureBox pictureBoxSecond;
        private ImageList imageList1;
        private FolderBrowserDialog folderBrowserDialog1;
        private Button buttonCopyCertificates;
        private GroupBox groupBoxCopy;
        private Button buttonConnection;
        private Button buttonCopyKeys;
        private ComboBox comboBox1;
        private Label labelState;
        private Button buttonSave;
        #endregion

        #region "Constructor"
        /// <summary>
        /// Order matters: logging must be ready before any message, and registrySettings must exist
        /// before UpdateControls. LoadDatabaseValues must run before UpdateControls because it also
        /// creates the service client.
        /// </summary>
        public FormMain(string[] args)
        {
            //Init of all UI elements 
            this.InitializeComponent();

            //Init Log-File
            try
            {
                // Trailing backslashes are trimmed so Path.Combine below receives a bare
                // directory. A missing registry key returns null, ToString throws, and the catch
                // keeps the previous value.
                FormMain.logFilePath = Microsoft.Win32.Registry.GetValue("HKEY_LOCAL_MACHINE\\SOFTWARE\\Quavavo\\CertificateStoreManager", "LogPath", string.Empty).ToString().Trim(new char[] { '\\' });
            }
            catch { }

            // An empty or nonexistent directory falls back to the user temp folder, so the log
            // never points into a missing directory.
            if (string.IsNullOrEmpty(logFilePath) || !System.IO.Directory.Exists(FormMain.logFilePath))
			{
				FormMain.logFilePath = System.IO.Path.GetTempPath();
			}
            // One log file per day: "Log_", the current date formatted as yyyyMMdd, then ".txt".
            // All runs on the same day append to the same file.
            string text = "Log_" + System.DateTime.Now.ToString("yyyyMMdd") + ".txt";
            FormMain.logFilePath = System.IO.Path.Combine(FormMain.logFilePath, text);

            //Log Versioninformation
            ShowMessage("=================================================================================================================", string.Empty, false, false);
            ShowMessage("=================================================================================================================", string.Empty, false, false);
            ShowMessage("GARTELIX.CertificateStoreManager.Vers", string.Empty, false, false);
            ShowMessage("=================================================================================================================", string.Empty, false, false);
            ShowMessage("=================================================================================================================", string.Empty, false, false);

            // Both keys are needed by every CertificateServiceClient call in this form.
            this.validationKey = global::GARTELIX.Global.GlobalStatics.getSpecialData("ValEnc");
            this.serviceKey = global::GARTELIX.Global.GlobalStatics.getSpecialData("WSEnc");

            //Parse Command Arguments
            try
            {
                // Only the first argument is checked, case-insensitively and after trimming. Any
                // other value leaves interactive mode on.
                if(args.Length>0)
                {
                    if (args[0].ToString().ToUpper().Trim() == "AUTODOWNLOAD")
                    {
                        this.autoDownload = true;
					    FormMain.silentMode = true;
                    }
                }
            }
            catch { }

            //Get Path for Download
            try
            {
                this.certificatePath = System.IO.Path.Combine(global::GARTELIX.Global.RegKeyWorker.getRegistryKeyValue(global::GARTELIX.Global.RegKeyWorker.REGISTRY_KEYS.REGISTRY_BASE_PATH_FPVServer, "WEPSDownloadPath").ToString().Replace("file:///", "\\"), global::GARTELIX.Global.GlobalStatics.FOLDER_ENUM.Zertifikate.ToString());
				// The folder is created up front so DownloadCertificates does not have to ask for
				// a folder.
				if (!System.IO.Directory.Exists(this.certificatePath))
				{
					System.IO.Directory.CreateDirectory(this.certificatePath);
				}
            }
            catch { }

            this.registrySettings = new RegistrySettings();

			this.LoadDatabaseValues();
			// initial=true lets auto mode start with empty number boxes; RequestCertificates later
			// fills them through UpdateControls(false).
			this.UpdateControls(true);
        }
        #endregion

        #region "Methods"
        /// <summary>
        /// Returns the shared connection, opening it if needed. If the default server fails, it
        /// tries each alternative server in turn and keeps the first connection that opens. If
        /// every attempt fails, it returns an unopened connection, and the caller's ExecuteScalar
        /// or ExecuteNonQuery then throws.
        /// </summary>
        public SqlConnection GetConnection()
		{
			if (this.connection == null)
			{
				this.connection = new SqlConnection(global::GARTELIX.Global.GlobalStatics.getDefaultTemplate_GARTELIX("GARTELIX", null));
			}
			// An open connection is returned as it is. Because callers close it after use, most
			// calls go through this reopen path.
			if (this.connection.State == System.Data.ConnectionState.Closed || this.connection.State == System.Data.ConnectionState.Broken)
			{
				try
				{
					this.connection.Open();
				}
				catch
				{
					foreach (string text in global::GARTELIX.Global.GlobalStatics.getSpecialDataList("ADSrv"))
					{
						try
						{
							// The field is replaced before Open, so after a failed loop it holds
							// the last server tried, not the default one.
							this.connection = new SqlConnection(global::GARTELIX.Global.GlobalStatics.getDefaultTemplate_GARTELIX("GARTELIX", text));
							this.connection.Open();
							break;
						}
						catch
						{
						}
					}
				}
			}
			return this.connection;
		}
        public CertificateServiceClient GetService()
		{
			return this.serviceClient;
		}
        /// <summary>
        /// Shorthand for a visible OK box, which is still suppressed in silent mode.
        /// </summary>
        public static bool ShowMessage(string text, string caption)
		{
			return FormMain.ShowMessage(text, caption, true, false);
		}
        /// <summary>
        /// Returns false only when a question box was shown and the user did not click Yes. In
        /// silent mode, with show=false, or when anything throws, it returns true. Captions ERROR
        /// and WARNING, compared case-insensitively, select the Hand and Exclamation icons;
        /// anything else gets Asterisk. Question boxes always use the Question icon.
        /// </summary>
        public static bool ShowMessage(string text, string caption, bool show, bool askQuestion)
		{
			try
			{
				// Each log line is "[timestamp]:text" with carriage returns removed, so a
				// multi-line message keeps only its line feeds. The log is written before the box,
				// so suppressed messages are still recorded.
				System.IO.File.AppendAllText(FormMain.logFilePath, string.Format("[{0}]:{1}\r\n", System.DateTime.Now, text.Replace("\r", string.Empty)));
				if (!FormMain.silentMode && show)
				{
					MessageBoxIcon messageBoxIcon = MessageBoxIcon.Asterisk;
					if (caption.ToUpper() == "ERROR")
					{
						messageBoxIcon = MessageBoxIcon.Hand;
					}
					else if (caption.ToUpper() == "WARNING")
					{
						messageBoxIcon = MessageBoxIcon.Exclamation;
					}
					if (!askQuestion)
					{
						MessageBox.Show(text, caption, MessageBoxButtons.OK, messageBoxIcon);
					}
					else if (MessageBox.Show(text, caption, MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.Yes)
					{
						return false;
					}
				}
			}
			catch
			{
			}
			return true;
		}
        /// <summary>
        /// Reads one WERT value by ID and TEILSYSTEM, both passed as enum names. A missing row
        /// makes ExecuteScalar return null, ToString throws, and the method shows an error and
        /// returns an empty string. Callers treat that empty string as "not set".
        /// </summary>
        private string GetSystemParameter(GlobalStatics.SYSPARAM_KEY_PRV sYSPARAM_KEY_PRV, GlobalStatics.SYSPARAM_TEILSYSTEME sYSPARAM_TEILSYSTEME)
		{
			try
			{
				SqlCommand sqlCommand = new SqlCommand("SELECT WERT FROM [SYSPARAM] WHERE ID=@KEY AND TEILSYSTEM=@TEILSYSTEM", this.GetConnection());
				sqlCommand.Parameters.AddWithValue("@KEY", sYSPARAM_KEY_PRV.ToString());
				sqlCommand.Parameters.AddWithValue("@TEILSYSTEM", sYSPARAM_TEILSYSTEME.ToString());
				return sqlCommand.ExecuteScalar().ToString();
			}
			catch (System.Exception ex)
			{
				FormMain.ShowMessage("Fehler beim Ermitteln des SystemParameters(O00000Oo(SYSPARAM_KEY_PRV O00000Oo, SYSPARAM_TEILSYSTEME O00000Oo2)-Datenbank: " + ex.Message, "Error");
			}
			return string.Empty;
		}
        /// <summary>
        /// Returns null when no proxy address is configured or when the address is not a valid Uri.
        /// ConnectService then leaves the client's default proxy unchanged.
        /// </summary>
        public WebProxy CreateProxy()
		{
			try
			{
				if (!string.IsNullOrEmpty(SettingsStore.proxyAdress))
				{
					WebProxy webProxy = new WebProxy();
					webProxy.Address = new Uri(SettingsStore.proxyAdress);
					// Uses either the logged-on user's credentials or the stored name and
					// password, never both.
					if (SettingsStore.proxyDefaultCredentialsYN)
					{
						webProxy.UseDefaultCredentials = true;
					}
					else
					{
						webProxy.UseDefaultCredentials = false;
						webProxy.Credentials = new NetworkCredential(SettingsStore.proxyUserName, SettingsStore.proxyUserPassword);
					}
					webProxy.BypassProxyOnLocal = SettingsStore.proxyBypassLocalYN;
					return webProxy;
				}
			}
			catch (System.Exception ex)
			{
				FormMain.ShowMessage("Fehler bei Proxyeinstellungen: " + ex.Message, "Error");
			}
			return null;
		}
        /// <summary>
        /// First disables every step button, then enables them from stored state. Number A above 0
        /// enables download (button1); number B above 0 or the first flag enables import and both
        /// copy buttons; the second flag enables import only. Example: A=5, B=0, first flag false,
        /// second flag true enables download and import but not the copy buttons. Number boxes are
        /// only ever set, never cleared.
        /// </summary>
        private void UpdateControls(bool initial)
		{
			this.button1.Enabled = false;
			this.buttonImport.Enabled = (this.buttonCopyCertificates.Enabled = (this.buttonCopyKeys.Enabled = false));
			int num = this.registrySettings.GetNumberA();
			// On the first call in auto mode, stored numbers are treated as 0 so old values
			// neither fill the boxes nor enable buttons.
			if (initial && this.autoDownload)
			{
				num = 0;
			}
			if (num > 0)
			{
				this.textBoxNumberA.Text = num.ToString() ?? string.Empty;
				this.button1.Enabled = true;
			}
			num = this.registrySettings.GetNumberB();
			if (initial && this.autoDownload)
			{
				num = 0;
			}
			if (num > 0)
			{
				this.textBoxNumberB.Text = num.ToString() ?? string.Empty;
				this.buttonImport.Enabled = (this.buttonCopyCertificates.Enabled = (this.buttonCopyKeys.Enabled = true));
			}
			if (this.registrySettings.GetFirstFlag())
			{
				// Image index 1 is the "ok" icon and index 0 the "notok" icon, as named in
				// InitializeComponent.
				this.pictureBoxFirst.Image = this.imageList1.Images[1];
				this.buttonImport.Enabled = (this.buttonCopyCertificates.Enabled = (this.buttonCopyKeys.Enabled = true));
			}
			else
			{
				this.pictureBoxFirst.Image = this.imageList1.Images[0];
			}
			if (this.registrySettings.GetSecondFlag())
			{
				this.pictureBoxSecond.Image = this.imageList1.Images[1];
				this.buttonImport.Enabled = true;
				// This return only skips the "notok" icon below.
				return;
			}
			this.pictureBoxSecond.Image = this.imageList1.Images[0];
		}
		/// <summary>
		/// Loads the manufacturer text (textBox1) and the state selection from SYSPARAM, then
		/// builds the service client. Both fields stay read-only when a manufacturer is already
		/// stored, so an empty value lets the user enter them once. On any failure it warns and
		/// still calls ConnectService with whatever serviceUrl currently holds.
		/// </summary>
		private void LoadDatabaseValues()
		{
			try
			{
				this.textBox1.Text = this.GetSystemParameter(GlobalStatics.SYSPARAM_KEY_PRV.Benutzername, GlobalStatics.SYSPARAM_TEILSYSTEME.EPVWFS);
				ComboBox.ObjectCollection items = this.comboBox1.Items;
				object[] array = System.Enum.GetNames(typeof(GlobalStatics.BUNDESLAND));
				// Items are appended, not replaced; this works because the method runs only once,
				// from the constructor.
				items.AddRange(array);
				GlobalStatics.BUNDESLAND bUNDESLAND = GlobalStatics.BUNDESLAND.N;
				try
				{
					// The state is stored as the enum's integer value. An empty or non-numeric
					// value makes int.Parse throw, and the default N is kept.
					bUNDESLAND = (GlobalStatics.BUNDESLAND)int.Parse(this.GetSystemParameter(GlobalStatics.SYSPARAM_KEY_PRV.STANDORT_BUNDESLAND, GlobalStatics.SYSPARAM_TEILSYSTEME.EPVWFS));
				}
				catch
				{
				}
				this.comboBox1.SelectedItem = bUNDESLAND.ToString();
				this.textBox1.ReadOnly = !string.IsNullOrEmpty(this.textBox1.Text.Trim());
				this.comboBox1.Enabled = !this.textBox1.ReadOnly;
				this.serviceUrl = this.GetSystemParameter(GlobalStatics.SYSPARAM_KEY_PRV.WFServerWebService, GlobalStatics.SYSPARAM_TEILSYSTEME.EPVWFS);
				if (string.IsNullOrEmpty(this.serviceUrl))
				{
					this.serviceUrl = global::GARTELIX.CertificateStoreManager.Properties.Settings.Default.CertificateStoreManager_ws_DataService;
				}
				this.ConnectService();
				// The connection is closed after loading; the next GetConnection call reopens it.
				this.GetConnection().Close();
			}
			catch (System.Exception)
			{
				FormMain.ShowMessage("Werte aus Datenbank konnten NICHT ermittelt werden", "Warning");
				this.ConnectService();
			}
		}
        /// <summary>
        /// Creates a new client on every call, so proxy settings changed in ConnectionSettingsForm
        /// take effect. The proxy is assigned only when CreateProxy returns one.
        /// </summary>
        private void ConnectService()
		{
			try
			{
				this.serviceClient = new CertificateServiceClient();
				this.serviceClient.SetUrl(this.serviceUrl);
				WebProxy webProxy = this.CreateProxy();
				if (webProxy != null)
				{
					this.serviceClient.Proxy = webProxy;
				}
			}
			catch (System.Exception ex)
			{
				FormMain.ShowMessage("Fehler beim Öffnen der Verbindung zum WebService: " + ex.ToString(), "Warning");
			}
		}
		private void button3_Click(object sender, System.EventArgs e)
		{
			this.RequestCertificates();
		}
        /// <summary>
        /// Step 1. It stores the manufacturer and state if they are editable, asks the service for
        /// two certificate numbers and saves them. It returns true only when at least one number is
        /// positive. button3 is disabled during the request and re-enabled only on failure or
        /// exception.
        /// </summary>
        private bool RequestCertificates()
		{
			bool result = false;
			try
			{
				// Only null or empty text is rejected here; whitespace-only text passes.
				if (string.IsNullOrEmpty(this.textBox1.Text))
				{
					FormMain.ShowMessage("Bitte EPCS-Hersteller angeben!", "Info");
					return false;
				}
				if (!this.textBox1.ReadOnly)
				{
					try
					{
						string cmdText = "UPDATE [SYSPARAM] SET WERT=@VALUE WHERE TEILSYSTEM=@TEILSYSTEM AND ID=@KEY";
						SqlCommand sqlCommand = new SqlCommand(cmdText, this.GetConnection());
						sqlCommand.Parameters.AddWithValue("@VALUE", this.textBox1.Text);
						sqlCommand.Parameters.AddWithValue("@KEY", GlobalStatics.SYSPARAM_KEY_PRV.Benutzername.ToString());
						sqlCommand.Parameters.AddWithValue("@TEILSYSTEM", GlobalStatics.SYSPARAM_TEILSYSTEME.EPVWFS.ToString());
						sqlCommand.ExecuteNonQuery();
						SqlCommand sqlCommand2 = new SqlCommand(cmdText, this.GetConnection());
						// If the combo box text is not an enum name, Enum.Parse throws after the
						// first UPDATE has already run. The inner catch then swallows it, so only
						// the manufacturer is saved and the fields stay editable.
						sqlCommand2.Parameters.AddWithValue("@VALUE", (int)System.Enum.Parse(typeof(GlobalStatics.BUNDESLAND), this.comboBox1.Text));
						sqlCommand2.Parameters.AddWithValue("@KEY", GlobalStatics.SYSPARAM_KEY_PRV.STANDORT_BUNDESLAND.ToString());
						sqlCommand2.Parameters.AddWithValue("@TEILSYSTEM", GlobalStatics.SYSPARAM_TEILSYSTEME.EPVWFS.ToString());
						sqlCommand2.ExecuteNonQuery();
						this.GetConnection().Close();
						this.textBox1.ReadOnly = true;
						this.comboBox1.Enabled = false;
					}
					catch
					{
					}
				}
				this.button3.Enabled = false;
				if (!this.autoDownload)
				{
					// A stored number above 0 means step 1 already ran. The user is warned and
					// must confirm before repeating; on No the method returns false and button3
					// stays disabled.
					if (this.registrySettings.GetNumberA() > 0 || this.registrySettings.GetNumberB() > 0)
					{
						FormMain.ShowMessage("Die FO-CsC-Zertifikate wurden bereits abgerufen und dürfen\r\nnur einmalig pro Institution (Organisation) abgerufen werden.\r\nSollte es aus betrieblichen Gründen erforderlich sein, diesen Ablauf zu\r\nwiederholen, und somit die Zertifikate erneut abzurufen, so wenden Sie sich bitte\r\ndiesbezüglich an T@xsoft!\r\n\r\nSie werden in den Storen nun zurückgesetzt.\r\nSollten Sie es selbst gemacht haben, so wenden Sie sich bitte ebenfalls an T@xsoft.", "Info");
						bool flag = FormMain.ShowMessage("Wollen Sie mit dem abrufen der Zertifikate fortsetzen?", "Info", true, true);
						if (!flag)
						{
							result = flag;
							return result;
						}
					}
				}
				this.Cursor = Cursors.WaitCursor;
				// Each call returns the service's number or -1 on an empty argument or an error.
				// Both use the current textBox1 text as the manufacturer.
				int numberA = this.RequestCertificate("O000000o(Str O00000Oo(Str O00000o()).O000000o()).O000000o\0\0^4A7D827DEB0C2F75E2B11D69AEE38001.[\\n,U}8,Y2y(S.Y.~.l8)O000000o()", this.textBox1.Text);
				int numberB = this.RequestCertificate("O000000o(Str O00000Oo2(Str O00000o2()).O000000o()).O000000o\0\0292E2520F3719C7A18CD1E5DBE2C8BD0.j)O0000OOo(O00000Oo(Str O00000o(I 0))),E.f.V.N<E.k<5,5<P×7ÿÿG-=91XÊúú,ôôôôêh", this.textBox1.Text);

				// Example: numberA=12 and numberB=-1 counts as success and both values are saved,
				// including the -1. If both are 0 or below, nothing is saved and button3 is
				// enabled again.
				if (numberA > 0 || numberB > 0)
				{
					this.registrySettings.SaveSettings(numberA, numberB);
					FormMain.ShowMessage("CsC-Zertfikat:" + numberA.ToString() + "\r\n7a-2-lit.v-CooOAt\\6KW2V0SX1B.@:" + numberB.ToString(), "Request-Info", false, false);
					FormMain.ShowMessage("Die abrufenden Zertifikate liegen am Server!", "Info");
					result = true;
				}
				else
				{
					FormMain.ShowMessage("Die CsC-Zertifikate müssen EINMALIG je Organisation abgerufen werden! \r\nEs kann sein, dass diese bereits von Ihrer Organisation abgerufen wurden.\r\nSollten Sie keine Zertifikate erhalten haben, so wenden Sie sich bitte umgehend an T@xsoft!", "Info");
					this.button3.Enabled = true;
				}
				this.Cursor = Cursors.Default;
				// false lets the new numbers show even in auto mode, which DownloadCertificates
				// needs because it parses the number boxes.
				this.UpdateControls(false);
			}
			catch
			{
				this.button3.Enabled = true;
			}
			finally
			{
				this.Cursor = Cursors.Default;
			}
			return result;
		}
		private void button1_Click(object sender, System.EventArgs e)
		{
			this.DownloadCertificates();
		}
		/// <summary>
		/// Step 2. Refuses if both flags are already set. Otherwise it settles the target folder,
		/// clears its KEY and CERTIFICATEPUBLIC subfolders, installs the root CA, downloads both
		/// certificates (setting a flag for each success), and then fetches and validates the
		/// public service certificate. It returns true only when both flags are set afterwards.
		/// button1 is re-enabled in finally on every path.
		/// </summary>
		private bool DownloadCertificates()
        {
            bool result = false;
            bool flag;
            try
            {
                this.button1.Enabled = false;
                if (this.registrySettings.GetSecondFlag() && this.registrySettings.GetFirstFlag())
                {
                    FormMain.ShowMessage("Die Zertifikate wurden bereits abgeholt. Dieser Schritt ist somit nicht mehr notwendig und gesperrt!", "Info");
                    flag = false;
                }
                else
                {
                    if (!FormMain.silentMode)
                    {
                        // The folder picker appears only in interactive mode and only when the
                        // current path is missing. It starts at the folder saved by a previous
                        // run, if any.
                        if (string.IsNullOrEmpty(this.certificatePath) || !Directory.Exists(this.certificatePath))
                        {
                            this.folderBrowserDialog1.ShowNewFolderButton = true;
                            this.folderBrowserDialog1.Description = "Bitte wählen Sie den Sicherungspfad (*.p12):";
                            try
                            {
                                if (this.registrySettings.GetLabel().Length > 0)
                                {
                                    this.folderBrowserDialog1.SelectedPath = this.registrySettings.GetLabel();
                                }
                            }
                            catch
                            {
                            }
                            if (this.folderBrowserDialog1.ShowDialog() == DialogResult.OK)
                            {
                                this.certificatePath = this.folderBrowserDialog1.SelectedPath;
                            }
                        }
                    }
                    // In silent mode with no usable path, the method stops here and returns false.
                    if (string.IsNullOrEmpty(this.certificatePath) || !Directory.Exists(this.certificatePath))
                    {
                        FormMain.ShowMessage("Warnung: Zertifikate können nicht gesichert werden, da kein gültiges Verzeichnis gewählt wurde!", "Error");
                        flag = false;
                    }
                    else
                    {
                        this.Cursor = Cursors.WaitCursor;
                        try
                        {
                            DirectoryInfo directoryInfo = new DirectoryInfo(Path.Combine(this.certificatePath, "KEY"));
                            DirectoryInfo directoryInfo2 = new DirectoryInfo(Path.Combine(this.certificatePath, "CERTIFICATEPUBLIC"));
                            if (!directoryInfo.Exists)
                            {
                                directoryInfo.Create();
                            }
                            if (!directoryInfo2.Exists)
                            {
                                directoryInfo2.Create();
                            }
                            // Old files are deleted so step 3, which imports every .cer and .p12
                            // file it finds, does not pick up leftovers from an earlier run.
                            FileInfo[] files = directoryInfo.GetFiles();
                            for (int i = 0; i < files.Length; i++)
                            {
                                files[i].Delete();
                            }
                            FileInfo[] files2 = directoryInfo2.GetFiles();
                            for (int i = 0; i < files2.Length; i++)
                            {
                                files2[i].Delete();
                            }
                        }
                        catch (Exception)
                        {
                            FormMain.ShowMessage("Warnung: Zertifikate wurden bereits gesichert! " + this.certificatePath, "Error");
                        }
                        try
                        {
                            byte[] array = this.GetService().CYVEFENGetPS_Public_Root_Certificate(this.validationKey, this.serviceKey);
                            if (array != null)
                            {
                                // The same bytes are written under two extensions. Only CACert.cer
                                // is read back, by ImportDirectory.
                                File.WriteAllBytes(Path.Combine(this.certificatePath, "CACert.cer"), array);
                                File.WriteAllBytes(Path.Combine(this.certificatePath, "CACert.crt"), array);
                                X509Certificate2 x509Certificate = new X509Certificate2();
                                // The certificate is imported with an exportable key persisted in
                                // the machine key set before it goes into the Root store.
                                x509Certificate.Import(array, string.Empty, X509KeyStorageFlags.MachineKeySet | X509KeyStorageFlags.Exportable | X509KeyStorageFlags.PersistKeySet);
                                this.ImportRootCertificate(x509Certificate);
                            }
                            else
                            {
                                // This throw only reaches the local catch, which shows a warning;
                                // the downloads below still run.
                                throw new System.Exception("CA-Zertifikat konnte für Validierung nicht geladen werden!");
                            }
                        }
                        catch (System.Exception)
                        {
                            this.Cursor = Cursors.Default;
                            FormMain.ShowMessage("Warnung: Stammzertifikate konnten nicht geladen werden, bitte wenden Sie sich an T@xsoft", "Error");
                        }
                        try
                        {
                            this.Cursor = Cursors.WaitCursor;
                            // The folder is saved as the label before downloading, so step 3, the
                            // copy buttons and auto mode can find it later.
                            this.registrySettings.SetLabel(this.certificatePath);
                            // int.Parse throws on an empty number box. That skips both downloads
                            // and lands in the outer catch at the "P12" warning.
                            if (this.DownloadCertificate("O000000o(Str O00000Oo(Str O00000o()).O000000o()).O000000o\0\0^4A7D827DEB0C2F75E2B11D69AEE38001.[\\n,U}8,Y2y(S.Y.~.l8)O000000o()", int.Parse(this.textBoxNumberA.Text), System.IO.Path.Combine(this.certificatePath, "KEY"), System.IO.Path.Combine(this.certificatePath, "CERTIFICATEPUBLIC"), true))
                            {
                                // Flags are only set here, never cleared. A failed download keeps
                                // whatever flag value an earlier run left.
                                this.registrySettings.SetFirstFlag(true);
                            }
                            if (this.DownloadCertificate("O000000o(Str O00000Oo2(Str O00000o2()).O000000o()).O000000o\0\0292E2520F3719C7A18CD1E5DBE2C8BD0.j)O0000OOo(O00000Oo(Str O00000o(I 0))),E.f.V.N<E.k<5,5<P×7ÿÿG-=91XÊúú,ôôôôêh", int.Parse(this.textBoxNumberB.Text), System.IO.Path.Combine(this.certificatePath, "KEY"), System.IO.Path.Combine(this.certificatePath, "CERTIFICATEPUBLIC"), false))
                            {
                                this.registrySettings.SetSecondFlag(true);
                            }
                            try
                            {
                                byte[] array2 = this.GetService().CYVEFENGetPS_Public_Certificate(this.validationKey, this.serviceKey);
                                if (array2 != null)
                                {
                                    // On failure, ValidateCertificate has already shown an error
                                    // and called Application.Exit. This early return skips
                                    // UpdateControls, but finally still resets the cursor and
                                    // button1.
                                    if (!FormMain.ValidateCertificate(new X509Certificate2(array2)))
                                    {
                                        flag = false;
                                        return flag;
                                    }
                                    File.WriteAllBytes(Path.Combine(this.certificatePath, global::GARTELIX.Global.GlobalStatics.gsFileNameCYVEFEN), array2);
                                }
                                else
                                {
                                    throw new System.Exception("Sicherheitszertifikat konnte am Server nicht geprüft werden, bitte kontrollieren Sie Berechtigungen in der EA-Benutzergruppe, ob Zugriff auf 'Downloadberechtigt' freigegeben ist!");
                                }
                            }
                            catch (System.Exception)
                            {
                                this.Cursor = Cursors.Default;
                                FormMain.ShowMessage("Warnung: Sicherheitszertifikat konnte nicht geladen werden, bitte wenden Sie sich an T@xsoft", "Error");
                            }
                        }
                        catch (System.Exception)
                        {
                            this.Cursor = Cursors.Default;
                            FormMain.ShowMessage("Fehler: Zertifikate konnten bei der Erstellung der lokalen P12-Dateien nicht entnommen werden!", "Warning");
                        }
                        this.Cursor = Cursors.Default;
                        this.UpdateControls(false);
                        // Success depends on both flags, which may come from this run or an
                        // earlier one.
                        if (!this.registrySettings.GetFirstFlag() || !this.registrySettings.GetSecondFlag())
                        {
                            FormMain.ShowMessage("Achtung: Sicherungsdateien sind nicht OK, somit ist Schritt 3 der ZertifikatVerwaltung hier nicht durchführbar!", "Error");
                        }
                        else
                        {
                            result = true;
                            FormMain.ShowMessage("Die P12-Dateien sind nun erstellt und für den t@xsoft-Server bereit!", "Info");
                        }
                        flag = result;
                    }
                }
            }
            catch
            {
                // result only becomes true right before flag is assigned, so any exception
                // reaching here returns false.
                flag = result;
            }
            finally
            {
                this.Cursor = Cursors.Default;
                this.button1.Enabled = true;
            }
            return flag;
        }
        /// <summary>
        /// Removes every certificate that matches the subject CN from the LocalMachine AuthRoot and
        /// Root stores, then adds the given one to Root. FindBySubjectName matches substrings and
        /// validOnly=false includes expired certificates, so similarly named entries are removed
        /// too. Errors are logged and rethrown for the caller's catch, and writing to machine
        /// stores needs administrative rights.
        /// </summary>
        private void ImportRootCertificate(X509Certificate2 x509Certificate)
		{
			try
			{
				X509Store x509Store = new X509Store(StoreName.AuthRoot, StoreLocation.LocalMachine);
				x509Store.Open(OpenFlags.ReadWrite);
				X509Certificate2Enumerator enumerator = x509Store.Certificates.Find(X509FindType.FindBySubjectName, this.GetSubjectName(x509Certificate), false).GetEnumerator();
				while (enumerator.MoveNext())
				{
					X509Certificate2 current = enumerator.Current;
					x509Store.Remove(current);
				}
				x509Store.Close();
				x509Store = new X509Store(StoreName.Root, StoreLocation.LocalMachine);
				x509Store.Open(OpenFlags.ReadWrite);
				enumerator = x509Store.Certificates.Find(X509FindType.FindBySubjectName, this.GetSubjectName(x509Certificate), false).GetEnumerator();
				while (enumerator.MoveNext())
				{
					X509Certificate2 current2 = enumerator.Current;
					x509Store.Remove(current2);
				}
				x509Store.Close();
				X509Store x509Store2 = new X509Store(StoreName.Root, StoreLocation.LocalMachine);
				x509Store2.Open(OpenFlags.ReadWrite);
				x509Store2.Add(x509Certificate);
				x509Store2.Close();
			}
			catch (System.Exception ex)
			{
				FormMain.ShowMessage("Fehler während Zertifikatsimport: " + ex.ToString(), "Error");
				throw;
			}
		}
        /// <summary>
        /// Writes the serial number to SYSPARAM as an upsert. An UPDATE that touches no row throws
        /// on purpose so the catch runs the INSERT; any other UPDATE error also falls through to
        /// the INSERT. If the INSERT fails, the exception reaches the caller, and the connection is
        /// closed only when both commands succeed.
        /// </summary>
        private void SaveSerialNumber(string text)
		{
			try
			{
				SqlCommand sqlCommand = new SqlCommand("UPDATE [SYSPARAM] SET WERT=@DATA WHERE ID=@KEY AND TEILSYSTEM=@TEILSYSTEM", this.GetConnection());
				sqlCommand.Parameters.AddWithValue("@DATA", text ?? string.Empty);
				sqlCommand.Parameters.AddWithValue("@KEY", GlobalStatics.SYSPARAM_KEY_PRV.Zertifikatseriennummer.ToString());
				sqlCommand.Parameters.AddWithValue("@TEILSYSTEM", GlobalStatics.SYSPARAM_TEILSYSTEME.EPVWFS.ToString());
				if (sqlCommand.ExecuteNonQuery() == 0)
				{
					throw new System.InvalidOperationException("SYSPARAM-Eintrag nicht vorhanden");
				}
			}
			catch
			{
				SqlCommand sqlCommand2 = new SqlCommand("INSERT INTO [SYSPARAM] (WERT, ID, TEILSYSTEM) VALUES (@DATA, @KEY, @TEILSYSTEM)", this.GetConnection());
				sqlCommand2.Parameters.AddWithValue("@DATA", text ?? string.Empty);
				sqlCommand2.Parameters.AddWithValue("@KEY", GlobalStatics.SYSPARAM_KEY_PRV.Zertifikatseriennummer.ToString());
				sqlCommand2.Parameters.AddWithValue("@TEILSYSTEM", GlobalStatics.SYSPARAM_TEILSYSTEME.EPVWFS.ToString());
				sqlCommand2.ExecuteNonQuery();
			}
			try
			{
				this.GetConnection().Close();
			}
			catch
			{
			}
		}
		/// <summary>
		/// Returns the service's number for the given identifier and manufacturer. It returns -1
		/// for a null or empty argument or any service error, and the error is shown as a warning.
		/// </summary>
		private int RequestCertificate(string text, string manufacturer)
        {
            try
            {
                if (text == null || manufacturer == null || text.Length <= 0 || manufacturer.Length <= 0)
                {
                    FormMain.ShowMessage("Wähle Parameter für Zertifikatsabruf fehlerhaft!", "Error");
                    return -1;
                }
                // Both keys from the constructor go along with each request.
                return this.GetService().CYVEFENRequestCertificate(text, manufacturer, this.validationKey, this.serviceKey);
            }
            catch (System.Exception ex)
            {
                FormMain.ShowMessage("Fehler beim Zertifikatsabruf: " + text + "/" + manufacturer + "\r\n" + ex.ToString(), "Warning");
            }
            return -1;
        }
        /// <summary>
        /// Downloads one certificate pair by number. The private part must load with the fixed
        /// password and pass ValidateCertificate before anything is written. Files are named from
        /// text and the manufacturer: text "X" and manufacturer "M" give "X_M_Cert.pem" in
        /// localPath and "X_M_Privkey.p12" in keyPath. It returns false on a null response, a
        /// failed validation or any exception.
        /// </summary>
        private bool DownloadCertificate(string text, int i, string keyPath, string localPath, bool isCYVEFEN)
		{
			try
			{
				global::GARTELIX.CertificateStoreManager.WebServices.ZertificateStoreInternal zertificateStoreInternal = this.GetService().CYVEFENDownloadCertificate(i, isCYVEFEN, this.validationKey, this.serviceKey);
				if (zertificateStoreInternal == null)
				{
					return false;
				}
				if (!FormMain.ValidateCertificate(new X509Certificate2(zertificateStoreInternal.privateCert, global::GARTELIX.Global.GlobalStatics.getSpecialData("CertPSSComplPerm"))))
				{
					return false;
				}
				// Creating the folders again here keeps the method usable on its own, without
				// DownloadCertificates having prepared them.
				if (!System.IO.Directory.Exists(localPath))
				{
					System.IO.Directory.CreateDirectory(localPath);
				}
				if (!System.IO.Directory.Exists(keyPath))
				{
					System.IO.Directory.CreateDirectory(keyPath);
				}
				File.WriteAllText(localPath + "\\" + text + "_" + this.textBox1.Text + "_Cert.pem", zertificateStoreInternal.publicCert);
				File.WriteAllBytes(keyPath + "\\" + text + "_" + this.textBox1.Text + "_Privkey.p12", zertificateStoreInternal.privateCert);
				return true;
			}
			catch (System.Exception ex)
			{
				FormMain.ShowMessage("Ein Fehler trat auf: " + ex.ToString(), "Warning");
			}
			return false;
		}
		/// <summary>
		/// Returns the CN value, up to the first comma, for use with FindBySubjectName and the
		/// delete helper. Example: "CN=Root CA, O=Org" gives "Root CA". A subject without "CN=" is
		/// returned whole, and so is one where the comma immediately follows "CN=".
		/// </summary>
		private string GetSubjectName(X509Certificate2 certificate)
		{
			try
			{
				if (certificate.Subject.IndexOf("CN=") >= 0)
				{
					string text = certificate.Subject.Substring(certificate.Subject.IndexOf("CN=") + 3);
					if (text.IndexOf(',') > 0)
					{
						return text.Substring(0, text.IndexOf(','));
					}
					return text;
				}
			}
			catch
			{
			}
			return certificate.Subject;
		}
        /// <summary>
        /// Step 3. It imports every .cer and .p12 file into the LocalMachine My store after
        /// removing existing certificates with the same subject name or its variants. For each .p12
        /// it stores the serial number and grants key access to the world SID account. It then
        /// installs CACert.cer into Root. It reports success only for exactly three certificates
        /// and one granted key.
        /// </summary>
        private bool ImportDirectory(string directory)
		{
			bool result = false;
			try
			{
				int num = 0;
				int num2 = 0;
				// This constructor opens the LocalMachine Personal (My) store.
				X509Store x509Store = new X509Store(StoreLocation.LocalMachine);
				x509Store.Open(OpenFlags.ReadWrite);
				FileInfo[] files = new DirectoryInfo(directory).GetFiles("*.*");
				for (int i = 0; i < files.Length; i++)
				{
					FileInfo fileInfo = files[i];
					// Extensions are compared in lower case, so ".CER" and ".P12" match too; other
					// files are ignored.
					if (fileInfo.Extension.ToLower().EndsWith(".cer") || fileInfo.Extension.ToLower().EndsWith(".p12"))
					{
						X509Certificate2 x509Certificate2 = new X509Certificate2();
						string password = string.Empty;
						if (fileInfo.Extension.ToLower().EndsWith(".p12"))
						{
							password = global::GARTELIX.Global.GlobalStatics.getSpecialData("CertPSSComplPerm");
						}
						x509Certificate2.Import(fileInfo.FullName, password, X509KeyStorageFlags.MachineKeySet | X509KeyStorageFlags.Exportable | X509KeyStorageFlags.PersistKeySet);
						string text = this.GetSubjectName(x509Certificate2);
						BRARENEX.Security.CertificateManager.deleteCertificateBySubjectName(text, x509Store);
						// Variants are deleted so older entries whose names use other separators
						// disappear. Example: "a.b-c" removes "a.b-c", "a_b-c", "a.b_c" and
						// "a.b.c". IndexOf > 0 skips a separator in the first position.
						if (text.IndexOf(".") > 0)
						{
							BRARENEX.Security.CertificateManager.deleteCertificateBySubjectName(text.Replace(".", "_"), x509Store);
						}
						if (text.IndexOf("-") > 0)
						{
							BRARENEX.Security.CertificateManager.deleteCertificateBySubjectName(text.Replace("-", "_"), x509Store);
							BRARENEX.Security.CertificateManager.deleteCertificateBySubjectName(text.Replace("-", "."), x509Store);
						}
						x509Store.Add(x509Certificate2);
						if (fileInfo.Extension.ToLower().EndsWith(".p12"))
						{
							// The serial number is saved before the grant, so it is stored even if
							// granting access fails; a failed grant is just not counted.
							this.SaveSerialNumber(x509Certificate2.SerialNumber);
							if (!BRARENEX.Security.CertificateManager.grantAccessToEveryone(x509Certificate2, string.Empty, BRARENEX.Security.CertificateManager.getUserNameForWellKnownSid(System.Security.Principal.WellKnownSidType.WorldSid)))
							{
								FormMain.ShowMessage("Achtung: Zugriffsrechte für den PrivateKey konnten nicht erteilt werden!", "Info");
							}
							else
							{
								num2++;
							}
						}
						else
						{
							num++;
						}
					}
				}
				// The My store is closed before the Root import opens its own stores.
				x509Store.Close();
				// CACert.cer is also a .cer file, so if present it was already counted and
				// imported into My by the loop, and it counts once more here.
				if (System.IO.File.Exists(directory + "\\CACert.cer"))
				{
					X509Certificate2 x509Certificate = new X509Certificate2();
					x509Certificate.Import(directory + "\\CACert.cer", string.Empty, X509KeyStorageFlags.MachineKeySet | X509KeyStorageFlags.Exportable | X509KeyStorageFlags.PersistKeySet);
					this.ImportRootCertificate(x509Certificate);
					num++;
				}
				else
				{
					FormMain.ShowMessage("ROOT_CA-Zertifikat konnte nicht im Verzeichnis gefunden werden", "Error");
				}
				// Example: a folder with CACert.cer, one other .cer and one .p12 whose key grant
				// succeeds gives 2 from the loop plus 1 for the CA, so num=3, num2=1 and success.
				// Any other non-zero mix only gets the "already prepared" note and returns false.
				if (num == 3 && num2 == 1)
				{
					result = true;
					FormMain.ShowMessage(string.Format("{0} Zertifikate wurden erfolgreich importiert und {1} Private Keys mit entsprechenden Rechten versehen!", num.ToString(), num2.ToString()), "Info");
				}
				else if (num == 0 && num2 == 0)
				{
					FormMain.ShowMessage("Es wurden keine Zertifikate gefunden!", "Info");
				}
				else
				{
					FormMain.ShowMessage(string.Format("Die Zertifikate wurden bereits für die Installation aufbereitet!\r\n{0} Zertifikate konnten nachinstalliert werden und bei {1} Private Keys mussten keine Zugriffsrechte vergeben werden!", num.ToString(), num2.ToString()), "Info");
				}
			}
			catch (System.Exception ex)
			{
				FormMain.ShowMessage("Fehler beim ProcessDirectory: " + ex.Message, "Warning");
			}
			return result;
		}
		/// <summary>
		/// Lets the user pick the certificate folder, starting at the saved folder's KEY subfolder;
		/// cancelling does nothing. ImportDirectory's result is ignored and its own messages report
		/// the outcome.
		/// </summary>
		private void buttonImport_Click(object sender, System.EventArgs e)
		{
			try
			{
				this.folderBrowserDialog1.ShowNewFolderButton = false;
				this.folderBrowserDialog1.Description = "Bitte wählen Sie das Verzeichnis mit den Zertifikaten:";
				try
				{
					if (this.registrySettings.GetLabel().Length > 0)
					{
						this.folderBrowserDialog1.SelectedPath = this.registrySettings.GetLabel() + "\\KEY\\";
					}
				}
				catch
				{
				}
				if (this.folderBrowserDialog1.ShowDialog() == DialogResult.OK)
				{
					this.ImportDirectory(this.folderBrowserDialog1.SelectedPath);
				}
			}
			catch (System.Exception)
			{
				FormMain.ShowMessage("Zertifikate konnten NICHT installiert werden!", "Warning");
			}
		}
		/// <summary>
		/// Copies the CERTIFICATEPUBLIC folder under the saved or chosen folder to a destination
		/// the user picks. Any exception, a cancelled dialog or a missing source ends with the "NOT
		/// copied" warning.
		/// </summary>
		private void buttonCopyCertificates_Click(object sender, System.EventArgs e)
		{
			bool flag = false;
			try
			{
				string text = this.registrySettings.GetLabel();
				if (!System.IO.Directory.Exists(text))
				{
					this.folderBrowserDialog1.ShowNewFolderButton = false;
					this.folderBrowserDialog1.Description = "Bitte wählen Sie den Sicherungspfad (*.p12)!";
					this.folderBrowserDialog1.SelectedPath = System.Windows.Forms.Application.StartupPath;
					if (this.folderBrowserDialog1.ShowDialog() == DialogResult.OK)
					{
						text = this.folderBrowserDialog1.SelectedPath;
					}
				}
				this.folderBrowserDialog1.ShowNewFolderButton = true;
				this.folderBrowserDialog1.Description = "Bitte wählen Sie in welches Verzeichnis die Zertifikate kopiert werden sollten";
				this.folderBrowserDialog1.SelectedPath = System.Windows.Forms.Application.StartupPath;
				// If the saved label is empty and the first picker was cancelled, text is empty
				// and nothing is copied.
				if (text.Length > 0)
				{
					// Example: "D:\certs" becomes "D:\certs\CERTIFICATEPUBLIC\", while
					// "D:\certs\CERTIFICATEPUBLIC\" stays unchanged.
					if (!text.TrimEnd(new char[] { '\\' }).EndsWith("CERTIFICATEPUBLIC"))
					{
						text += "\\CERTIFICATEPUBLIC\\";
					}
					if (System.IO.Directory.Exists(text) && this.folderBrowserDialog1.ShowDialog() == DialogResult.OK)
					{
						this.CopyDirectory(text, this.folderBrowserDialog1.SelectedPath);
						flag = true;
					}
				}
			}
			catch
			{
			}
			if (!flag)
			{
				FormMain.ShowMessage("Zertifikate wurden NICHT auf einen anderen Pfad kopiert!", "Warning");
				return;
			}
			FormMain.ShowMessage("Zertifikate wurden auf den gewählten Pfad kopiert!", "Info");
		}
		/// <summary>
		/// Recursively copies every file and subfolder, overwriting existing files. A null
		/// destination or one shorter than three characters is skipped without notice: "C:" is
		/// ignored, "C:\" is accepted. Subfolder targets get their trailing backslash in the
		/// recursive call.
		/// </summary>
		private void CopyDirectory(string sourceDirectory, string destDirectory)
		{
			if (!(destDirectory == null) && destDirectory.Length >= 3)
			{
				if (!destDirectory.EndsWith("\\"))
				{
					destDirectory += "\\";
				}
				if (!System.IO.Directory.Exists(destDirectory))
				{
					System.IO.Directory.CreateDirectory(destDirectory);
				}
				string[] fileSystemEntries = System.IO.Directory.GetFileSystemEntries(sourceDirectory);
				for (int i = 0; i < fileSystemEntries.Length; i++)
				{
					string text = fileSystemEntries[i];
					if (System.IO.Directory.Exists(text))
					{
						this.CopyDirectory(text, destDirectory + System.IO.Path.GetFileName(text));
					}
					else
					{
						System.IO.File.Copy(text, destDirectory + System.IO.Path.GetFileName(text), true);
					}
				}
			}
		}
		/// <summary>
		/// Closes the shared connection on exit; errors are ignored because the process is shutting
		/// down.
		/// </summary>
		private void FormMain_FormClosing(object sender, System.Windows.Forms.FormClosingEventArgs e)
		{
			try
			{
				if (this.connection != null)
				{
					this.connection.Close();
				}
			}
			catch
			{
			}
		}
		/// <summary>
		/// After the settings dialog is confirmed, a new client is built so that CreateProxy picks
		/// up the new SettingsStore values. serviceUrl itself is unchanged.
		/// </summary>
		private void buttonConnection_Click(object sender, System.EventArgs e)
		{
			if (new ConnectionSettingsForm().ShowDialog() == DialogResult.OK)
			{
				this.ConnectService();
			}
		}
		/// <summary>
		/// Same flow as buttonCopyCertificates_Click, but it copies the KEY subfolder that holds
		/// the .p12 files.
		/// </summary>
		private void buttonCopyKeys_Click(object sender, System.EventArgs e)
		{
			bool flag = false;
			try
			{
				string text = this.registrySettings.GetLabel();
				if (!System.IO.Directory.Exists(text))
				{
					this.folderBrowserDialog1.ShowNewFolderButton = false;
					this.folderBrowserDialog1.Description = "Bitte wählen Sie den Sicherungspfad (*.p12)!";
					this.folderBrowserDialog1.SelectedPath = System.Windows.Forms.Application.StartupPath;
					if (this.folderBrowserDialog1.ShowDialog() == DialogResult.OK)
					{
						text = this.folderBrowserDialog1.SelectedPath;
					}
				}
				this.folderBrowserDialog1.ShowNewFolderButton = true;
				this.folderBrowserDialog1.Description = "Bitte wählen Sie in welches Verzeichnis die Zertifikate kopiert werden sollten";
				this.folderBrowserDialog1.SelectedPath = System.Windows.Forms.Application.StartupPath;
				if (text.Length > 0)
				{
					// The test is a plain suffix match on the trimmed path, so any path ending in
					// "KEY" is used as it is.
					if (!text.TrimEnd(new char[] { '\\' }).EndsWith("KEY"))
					{
						text += "\\KEY\\";
					}
					if (System.IO.Directory.Exists(text) && this.folderBrowserDialog1.ShowDialog() == DialogResult.OK)
					{
						this.CopyDirectory(text, this.folderBrowserDialog1.SelectedPath);
						flag = true;
					}
				}
			}
			catch
			{
			}
			if (!flag)
			{
				FormMain.ShowMessage("KEYs wurden NICHT auf einen anderen Pfad kopiert!", "Warning");
				return;
			}
			FormMain.ShowMessage("KEYs wurden auf den gewählten Pfad kopiert!", "Info");
		}
        #region "doAutomaticRequestAndImport"
        /// <summary>
        /// Chains steps 1, 2 and 3, each running only if the one before returned true, and logs
        /// which step stopped the run. It waits five seconds between the request and the download.
        /// Step 3 reads the KEY subfolder of the label that DownloadCertificates saved.
        /// </summary>
        public void doAutomaticRequestAndImport()
        {
            ShowMessage("START(*Automatisch) ImportProcess", "Info");
            ShowMessage(string.Concat("Kontaktieren des WebService unter:", serviceUrl, "..."), "Info");
            if (RequestCertificates())
            {
                System.Threading.Thread.Sleep(5000);
                ShowMessage("Holen der Client-Zertifikate & Installation...", "Info");
                if (DownloadCertificates())
                {
                    ShowMessage("Client-Zertifikate OK...Sichern der alten Client-Zertifikate...", "Info");
                    if (ImportDirectory(string.Concat(this.registrySettings.GetLabel(), "\\KEY\\")))
                    {
                        // The empty messages only add blank separator lines to the log.
                        ShowMessage("", "Info");
                        ShowMessage("FINISH [doAutomaticRequestAndImport()]", "Info");
                        ShowMessage("", "Info");
                    }
                    else
                    {
                        ShowMessage("", "Info");
                        ShowMessage("ABORT Verarbeitung Schritt 3 [doAutomaticRequestAndImport()]", "Info");
                        ShowMessage("", "Info");
                    }
                }
                else
                {
                    ShowMessage("", "Info");
                    ShowMessage("ABORT Verarbeitung Schritt 2 [doAutomaticRequestAndImport()]", "Info");
                    ShowMessage("", "Info");
                }
            }
            else
            {
                ShowMessage("", "Info");
                ShowMessage("ABORT Verarbeitung Schritt 1 [doAutomaticRequestAndImport()]", "Info");
                ShowMessage("", "Info");
            }
        }
        #endregion

		/// <summary>
		/// In silent mode the whole workflow runs during Load, before the form is shown, and the
		/// application exits afterwards.
		/// </summary>
		private void FormMain_Load(object sender, System.EventArgs e)
		{
			if (FormMain.silentMode)
			{
				doAutomaticRequestAndImport();
				System.Windows.Forms.Application.Exit();
			}
		}
		/// <summary>
		/// Checks a certificate against a semicolon-separated thumbprint list from SYSPARAM. An
		/// empty list accepts any certificate. Otherwise the chain must build without revocation
		/// checking, and the root (the last chain element) must match one entry, compared trimmed
		/// and case-insensitively: list "aa ; BB" matches root thumbprint "BB". On any failure it
		/// shows the error, shows a contact message, calls Application.Exit and returns false.
		/// </summary>
		private static bool ValidateCertificate(X509Certificate2 certificate)
		{
			try
			{
				// A null result from the lookup makes ToString throw and leads to the failure
				// path.
				string text = new FahrpruefungVerwaltung.Business().getSpecifiedSystemParameter(GlobalStatics.SYSPARAM_KEY_PRV.Zertifikatliste.ToString(), GlobalStatics.SYSPARAM_TEILSYSTEME.EPVWFS, global::GARTELIX.Global.GlobalStatics.getSpecialData("CRTTRST"), null).ToString();
				if (!string.IsNullOrEmpty(text))
				{
					using (X509Chain x509Chain = new X509Chain())
					{
						x509Chain.ChainPolicy.RevocationMode = X509RevocationMode.NoCheck;
						x509Chain.Build(certificate);
						if (!x509Chain.Build(certificate))
						{
							X509ChainStatus[] chainStatus = x509Chain.ChainStatus;
							for (int i = 0; i < chainStatus.Length; i++)
							{
								X509ChainStatus x509ChainStatus = chainStatus[i];
								// Chain status details go only to the log (show=false) before the
								// exception is thrown.
								FormMain.ShowMessage(string.Format("Status: {0} Info {1}", x509ChainStatus.Status.ToString(), x509ChainStatus.StatusInformation.ToString()), "PSSStatusDebug", false, false);
							}
							throw new System.Exception("Fehler beim Aufbau einer DigitalenSignatur: ");
						}
						bool flag = false;
						string[] array = text.Split(new char[] { ';' });
						for (int i = 0; i < array.Length; i++)
						{
							string thumbprint = array[i];
							// Only the top of the built chain is compared, so intermediate
							// certificates do not need to be in the list.
							if (x509Chain.ChainElements[x509Chain.ChainElements.Count - 1].Certificate.Thumbprint.ToUpper().Trim() == thumbprint.ToUpper().Trim())
							{
								flag = true;
								break;
							}
						}
						if (!flag)
						{
							throw new System.Exception("Die DigitaleSignatur wurde nicht von unserer ZertifikatsAußtellerBehörde erstellt!\r\nBitte verwenden Sie das von T@xsoft ausgelieferte Zertifikat.");
						}
					}
				}
				return true;
			}
			catch (System.Exception ex)
			{
				FormMain.ShowMessage(ex.ToString(), "Error", true, false);
			}
			FormMain.ShowMessage("Bitte kontaktieren das T@xsoft Serviceteam!", "Error", true, false);
			// Application.Exit only asks the message loop to stop, so the caller still gets false
			// and runs until it returns.
			System.Windows.Forms.Application.Exit();
			return false;
		}
        /// <summary>
        /// Saves the manufacturer and state without requesting certificates and then locks both
        /// fields. Errors are swallowed, and an invalid state name leaves the fields editable after
        /// the first UPDATE has run.
        /// </summary>
        private void buttonSave_Click(object sender, EventArgs e)
		{
			if (!this.textBox1.ReadOnly)
			{
				try
				{
					string cmdText = "UPDATE [SYSPARAM] SET WERT=@VALUE WHERE TEILSYSTEM=@TEILSYSTEM AND ID=@KEY";
					SqlCommand sqlCommand = new SqlCommand(cmdText, this.GetConnection());
					sqlCommand.Parameters.AddWithValue("@VALUE", this.textBox1.Text);
					sqlCommand.Parameters.AddWithValue("@KEY", GlobalStatics.SYSPARAM_KEY_PRV.Benutzername.ToString());
					sqlCommand.Parameters.AddWithValue("@TEILSYSTEM", GlobalStatics.SYSPARAM_TEILSYSTEME.EPVWFS.ToString());
					sqlCommand.ExecuteNonQuery();
					SqlCommand sqlCommand2 = new SqlCommand(cmdText, this.GetConnection());
					sqlCommand2.Parameters.AddWithValue("@VALUE", (int)System.Enum.Parse(typeof(GlobalStatics.BUNDESLAND), this.comboBox1.Text));
					sqlCommand2.Parameters.AddWithValue("@KEY", GlobalStatics.SYSPARAM_KEY_PRV.STANDORT_BUNDESLAND.ToString());
					sqlCommand2.Parameters.AddWithValue("@TEILSYSTEM", GlobalStatics.SYSPARAM_TEILSYSTEME.EPVWFS.ToString());
					sqlCommand2.ExecuteNonQuery();
					this.GetConnection().Close();
					this.textBox1.ReadOnly = true;
					this.comboBox1.Enabled = false;
				}
				catch
				{
				}
			}
		}
        #endregion

        #region "Designer"
        protected override void Dispose(bool disposing)
        {
            if (disposing && this.components != null)
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the controls. Image index 0 is "notok" and index 1 is "ok", which UpdateControls
        /// relies on. The download, import and copy buttons start disabled, textBox1 starts
        /// read-only and comboBox1 starts disabled until LoadDatabaseValues and UpdateControls
        /// decide their state.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormMain));
            this.buttonImport = new System.Windows.Forms.Button();
            this.button3 = new System.Windows.Forms.Button();
            this.button1 = new System.Windows.Forms.Button();
            this.labelManufacturer = new System.Windows.Forms.Label();
            this.textBox1 = new System.Windows.Forms.TextBox();
            this.groupBoxRequest = new System.Windows.Forms.GroupBox();
            this.buttonSave = new System.Windows.Forms.Button();
            this.comboBox1 = new System.Windows.Forms.ComboBox();
            this.labelState = new System.Windows.Forms.Label();
            this.buttonConnection = new System.Windows.Forms.Button();
            this.groupBoxDownload = new System.Windows.Forms.GroupBox();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.labelSecondCertificate = new System.Windows.Forms.Label();
            this.labelNumber = new System.Windows.Forms.Label();
            this.labelFirstCertificate = new System.Windows.Forms.Label();
            this.textBoxNumberA = new System.Windows.Forms.TextBox();
            this.textBoxNumberB = new System.Windows.Forms.TextBox();
            this.labelStatus = new System.Windows.Forms.Label();
            this.pictureBoxFirst = new System.Windows.Forms.PictureBox();
            this.pictureBoxSecond = new System.Windows.Forms.PictureBox();
            this.groupBoxImport = new System.Windows.Forms.GroupBox();
            this.imageList1 = new System.Windows.Forms.ImageList(this.components);
            this.folderBrowserDialog1 = new System.Windows.Forms.FolderBrowserDialog();
            this.buttonCopyCertificates = new System.Windows.Forms.Button();
            this.groupBoxCopy = new System.Windows.Forms.GroupBox();
            this.buttonCopyKeys = new System.Windows.Forms.Button();
            this.groupBoxRequest.SuspendLayout();
            this.groupBoxDownload.SuspendLayout();
            this.tableLayoutPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxFirst)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxSecond)).BeginInit();
            this.groupBoxImport.SuspendLayout();
            this.groupBoxCopy.SuspendLayout();
            this.SuspendLayout();
            // 
            // buttonImport
            // 
            this.buttonImport.Enabled = false;
            this.buttonImport.Location = new System.Drawing.Point(12, 29);
            this.buttonImport.Name = "buttonImport";
            this.buttonImport.Size = new System.Drawing.Size(295, 25);
            this.buttonImport.TabIndex = 0;
            this.buttonImport.Text = "Zertifikate installieren";
            this.buttonImport.UseVisualStyleBackColor = true;
            this.buttonImport.Click += new System.EventHandler(this.buttonImport_Click);
            // 
            // button3
            // 
            this.button3.Location = new System.Drawing.Point(179, 105);
            this.button3.Name = "button3";
            this.button3.Size = new System.Drawing.Size(117, 23);
            this.button3.TabIndex = 3;
            this.button3.Text = "Zertifikate abrufen";
            this.button3.UseVisualStyleBackColor = true;
            this.button3.Click += new System.EventHandler(this.button3_Click);
            // 
            // button1
            // 
            this.button1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.button1.Enabled = false;
            this.button1.Location = new System.Drawing.Point(118, 69);
            this.button1.Name = "button1";
            this.button1.Size = new System.Drawing.Size(113, 22);
            this.button1.TabIndex = 3;
            this.button1.Text = "Herunterladen";
            this.button1.UseVisualStyleBackColor = true;
            this.button1.Click += new System.EventHandler(this.button1_Click);
            // 
            // labelManufacturer
            // 
            this.labelManufacturer.AutoSize = true;
            this.labelManufacturer.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelManufacturer.Location = new System.Drawing.Point(10, 58);
            this.labelManufacturer.Name = "labelManufacturer";
            this.labelManufacturer.Size = new System.Drawing.Size(102, 13);
            this.labelManufacturer.TabIndex = 7;
            this.labelManufacturer.Text = "EPCS-Hersteller:";
            // 
            // textBox1
            // 
            this.textBox1.Location = new System.Drawing.Point(116, 55);
            this.textBox1.Name = "textBox1";
            this.textBox1.ReadOnly = true;
            this.textBox1.Size = new System.Drawing.Size(180, 20);
            this.textBox1.TabIndex = 1;
            // 
            // groupBoxRequest
            // 
            this.groupBoxRequest.Controls.Add(this.buttonSave);
            this.groupBoxRequest.Controls.Add(this.comboBox1);
            this.groupBoxRequest.Controls.Add(this.labelState);
            this.groupBoxRequest.Controls.Add(this.buttonConnection);
            this.groupBoxRequest.Controls.Add(this.textBox1);
            this.groupBoxRequest.Controls.Add(this.button3);
            this.groupBoxRequest.Controls.Add(this.labelManufacturer);
            this.groupBoxRequest.Location = new System.Drawing.Point(12, 12);
            this.groupBoxRequest.Name = "groupBoxRequest";
            this.groupBoxRequest.Size = new System.Drawing.Size(323, 140);
            this.groupBoxRequest.TabIndex = 0;
            this.groupBoxRequest.TabStop = false;
            this.groupBoxRequest.Text = "Schritt 1: Zertifikate abrufen";
            // 
            // buttonSave
            // 
            this.buttonSave.Location = new System.Drawing.Point(56, 105);
            this.buttonSave.Name = "buttonSave";
            this.buttonSave.Size = new System.Drawing.Size(117, 23);
            this.buttonSave.TabIndex = 9;
            this.buttonSave.Text = "Speichern";
            this.buttonSave.UseVisualStyleBackColor = true;
            this.buttonSave.Click += new System.EventHandler(this.buttonSave_Click);
            // 
            // comboBox1
            // 
            this.comboBox1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox1.Enabled = false;
            this.comboBox1.FormattingEnabled = true;
            this.comboBox1.Location = new System.Drawing.Point(116, 78);
            this.comboBox1.Name = "comboBox1";
            this.comboBox1.Size = new System.Drawing.Size(180, 21);
            this.comboBox1.TabIndex = 2;
            // 
            // labelState
            // 
            this.labelState.AutoSize = true;
            this.labelState.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelState.Location = new System.Drawing.Point(35, 86);
            this.labelState.Name = "labelState";
            this.labelState.Size = new System.Drawing.Size(77, 13);
            this.labelState.TabIndex = 8;
            this.labelState.Text = "Bundesland:";
            // 
            // buttonConnection
            // 
            this.buttonConnection.Location = new System.Drawing.Point(116, 19);
            this.buttonConnection.Name = "buttonConnection";
            this.buttonConnection.Size = new System.Drawing.Size(180, 23);
            this.buttonConnection.TabIndex = 0;
            this.buttonConnection.Text = "Verbindungseinstellungen";
            this.buttonConnection.UseVisualStyleBackColor = true;
            this.buttonConnection.Click += new System.EventHandler(this.buttonConnection_Click);
            // 
            // groupBoxDownload
            // 
            this.groupBoxDownload.Controls.Add(this.tableLayoutPanel1);
            this.groupBoxDownload.Location = new System.Drawing.Point(12, 158);
            this.groupBoxDownload.Name = "groupBoxDownload";
            this.groupBoxDownload.Size = new System.Drawing.Size(323, 129);
            this.groupBoxDownload.TabIndex = 1;
            this.groupBoxDownload.TabStop = false;
            this.groupBoxDownload.Text = "Schritt 2: Zertifikate sichern";
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.ColumnCount = 3;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 115F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 119F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 70F));
            this.tableLayoutPanel1.Controls.Add(this.labelSecondCertificate, 0, 2);
            this.tableLayoutPanel1.Controls.Add(this.labelNumber, 1, 0);
            this.tableLayoutPanel1.Controls.Add(this.labelFirstCertificate, 0, 1);
            this.tableLayoutPanel1.Controls.Add(this.textBoxNumberA, 1, 1);
            this.tableLayoutPanel1.Controls.Add(this.textBoxNumberB, 1, 2);
            this.tableLayoutPanel1.Controls.Add(this.button1, 1, 3);
            this.tableLayoutPanel1.Controls.Add(this.labelStatus, 2, 0);
            this.tableLayoutPanel1.Controls.Add(this.pictureBoxFirst, 2, 1);
            this.tableLayoutPanel1.Controls.Add(this.pictureBoxSecond, 2, 2);
            this.tableLayoutPanel1.Location = new System.Drawing.Point(6, 19);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 4;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 22F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 22F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 22F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel1.Size = new System.Drawing.Size(304, 95);
            this.tableLayoutPanel1.TabIndex = 10;
            // 
            // labelSecondCertificate
            // 
            this.labelSecondCertificate.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.labelSecondCertificate.AutoSize = true;
            this.labelSecondCertificate.Location = new System.Drawing.Point(3, 44);
            this.labelSecondCertificate.Name = "labelSecondCertificate";
            this.labelSecondCertificate.Size = new System.Drawing.Size(109, 22);
            this.labelSecondCertificate.TabIndex = 11;
            this.labelSecondCertificate.Text = "Zertifikat 2:";
            this.labelSecondCertificate.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // labelNumber
            // 
            this.labelNumber.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.labelNumber.AutoSize = true;
            this.labelNumber.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelNumber.Location = new System.Drawing.Point(118, 0);
            this.labelNumber.Name = "labelNumber";
            this.labelNumber.Size = new System.Drawing.Size(113, 22);
            this.labelNumber.TabIndex = 0;
            this.labelNumber.Text = "Nummer";
            this.labelNumber.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // labelFirstCertificate
            // 
            this.labelFirstCertificate.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.labelFirstCertificate.AutoSize = true;
            this.labelFirstCertificate.Location = new System.Drawing.Point(3, 22);
            this.labelFirstCertificate.Name = "labelFirstCertificate";
            this.labelFirstCertificate.Size = new System.Drawing.Size(109, 22);
            this.labelFirstCertificate.TabIndex = 9;
            this.labelFirstCertificate.Text = "Zertifikat 1:";
            this.labelFirstCertificate.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // textBoxNumberA
            // 
            this.textBoxNumberA.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.textBoxNumberA.Location = new System.Drawing.Point(118, 25);
            this.textBoxNumberA.Name = "textBoxNumberA";
            this.textBoxNumberA.ReadOnly = true;
            this.textBoxNumberA.Size = new System.Drawing.Size(113, 20);
            this.textBoxNumberA.TabIndex = 1;
            this.textBoxNumberA.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // textBoxNumberB
            // 
            this.textBoxNumberB.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.textBoxNumberB.Location = new System.Drawing.Point(118, 47);
            this.textBoxNumberB.Name = "textBoxNumberB";
            this.textBoxNumberB.ReadOnly = true;
            this.textBoxNumberB.Size = new System.Drawing.Size(113, 20);
            this.textBoxNumberB.TabIndex = 2;
            this.textBoxNumberB.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // labelStatus
            // 
            this.labelStatus.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.labelStatus.AutoSize = true;
            this.labelStatus.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelStatus.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.labelStatus.Location = new System.Drawing.Point(237, 0);
            this.labelStatus.Name = "labelStatus";
            this.labelStatus.Size = new System.Drawing.Size(64, 22);
            this.labelStatus.TabIndex = 12;
            this.labelStatus.Text = "Status";
            this.labelStatus.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // pictureBoxFirst
            // 
            this.pictureBoxFirst.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left)));
            this.pictureBoxFirst.Location = new System.Drawing.Point(237, 25);
            this.pictureBoxFirst.Name = "pictureBoxFirst";
            this.pictureBoxFirst.Size = new System.Drawing.Size(16, 16);
            this.pictureBoxFirst.TabIndex = 13;
            this.pictureBoxFirst.TabStop = false;
            // 
            // pictureBoxSecond
            // 
            this.pictureBoxSecond.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left)));
            this.pictureBoxSecond.Location = new System.Drawing.Point(237, 47);
            this.pictureBoxSecond.Name = "pictureBoxSecond";
            this.pictureBoxSecond.Size = new System.Drawing.Size(16, 16);
            this.pictureBoxSecond.TabIndex = 14;
            this.pictureBoxSecond.TabStop = false;
            // 
            // groupBoxImport
            // 
            this.groupBoxImport.Controls.Add(this.buttonImport);
            this.groupBoxImport.Location = new System.Drawing.Point(12, 296);
            this.groupBoxImport.Name = "groupBoxImport";
            this.groupBoxImport.Size = new System.Drawing.Size(323, 72);
            this.groupBoxImport.TabIndex = 2;
            this.groupBoxImport.TabStop = false;
            this.groupBoxImport.Text = "Schritt 3: Zertifikate installieren";
            // 
            // imageList1
            // 
            this.imageList1.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList1.ImageStream")));
            this.imageList1.TransparentColor = System.Drawing.Color.Transparent;
            this.imageList1.Images.SetKeyName(0, "notok.ico");
            this.imageList1.Images.SetKeyName(1, "ok.ico");
            // 
            // folderBrowserDialog1
            // 
            this.folderBrowserDialog1.Description = "Bitte wählen Sie ein Verzeichnis";
            // 
            // buttonCopyCertificates
            // 
            this.buttonCopyCertificates.Enabled = false;
            this.buttonCopyCertificates.Location = new System.Drawing.Point(17, 24);
            this.buttonCopyCertificates.Name = "buttonCopyCertificates";
            this.buttonCopyCertificates.Size = new System.Drawing.Size(280, 25);
            this.buttonCopyCertificates.TabIndex = 0;
            this.buttonCopyCertificates.Text = "Zertifikate kopieren";
            this.buttonCopyCertificates.UseVisualStyleBackColor = true;
            this.buttonCopyCertificates.Click += new System.EventHandler(this.buttonCopyCertificates_Click);
            // 
            // groupBoxCopy
            // 
            this.groupBoxCopy.Controls.Add(this.buttonCopyKeys);
            this.groupBoxCopy.Controls.Add(this.buttonCopyCertificates);
            this.groupBoxCopy.Location = new System.Drawing.Point(12, 377);
            this.groupBoxCopy.Name = "groupBoxCopy";
            this.groupBoxCopy.Size = new System.Drawing.Size(323, 90);
            this.groupBoxCopy.TabIndex = 3;
            this.groupBoxCopy.TabStop = false;
            this.groupBoxCopy.Text = "Kopieren";
            // 
            // buttonCopyKeys
            // 
            this.buttonCopyKeys.Enabled = false;
            this.buttonCopyKeys.Location = new System.Drawing.Point(16, 55);
            this.buttonCopyKeys.Name = "buttonCopyKeys";
            this.buttonCopyKeys.Size = new System.Drawing.Size(280, 25);
            this.buttonCopyKeys.TabIndex = 1;
            this.buttonCopyKeys.Text = "Schlüssel kopieren";
            this.buttonCopyKeys.UseVisualStyleBackColor = true;
            this.buttonCopyKeys.Click += new System.EventHandler(this.buttonCopyKeys_Click);
            // 
            // FormMain
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(353, 484);
            this.Controls.Add(this.groupBoxCopy);
            this.Controls.Add(this.groupBoxImport);
            this.Controls.Add(this.groupBoxDownload);
            this.Controls.Add(this.groupBoxRequest);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FormMain";
            this.Text = "CertificateStoreManager";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FormMain_FormClosing);
            this.Load += new System.EventHandler(this.FormMain_Load);
            this.groupBoxRequest.ResumeLayout(false);
            this.groupBoxRequest.PerformLayout();
            this.groupBoxDownload.ResumeLayout(false);
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxFirst)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxSecond)).EndInit();
            this.groupBoxImport.ResumeLayout(false);
            this.groupBoxCopy.ResumeLayout(false);
            this.ResumeLayout(false);
        }
        #endregion
    }
}
