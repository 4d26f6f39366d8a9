/*
 * Checks two pieces of connection setup. DatabaseConnectionForm must rebuild its shown connection
 * string from every input box. TalviVia must write ClientSettings to an XML file and read the same
 * values back.
 */
using System.Data.SqlClient;
using System.IO;
using System.Windows.Forms;
using DBVerbindungsTest;
using GARTELIX.Global;
using VELVANOR.BaseConfigManager;
using Xunit;

public class FoundationTests
{
    internal static T Find<T>(Control parent, string name) where T : Control
    {
        // Searches all nested controls and takes the first match; a name with no match throws
        // IndexOutOfRangeException. LibraryTests reuses this helper.
        return (T)parent.Controls.Find(name, true)[0];
    }

    [Fact]
    public void ConnectionStringUsesEveryBox()
    {
        using (var form = new DatabaseConnectionForm())
        {
            Find<TextBox>(form, "tBSERVERNAME").Text = "127.0.0.1";
            Find<TextBox>(form, "tBDatenbank").Text = "FPV";
            Find<TextBox>(form, "tBUserName").Text = "fpvuser";
            Find<TextBox>(form, "tBWeitere").Text = "Connect Timeout=7";
            var shown = new SqlConnectionStringBuilder(Find<TextBox>(form, "tBConString").Text);
            // The server box gets the SQL Express instance name appended after a backslash.
            Assert.Equal(@"127.0.0.1\" + GlobalStatics.SQLEXPRESSINSTANCE_NAME, shown.DataSource);
            Assert.Equal("FPV", shown.InitialCatalog);
            Assert.Equal("fpvuser", shown.UserID);
            // No box set here supplies this password, so the form fills in a fixed value itself.
            Assert.Equal("Passwort", shown.Password);
            Assert.Equal(7, shown.ConnectTimeout);
        }
    }

    [Fact]
    public void ClientSettingsRoundTripThroughSettingsFile()
    {
        string file = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName() + ".xml");
        try
        {
            var saved = new ClientSettings { GARTELIX_DBMODULE_HOST1 = "srv1", DatabaseName = "FPV", UseEncryption = true, ProxyUri1 = "http://127.0.0.1:3128" };
            // saveConfig and loadConfig return null when they succeed, which is why null is
            // asserted.
            Assert.Null(new TalviVia(file).saveConfig(saved));
            var loaded = new ClientSettings();
            Assert.Null(new TalviVia(file).loadConfig(loaded));
            Assert.Equal("srv1", loaded.GARTELIX_DBMODULE_HOST1);
            Assert.Equal("FPV", loaded.DatabaseName);
            Assert.True(loaded.UseEncryption);
            Assert.Equal("http://127.0.0.1:3128", loaded.ProxyUri1);
        }
        finally
        {
            File.Delete(file);
        }
    }
}
