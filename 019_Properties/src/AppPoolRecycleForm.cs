/*
 * Points an IIS application under "Default Web Site" at a named app pool, restarts the site, and
 * logs each step to a daily file. The process then exits from the form's Load handler with code 0
 * on success or 1 on failure. The constructor must run first because it sets the static log path
 * that every ReportMsg call uses. SetAppPoolAndFile prepares the pool through SetAppPool, then
 * moves the matching application and resets the site. Each step opens its own ServerManager and
 * commits its own changes.
 */
using System;
using System.IO;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Forms;

using GARTELIX.Global;

using Microsoft.Web.Administration;
using Microsoft.Win32;

using Application = Microsoft.Web.Administration.Application;

public sealed partial class AppPoolRecycleForm : Form
{
    /// <summary>
    /// Shared by both ReportMsg overloads; the constructor sets it to the full log file path.
    /// </summary>
    private static string reportPath = string.Empty;
    private string SiteName = "Default Web Site";

    public AppPoolRecycleForm()
    {
        InitializeComponent();

        try
        {
            // Trailing backslashes are trimmed before the subfolder is appended, so "C:\Temp\"
            // becomes "C:\Temp\SittingApp.Temp\". If the value is missing, ToString throws, the
            // empty catch swallows it, and reportPath stays empty.
            reportPath = Registry.GetValue(@"HKEY_LOCAL_MACHINE\SYSTEM\CurrentControlSet\Control\Session Manager\Environment", "TEMP", string.Empty)
                .ToString().Trim('\\') + @"\SittingApp.Temp\";
        }
        catch { }
        // Falls back to the user temp folder when the registry gave nothing or the folder does not
        // exist.
        if (string.IsNullOrEmpty(reportPath) || !Directory.Exists(reportPath))
            reportPath = Path.GetTempPath();
        // The name holds day, month and year, so runs on the same day append to one file.
        var fileName = "IISManager_Log_" + DateTime.Now.ToString("dd_MM_yyyy") + ".log";
        reportPath = Path.Combine(reportPath, fileName);
        ReportMsg("******* Program started *******");
    }
    private void Form1_Load(object sender, EventArgs e)
    {
        int returnCode = this.SetAppPoolAndFile() ? 0 : 1;
        ReportMsg("******* Program exited *******");
        // Ends the process during Load, so the form never stays open.
        Environment.Exit(returnCode);
    }

    private bool SetAppPoolAndFile()
    {
        try
        {
            var appPoolName = LocalStatics.GetSpecialData("__appPoolName__");
            var path = LocalStatics.GetSpecialData("__path__");

            // Passing true selects runtime "v2.0" in SetAppPool.
            if (!SetAppPool(appPoolName, true))
                return false;

            var serverManager = new ServerManager();
            // Matches on "/" plus the path, so the value "shop" finds the application "/shop".
            var app = serverManager.Sites[this.SiteName].Applications
                .Where(x => x.Path == "/" + path)
                .FirstOrDefault();
            if (app != null)
            {
                app.ApplicationPoolName = appPoolName;
                serverManager.CommitChanges();

                ReportMsg($"  Application changed to [{appPoolName} - {path}] on [{this.SiteName}]");
                // ResetSite rethrows its errors, so a failed restart returns false even though the
                // pool change is already committed.
                ResetSite(this.SiteName);

                return true;
            }
            ReportMsg("  Coult not find application");
            return false;
        }
        catch (Exception ex)
        {
            ReportMsg($"  Unexpected error.", ex);
            return false;
        }
    }

    private bool SetAppPool(string appPoolName, bool is2004)
    {
        try
        {
            var runtime = is2004 ? "v2.0" : "v4.0";
            var serverManager = new ServerManager();
            var appPool = serverManager.ApplicationPools
                .Where(x => x.Name == appPoolName)
                .FirstOrDefault();
            if (appPool == null)
            {
                // The new pool is committed, then read back by name before it is configured.
                serverManager.ApplicationPools.Add(appPoolName);
                serverManager.CommitChanges();
                ReportMsg($"  Created AppPool [{appPoolName}]");

                appPool = serverManager.ApplicationPools[appPoolName];
            }
            appPool.ManagedPipelineMode = ManagedPipelineMode.Integrated;
            appPool.ManagedRuntimeVersion = runtime;
            if (appPool.State == ObjectState.Stopped)
                appPool.Start();
            ReportMsg($"  Set AppPool [{appPoolName}] to [{runtime}-{ManagedPipelineMode.Integrated}]");

            // The runtime and pipeline settings persist only on this commit.
            serverManager.CommitChanges();
            return true;
        }
        catch (Exception ex)
        {
            ReportMsg($"  Could not create AppPool [{appPoolName}]", ex);
            return false;
        }
    }

    private void ResetSite(string siteName)
    {
        try
        {
            var serverManager = new ServerManager();
            var site = serverManager.Sites[this.SiteName];
            site.Stop();

            // Blocks the UI thread for two seconds between stop and start.
            Task.Delay(2000).Wait();

            site.Start();

            serverManager.CommitChanges();

            ReportMsg($"  Site [{siteName}] was successfully reset");
        }
        catch (Exception ex)
        {
            ReportMsg($"  Could not reset Site [{siteName}]", ex);
            throw;
        }
    }

    private static bool ReportMsg(string msg, Exception ex)
    {
        return ReportMsg(msg + "\n" + ex.ToString());
    }

    private static bool ReportMsg(string msg)
    {
        try
        {
            // Callers ignore the false returned when the write fails.
            File.AppendAllText(reportPath, string.Format("{0} - {1}\n", DateTime.Now, msg));
            return true;
        }
        catch
        {
            return false;
        }
    }
}
