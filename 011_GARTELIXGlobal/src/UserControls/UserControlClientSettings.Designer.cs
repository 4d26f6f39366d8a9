namespace GARTELIX.Global.UserControls
{
    partial class UserControlClientSettings
    {
        /// <summary>
        /// Erforderliche Designervariable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Verwendete Ressourcen bereinigen.
        /// </summary>
        /// <param name="disposing">True, wenn verwaltete Ressourcen gelöscht werden sollen; andernfalls False.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Vom Komponenten-Designer generierter Code

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.checkBox1 = new System.Windows.Forms.CheckBox();
            this.clientSettingsBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.gb_DBAuth = new System.Windows.Forms.GroupBox();
            this.tb_Password = new System.Windows.Forms.TextBox();
            this.tb_User = new System.Windows.Forms.TextBox();
            this.cb_useSQLServerAuthentication = new System.Windows.Forms.CheckBox();
            this.tb_Database = new System.Windows.Forms.TextBox();
            this.label5 = new System.Windows.Forms.Label();
            this.comboBox1 = new System.Windows.Forms.ComboBox();
            this.backgroundWorker1 = new VELVANOR.Utils.AbortableBackgroundWorker();
            this.progressBar1 = new System.Windows.Forms.ProgressBar();
            this.label10 = new System.Windows.Forms.Label();
            this.cb_SystemPrinters = new System.Windows.Forms.ComboBox();
            this.groupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.clientSettingsBindingSource)).BeginInit();
            this.gb_DBAuth.SuspendLayout();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(11, 22);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(92, 13);
            this.label1.TabIndex = 0;
            this.label1.Text = "Datenbankserver:";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(21, 24);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(67, 13);
            this.label2.TabIndex = 2;
            this.label2.Text = "Datenbank:";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(16, 28);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(75, 13);
            this.label3.TabIndex = 3;
            this.label3.Text = "Benutzername:";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(41, 54);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(50, 13);
            this.label4.TabIndex = 4;
            this.label4.Text = "Passwort:";
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.checkBox1);
            this.groupBox1.Controls.Add(this.gb_DBAuth);
            this.groupBox1.Controls.Add(this.cb_useSQLServerAuthentication);
            this.groupBox1.Controls.Add(this.tb_Database);
            this.groupBox1.Controls.Add(this.label2);
            this.groupBox1.Location = new System.Drawing.Point(15, 70);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(352, 197);
            this.groupBox1.TabIndex = 2;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Datenbankverbindung";
            // 
            // checkBox1
            // 
            this.checkBox1.AutoSize = true;
            this.checkBox1.DataBindings.Add(new System.Windows.Forms.Binding("Checked", this.clientSettingsBindingSource, "UseEncryption", true));
            this.checkBox1.Location = new System.Drawing.Point(21, 52);
            this.checkBox1.Name = "checkBox1";
            this.checkBox1.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.checkBox1.Size = new System.Drawing.Size(192, 17);
            this.checkBox1.TabIndex = 1;
            this.checkBox1.Text = "Verschlüsselte Verbindung";
            this.checkBox1.UseVisualStyleBackColor = true;
            // 
            // clientSettingsBindingSource
            // 
            this.clientSettingsBindingSource.DataSource = typeof(ClientSettings);
            // 
            // gb_DBAuth
            // 
            this.gb_DBAuth.Controls.Add(this.label3);
            this.gb_DBAuth.Controls.Add(this.label4);
            this.gb_DBAuth.Controls.Add(this.tb_Password);
            this.gb_DBAuth.Controls.Add(this.tb_User);
            this.gb_DBAuth.Location = new System.Drawing.Point(24, 98);
            this.gb_DBAuth.Name = "gb_DBAuth";
            this.gb_DBAuth.Size = new System.Drawing.Size(312, 82);
            this.gb_DBAuth.TabIndex = 3;
            this.gb_DBAuth.TabStop = false;
            this.gb_DBAuth.Text = "Anmeldung";
            // 
            // tb_Password
            // 
            this.tb_Password.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.clientSettingsBindingSource, "DatabasePassword", true));
            this.tb_Password.Location = new System.Drawing.Point(98, 51);
            this.tb_Password.Name = "tb_Password";
            this.tb_Password.PasswordChar = '*';
            this.tb_Password.Size = new System.Drawing.Size(186, 20);
            this.tb_Password.TabIndex = 1;
            // 
            // tb_User
            // 
            this.tb_User.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.clientSettingsBindingSource, "DatabaseUser", true));
            this.tb_User.Location = new System.Drawing.Point(98, 25);
            this.tb_User.Name = "tb_User";
            this.tb_User.Size = new System.Drawing.Size(186, 20);
            this.tb_User.TabIndex = 0;
            // 
            // cb_useSQLServerAuthentication
            // 
            this.cb_useSQLServerAuthentication.AutoSize = true;
            this.cb_useSQLServerAuthentication.DataBindings.Add(new System.Windows.Forms.Binding("Checked", this.clientSettingsBindingSource, "UseSQLServerAuthentication", true));
            this.cb_useSQLServerAuthentication.Location = new System.Drawing.Point(21, 75);
            this.cb_useSQLServerAuthentication.Name = "cb_useSQLServerAuthentication";
            this.cb_useSQLServerAuthentication.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.cb_useSQLServerAuthentication.Size = new System.Drawing.Size(114, 17);
            this.cb_useSQLServerAuthentication.TabIndex = 2;
            this.cb_useSQLServerAuthentication.Text = "Windows-Anmeldung";
            this.cb_useSQLServerAuthentication.UseVisualStyleBackColor = true;
            this.cb_useSQLServerAuthentication.CheckedChanged += new System.EventHandler(this.cb_useSQLServerAuthentication_CheckedChanged);
            // 
            // tb_Database
            // 
            this.tb_Database.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.clientSettingsBindingSource, "DatabaseName", true));
            this.tb_Database.Location = new System.Drawing.Point(95, 21);
            this.tb_Database.Name = "tb_Database";
            this.tb_Database.Size = new System.Drawing.Size(241, 20);
            this.tb_Database.TabIndex = 0;
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(17, 48);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(86, 13);
            this.label5.TabIndex = 6;
            this.label5.Text = "Standarddrucker:";
            // 
            // comboBox1
            // 
            this.comboBox1.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.clientSettingsBindingSource, "GARTELIX_DBMODULE_HOST1", true));
            this.comboBox1.FormattingEnabled = true;
            this.comboBox1.Location = new System.Drawing.Point(109, 20);
            this.comboBox1.Name = "comboBox1";
            this.comboBox1.Size = new System.Drawing.Size(241, 21);
            this.comboBox1.TabIndex = 0;
            // 
            // backgroundWorker1
            // 
            this.backgroundWorker1.WorkerSupportsCancellation = true;
            this.backgroundWorker1.DoWork += new System.ComponentModel.DoWorkEventHandler(this.backgroundWorker1_DoWork);
            this.backgroundWorker1.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.backgroundWorker1_RunWorkerCompleted);
            // 
            // progressBar1
            // 
            this.progressBar1.Location = new System.Drawing.Point(110, 20);
            this.progressBar1.Name = "progressBar1";
            this.progressBar1.Size = new System.Drawing.Size(180, 13);
            this.progressBar1.Style = System.Windows.Forms.ProgressBarStyle.Marquee;
            this.progressBar1.TabIndex = 8;
            this.progressBar1.Visible = false;
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label10.Location = new System.Drawing.Point(111, 5);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(132, 13);
            this.label10.TabIndex = 9;
            this.label10.Text = "Suche SQL-Server ...";
            this.label10.Visible = false;
            // 
            // cb_SystemPrinters
            // 
            this.cb_SystemPrinters.DataBindings.Add(new System.Windows.Forms.Binding("SelectedItem", this.clientSettingsBindingSource, "DefaultPrinter1", true));
            this.cb_SystemPrinters.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cb_SystemPrinters.FormattingEnabled = true;
            this.cb_SystemPrinters.Location = new System.Drawing.Point(109, 45);
            this.cb_SystemPrinters.Name = "cb_SystemPrinters";
            this.cb_SystemPrinters.Size = new System.Drawing.Size(241, 21);
            this.cb_SystemPrinters.TabIndex = 1;
            // 
            // UserControlClientSettings
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.cb_SystemPrinters);
            this.Controls.Add(this.label10);
            this.Controls.Add(this.progressBar1);
            this.Controls.Add(this.comboBox1);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.label1);
            this.Name = "UserControlClientSettings";
            this.Size = new System.Drawing.Size(382, 278);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.clientSettingsBindingSource)).EndInit();
            this.gb_DBAuth.ResumeLayout(false);
            this.gb_DBAuth.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.BindingSource clientSettingsBindingSource;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.TextBox tb_Password;
        private System.Windows.Forms.TextBox tb_User;
        private System.Windows.Forms.TextBox tb_Database;
        private System.Windows.Forms.GroupBox gb_DBAuth;
        private System.Windows.Forms.CheckBox cb_useSQLServerAuthentication;
        private System.Windows.Forms.CheckBox checkBox1;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.ComboBox comboBox1;
        private VELVANOR.Utils.AbortableBackgroundWorker backgroundWorker1;
        private System.Windows.Forms.ProgressBar progressBar1;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.ComboBox cb_SystemPrinters;
    }
}
