using System;
using System.Drawing;
using System.Windows.Forms;

namespace GARTELIX.CertificateStoreManager
{
    /// <summary>
    /// Edits the proxy settings (SettingsStore); OK stores them.
    /// </summary>
    public sealed class ConnectionSettingsForm : Form
    {
        private readonly TextBox textBoxProxy = new TextBox { Name = "textBoxProxy", Location = new Point(130, 12), Width = 250 };
        private readonly CheckBox checkBoxDefaultCredentials = new CheckBox { Name = "checkBoxDefaultCredentials", Text = "Standard-Anmeldeinformationen", Location = new Point(130, 40), Width = 250 };
        private readonly TextBox textBoxUser = new TextBox { Name = "textBoxUser", Location = new Point(130, 68), Width = 250 };
        private readonly TextBox textBoxPassword = new TextBox { Name = "textBoxPassword", Location = new Point(130, 96), Width = 250, UseSystemPasswordChar = true };
        private readonly CheckBox checkBoxBypassLocal = new CheckBox { Name = "checkBoxBypassLocal", Text = "Proxy für lokale Adressen umgehen", Location = new Point(130, 124), Width = 250 };

        public ConnectionSettingsForm()
        {
            Text = "Verbindungseinstellungen";
            ClientSize = new Size(400, 195);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = MinimizeBox = false;
            StartPosition = FormStartPosition.CenterParent;
            // The two check boxes carry their own text, so the rows at 40 and 124 have no label.
            Controls.Add(new Label { Text = "Proxy-Adresse:", Location = new Point(12, 15), AutoSize = true });
            Controls.Add(new Label { Text = "Benutzer:", Location = new Point(12, 71), AutoSize = true });
            Controls.Add(new Label { Text = "Passwort:", Location = new Point(12, 99), AutoSize = true });
            // Because DialogResult is set, OK closes the dialog, but its Click handler below still
            // runs first and stores the values.
            var ok = new Button { Name = "buttonOk", Text = "OK", DialogResult = DialogResult.OK, Location = new Point(224, 158) };
            var cancel = new Button { Name = "buttonCancel", Text = "Abbrechen", DialogResult = DialogResult.Cancel, Location = new Point(305, 158) };
            Controls.AddRange(new Control[] { textBoxProxy, checkBoxDefaultCredentials, textBoxUser, textBoxPassword, checkBoxBypassLocal, ok, cancel });
            AcceptButton = ok;
            CancelButton = cancel;

            // The fields are read from the registry each time the form is built, so Cancel leaves
            // the stored values as they were.
            textBoxProxy.Text = SettingsStore.proxyAdress;
            checkBoxDefaultCredentials.Checked = SettingsStore.proxyDefaultCredentialsYN;
            textBoxUser.Text = SettingsStore.proxyUserName;
            textBoxPassword.Text = SettingsStore.proxyUserPassword;
            checkBoxBypassLocal.Checked = SettingsStore.proxyBypassLocalYN;
            ok.Click += (sender, e) =>
            {
                // Only the address is trimmed; user and password are stored as typed. Each
                // assignment writes to the registry at once, so this makes five separate writes.
                SettingsStore.proxyAdress = textBoxProxy.Text.Trim();
                SettingsStore.proxyDefaultCredentialsYN = checkBoxDefaultCredentials.Checked;
                SettingsStore.proxyUserName = textBoxUser.Text;
                SettingsStore.proxyUserPassword = textBoxPassword.Text;
                SettingsStore.proxyBypassLocalYN = checkBoxBypassLocal.Checked;
            };
        }
    }
}
