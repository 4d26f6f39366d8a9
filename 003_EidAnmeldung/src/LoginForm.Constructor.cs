/*
 * Sets up the login window. It creates the browser control, writes the browser-emulation registry
 * value for this executable and derives _myEnvironment from the application settings. It then
 * warns about several config files when running in Test or debugging mode; SetLogOutput must run
 * before that check.
 */
using System;
using System.Windows.Forms;

using Newtonsoft.Json.Linq;
using EidCommon;
using EidCommon.Db;

public partial class LoginForm : Form
{
    public LoginForm()
    {
        InitializeComponent();

        RegisterBrowserEmulation();

        SetLogOutput();

        if (_myEnvironment == ServiceEnvironment.Test || _myEnvironment == ServiceEnvironment.DebuggingEidWebServiceLocallyWithCode)
        {
            MessageBox.Show("Achtung!, es befinden sich mehrere xxx.exe.config Dateien in diesem Ordner: " + Environment.NewLine + "Programmaufruf mit:  IdAustriaAnmeldung.exe <FsID><Format>..., format xml base 64 encoded", "Test mit spezieller XML Konfigurationsdatei", MessageBoxButtons.OK, MessageBoxIcon.Warning);
        }
    }

}
