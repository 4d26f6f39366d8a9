public sealed partial class LoginForm : System.Windows.Forms.Form
{
	private System.ComponentModel.IContainer components;

	private System.Windows.Forms.WebBrowser webBrowser;

	protected override void Dispose(bool disposing)
	{
		if (disposing && components != null)
		{
			components.Dispose();
		}
		base.Dispose(disposing);
	}

	private void InitializeComponent()
	{
		global::System.ComponentModel.ComponentResourceManager componentResourceManager = new global::System.ComponentModel.ComponentResourceManager(typeof(global::LoginForm));
		this.webBrowser = new global::System.Windows.Forms.WebBrowser();
		base.SuspendLayout();
		this.webBrowser.Dock = global::System.Windows.Forms.DockStyle.Fill;
		this.webBrowser.Location = new global::System.Drawing.Point(0, 0);
		this.webBrowser.MinimumSize = new global::System.Drawing.Size(20, 20);
		this.webBrowser.Name = "webBrowser";
		this.webBrowser.Size = new global::System.Drawing.Size(1084, 762);
		this.webBrowser.TabIndex = 0;
		this.webBrowser.DocumentCompleted += new global::System.Windows.Forms.WebBrowserDocumentCompletedEventHandler(this.WebBrowser_DocumentCompleted);
		this.webBrowser.Navigated += new global::System.Windows.Forms.WebBrowserNavigatedEventHandler(this.WebBrowser_Navigated);
		base.AutoScaleDimensions = new global::System.Drawing.SizeF(6f, 13f);
		base.AutoScaleMode = global::System.Windows.Forms.AutoScaleMode.Font;
		base.ClientSize = new global::System.Drawing.Size(1084, 762);
		base.Controls.Add(this.webBrowser);
		base.Icon = (global::System.Drawing.Icon)componentResourceManager.GetObject("$this.Icon");
		base.Name = "Form1";
		this.Text = "ID Austria Anmeldung";
		base.FormClosing += new global::System.Windows.Forms.FormClosingEventHandler(this.Form1_FormClosing);
		base.Load += new global::System.EventHandler(this.Form1_Load);
		base.ResumeLayout(false);
	}
}
