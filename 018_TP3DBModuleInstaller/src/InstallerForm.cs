using System;
using System.Configuration.Install;
using System.Data.SqlClient;
using System.Drawing;
using System.Windows.Forms;

namespace TP3_DBModule_Installer
{
    /// <summary>
    /// Asks for the database details during the installation. OK checks them by opening a
    /// connection: the dialog ends with OK when it opens and with Cancel when it does not.
    /// </summary>
    public class InstallerForm : Form
    {
        /// <summary>
        /// The installer is used only for its Context, to write into the installation log.
        /// </summary>
        private readonly Installer installer;
        private readonly TextBox serverTextBox = new TextBox();
        private readonly TextBox databaseTextBox = new TextBox();
        private readonly TextBox userTextBox = new TextBox();
        private readonly TextBox passwordTextBox = new TextBox { UseSystemPasswordChar = true };

        public InstallerForm(Installer installer)
        {
            this.installer = installer;
            Text = "DB module installation";
            ClientSize = new Size(340, 170);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            StartPosition = FormStartPosition.CenterScreen;
            addRow(0, "Server", serverTextBox);
            addRow(1, "Database", databaseTextBox);
            addRow(2, "User", userTextBox);
            addRow(3, "Password", passwordTextBox);
            Button okButton = new Button { Name = "okButton", Text = "OK", Location = new Point(150, 130) };
            // Cancel closes the dialog through its DialogResult. OK has none, so it closes only
            // when its handler sets one.
            Button cancelButton = new Button { Name = "cancelButton", Text = "Cancel", Location = new Point(240, 130), DialogResult = DialogResult.Cancel };
            okButton.Click += okButton_Click;
            Controls.Add(okButton);
            Controls.Add(cancelButton);
            AcceptButton = okButton;
            CancelButton = cancelButton;
        }

        private void addRow(int row, String label, TextBox textBox)
        {
            // Rows are 28 pixels apart, and each label sits 3 pixels below its box; for example,
            // row 3 gives 99 for the label and 96 for the box.
            Controls.Add(new Label { Text = label, Location = new Point(12, 15 + row * 28), AutoSize = true });
            // For example, "Server" gives the name "serverTextBox".
            textBox.Name = label.ToLower() + "TextBox";
            textBox.Location = new Point(100, 12 + row * 28);
            textBox.Width = 225;
            Controls.Add(textBox);
        }

        private void okButton_Click(object sender, EventArgs e)
        {
            SqlConnectionStringBuilder connectionString = new SqlConnectionStringBuilder
            {
                DataSource = serverTextBox.Text,
                InitialCatalog = databaseTextBox.Text,
                UserID = userTextBox.Text,
                Password = passwordTextBox.Text
            };
            try
            {
                using (SqlConnection connection = new SqlConnection(connectionString.ConnectionString))
                {
                    // The connection is opened only as a check and closed at once.
                    connection.Open();
                }
                log("Database details checked: " + serverTextBox.Text + ", " + databaseTextBox.Text);
                DialogResult = DialogResult.OK;
            }
            catch (Exception ex)
            {
                log("Database details are wrong: " + ex.Message);
                // Setting DialogResult closes the modal dialog, so wrong details end it rather
                // than letting the user try again.
                DialogResult = DialogResult.Cancel;
            }
        }

        private void log(String message)
        {
            // With no Context, the message is dropped.
            if (installer.Context != null)
            {
                installer.Context.LogMessage(message);
            }
        }
    }
}
