using System;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Net;
using System.Reflection;
using System.Security.Cryptography.X509Certificates;
using System.Windows.Forms;
using System.Xml.Linq;
using GARTELIX.Global;
using Microsoft.Win32;
using TelleRix.XML;
using Xunit;

/// <summary>
/// GARTELIX.Management (SqlServerConfigForm) over the SMO stand-in (WMI state file), the IIS stand-in
/// (IIS 7 per registry) and the certificate generator stand-in. The shares need WMI, which Mono lacks.
/// </summary>
public class ManagementTests : IDisposable
{
    static readonly string Host = Dns.GetHostName();
    static string iisConfig, wmiState;

    /// <summary>The other tests keep the default stand-in files.</summary>
    public void Dispose()
    {
        Environment.SetEnvironmentVariable("IIS_STANDIN_CONFIG", null);
        Environment.SetEnvironmentVariable("SMO_WMI_STATE", null);
    }

    /// <summary>The data root (registry), IIS 7, and fresh IIS and WMI stand-in files.</summary>
    static void StandIns(string root, string wmi, XElement binding, string sslFlags)
    {
        RegKeyWorker.setRegistryKeyValue(RegKeyWorker.REGISTRY_KEYS.REGISTRY_BASE_PATH_FPVServer, "83179907", root);
        Registry.LocalMachine.CreateSubKey(@"SOFTWARE\Microsoft\InetStp").SetValue("MajorVersion", 7);
        iisConfig = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName() + ".xml");
        new XDocument(new XElement("iis", new XElement("applicationPools"),
            new XElement("sites", new XElement("site", new XAttribute("name", "Default Web Site"), new XAttribute("id", 1), new XElement("bindings", binding))),
            new XElement("location", new XAttribute("path", "Default Web Site"),
                new XElement("section", new XAttribute("name", "system.webServer/security/access"), new XAttribute("sslFlags", sslFlags))))).Save(iisConfig);
        Environment.SetEnvironmentVariable("IIS_STANDIN_CONFIG", iisConfig);
        wmiState = Path.GetTempFileName();
        File.WriteAllText(wmiState, wmi);
        Environment.SetEnvironmentVariable("SMO_WMI_STATE", wmiState);
    }

    static SqlServerConfigForm NewForm(string wmi, XElement binding, string sslFlags)
    {
        StandIns(Path.Combine(Path.GetTempPath(), Path.GetRandomFileName()) + @"\Records\Type3Documents", wmi, binding, sslFlags);
        return new SqlServerConfigForm(new string[0]);
    }

    /// <summary>True for the "ok" picture (white), false for "not ok" (grey).</summary>
    static bool Ok(Form form, string picture)
    {
        var image = (Bitmap)((PictureBox)form.GetType().GetField(picture, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(form)).Image;
        return image.GetPixel(8, 8).ToArgb() == Color.White.ToArgb();
    }

    [Fact]
    public void StatusChecksShowTheRemoteAccessAndTheIisSslStateOfTheStandIns()
    {
        var https = new XElement("binding", new XAttribute("protocol", "https"), new XAttribute("bindingInformation", "*:443:"), new XAttribute("certificateHash", "A1B2"));
        using (var form = NewForm("SQLEXPRESS.Tcp.IsEnabled=True", https, "Ssl"))
        {
            Assert.True(Ok(form, "m_PictureBoxIsEnabledSQLExpressRemoteding"));
            Assert.True(Ok(form, "m_PictureBoxIsCertificateEnabled_IIS"));
            // The service name is hidden, so the stand-in finds no such service.
            Assert.False(Ok(form, "m_PictureBoxSqlServerIsServiceRunning"));
        }
        using (var form = NewForm("SQLEXPRESS.Tcp.IsEnabled=False", https, "None"))
        {
            Assert.False(Ok(form, "m_PictureBoxIsEnabledSQLExpressRemoteding"));
            Assert.False(Ok(form, "m_PictureBoxIsCertificateEnabled_IIS"));
        }
    }

    /// <summary>Runs the program with a switch; without IOMAP, because with it Mono may put the generator's certificate into the FPV service's store folder "MY" instead of "My".</summary>
    static void RunSilent(string argument)
    {
        var process = NorsaVanTests.Mono("GARTELIX.Management.exe", argument, "MONO_IOMAP", "");
        Assert.True(process.WaitForExit(120000));
        Assert.Equal(0, process.ExitCode);
    }

    [Fact]
    public void ConfigSetsUpRemoteAccessCertificateAndHttpsBindingAndTaskTakesThemBack()
    {
        StandIns(Path.Combine(Path.GetTempPath(), Path.GetRandomFileName()), "SQLEXPRESS.Tcp.IsEnabled=False", null, "None");
        System.Threading.Thread.Sleep(4000);

        RunSilent("/CONFIG");
        X509Certificate2 certificate = XMLCrypto.getCertificate(Host, StoreName.My);
        Assert.True(certificate.HasPrivateKey);
        Assert.NotNull(XMLCrypto.getCertificate(Host, StoreName.Root));
        Assert.Contains("SQLEXPRESS.Tcp.IsEnabled=True", File.ReadAllLines(wmiState));
        Assert.Contains("SQLEXPRESS.Tcp.IPAll.TcpPort=7200", File.ReadAllLines(wmiState));
        var binding = XDocument.Load(iisConfig).Descendants("binding").Single();
        Assert.Equal(certificate.Thumbprint, (string)binding.Attribute("certificateHash"));
        // The query that decides require-SSL is hidden, so it fails and the flag stays off.
        Assert.Equal("None", (string)XDocument.Load(iisConfig).Descendants("section").Single().Attribute("sslFlags"));

        RunSilent("/TASK");
        Assert.Null(XMLCrypto.getCertificate(Host, StoreName.My));
        Assert.Null(XMLCrypto.getCertificate(Host, StoreName.Root));
        Assert.Contains("SQLEXPRESS.Tcp.IsEnabled=False", File.ReadAllLines(wmiState));
        Assert.Empty(XDocument.Load(iisConfig).Descendants("binding"));
    }
}
