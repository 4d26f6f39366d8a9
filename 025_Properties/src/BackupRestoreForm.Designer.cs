partial class BackupRestoreForm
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

	#region Vom Windows Form-Designer generierter Code

	/// <summary>
	/// Erforderliche Methode für die Designerunterstützung.
	/// Der Inhalt der Methode darf nicht mit dem Code-Editor geändert werden.
	/// </summary>
	private void InitializeComponent()
	{
		System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(BackupRestoreForm));
		this.groupBox1 = new System.Windows.Forms.GroupBox();
		this.checkBoxWriteLog = new System.Windows.Forms.CheckBox();
		this.label3 = new System.Windows.Forms.Label();
		this.txtPassword = new System.Windows.Forms.TextBox();
		this.label2 = new System.Windows.Forms.Label();
		this.btnRecovery = new System.Windows.Forms.Button();
		this.txtUserName = new System.Windows.Forms.TextBox();
		this.btnBackup = new System.Windows.Forms.Button();
		this.button1 = new System.Windows.Forms.Button();
		this.saveFileDialog = new System.Windows.Forms.SaveFileDialog();
		this.openFileDialogBak = new System.Windows.Forms.OpenFileDialog();
		this.folderBrowserDialog = new System.Windows.Forms.FolderBrowserDialog();
		this.progressBarBackupRecovery = new System.Windows.Forms.ProgressBar();
		this.backgroundWorkerCmdlineBackup = new VELVANOR.Utils.AbortableBackgroundWorker();
		this.backgroundWorkerCmdlineRecovery = new VELVANOR.Utils.AbortableBackgroundWorker();
		this.labelConnection = new System.Windows.Forms.Label();
		this.lblInstanceText = new System.Windows.Forms.Label();
		this.groupBox1.SuspendLayout();
		this.SuspendLayout();
		// 
		// groupBox1
		// 
		this.groupBox1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
        | System.Windows.Forms.AnchorStyles.Right)));
		this.groupBox1.Controls.Add(this.checkBoxWriteLog);
		this.groupBox1.Controls.Add(this.label3);
		this.groupBox1.Controls.Add(this.txtPassword);
		this.groupBox1.Controls.Add(this.label2);
		this.groupBox1.Controls.Add(this.btnRecovery);
		this.groupBox1.Controls.Add(this.txtUserName);
		this.groupBox1.Controls.Add(this.btnBackup);
		this.groupBox1.Location = new System.Drawing.Point(12, 12);
		this.groupBox1.Name = "groupBox1";
		this.groupBox1.Size = new System.Drawing.Size(419, 177);
		this.groupBox1.TabIndex = 0;
		this.groupBox1.TabStop = false;
		// 
		// checkBoxWriteLog
		// 
		this.checkBoxWriteLog.AutoSize = true;
		this.checkBoxWriteLog.Location = new System.Drawing.Point(114, 78);
		this.checkBoxWriteLog.Name = "checkBoxWriteLog";
		this.checkBoxWriteLog.Size = new System.Drawing.Size(123, 17);
		this.checkBoxWriteLog.TabIndex = 5;
		this.checkBoxWriteLog.Text = "Fehlerprotokoll führen";
		this.checkBoxWriteLog.UseVisualStyleBackColor = true;
		// 
		// label3
		// 
		this.label3.AutoSize = true;
		this.label3.Location = new System.Drawing.Point(45, 57);
		this.label3.Name = "label3";
		this.label3.Size = new System.Drawing.Size(63, 13);
		this.label3.TabIndex = 4;
		this.label3.Text = "Passwort SA:";
		// 
		// txtPassword
		// 
		this.txtPassword.Location = new System.Drawing.Point(114, 54);
		this.txtPassword.Name = "txtPassword";
		this.txtPassword.Size = new System.Drawing.Size(192, 20);
		this.txtPassword.TabIndex = 1;
		this.txtPassword.Text = "<password>";
		this.txtPassword.TextChanged += new System.EventHandler(this.txtPassword_TextChanged);
		// 
		// label2
		// 
		this.label2.AutoSize = true;
		this.label2.Location = new System.Drawing.Point(11, 31);
		this.label2.Name = "label2";
		this.label2.Size = new System.Drawing.Size(97, 13);
		this.label2.TabIndex = 2;
		this.label2.Text = "Benutzer SQLServer:";
		// 
		// btnRecovery
		// 
		this.btnRecovery.Location = new System.Drawing.Point(114, 139);
		this.btnRecovery.Name = "btnRecovery";
		this.btnRecovery.Size = new System.Drawing.Size(192, 32);
		this.btnRecovery.TabIndex = 3;
		this.btnRecovery.Text = "Database recovery ...";
		this.btnRecovery.UseVisualStyleBackColor = true;
		this.btnRecovery.Click += new System.EventHandler(this.btnRecovery_Click);
		// 
		// txtUserName
		// 
		this.txtUserName.Location = new System.Drawing.Point(114, 28);
		this.txtUserName.Name = "txtUserName";
		this.txtUserName.ReadOnly = true;
		this.txtUserName.Size = new System.Drawing.Size(192, 20);
		this.txtUserName.TabIndex = 0;
		this.txtUserName.Text = "(local)\\";
		// 
		// btnBackup
		// 
		this.btnBackup.Location = new System.Drawing.Point(114, 101);
		this.btnBackup.Name = "btnBackup";
		this.btnBackup.Size = new System.Drawing.Size(192, 32);
		this.btnBackup.TabIndex = 2;
		this.btnBackup.Text = "Database backup ...";
		this.btnBackup.UseVisualStyleBackColor = true;
		this.btnBackup.Click += new System.EventHandler(this.btnBackup_Click);
		// 
		// button1
		// 
		this.button1.Location = new System.Drawing.Point(340, 205);
		this.button1.Name = "button1";
		this.button1.Size = new System.Drawing.Size(91, 28);
		this.button1.TabIndex = 1;
		this.button1.Text = "Schließen";
		this.button1.UseVisualStyleBackColor = true;
		this.button1.Click += new System.EventHandler(this.button1_Click);
		// 
		// saveFileDialog
		// 
		this.saveFileDialog.DefaultExt = "sdf";
		this.saveFileDialog.Filter = "Database Backup (*.sdf)|*.sdf";
		this.saveFileDialog.Title = "Database Backup speichern als";
		// 
		// openFileDialogBak
		// 
		this.openFileDialogBak.Filter = "Database Backup (*.sdf)|*.sdf";
		this.openFileDialogBak.Title = "Database Backup speichern als";
		// 
		// folderBrowserDialog
		// 
		this.folderBrowserDialog.Description = "Wählen Sie das Ziel-Laufwerk für die Daten aus";
		// 
		// progressBarBackupRecovery
		// 
		this.progressBarBackupRecovery.Location = new System.Drawing.Point(23, 213);
		this.progressBarBackupRecovery.Name = "progressBarBackupRecovery";
		this.progressBarBackupRecovery.Size = new System.Drawing.Size(299, 17);
		this.progressBarBackupRecovery.TabIndex = 2;
		// 
		// backgroundWorkerCmdlineBackup
		// 
		this.backgroundWorkerCmdlineBackup.WorkerSupportsCancellation = true;
		this.backgroundWorkerCmdlineBackup.DoWork += new System.ComponentModel.DoWorkEventHandler(this.backgroundWorkerCmdlineBackup_DoWork);
		this.backgroundWorkerCmdlineBackup.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.backgroundWorkerCmdlineBackup_RunWorkerCompleted);
		// 
		// backgroundWorkerCmdlineRecovery
		// 
		this.backgroundWorkerCmdlineRecovery.WorkerSupportsCancellation = true;
		this.backgroundWorkerCmdlineRecovery.DoWork += new System.ComponentModel.DoWorkEventHandler(this.backgroundWorkerCmdlineRecovery_DoWork);
		this.backgroundWorkerCmdlineRecovery.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.backgroundWorkerCmdlineRecovery_RunWorkerCompleted);
		// 
		// labelConnection
		// 
		this.labelConnection.AutoSize = true;
		this.labelConnection.Location = new System.Drawing.Point(23, 197);
		this.labelConnection.Name = "labelConnection";
		this.labelConnection.Size = new System.Drawing.Size(0, 13);
		this.labelConnection.TabIndex = 3;
		// 
		// lblInstanceText
		// 
		this.lblInstanceText.AutoSize = true;
		this.lblInstanceText.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
		this.lblInstanceText.ForeColor = System.Drawing.Color.Red;
		this.lblInstanceText.Location = new System.Drawing.Point(16, 192);
		this.lblInstanceText.Name = "lblInstanceText";
		this.lblInstanceText.Size = new System.Drawing.Size(313, 15);
		this.lblInstanceText.TabIndex = 4;
		this.lblInstanceText.Text = "Die eigentliche SQL-Instanz wurde noch nicht installiert.";
		this.lblInstanceText.Visible = false;
		// 
		// BackupRestoreForm
		// 
		this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
		this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
		this.ClientSize = new System.Drawing.Size(443, 248);
		this.Controls.Add(this.lblInstanceText);
		this.Controls.Add(this.labelConnection);
		this.Controls.Add(this.progressBarBackupRecovery);
		this.Controls.Add(this.button1);
		this.Controls.Add(this.groupBox1);
		this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
		this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
		this.MaximizeBox = false;
		this.MinimizeBox = false;
		this.Name = "BackupRestoreForm";
		this.Text = "ZalvaTo";
		this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.BackupRestoreForm_FormClosing);
		this.groupBox1.ResumeLayout(false);
		this.groupBox1.PerformLayout();
		this.ResumeLayout(false);
		this.PerformLayout();
		this.Text = string.Format("ZalvaTo {0}", System.Reflection.Assembly.GetExecutingAssembly().GetName().Version);

	}

	#endregion

	private System.Windows.Forms.GroupBox groupBox1;
	private System.Windows.Forms.Button btnRecovery;
	private System.Windows.Forms.Button btnBackup;
	private System.Windows.Forms.Button button1;
	private System.Windows.Forms.SaveFileDialog saveFileDialog;
	private System.Windows.Forms.Label label3;
	private System.Windows.Forms.TextBox txtPassword;
	private System.Windows.Forms.Label label2;
	private System.Windows.Forms.TextBox txtUserName;
	private System.Windows.Forms.OpenFileDialog openFileDialogBak;
	private System.Windows.Forms.FolderBrowserDialog folderBrowserDialog;
	private System.Windows.Forms.ProgressBar progressBarBackupRecovery;
	private System.Windows.Forms.CheckBox checkBoxWriteLog;
	private VELVANOR.Utils.AbortableBackgroundWorker backgroundWorkerCmdlineBackup;
	private VELVANOR.Utils.AbortableBackgroundWorker backgroundWorkerCmdlineRecovery;
	private System.Windows.Forms.Label labelConnection;
	private System.Windows.Forms.Label lblInstanceText;


}
