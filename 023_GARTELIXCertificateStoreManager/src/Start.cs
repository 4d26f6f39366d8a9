using System;
using System.Windows.Forms;

namespace GARTELIX.CertificateStoreManager
{
    static class Program
    {
        /// <summary>
        /// Windows Forms needs a single-threaded apartment for the clipboard and common dialogs.
        /// </summary>
        [STAThread]
        static void Main(string[] args)
        {
            Application.Run(new FormMain(args));
        }
    }
}
