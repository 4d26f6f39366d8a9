using System;
using System.IO;
using System.Reflection;
using System.Security.Cryptography.X509Certificates;
using System.Windows.Forms;
using GARTELIX.CertificateStoreManager;
using GARTELIX.Global;
using Microsoft.Win32;
using Xunit;

/// <summary>CertificateStoreManager against the certificate service stand-in (/cert/ of 001_part/serve.sh) and the SQL stand-in (host GARTELIX).</summary>
public class CertificateStoreManagerTests
{
    /// <summary>A fresh start for the manufacturer: no earlier request, the download folder below a new temp folder.</summary>
    static string Fresh(string manufacturer)
    {
        // Empties the five values an earlier request left in the registry.
        foreach (string name in new[] { "NumberA", "NumberB", "FirstFlag", "SecondFlag", "Label" })
            RegKeyWorker.setRegistryKeyValue(RegKeyWorker.REGISTRY_KEYS.REGISTRY_BASE_PATH_CERTSTOREMgr, name, string.Empty);
        // The download path is stored with a trailing separator.
        string folder = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName()) + Path.DirectorySeparatorChar;
        RegKeyWorker.setRegistryKeyValue(RegKeyWorker.REGISTRY_KEYS.REGISTRY_BASE_PATH_FPVServer, "WEPSDownloadPath", folder);
        ServiceTests.Sql("UPDATE SYSPARAM SET WERT = @p0 WHERE ID = 'Benutzername' AND TEILSYSTEM = 'EPVWFS'", manufacturer);
        // Returns the certificates subfolder below the new download folder, named after the enum
        // member Zertifikate.
        return Path.Combine(folder, GlobalStatics.FOLDER_ENUM.Zertifikate.ToString());
    }

    /// <summary>
    /// "Hersteller" followed by six hex digits, new for each test.
    /// </summary>
    static string NewManufacturer() { return "Hersteller" + Guid.NewGuid().ToString("N").Substring(0, 6); }

    static bool Run(Form form, string method)
    {
        // Invokes with no arguments, so the method must take none; the result is cast to bool.
        return (bool)form.GetType().GetMethod(method, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(form, null);
    }

    static string Sysparam(string id) { return (string)ServiceTests.Sql("SELECT WERT FROM SYSPARAM WHERE ID = @p0 AND TEILSYSTEM = 'EPVWFS'", id); }

    [Fact]
    public void RequestThenDownloadWritesTheServicesCertificatesAndStopsAtTheGarbledNames()
    {
        // An empty manufacturer means the form opens with nothing filled in, and the test types
        // the name itself.
        string manufacturer = NewManufacturer(), folder = Fresh("");
        using (var form = new FormMain(new string[0]))
        {
            FoundationTests.Find<TextBox>(form, "textBox1").Text = manufacturer;
            FoundationTests.Find<ComboBox>(form, "comboBox1").SelectedItem = "WIEN";
            var texts = DBVerbindungsTestTests.WithDialogs(() => Assert.True(Run(form, "RequestCertificates")));
            Assert.Contains("Die abrufenden Zertifikate liegen am Server!", texts);
            Assert.Equal(manufacturer, Sysparam("Benutzername"));
            // Choosing "WIEN" in the combo box is expected to store STANDORT_BUNDESLAND as "1".
            Assert.Equal("1", Sysparam("STANDORT_BUNDESLAND"));
            // A request leaves NumberA above 0 and NumberB above NumberA in the registry.
            Assert.True(new RegistrySettings().GetNumberA() > 0 && new RegistrySettings().GetNumberB() > new RegistrySettings().GetNumberA());

            // The download is expected to return false, yet the CA and service certificates are
            // still written.
            texts = DBVerbindungsTestTests.WithDialogs(() => Assert.False(Run(form, "DownloadCertificates")));
            var ca = new X509Certificate2(Path.Combine(folder, "CACert.cer"));
            var service = new X509Certificate2(Path.Combine(folder, GlobalStatics.gsFileNameCYVEFEN));
            Assert.Equal("CN=Certificate Service Stand-in CA", ca.Subject);
            Assert.Equal(ca.Subject, service.Issuer);
            // The request names hold U+0000, which no file name may: the .p12/.pem files are not written.
            Assert.Empty(Directory.GetFiles(Path.Combine(folder, "KEY")));
            Assert.Contains(texts, t => t.StartsWith("Achtung: Sicherungsdateien sind nicht OK"));
        }

        // A new form reads the stored manufacturer back; Fresh then clears the request values but
        // keeps the name, and a second request for the same organisation must be refused.
        using (var again = new FormMain(new string[0]))
        {
            Assert.Equal(manufacturer, FoundationTests.Find<TextBox>(again, "textBox1").Text);
            Fresh(manufacturer);
            var texts = DBVerbindungsTestTests.WithDialogs(() => Assert.False(Run(again, "RequestCertificates")));
            Assert.Contains(texts, t => t.StartsWith("Die CsC-Zertifikate müssen EINMALIG je Organisation abgerufen werden!"));
        }
    }

    [Fact]
    public void ConnectionSettingsKeepTheProxy()
    {
        using (var dialog = new ConnectionSettingsForm())
        {
            dialog.Show();
            FoundationTests.Find<TextBox>(dialog, "textBoxProxy").Text = "http://proxy.local:3128";
            FoundationTests.Find<CheckBox>(dialog, "checkBoxDefaultCredentials").Checked = false;
            FoundationTests.Find<TextBox>(dialog, "textBoxUser").Text = "proxyuser";
            // Clicking OK saves the settings, which a FormMain created afterwards reads.
            FoundationTests.Find<Button>(dialog, "buttonOk").PerformClick();
        }
        using (var form = new FormMain(new string[0]))
        {
            var proxy = form.CreateProxy();
            Assert.Equal(new Uri("http://proxy.local:3128"), proxy.Address);
            // The credentials are a NetworkCredential carrying the user typed into the dialog.
            Assert.Equal("proxyuser", ((System.Net.NetworkCredential)proxy.Credentials).UserName);
        }
        // Clears the proxy so that later tests connect directly.
        SettingsStore.proxyAdress = string.Empty;
    }

    [Fact]
    public void AutoDownloadRequestsSilentlyAndExits()
    {
        string manufacturer = NewManufacturer(), logs = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
        Directory.CreateDirectory(logs);
        Fresh(manufacturer);
        // Sends the program's log to the new folder; the finally block clears it again even when
        // the process fails or times out.
        Registry.SetValue(@"HKEY_LOCAL_MACHINE\SOFTWARE\Quavavo\CertificateStoreManager", "LogPath", logs);
        System.Threading.Thread.Sleep(4000); // Mono writes a registry change to disk a few seconds later
        try
        {
            var process = NorsaVanTests.Mono("CertificateStoreManager.exe", "AUTODOWNLOAD");
            Assert.True(process.WaitForExit(120000));
        }
        finally
        {
            Registry.SetValue(@"HKEY_LOCAL_MACHINE\SOFTWARE\Quavavo\CertificateStoreManager", "LogPath", string.Empty);
        }
        // Reads the first file the run left in the log folder.
        string log = File.ReadAllText(Directory.GetFiles(logs)[0]);
        Assert.Contains("START(*Automatisch) ImportProcess", log);
        Assert.Contains("Die abrufenden Zertifikate liegen am Server!", log);
        // The automatic run logs its start and the successful request, then aborts at step 2.
        Assert.Contains("ABORT Verarbeitung Schritt 2", log);
    }
}
