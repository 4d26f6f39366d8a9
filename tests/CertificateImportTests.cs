/*
 * One test points the registry value TLS_DISTRIBUTION_APP_DIRECTORY at a new folder whose
 * WIN_CERTIFICATE subfolder is empty, then clicks button1 on the form started with
 * "pruefenclient". It expects two messages, the first naming the CA file and the second starting
 * with "Kein", and also an INSTALLATION registry value.
 */
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Microsoft.Win32;
using Xunit;

public class CertificateImportTests
{
    [Fact]
    public void ImportFromAFolderWithoutCertificatesReportsBothMissing()
    {
        string app = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
        Directory.CreateDirectory(Path.Combine(app, "WIN_CERTIFICATE"));
        Registry.LocalMachine.CreateSubKey("SOFTWARE\\URZ_LRZ").SetValue("TLS_DISTRIBUTION_APP_DIRECTORY", app);
        using (var form = new CertificateImportForm(new[] { "pruefenclient" }))
        {
            // Shown so that PerformClick, which does nothing for a control that can't be selected,
            // actually clicks.
            form.Show();
            var texts = DBVerbindungsTestTests.WithDialogs(FoundationTests.Find<Button>(form, "button1").PerformClick,
                dialog => dialog.Controls.OfType<Button>().First(b => b.Text == "OK").PerformClick());
            Assert.Equal(2, texts.Count);
            Assert.Contains("DFN-Verein_Global_Issuing_CA.cer", texts[0]);
            Assert.StartsWith("Kein", texts[1]);
        }
        Assert.Equal("TLS_DISTRIBUTION", Registry.LocalMachine.OpenSubKey("Software\\PruefPC_TLS_DISTRIBUTION").GetValue("INSTALLATION"));
    }
}
