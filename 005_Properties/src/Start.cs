/*
 * Runs SqlServerConfigForm with the command-line arguments until that form closes.
 */
using System;
using System.Windows.Forms;

static class Start
{
    [STAThread]
    static void Main(string[] args)
    {
        Application.Run(new SqlServerConfigForm(args));
    }
}
