/*
 * Windows Forms dialog that imports certificates from a chosen folder into the local machine's
 * certificate stores. The constructor writes an install marker to the registry and sets a flag
 * from the first command-line argument. Clicking the button runs getFiles. It adds a fixed CA file
 * to the Root store through moveCertificateToStore, then adds every .cer and .pfx in the folder to
 * the LocalMachine My store. getSubjectNameFromCertificate supplies the common name used to clear
 * older copies. Two counters decide the final message and whether the application exits.
 */
using Microsoft.Win32;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Security.Cryptography;
using System.Security.Cryptography.X509Certificates;
using System.Security.Principal;
using System.Windows.Forms;
using GARTELIX.Global;

public sealed class CertificateImportForm : Form
{
	private IContainer components;

	private GroupBox groupBox1;

	private Button button1;

	private FolderBrowserDialog dlgSource;

	/// <summary>
	/// Defaults to true; the constructor clears it only when the first argument, trimmed and
	/// lower-cased, equals the switch word. While false, files starting with any of the three
	/// prefixes checked in getFiles keep their older certificates.
	/// </summary>
	private bool _Parameter = true;

	public CertificateImportForm(string[] param)
	{
		InitializeComponent();
		// Runs before the argument check, so the marker is written whatever the arguments are; its
		// failures are swallowed.
		updateRegistry();
		try
		{
			if (param != null && param.Length != 0 && param[0].ToLower().Trim() == "pruefenclient")
			{
				_Parameter = false;
			}
		}
		catch
		{
		}
	}

	/// <summary>
	/// Opens the key writable under HKEY_LOCAL_MACHINE and creates it when absent; lacking write
	/// rights throws, which updateRegistry absorbs. The caller closes the returned key.
	/// </summary>
	private RegistryKey getApplicationRegistryKey()
	{
		RegistryKey registryKey = Registry.LocalMachine.OpenSubKey("Software\\PruefPC_TLS_DISTRIBUTION", true);
		if (registryKey == null)
		{
			registryKey = Registry.LocalMachine.CreateSubKey("Software\\PruefPC_TLS_DISTRIBUTION");
		}
		return registryKey;
	}

	private void updateRegistry()
	{
		try
		{
			RegistryKey applicationRegistryKey = getApplicationRegistryKey();
			applicationRegistryKey.SetValue("INSTALLATION", "TLS_DISTRIBUTION");
			applicationRegistryKey.SetValue("DISTRIBUTION_DATE", DateTime.Now.ToShortDateString() + " - " + DateTime.Now.ToLongTimeString());
			applicationRegistryKey.Close();
		}
		catch
		{
		}
	}

	/// <summary>
	/// Takes the text after the first "CN=" up to the next comma: "CN=Host01, O=Org" and "O=Org,
	/// CN=Host01" both give "Host01". Without "CN=", or on any exception, the whole Subject is
	/// returned.
	/// </summary>
	private string getSubjectNameFromCertificate(X509Certificate2 parCertificate)
	{
		try
		{
			if (parCertificate.Subject.IndexOf("CN=") >= 0)
			{
				string text = parCertificate.Subject.Substring(parCertificate.Subject.IndexOf("CN=") + 3);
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
		return parCertificate.Subject;
	}

	private void getFiles(object sender, EventArgs e)
	{
		try
		{
			X509Store x509Store;
			int num = 0;
			string subjectNameFromCertificate;
			int num2 = 0;
			try
			{
				// A missing key makes OpenSubKey return null; the resulting exception is caught
				// and the dialog opens on its default path.
				string text = Registry.LocalMachine.OpenSubKey("SOFTWARE\\URZ_LRZ").GetValue("TLS_DISTRIBUTION_APP_DIRECTORY", string.Empty).ToString();
				if (!string.IsNullOrEmpty(text))
				{
					text = Path.Combine(text, GlobalStatics.FOLDER_ENUM.WIN_CERTIFICATE.ToString() + "\\");
					if (Directory.Exists(text))
					{
						dlgSource.SelectedPath = text;
					}
				}
			}
			catch
			{
			}
			dlgSource.ShowNewFolderButton = false;
			dlgSource.Description = "Pfad auswählen, aus der die Zertifikate importiert werden sollen";
			if (dlgSource.ShowDialog() == DialogResult.OK)
			{
				if (File.Exists(dlgSource.SelectedPath + "\\DFN-Verein_Global_Issuing_CA.cer"))
				{
					X509Certificate2 x509Certificate = new X509Certificate2();
					x509Certificate.Import(dlgSource.SelectedPath + "\\DFN-Verein_Global_Issuing_CA.cer", "", X509KeyStorageFlags.MachineKeySet | X509KeyStorageFlags.Exportable | X509KeyStorageFlags.PersistKeySet);
					moveCertificateToStore(x509Certificate);
					num++;
				}
				else
				{
					MessageBox.Show("Kann das Zertifikat \"DFN-Verein_Global_Issuing_CA.cer\" nicht finden.\nDieses wird benötigt, um den Web-Zugriff zu ermöglichen.", "Achtung", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
				}
				// The one-argument constructor opens the LocalMachine My store, shared by every
				// file in the loop.
				x509Store = new X509Store(StoreLocation.LocalMachine);
				x509Store.Open(OpenFlags.ReadWrite);
				FileInfo[] files = new DirectoryInfo(dlgSource.SelectedPath).GetFiles("*.*");
				foreach (FileInfo fileInfo in files)
				{
					if (!(fileInfo.Extension.ToLower().EndsWith(".cer") || fileInfo.Extension.ToLower().EndsWith(".pfx")))
					{
						continue;
					}
					X509Certificate2 x509Certificate2 = new X509Certificate2();
					string empty = string.Empty;
					if (fileInfo.Extension.ToLower().EndsWith(".pfx"))
					{
						// A .pfx is imported with a password fetched by key from GlobalStatics; a
						// .cer uses an empty one.
						empty = GlobalStatics.getSpecialData("XX_SW_CERTIFICATE_PASSWORD_XX");
					}
					x509Certificate2.Import(fileInfo.FullName, empty, X509KeyStorageFlags.MachineKeySet | X509KeyStorageFlags.Exportable | X509KeyStorageFlags.PersistKeySet);
					// Matches on the common name are passed to CertificateManager before adding,
					// plus "AT-02 "/"AT-" variants: "Srv AT-02 Lab" also passes "Srv AT-Lab". The
					// test is > 0, so a name starting with the marker gets no variants.
					if (_Parameter || (!fileInfo.Name.ToUpper().StartsWith("AES-256_") && !fileInfo.Name.ToUpper().StartsWith("PERSONALRIJ") && !fileInfo.Name.ToUpper().StartsWith("PRIJSMARTX")))
					{
						subjectNameFromCertificate = getSubjectNameFromCertificate(x509Certificate2);
						BRARENEX.Security.CertificateManager.deleteCertificateBySubjectName(subjectNameFromCertificate, x509Store);
						if (subjectNameFromCertificate.IndexOf("AT-02 ") > 0)
						{
							BRARENEX.Security.CertificateManager.deleteCertificateBySubjectName(subjectNameFromCertificate.Replace("AT-02 ", "AT-"), x509Store);
						}
						if (subjectNameFromCertificate.IndexOf("AT-") > 0)
						{
							BRARENEX.Security.CertificateManager.deleteCertificateBySubjectName(subjectNameFromCertificate.Replace("AT-", "AT-"), x509Store);
							BRARENEX.Security.CertificateManager.deleteCertificateBySubjectName(subjectNameFromCertificate.Replace("AT-", "AT-02 "), x509Store);
						}
					}
					x509Store.Add(x509Certificate2);
					if (fileInfo.Extension.ToLower().EndsWith(".pfx"))
					{
						// num2 counts only a .pfx whose access grant for the world SID succeeds;
						// on failure the certificate stays added.
						if (!BRARENEX.Security.CertificateManager.grantAccessToEveryone(x509Certificate2, string.Empty, BRARENEX.Security.CertificateManager.getUserNameForWellKnownSid(WellKnownSidType.WorldSid)))
						{
							MessageBox.Show("Die Zertifikat-Dienst-Zugriffsberechtigung konnte nicht geändert werden.");
						}
						else
						{
							num2++;
						}
					}
					else
					{
						// The fixed CA file also ends in .cer, so when present it is counted here
						// a second time.
						num++;
					}
				}
				x509Store.Close();
				bool flag = false;
				// Exit needs exactly two certificates and one granted key, e.g. the CA file
				// counted twice plus one .pfx; other non-zero counts show the same message but
				// keep the form open.
				if (num == 2 && num2 == 1)
				{
					MessageBox.Show(string.Format("Zertifikate erfolgreich importiert.\nAnzahl der Zertifikate: {0}\nAnzahl der Privaten-Schlüssel: {1}", num.ToString(), num2.ToString()), "Achtung", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
					flag = true;
				}
				else if (num == 0 && num2 == 0)
				{
					MessageBox.Show("Kein untersczütztes Zertifikat in dem ausgewähltem Pfad:\nUnterstützt werden \".cer\" (MT-Zertifikat) und\".pfx\" (Persönlicher-Schlüssel) gefunden.", "Fehler!!!", MessageBoxButtons.OK, MessageBoxIcon.Hand);
				}
				else
				{
					MessageBox.Show(string.Format("Zertifikate erfolgreich importiert.\nAnzahl der Zertifikate: {0}\nAnzahl der Privaten-Schlüssel: {1}", num.ToString(), num2.ToString()), "Achtung", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
				}
				if (flag)
				{
					Application.Exit();
				}
			}
		}
		catch (Exception)
		{
			// Any exception ends the loop here; certificates added before it stay in the store.
			MessageBox.Show("Fehler beim Import der Zertifikate.\n\nKonnte keine Zugriff auf \"root-Store\" oder auf \"Local-Machine\" bekommen.", "Fehler!!!", MessageBoxButtons.OK, MessageBoxIcon.Hand);
		}
	}

	/// <summary>
	/// Removes every certificate matching the common name from the LocalMachine AuthRoot and Root
	/// stores, then adds this one to Root, so reruns leave a single copy. Errors are shown, not
	/// rethrown, so getFiles still counts the file.
	/// </summary>
	private void moveCertificateToStore(X509Certificate2 parCertificate)
	{
		try
		{
			X509Store x509Store = new X509Store(StoreName.AuthRoot, StoreLocation.LocalMachine);
			x509Store.Open(OpenFlags.ReadWrite);
			X509Certificate2Enumerator enumerator = x509Store.Certificates.Find(X509FindType.FindBySubjectName, getSubjectNameFromCertificate(parCertificate), validOnly: false).GetEnumerator();
			while (enumerator.MoveNext())
			{
				X509Certificate2 current = enumerator.Current;
				x509Store.Remove(current);
			}
			x509Store.Close();
			X509Store x509Store2 = new X509Store(StoreName.Root, StoreLocation.LocalMachine);
			x509Store2.Open(OpenFlags.ReadWrite);
			enumerator = x509Store2.Certificates.Find(X509FindType.FindBySubjectName, getSubjectNameFromCertificate(parCertificate), validOnly: false).GetEnumerator();
			while (enumerator.MoveNext())
			{
				X509Certificate2 current2 = enumerator.Current;
				x509Store2.Remove(current2);
			}
			x509Store2.Close();
			X509Store x509Store3 = new X509Store(StoreName.Root, StoreLocation.LocalMachine);
			x509Store3.Open(OpenFlags.ReadWrite);
			x509Store3.Add(parCertificate);
			x509Store3.Close();
		}
		catch (Exception arg)
		{
			MessageBox.Show("Problem beim Zugriff auf: \"Trusted Certificates\"\n\nFehlermeldung:" + arg, "Fehler!!!", MessageBoxButtons.OK, MessageBoxIcon.Hand);
		}
	}

	protected override void Dispose(bool disposing)
	{
		if (disposing && components != null)
		{
			components.Dispose();
		}
		base.Dispose(disposing);
	}

	/// <summary>
	/// Builds the fixed dialog with one button wired to getFiles; Load brings the window to the
	/// front.
	/// </summary>
	private void InitializeComponent()
	{
		ComponentResourceManager resources = new ComponentResourceManager(typeof(CertificateImportForm));
		groupBox1 = new System.Windows.Forms.GroupBox();
		button1 = new System.Windows.Forms.Button();
		dlgSource = new System.Windows.Forms.FolderBrowserDialog();
		groupBox1.SuspendLayout();
		SuspendLayout();
		groupBox1.Controls.Add(button1);
		groupBox1.Location = new System.Drawing.Point(12, 12);
		groupBox1.Name = "groupBox1";
		groupBox1.Size = new System.Drawing.Size(323, 73);
		groupBox1.TabIndex = 5;
		groupBox1.TabStop = false;
		groupBox1.Text = "Zertifikat Import";
		button1.Location = new System.Drawing.Point(15, 31);
		button1.Name = "button1";
		button1.Size = new System.Drawing.Size(295, 25);
		button1.TabIndex = 0;
		button1.Text = "Zertifikate importieren";
		button1.UseVisualStyleBackColor = true;
		button1.Click += new System.EventHandler(getFiles);
		dlgSource.ShowNewFolderButton = false;
		base.AutoScaleDimensions = new System.Drawing.SizeF(6f, 13f);
		base.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
		base.ClientSize = new System.Drawing.Size(348, 96);
		base.Controls.Add(groupBox1);
		base.Icon = (System.Drawing.Icon)resources.GetObject("$this.Icon");
		base.MaximizeBox = false;
		base.MinimizeBox = false;
		base.Name = "dialog";
		base.Text = "Zertifikat Importer";
		base.Load += new System.EventHandler(delegate
		{
			BringToFront();
		});
		groupBox1.ResumeLayout(false);
		ResumeLayout(false);
	}
}
