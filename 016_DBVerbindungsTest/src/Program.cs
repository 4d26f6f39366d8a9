/*
 * Starts the application with visual styles and GDI+ text rendering off by default, and runs the
 * connection dialog as the main form until it closes.
 */
using System;
using System.Windows.Forms;

namespace DBVerbindungsTest
{
    static class Program
    {
        /// <summary>
        /// Der Haupteinstiegspunkt für die Anwendung.
        /// </summary>
        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            Application.Run(new DatabaseConnectionForm());
        }
    }
}
