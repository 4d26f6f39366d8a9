namespace DBVerbindungsTest
{
    partial class DatabaseConnectionForm
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DatabaseConnectionForm));
            this.bCheck = new System.Windows.Forms.Button();
            this.lDatenbank = new System.Windows.Forms.Label();
            this.tBDatenbank = new System.Windows.Forms.TextBox();
            this.lServer = new System.Windows.Forms.Label();
            this.tBSERVERNAME = new System.Windows.Forms.TextBox();
            this.lUserName = new System.Windows.Forms.Label();
            this.tBUserName = new System.Windows.Forms.TextBox();
            this.tBPasswort = new System.Windows.Forms.TextBox();
            this.lPasswort = new System.Windows.Forms.Label();
            this.tBWeitere = new System.Windows.Forms.TextBox();
            this.lWeitere = new System.Windows.Forms.Label();
            this.bClose = new System.Windows.Forms.Button();
            this.tBSQLSERVERINSTANZ = new System.Windows.Forms.TextBox();
            this.lTrenner = new System.Windows.Forms.Label();
            this.lLPasswortAendern = new System.Windows.Forms.LinkLabel();
            this.lConString = new System.Windows.Forms.Label();
            this.tBConString = new System.Windows.Forms.TextBox();
            this.bVerify = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // bCheck
            // 
            this.bCheck.Location = new System.Drawing.Point(206, 225);
            this.bCheck.Name = "bCheck";
            this.bCheck.Size = new System.Drawing.Size(133, 25);
            this.bCheck.TabIndex = 8;
            this.bCheck.Text = "Verbindung testen";
            this.bCheck.UseVisualStyleBackColor = true;
            this.bCheck.Click += new System.EventHandler(this.bCheck_Click);
            // 
            // lDatenbank
            // 
            this.lDatenbank.AutoSize = true;
            this.lDatenbank.Location = new System.Drawing.Point(12, 19);
            this.lDatenbank.Name = "lDatenbank";
            this.lDatenbank.Size = new System.Drawing.Size(78, 13);
            this.lDatenbank.TabIndex = 1;
            this.lDatenbank.Text = "Datenbank:";
            // 
            // tBDatenbank
            // 
            this.tBDatenbank.Location = new System.Drawing.Point(98, 16);
            this.tBDatenbank.Name = "tBDatenbank";
            this.tBDatenbank.Size = new System.Drawing.Size(382, 20);
            this.tBDatenbank.TabIndex = 0;
            this.tBDatenbank.Text = "";
            this.tBDatenbank.TextChanged += new System.EventHandler(this.tBPasswort_TextChanged);
            // 
            // lServer
            // 
            this.lServer.AutoSize = true;
            this.lServer.Location = new System.Drawing.Point(46, 72);
            this.lServer.Name = "lServer";
            this.lServer.Size = new System.Drawing.Size(44, 13);
            this.lServer.TabIndex = 4;
            this.lServer.Text = "Server:";
            // 
            // tBSERVERNAME
            // 
            this.tBSERVERNAME.Location = new System.Drawing.Point(98, 69);
            this.tBSERVERNAME.Name = "tBSERVERNAME";
            this.tBSERVERNAME.Size = new System.Drawing.Size(85, 20);
            this.tBSERVERNAME.TabIndex = 3;
            this.tBSERVERNAME.Text = "";
            this.tBSERVERNAME.TextChanged += new System.EventHandler(this.tBPasswort_TextChanged);
            // 
            // lUserName
            // 
            this.lUserName.AutoSize = true;
            this.lUserName.Location = new System.Drawing.Point(27, 102);
            this.lUserName.Name = "lUserName";
            this.lUserName.Size = new System.Drawing.Size(63, 13);
            this.lUserName.TabIndex = 6;
            this.lUserName.Text = "Benutzer:";
            // 
            // tBUserName
            // 
            this.tBUserName.Location = new System.Drawing.Point(96, 99);
            this.tBUserName.Name = "tBUserName";
            this.tBUserName.Size = new System.Drawing.Size(382, 20);
            this.tBUserName.TabIndex = 5;
            this.tBUserName.Text = "";
            this.tBUserName.TextChanged += new System.EventHandler(this.tBPasswort_TextChanged);
            // 
            // tBPasswort
            // 
            this.tBPasswort.Enabled = false;
            this.tBPasswort.Location = new System.Drawing.Point(98, 42);
            this.tBPasswort.Name = "tBPasswort";
            this.tBPasswort.PasswordChar = '*';
            this.tBPasswort.Size = new System.Drawing.Size(334, 20);
            this.tBPasswort.TabIndex = 1;
            this.tBPasswort.TextChanged += new System.EventHandler(this.tBPasswort_TextChanged);
            // 
            // lPasswort
            // 
            this.lPasswort.AutoSize = true;
            this.lPasswort.Location = new System.Drawing.Point(37, 45);
            this.lPasswort.Name = "lPasswort";
            this.lPasswort.Size = new System.Drawing.Size(53, 13);
            this.lPasswort.TabIndex = 8;
            this.lPasswort.Text = "Passwort:";
            // 
            // tBWeitere
            // 
            this.tBWeitere.Location = new System.Drawing.Point(96, 125);
            this.tBWeitere.Name = "tBWeitere";
            this.tBWeitere.Size = new System.Drawing.Size(382, 20);
            this.tBWeitere.TabIndex = 6;
            this.tBWeitere.Text = "";
            this.tBWeitere.TextChanged += new System.EventHandler(this.tBPasswort_TextChanged);
            // 
            // lWeitere
            // 
            this.lWeitere.AutoSize = true;
            this.lWeitere.Location = new System.Drawing.Point(32, 128);
            this.lWeitere.Name = "lWeitere";
            this.lWeitere.Size = new System.Drawing.Size(58, 13);
            this.lWeitere.TabIndex = 11;
            this.lWeitere.Text = "Optionen:";
            // 
            // bClose
            // 
            this.bClose.Location = new System.Drawing.Point(345, 225);
            this.bClose.Name = "bClose";
            this.bClose.Size = new System.Drawing.Size(133, 25);
            this.bClose.TabIndex = 9;
            this.bClose.Text = "Schließen";
            this.bClose.UseVisualStyleBackColor = true;
            this.bClose.Click += new System.EventHandler(this.bClose_Click);
            // 
            // tBSQLSERVERINSTANZ
            // 
            this.tBSQLSERVERINSTANZ.Location = new System.Drawing.Point(207, 69);
            this.tBSQLSERVERINSTANZ.Name = "tBSQLSERVERINSTANZ";
            this.tBSQLSERVERINSTANZ.Size = new System.Drawing.Size(273, 20);
            this.tBSQLSERVERINSTANZ.TabIndex = 4;
            this.tBSQLSERVERINSTANZ.Text = "";
            this.tBSQLSERVERINSTANZ.TextChanged += new System.EventHandler(this.tBPasswort_TextChanged);
            // 
            // lTrenner
            // 
            this.lTrenner.AutoSize = true;
            this.lTrenner.Location = new System.Drawing.Point(189, 72);
            this.lTrenner.Name = "lTrenner";
            this.lTrenner.Size = new System.Drawing.Size(12, 13);
            this.lTrenner.TabIndex = 14;
            this.lTrenner.Text = "\\";
            // 
            // lLPasswortAendern
            // 
            this.lLPasswortAendern.AutoSize = true;
            this.lLPasswortAendern.Location = new System.Drawing.Point(438, 45);
            this.lLPasswortAendern.Name = "lLPasswortAendern";
            this.lLPasswortAendern.Size = new System.Drawing.Size(40, 13);
            this.lLPasswortAendern.TabIndex = 2;
            this.lLPasswortAendern.TabStop = true;
            this.lLPasswortAendern.Text = "ändern";
            this.lLPasswortAendern.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.lLPasswortAendern_LinkClicked);
            // 
            // lConString
            // 
            this.lConString.AutoSize = true;
            this.lConString.Location = new System.Drawing.Point(62, 157);
            this.lConString.Name = "lConString";
            this.lConString.Size = new System.Drawing.Size(28, 13);
            this.lConString.TabIndex = 15;
            this.lConString.Text = "CS:";
            // 
            // tBConString
            // 
            this.tBConString.Location = new System.Drawing.Point(96, 154);
            this.tBConString.Multiline = true;
            this.tBConString.Name = "tBConString";
            this.tBConString.ReadOnly = true;
            this.tBConString.Size = new System.Drawing.Size(382, 65);
            this.tBConString.TabIndex = 7;
            // 
            // bVerify
            // 
            this.bVerify.Location = new System.Drawing.Point(65, 226);
            this.bVerify.Name = "bVerify";
            this.bVerify.Size = new System.Drawing.Size(133, 25);
            this.bVerify.TabIndex = 16;
            this.bVerify.Text = "SQL-Abfragen";
            this.bVerify.UseVisualStyleBackColor = true;
            this.bVerify.Click += new System.EventHandler(this.bVerify_Click);
            // 
            // DatabaseConnectionForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(506, 263);
            this.Controls.Add(this.bVerify);
            this.Controls.Add(this.tBConString);
            this.Controls.Add(this.lConString);
            this.Controls.Add(this.lLPasswortAendern);
            this.Controls.Add(this.lTrenner);
            this.Controls.Add(this.tBSQLSERVERINSTANZ);
            this.Controls.Add(this.bClose);
            this.Controls.Add(this.lWeitere);
            this.Controls.Add(this.tBWeitere);
            this.Controls.Add(this.tBPasswort);
            this.Controls.Add(this.lPasswort);
            this.Controls.Add(this.tBUserName);
            this.Controls.Add(this.lUserName);
            this.Controls.Add(this.tBSERVERNAME);
            this.Controls.Add(this.lServer);
            this.Controls.Add(this.tBDatenbank);
            this.Controls.Add(this.lDatenbank);
            this.Controls.Add(this.bCheck);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "DatabaseConnectionForm";
            this.Text = "DBVerbindungsTest";
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Button bCheck;
        private System.Windows.Forms.Label lDatenbank;
        private System.Windows.Forms.TextBox tBDatenbank;
        private System.Windows.Forms.Label lServer;
        private System.Windows.Forms.TextBox tBSERVERNAME;
        private System.Windows.Forms.Label lUserName;
        private System.Windows.Forms.TextBox tBUserName;
        private System.Windows.Forms.TextBox tBPasswort;
        private System.Windows.Forms.Label lPasswort;
        private System.Windows.Forms.TextBox tBWeitere;
        private System.Windows.Forms.Label lWeitere;
        private System.Windows.Forms.Button bClose;
        private System.Windows.Forms.TextBox tBSQLSERVERINSTANZ;
        private System.Windows.Forms.Label lTrenner;
        private System.Windows.Forms.LinkLabel lLPasswortAendern;
        private System.Windows.Forms.Label lConString;
        private System.Windows.Forms.TextBox tBConString;
        private System.Windows.Forms.Button bVerify;
    }
}
