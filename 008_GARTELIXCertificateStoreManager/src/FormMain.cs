/*
 * Installs certificates from a folder the user picks into the local machine's certificate stores,
 * using a window with one button. When the form is built it writes a tool path and a timestamp to
 * the local machine registry. Clicking the button preselects a folder read from another registry
 * value, shows a folder picker and passes the chosen path to importCertsFromDirectory. That method
 * first puts one specifically named PFX into the root store, then imports each .cer and .pfx file
 * into the personal store, replacing entries with the same subject, and reports counts. The
 * application exits only when the counts match the expected set.
 */
using GARTELIX.Global.GlobalStatics;
using GARTELIX.Global.SystemInfos;
using Microsoft.Win32;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Security.Cryptography.X509Certificates;
using System.Security.Principal;
using System.Windows.Forms;

namespace GARTELIX.CertificateStoreManager
{
    public sealed class FormMain : Form
    {
        /// <summary>
        /// Written to the registry as the tool path value each time the form is created.
        /// </summary>
        private const string CERT_TOOL_PATH_VALUE = "<cert-tool-path>";

        private IContainer components = null;
        private GroupBox gb_Main;
        private Button btn_select;

        public FormMain()
        {
            InitializeComponent();
            registerApplication();
        }

        /// <summary>
        /// Returns the root key opened for writing. If the key is absent, CreateSubKey makes it and
        /// returns it writable, so callers can call SetValue either way and must close the key.
        /// </summary>
        private RegistryKey openMyREgistry()
        {
            var publicKey = Registry.LocalMachine.OpenSubKey(RegistryConstants.KEYNAME_ROOT_POINT, true);
            if (publicKey == null)
            {
                publicKey = Registry.LocalMachine.CreateSubKey(RegistryConstants.KEYNAME_ROOT_POINT);
            }

            return publicKey;
        }

        /// <summary>
        /// Called from the constructor after InitializeComponent, so both values are overwritten on
        /// every launch.
        /// </summary>
        private void registerApplication()
        {
            // Es wird in der Windows-Registry der Pfad mit der Anwendung hinterlegt.
            // Dies ist fuer die automatische Deinstallation notwendig.
            try
            {
                var key = openMyREgistry();
                key.SetValue(RegistryConstants.KEYNAME_CERT_TOOL_PATH, CERT_TOOL_PATH_VALUE);
                // The timestamp joins the short date and the long time in the current culture's
                // format, so the stored text depends on the machine's regional settings.
                key.SetValue(RegistryConstants.KEYNAME_CERT_TOOL_UPDATE_DATE, (DateTime.Now.ToShortDateString() + " - " + DateTime.Now.ToLongTimeString()));
                key.Close();
            }
            catch
            {
            }
        }

        /// <summary>
        /// Returns the text from three characters past where the common-name marker begins up to
        /// the first comma. It returns the whole subject when the marker is absent or any step
        /// throws. For example, if the marker starts at index 0, the result starts at index 3 and
        /// ends just before the next comma, or runs to the end when there is no comma.
        /// </summary>
        private string getSubjectCommonNameFromCertificate(X509Certificate2 certificate)
        {
            try
            {
                if (certificate.Subject.IndexOf(CertificateHelper.DISTINGUISHED_NAME_COMMON_NAME) >= 0)
                {
                    string subjectInformation = certificate.Subject.Substring(certificate.Subject.IndexOf(CertificateHelper.DISTINGUISHED_NAME_COMMON_NAME) + 3);

                    // A comma at index 0 does not count as a separator here, so the remainder is
                    // returned whole.
                    if (subjectInformation.IndexOf(',') > 0)
                    {
                        return subjectInformation.Substring(0, subjectInformation.IndexOf(','));
                    }

                    return subjectInformation;
                }
            }
            catch { }

            return certificate.Subject;
        }

        private void btn_select_Click(object sender, EventArgs e)
        {
            try
            {
                string strCommonFilesFolder = string.Empty;

                try
                {
                    RegistryKey mainRegKye;
                    // If the key is missing, OpenSubKey returns null and the next line throws into
                    // the empty catch, so the dialog opens without a preselected folder.
                    mainRegKye = Registry.LocalMachine.OpenSubKey(RegistryConstants.KEYNAME_INSTALLED_PATH);
                    strCommonFilesFolder = mainRegKye.GetValue(RegistryConstants.KEYNAME_CLIENT, string.Empty).ToString();

                    if (String.IsNullOrEmpty(strCommonFilesFolder) == false)
                    {
                        // The folder named after FOLDER_ENUM.Sign is appended with a trailing
                        // separator and preselected only if it exists on disk.
                        strCommonFilesFolder = Path.Combine(strCommonFilesFolder, FOLDER_ENUM.Sign.ToString() + "\\");

                        if (Directory.Exists(strCommonFilesFolder))
                        {
                            folderBrowserDialog1.SelectedPath = strCommonFilesFolder;
                        }
                    }
                }
                catch
                {
                }

                folderBrowserDialog1.ShowNewFolderButton = false;
                folderBrowserDialog1.Description = "Bitte wählen Sie den Ordner mit den Zertifikaten aus";

                if (folderBrowserDialog1.ShowDialog() == DialogResult.OK)
                {
                    // The application exits only on a full success; otherwise the form stays open
                    // for another attempt.
                    if (importCertsFromDirectory(folderBrowserDialog1.SelectedPath))
                    {
                        Application.Exit();
                    }
                }
            }
            catch (Exception)
            {
                // Exceptions from importCertsFromDirectory, such as a file that fails to import,
                // all end up in this one generic message.
                MessageBox.Show("Beim Importieren der Zertifikate ist ein Fehler aufgetreten.", "Fehler", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// The named PFX and each .cer file count in successfulCertificates. Each PFX whose key
        /// access grant succeeds counts in SplSuccessful. The method returns true only for exactly
        /// 3 and 1. Example: the named PFX plus two .cer files give 1 + 2 = 3. The loop also meets
        /// the named PFX as a .pfx file, and if its grant succeeds SplSuccessful becomes 1, so the
        /// result is true. A third .cer file would make the count 4 and the result false.
        /// </summary>
        public bool importCertsFromDirectory(string dirString)
        {
            X509Store ioStore;
            int successfulCertificates = 0;
            string subject;
            int SplSuccessful = 0;

            // With no store name given, this opens the LocalMachine personal (My) store. It stays
            // open for the whole loop and is closed after it.
            ioStore = new X509Store(StoreLocation.LocalMachine);
            ioStore.Open(OpenFlags.ReadWrite);

            X509Certificate2 cert;
            DirectoryInfo dir = new DirectoryInfo(dirString);

            // The named PFX is imported with an empty password and sent to the root store before
            // the loop. When the file is missing, the message is shown and the loop still runs.
            if (File.Exists(Path.Combine(dir.FullName, "CommPortal-ProcessManager-WorkflowManager_WorkflowPlugin_Test.pfx")))
            {
                X509Certificate2 certTest = new X509Certificate2();
                certTest.Import(Path.Combine(dir.FullName, "CommPortal-ProcessManager-WorkflowManager_WorkflowPlugin_Test.pfx")
                    , string.Empty, X509KeyStorageFlags.MachineKeySet
                        | X509KeyStorageFlags.Exportable
                        | X509KeyStorageFlags.PersistKeySet);
                // RemoveRootSubjectCertificates catches its own errors, so the count rises even if
                // the root-store update failed.
                RemoveRootSubjectCertificates(certTest);
                successfulCertificates++;
            }
            else
            {
                MessageBox.Show("Zuerst sind die QSig and Authentification Zertifikate zu laden!", "Korrekte Anforderungen nicht erfüllt", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }

            foreach (FileInfo file in dir.GetFiles())
            {
                // Extensions are lowercased, so .CER and .PFX also match; all other files are
                // skipped.
                if (file.Extension.ToLower().EndsWith(".cer") || file.Extension.ToLower().EndsWith(".pfx"))
                {
                    cert = new X509Certificate2();
                    string strPassword = string.Empty;
                    if (file.Extension.ToLower().EndsWith(".pfx"))
                    {
                         // Only PFX files get a password; .cer files are imported with an empty
                         // one.
                         strPassword = GlobalStatics.getSpecialData(SpecialDataItem.AUTH_BKU_FOR_WAH_CERT_PFX_PWD);
                    }

                    cert.Import(file.FullName, strPassword, X509KeyStorageFlags.MachineKeySet
                        | X509KeyStorageFlags.Exportable
                        | X509KeyStorageFlags.PersistKeySet);

                    subject = getSubjectCommonNameFromCertificate(cert);

                    // Existing entries with the same common name are deleted before the add, so
                    // repeated runs replace certificates instead of duplicating them.
                    BRARENEX.Security.CertificateManager.deleteCertificateBySubjectName(subject, ioStore);
                    // The extra deletions target the same subject written with the abbreviation
                    // spelled differently, so an entry stored under another spelling is also
                    // removed.
                    if (subject.IndexOf("BM:I") > 0)
                    {
                        BRARENEX.Security.CertificateManager.deleteCertificateBySubjectName(subject.Replace("BM:I", "Bundesministerium für Inneres"), ioStore);
                    }

                    if (subject.IndexOf("BM: I") > 0)
                    {
                        BRARENEX.Security.CertificateManager.deleteCertificateBySubjectName(subject.Replace("BM: I", "Bundesministerium für Inneres"), ioStore);
                        BRARENEX.Security.CertificateManager.deleteCertificateBySubjectName(subject.Replace("BM: I", "BM:I"), ioStore);
                    }

                    // With MachineKeySet and PersistKeySet, a PFX's private key is kept in the
                    // machine key store beyond this process.
                    ioStore.Add(cert);

                    if (file.Extension.ToLower().EndsWith(".pfx"))
                    {
                        // Passes the account name resolved for the well-known world SID. On a
                        // false result a message is shown, and the certificate stays in the store
                        // but is not counted.
                        if (!BRARENEX.Security.CertificateManager.grantAccessToEveryone(cert, 
                            string.Empty,
                            BRARENEX.Security.CertificateManager.getUserNameForWellKnownSid(WellKnownSidType.WorldSid)))
                        {
                            MessageBox.Show("Das Privatschlüssel konnte nicht für die Ausführung durch das Programm freigegeben werden. Eventuell müssen Sie die Anwendung unter dem Administratoraccout aus starten.");
                        }
                        else
                        {
                            SplSuccessful++;
                        }
                    }
                    else
                    {
                        successfulCertificates++;
                    }
                }
            }

            ioStore.Close();

            bool result = false;

            // Any other non-zero mix reaches the last branch, which shows a similar count message
            // but returns false.
            if (successfulCertificates == 3 && SplSuccessful == 1)
            {
                // The format string only contains {0}, so only successfulCertificates appears in
                // the text.
                MessageBox.Show(string.Format("{0} Zertifikate wurden erfolgreich installiert. Das PFX-Zertifikat wurde in den Zertfikatsspeicher aufgenommen und, falls möglich, dessen Privatschlüssel für die Ausführung von der Anwendung freigeben."
                    , successfulCertificates.ToString(), SplSuccessful.ToString())
                    , "Korrekte Anforderungen nicht erfüllt", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                result = true;
            }
            else if (successfulCertificates == 0 && SplSuccessful == 0)
            {
                MessageBox.Show("Es konnten leider keine Zertifikate importiert werden.", "Fehler", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            else
            {
                MessageBox.Show(string.Format("{0} Zertifikate wurden erfolgreich installiert. Die PFX-Zertifikate wurde in den Zertfikatsspeicher aufgenommen und, falls möglich, dessen Privatschlüssel für die Ausführung von der Anwendung freigeben."
                , successfulCertificates.ToString(), SplSuccessful.ToString())
                 , "Korrekte Anforderungen nicht erfüllt", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }

            return result;
        }

        /// <summary>
        /// Removes each certificate in the LocalMachine AuthRoot and Root stores that is found by
        /// the given certificate's common name, then adds the certificate to Root. Because
        /// validOnly is false, expired or untrusted matches are removed too. A failure part way
        /// through shows the exception text and keeps any removals already made.
        /// </summary>
        private void RemoveRootSubjectCertificates(X509Certificate2 certificate)
        {
            try
            {
                X509Store store = new X509Store(StoreName.AuthRoot, StoreLocation.LocalMachine);
                store.Open(OpenFlags.ReadWrite);

                X509Certificate2Collection retrievedCollection = store.Certificates.Find(X509FindType.FindBySubjectName, getSubjectCommonNameFromCertificate(certificate), false);

                foreach (X509Certificate2 retrievedCertificate in retrievedCollection)
                {
                    store.Remove(retrievedCertificate);
                }

                store.Close();

                X509Store store2 = new X509Store(StoreName.Root, StoreLocation.LocalMachine);
                store2.Open(OpenFlags.ReadWrite);

                retrievedCollection = store2.Certificates.Find(X509FindType.FindBySubjectName, getSubjectCommonNameFromCertificate(certificate), false);

                foreach (X509Certificate2 retrievedCertificate in retrievedCollection)
                {
                    store2.Remove(retrievedCertificate);
                }

                store2.Close();

                // Root is reopened as a new store object for the add, after store2 has been
                // closed.
                X509Store store3 = new X509Store(StoreName.Root, StoreLocation.LocalMachine);
                store3.Open(OpenFlags.ReadWrite);
                store3.Add(certificate);
                store3.Close();
            }
            catch (Exception ex)
            {
                MessageBox.Show("Beim Importieren des Zertifikats ist ein Fehler aufgetreten.\n"
                + ex.ToString(), "Zertifikats Installation", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// The components container is disposed only on an explicit Dispose call; base disposal
        /// runs in both cases.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }

            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormMain));
            this.gb_Main = new System.Windows.Forms.GroupBox();
            this.btn_select = new System.Windows.Forms.Button();
            this.folderBrowserDialog1 = new System.Windows.Forms.FolderBrowserDialog();
            this.gb_Main.SuspendLayout();
            this.SuspendLayout();
            // 
            // gb_Main
            // 
            this.gb_Main.Controls.Add(this.btn_select);
            this.gb_Main.Location = new System.Drawing.Point(12, 12);
            this.gb_Main.Name = "gb_Main";
            this.gb_Main.Size = new System.Drawing.Size(323, 72);
            this.gb_Main.TabIndex = 5;
            this.gb_Main.TabStop = false;
            this.gb_Main.Text = "Zertifikat installieren";
            // 
            // btn_select
            // 
            this.btn_select.Location = new System.Drawing.Point(12, 29);
            this.btn_select.Name = "btn_select";
            this.btn_select.Size = new System.Drawing.Size(295, 25);
            this.btn_select.TabIndex = 0;
            this.btn_select.Text = "Zertifikat auswählen";
            this.btn_select.UseVisualStyleBackColor = true;
            this.btn_select.Click += new System.EventHandler(this.btn_select_Click);
            // 
            // folderBrowserDialog1
            // 
            this.folderBrowserDialog1.ShowNewFolderButton = false;
            // 
            // FormMain
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(348, 102);
            this.Controls.Add(this.gb_Main);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FormMain";
            this.Text = "CP - Zertifikat Installation";
            this.gb_Main.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        /// <summary>
        /// Created once in InitializeComponent and reused across clicks, so the last chosen path
        /// stays selected unless the registry folder replaces it.
        /// </summary>
        private FolderBrowserDialog folderBrowserDialog1;
    }
}
