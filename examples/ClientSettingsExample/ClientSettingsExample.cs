// Example for 011's UserControlClientSettings: loads a ClientSettings from SETTINGS_FILE through
// TalviVia (as InstanceSettings.initSettings does), shows the control bound to it, and "Save" writes
// it back through InstanceSettings.saveClientSettingsToFile.
using System;
using System.Drawing;
using System.Windows.Forms;
using GARTELIX.Global;
using GARTELIX.Global.UserControls;
using VELVANOR.BaseConfigManager;

public static class ClientSettingsExample
{
    /// <summary>The example's window: the control bound to the file's settings and a Save button.</summary>
    public static Form CreateForm(string settingsFile)
    {
        ClientSettings settings = new ClientSettings();
        new TalviVia(settingsFile).loadConfig(settings);
        UserControlClientSettings control = new UserControlClientSettings { Name = "clientSettings" };
        Button save = new Button { Name = "save", Text = "Save", Top = control.Height + 8, Left = 8 };
        Form form = new Form { Text = settingsFile, ClientSize = new Size(control.Width, control.Height + 40) };
        form.Controls.Add(control);
        form.Controls.Add(save);
        // Where the message loop runs, so the control's server search ends on the window's thread.
        form.Load += (sender, e) => control.initClientSettings(settings);
        save.Click += (sender, e) =>
        {
            form.ValidateChildren();
            MessageBox.Show(InstanceSettings.saveClientSettingsToFile(settingsFile, settings) ? "Saved." : "Not saved.");
        };
        return form;
    }

    [STAThread]
    static int Main(string[] args)
    {
        if (args.Length != 1)
        {
            Console.Error.WriteLine("usage: ClientSettingsExample SETTINGS_FILE");
            return 2;
        }
        Application.Run(CreateForm(args[0]));
        return 0;
    }
}
