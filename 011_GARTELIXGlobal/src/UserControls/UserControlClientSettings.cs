/*
 * Settings panel bound to a ClientSettings object: initClientSettings binds it, fills the printer
 * list at once and starts a background search for SQL Server instances on the network. While the
 * search runs, the server box is disabled and covered by a marquee bar. When it completes, the box
 * is filled with the found server names, re-enabled and given the saved host as text. The
 * Windows-login check box switches the user and password fields off.
 */
using GARTELIX.Global;
using BRARENEX.SQLServerBackupRestore;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace GARTELIX.Global.UserControls
{
    public partial class UserControlClientSettings : UserControl
    {
        ClientSettings _clientSettings;
        List<SQLServerInstance> _clientSqlServerInstances;



        public UserControlClientSettings()
        {
            InitializeComponent();
        }

        public void initClientSettings(ClientSettings clientSettings)
        {
            _clientSettings = clientSettings;
            clientSettingsBindingSource.DataSource = _clientSettings;
            // Called directly so the login fields match the bound value before the user touches
            // the box.
            cb_useSQLServerAuthentication_CheckedChanged(null, null);
            comboBox1.Enabled = false;
            // The bar is laid over the server box, and bar and label stay shown until the
            // completion handler hides them.
            progressBar1.Location = comboBox1.Location;
            progressBar1.Size = comboBox1.Size;
            progressBar1.Visible = label10.Visible = true;
            progressBar1.BringToFront();

            System.Threading.Thread.Sleep(20);
            try
            {
                // Any exception from starting the worker is swallowed; the box then stays disabled
                // until a completion handler runs.
                backgroundWorker1.RunWorkerAsync();
            }
            catch { }//do nothing

            populateSystemPrinters();
        }

        private void populateSystemPrinters()
        {
            cb_SystemPrinters.Items.Clear();

            cb_SystemPrinters.BeginUpdate();

            try
            {
                if (System.Drawing.Printing.PrinterSettings.InstalledPrinters.Count > 0)
                {
                    foreach (string printer in System.Drawing.Printing.PrinterSettings.InstalledPrinters)
                    {
                        cb_SystemPrinters.Items.Add(printer);
                    }

                    // Keeps the saved printer if it is still installed, otherwise writes the
                    // system default back into the settings; with no printers installed nothing
                    // changes.
                    if (GlobalUtility.existsPrinter(_clientSettings.DefaultPrinter1))
                        cb_SystemPrinters.Text = _clientSettings.DefaultPrinter1;
                    else
                        _clientSettings.DefaultPrinter1 = cb_SystemPrinters.Text = GlobalUtility.GetDefaultSystemPrinterName();
                }
            }
            catch { }
            finally
            {
                cb_SystemPrinters.EndUpdate();
            }
        }

        private void cb_useSQLServerAuthentication_CheckedChanged(object sender, EventArgs e)
        {
            // Checked means Windows login, so user and password are disabled.
            gb_DBAuth.Enabled = !cb_useSQLServerAuthentication.Checked;
        }

        private void backgroundWorker1_DoWork(object sender, DoWorkEventArgs e)
        {
            try
            {
                // Runs off the UI thread. On failure the field keeps its previous value; a null
                // list fills no entries, and the completion handler still restores the server box.
                _clientSqlServerInstances = new SqlServerBackup().FindSQLServerInstancesInNetwork(GlobalStatics.SQLEXPRESSINSTANCE_NAME, true);
            }
            catch { }
        }

        private void backgroundWorker1_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            updateComboBoxAvailableSqlServer();
        }

        private void updateComboBoxAvailableSqlServer()
        {
            try
            {
                comboBox1.BeginUpdate();
                comboBox1.Items.Clear();
                foreach (var instance in _clientSqlServerInstances ?? new List<SQLServerInstance>())
                {
                    comboBox1.Items.Add(instance.ServerName);
                }
            }
            catch(Exception) { }//do nothing
            finally
            {
                comboBox1.EndUpdate();
                progressBar1.Visible = label10.Visible = false;
                comboBox1.Enabled = true;
                comboBox1.BringToFront();
                // Restored after the list is rebuilt, and in finally so it happens even on error;
                // the saved host shows even when the search did not find it.
                comboBox1.Text = _clientSettings.GARTELIX_DBMODULE_HOST1;
            }
        }
    }
}
