using System;
using System.Windows.Forms;

static class Program
{
	/// <summary>
	/// Common dialogs and the clipboard in Windows Forms need this single-threaded apartment.
	/// </summary>
	[STAThread]
	static void Main(string[] args)
	{
		Application.Run(new BackupRestoreForm(args));
	}
}
