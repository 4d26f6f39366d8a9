using System;
using System.Collections;
using System.ComponentModel;
using System.Windows.Forms;
using System.Configuration.Install;

namespace TP3_DBModule_Installer
{
    /// <summary>
    /// RunInstaller(true) lets the setup custom action find and run this installer class.
    /// </summary>
    [RunInstaller(true)]
    public class TP3_DBModule_Installer : Installer
    {
        public TP3_DBModule_Installer()
        {
        }

        public override void Install(IDictionary stateSaver)
        {
            base.Install(stateSaver);
            try
            {
                InstallerForm InstForm = new InstallerForm(this);
                // Cancel throws, and the catch below shows the message and stack trace to the
                // user and passes the exception on, so the installation fails.
                if(InstForm.ShowDialog() == DialogResult.Cancel)
                    throw new InstallException("Installation failed due to faulty database details");

            }catch(Exception emsg) { MessageBox.Show("DB module installation failed ==> " + emsg.Message+"\n"+ emsg.StackTrace); throw; }           
        }        
    }
}
