/*
 * Lets the user assemble a SQL Server connection string, test it and open a query dialog with it.
 * Every input box shares one TextChanged handler that refreshes the read-only preview from
 * getDBConnectionString(false), which shows a placeholder instead of the password. The test and
 * query buttons use getDBConnectionString(true), which carries the typed password or a stored
 * value. A failed test is shown and written to a file, with the typed password masked.
 */
using System;
using System.Data;
using System.Windows.Forms;
using System.Data.SqlClient;
using GARTELIX.Global;
using System.IO;

namespace DBVerbindungsTest
{
    public sealed partial class DatabaseConnectionForm : Form
    {
        public DatabaseConnectionForm()
        {
            InitializeComponent();
            // Prefills the instance and user name from GlobalStatics. Each assignment that changes
            // a box also refreshes the preview through the shared TextChanged handler.
            this.tBSQLSERVERINSTANZ.Text = GARTELIX.Global.GlobalStatics.SQLEXPRESSINSTANCE_NAME;
            this.tBUserName.Text = GlobalStatics.getSpecialData("chjsiuhksjidp");
            // Refreshes the preview once more, so it is filled even when the assignments left a
            // box unchanged and raised no TextChanged.
            tBPasswort_TextChanged(null, null);
        }

        /// <summary>
        /// Änderung 28.08.2018 Fehlermeldung in Protokoldatei speichern
        /// </summary>
        private void bCheck_Click(object sender, EventArgs e)
        {
            try
            {
                this.Cursor = Cursors.WaitCursor;
                // A refused login makes Open throw, so failures end up in the catch below.
                SqlConnection cn = new SqlConnection(getDBConnectionString(true));
                cn.Open();
                this.Cursor = Cursors.Default;
                if (cn.State == ConnectionState.Open)
                {
                    MessageBox.Show(caption: "DBVerbindungsTest", icon: MessageBoxIcon.Asterisk, buttons: MessageBoxButtons.OK, text: "OK.");
                }
                else
                {
                    MessageBox.Show(caption: "DBVerbindungsTest", icon: MessageBoxIcon.Asterisk, buttons: MessageBoxButtons.OK, text: "FEHLGESCHLAGEN.");
                }
                if ((cn != null) && (cn.State != ConnectionState.Closed))
                {
                    cn.Close();
                }
            }
            catch (Exception exc)
            {
                this.Cursor = Cursors.Default;
                string s = exc.Message;
                string sST = exc.StackTrace;
                if (tBPasswort.Text.Length > 0)
                {
                    // Replaces the text Password='<entered password>' with *** before showing or
                    // logging; skipped when no password is entered.
                    s = exc.Message.Replace(newValue: "***", oldValue: "Password='" + tBPasswort.Text + "'");
                    sST = exc.StackTrace.Replace(newValue: "***", oldValue: "Password='" + tBPasswort.Text + "'");
                }
                string sFehler = "FEHLER JETZT" + Environment.NewLine + Environment.NewLine + s + Environment.NewLine + Environment.NewLine + "StackTrace: " + sST;
                try
                {
                    string sInhalt = sFehler;
                    try
                    {
                        // Prepends a header with the current time, machine, Windows user, OS
                        // version and the preview string, which holds the placeholder rather than
                        // the password. Any failure here only drops the header.
                        string sDBMS = string.Format("{0}" + Environment.NewLine + "   Computer: {1}" + Environment.NewLine + "   User: {2}" + Environment.NewLine + "   OS: {3}" + Environment.NewLine + Environment.NewLine + "   {4}" + Environment.NewLine + Environment.NewLine, DateTime.Now.ToString(), Environment.MachineName, Environment.UserName, Environment.OSVersion.VersionString, tBConString.Text);
                        if (!string.IsNullOrEmpty(sDBMS))
                        {
                            sInhalt = sInhalt.Insert(startIndex: 0, value: sDBMS);
                        }
                    }
                    catch { }
                    // Overwrites the file in the startup folder on each failure, so it holds only
                    // the latest error. A write failure is swallowed so the message box still
                    // appears.
                    File.WriteAllText(path: Path.Combine(path1: Application.StartupPath, path2: "DBVerbindungsTestFehler.txt"), contents: sInhalt);
                }
                catch { }
                MessageBox.Show(caption: "DBVerbindungsTest", icon: MessageBoxIcon.Asterisk, buttons: MessageBoxButtons.OK, text: sFehler);
            }
            finally
            {
                this.Cursor = Cursors.Default;
            }
        }

        /// <summary>
        /// Fills the string by position: {0} server, {1} instance, {2} user, {3} database, {4}
        /// password, {5} options appended as typed. Example: server PC1, instance SQLEXPRESS,
        /// database Lager, user sa and no options give Data Source=PC1\SQLEXPRESS;Initial
        /// Catalog=Lager;User ID=sa;Password='Passwort';Pooling=True; for the preview.
        /// </summary>
        private string getDBConnectionString(bool bMitPasswort)
        {
            try
            {
                if (bMitPasswort)
                {
                    // An empty password box falls back to getSpecialData. The box stays empty
                    // until the change link enables it, and the password is wrapped in single
                    // quotes.
                    return string.Format("Data Source={0}\\{1};Initial Catalog={3};User ID={2};Password='{4}';Pooling=True;{5}", tBSERVERNAME.Text, tBSQLSERVERINSTANZ.Text, tBUserName.Text, tBDatenbank.Text, string.IsNullOrEmpty(tBPasswort.Text) ? GlobalStatics.getSpecialData("SPECIAL_DATA_KEY") : tBPasswort.Text, tBWeitere.Text);
                }
                else
                {
                    return string.Format("Data Source={0}\\{1};Initial Catalog={3};User ID={2};Password='{4}';Pooling=True;{5}", tBSERVERNAME.Text, tBSQLSERVERINSTANZ.Text, tBUserName.Text, tBDatenbank.Text, "Passwort", tBWeitere.Text);
                }
            }
            catch
            {
            }
            // Reached only when building the string throws, so callers then get an empty string.
            return string.Empty;
        }

        /// <summary>
        /// The constructor calls this with null arguments, so it must not use sender or e.
        /// </summary>
        private void tBPasswort_TextChanged(object sender, EventArgs e)
        {
            try
            {
                this.tBConString.Text = getDBConnectionString(false);
            }
            catch { }
        }

        private void bVerify_Click(object sender, EventArgs e)
        {
            // The dialog opens its connection in its constructor, so a failed login throws here
            // before the dialog appears and is shown instead of the dialog.
            try
            {
                QueryForm f = new QueryForm(getDBConnectionString(true));
                f.ShowDialog();
            }
            catch (Exception exc)
            {
                MessageBox.Show(caption: "DBVerbindungsTest", icon: MessageBoxIcon.Asterisk, buttons: MessageBoxButtons.OK, text: exc.Message);
            }
        }

        private void bClose_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void lLPasswortAendern_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            try
            {
                // Clears the box before enabling it, so the next test uses the stored value until
                // a new password is typed.
                this.tBPasswort.Text = string.Empty;
                this.tBPasswort.Enabled = true;
            }
            catch { }
        }
    }
}
