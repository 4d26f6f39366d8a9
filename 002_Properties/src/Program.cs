/*
 * Runs a separate updater executable behind a small progress window and passes its exit code back
 * as this process's exit code. The constructor parses switches and, only when the -u path names an
 * existing file, starts the background worker; otherwise it exits with code 1. The worker kills
 * the process whose ID was given with -p, remembering that process's executable path. It then
 * launches the updater, waits for it, reads its exit code and deletes the updater file. DoAfter
 * restarts the killed program if it is no longer running, then ends the process, while the static
 * helpers write log entries to a per-day file.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;

public sealed partial class UpdateProgressForm : System.Windows.Forms.Form
{
    /// <summary>
    /// Parsed switches, read by key such as "u" or "t"; a key that was not supplied reads as null.
    /// </summary>
    private VELVANOR.Utility.VELVANORCommandLineArgParser SwitchArgs;

    /// <summary>
    /// Replaced by the process returned from Process.Start in bgWorker_DoWork; the error path kills
    /// whichever instance it holds.
    /// </summary>
    private Process updaterProc = new Process();

    #region "Initialise Vars"

    /// <summary>
    /// -1 means there is no process to kill or restart, and it is also the value when -p is not a
    /// valid integer.
    /// </summary>
    private int swuProcID = -1;
    /// <summary>
    /// Filled by KillProcIfRunning from the killed process's main module, so DoAfter can restart
    /// the same executable.
    /// </summary>
    private string swuProcPath = string.Empty;
    private string updateProcPath = string.Empty;
    /// <summary>
    /// When true, the updater gets the extra -gui switch; the -np switch turns this off.
    /// </summary>
    private bool autoMinimize = true;
    /// <summary>
    /// Returned by every Environment.Exit call: 1 when arguments fail, otherwise the updater's exit
    /// code, or 0 if that code can't be read.
    /// </summary>
    private int exitCode = 1;
    /// <summary>
    /// Holds the raw -p text, which bgWorker_DoWork passes on to the updater.
    /// </summary>
    private string providedParms = string.Empty;

    #endregion "Initialise Vars"

    public UpdateProgressForm(string[] args)
    {
        InitializeComponent();

        #region "Args"

        SwitchArgs = new VELVANOR.Utility.VELVANORCommandLineArgParser(args, true);

        //args parse
        var argsOK = false;

        // Help is shown when -h is present or -u is absent, and argsOK stays false, so the
        // constructor then exits.
        if (SwitchArgs["h"] != null || SwitchArgs["u"] == null)
        {
            System.Text.StringBuilder sbMsg = new System.Text.StringBuilder("Sorry, incorrect arguments supplied.");
            sbMsg.AppendLine();
            sbMsg.AppendLine("This program calls other programs using MSI's MsiExec");
            sbMsg.AppendLine();
            sbMsg.AppendLine("Usage: NorsaVan -u:\"path\\to\\updater.exe [-t:title]");
            sbMsg.AppendLine("-h/-?    Help and Usage information");
            sbMsg.AppendLine("-u       The updater file to call/execute. If this is missing, this screen will always open");
            sbMsg.AppendLine("-p       Kill process matching PID (optional)");
            sbMsg.AppendLine("-t       Set title text (optional)");

            // The message box is skipped when there is no interactive session, so an unattended
            // run does not block waiting for OK.
            if (System.Environment.UserInteractive)
            {
                System.Windows.Forms.MessageBox.Show(sbMsg.ToString(), "NorsaVan Program", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Information);
            }
        }
        else if (SwitchArgs["u"] != null)
        {
            // set title text
            if (SwitchArgs["t"] != null)
            {
                this.label1.Text = SwitchArgs["t"];
            }

            // process PID to kill
            if (SwitchArgs["p"] != null)
            {
                // A -p value such as "abc" fails to parse and leaves swuProcID at -1, which turns
                // off both the kill and the restart.
                try
                {
                    swuProcID = int.Parse(SwitchArgs["p"]);
                }
                catch
                {
                    swuProcID = -1;
                }
            }

            if (SwitchArgs["p"] != null)
            {
                try
                {
                    providedParms = SwitchArgs["p"];
                }
                catch
                {
                    providedParms = string.Empty;
                }
            }

            // updater path including updater name
            updateProcPath = SwitchArgs["u"];
            // The updater path must name an existing file; otherwise the form exits with code 1
            // and no work starts.
            if (!string.IsNullOrEmpty(updateProcPath) && System.IO.File.Exists(updateProcPath))
            {
                argsOK = true;
            }

            // disable minimize argument
            try
            {
                if (SwitchArgs["np"] != null)
                {
                    autoMinimize = false;
                }
            }
            catch (Exception ex)
            {
                LogException(ex);
            }
        }

        LogMessage("argsOK: " + argsOK.ToString());

        #endregion "Args"

        // The worker is started inside the constructor, before the form is shown, so the kill and
        // launch begin at once.
        if (argsOK) // run, else exit code 1 - args error
        {
            LogMessage("RUN!");
            bgWorker.RunWorkerAsync();
        }
        else
        {
            LogMessage("NO GO!");
            Environment.Exit(exitCode);
        }
    }

    /// <summary>
    /// background operation completed - exit sw
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    private void DoAfter(object sender, System.ComponentModel.RunWorkerCompletedEventArgs e)
    {
        // Restart is considered only when a process was actually killed and its executable path
        // still exists on disk.
        if (!string.IsNullOrEmpty(swuProcPath) && System.IO.File.Exists(swuProcPath) && swuProcID >= 0)
        {
            try
            {
                // GetProcessById throws when no process has that ID, so a program that is still
                // running ends the app here without a restart, and a program that has gone falls
                // through the catch to the restart.
                if (Process.GetProcessById(swuProcID) != null)
                {
                    System.Environment.Exit(exitCode);
                }
            }
            catch (Exception ex)
            {
                LogException(ex);
            }

            //restart - the updated program needs to update its own local db
            //don't restart if it's already running
            try
            {
                LogMessage("Restarting ZentaVio: " + swuProcPath);
                System.Diagnostics.Process.Start(swuProcPath);
            }
            catch (Exception ex)
            {
                LogException(ex);
            }
        }

        // This is logged even after a restart, because the code does not return early from the
        // branch above.
        LogMessage("No restart ZentaVio");

        //end this app
        System.Environment.Exit(exitCode);
    }

    //try to find and kill running Welriren process before execution ...

    private void KillProcIfRunning()
    {
        try
        {
            // Process.Kill does not wait for exit, so the loop below makes up to 30 waits of 10
            // seconds, about 5 minutes in all, and stops as soon as HasExited is true.
            if (swuProcID >= 0)
            {
                var proc = System.Diagnostics.Process.GetProcessById(swuProcID);

                if (proc != null)
                {
                    // The path is read before Kill, while the process still has a main module to
                    // read it from.
                    swuProcPath = proc.MainModule.FileName;

                    proc.Kill();

                    LogMessage("Kill WelrirenUpdate: " + swuProcPath);

                    for (int exitTimeout = 0; exitTimeout < 30; exitTimeout++)
                    {
                        if (proc != null && !proc.HasExited)
                        {
                            proc.Refresh();
                            proc.WaitForExit(10000);
                        }
                        else
                        {
                            LogMessage("Killed WelrirenUpdate: " + swuProcPath);
                            break;
                        }
                    }
                }
            }
        }
        catch (Exception ex)
        {
            LogException(ex);
        }
    }

    private void UpdateProgressForm_FormClosing(object sender, System.Windows.Forms.FormClosingEventArgs e)
    {
        bgWorkerCancel();
    }

    private void bgWorkerCancel()
    {
        try
        {
            if (bgWorker != null)
            {
                // Cancellation is delegated to AbortableBackgroundWorker when the form closes or Stop is
                // pressed.
                bgWorker.killBackgroundWorker();
            }
        }
        catch (Exception ex)
        {
            LogException(ex);
        }
    }

    private static string wdir = string.Empty;
    private static string logfile = string.Empty;
    private static string logfilename = string.Empty;

    /// <summary>
    /// Sets the log directory and file name once; both loggers call this lazily while logfile is
    /// empty, so the date in the name stays fixed for the rest of the process.
    /// </summary>
    private static void updateVars()
    {
        try
        {
            try
            {
                // A 64-bit process reads the WOW6432Node branch; with WorkingDir "C:\App\" the
                // trim and append give "C:\App\Updater\". A missing key makes ToString throw, and
                // the empty catch leaves wdir to the check below.
                wdir = Microsoft.Win32.Registry.GetValue(
                    "HKEY_LOCAL_MACHINE\\SOFTWARE" + (Environment.Is64BitProcess ? "\\WOW6432Node" : string.Empty) + "\\Welriren Technology Ltd\\WelrirenUpdate",
                    "WorkingDir",
                    string.Empty
                    )
                    .ToString().Trim(new char[] { '\\' }) + @"\Updater\";
            }
            catch
            {
                // do nothing
            }
            if (string.IsNullOrEmpty(wdir) || !Directory.Exists(wdir))
            {
                // When there is no usable registry value, logs go to the user's temp folder.
                wdir = Path.GetTempPath(); // fallback
            }
            // "yyyMMdd" gives a four-digit year, so the log changes each day, for example
            // NorsaVan_20240105NorsaVan_Error.log.
            logfilename = @"NorsaVan_" + DateTime.Now.ToString("yyyMMdd") + System.Reflection.Assembly.GetExecutingAssembly().ManifestModule.Name.Replace(".exe", string.Empty) + "_Error.log";
            logfile = wdir + @"\" + logfilename;
            //try to create dir
            if (!Directory.Exists(wdir))
            {
                Directory.CreateDirectory(wdir);
            }
        }
        catch (Exception ex)
        {
            System.Diagnostics.Trace.WriteLine("Error writing to program error log:" + ex.Message + " " + ex.StackTrace);
        }
    }

    //write app error log file
    public static void LogException(Exception ex)
    {
        if (string.IsNullOrEmpty(logfile))
        {
            updateVars();
        }

        // only write errors to log file
        string sOut = string.Format("{0}Error normal:  {1},{0}Error Message: {2},{0}Source: {3},{0}Site: {4},{0}ToString: {5},{0}Stack Trace: {6}{0}Time: {7}{0}", Environment.NewLine, ex.GetType().ToString(), ex.Message, ex.Source, ex.TargetSite, ex.ToString(), ex.StackTrace, DateTime.Now);
        // Each call appends to the same file, so entries from every run on one day collect
        // together.
        System.IO.File.AppendAllText(logfile, sOut);
    }

    public static void LogMessage(string message)
    {
        if (string.IsNullOrEmpty(logfile))
        {
            updateVars();
        }

        // The newline comes before each entry, so the file's first line is empty and entries have
        // no trailing newline.
        string sOut = string.Format("{0}{1} Trace: {2}", Environment.NewLine, DateTime.Now, message);

        System.IO.File.AppendAllText(logfile, sOut);
    }

    private void bgWorker_DoWork(object sender, System.ComponentModel.DoWorkEventArgs e)
    {
        try
        {
            LogMessage("KillProcIfRunning");
            KillProcIfRunning();
            //write updater parms
            LogMessage("updaterProcPath:" + updateProcPath);
            // The file is checked again because it could have been removed after the constructor
            // checked it.
            if (System.IO.File.Exists(updateProcPath))
            {
                LogMessage("found updaterProcPath");
                //provided switches, pass through
                var providedParms = string.Empty;

                if (!string.IsNullOrEmpty(this.providedParms))
                {
                    // Inner quotes are backslash-escaped, so a value a"b becomes -p "a\"b".
                    providedParms = @" -p """ + this.providedParms.Replace("\"", "\\\"") + @"""";
                    LogMessage("providedParms: " + providedParms);
                    LogMessage("norsavan exe dir: " + System.Windows.Forms.Application.StartupPath);
                }

                //point to existing settings directory
                updaterProc = autoMinimize ?
                    System.Diagnostics.Process.Start(updateProcPath, "-gui -dir:\"" + System.Windows.Forms.Application.StartupPath + "\" -autom" + providedParms) :
                    System.Diagnostics.Process.Start(updateProcPath, "-dir:\"" + System.Windows.Forms.Application.StartupPath + "\" -autom" + providedParms);

                // Each pass waits up to 10 seconds, and the count rises only while the updater
                // runs; the loop ends when the updater exits or after 121 counted passes, about 20
                // minutes.
                int exitTimeout = 0;
                do
                {
                    if (!updaterProc.HasExited)
                    {
                        exitTimeout++;
                        updaterProc.Refresh();

                        if (updaterProc.Responding)
                        {
                            LogMessage(exitTimeout.ToString() + ": Not HasExited: " + updaterProc.ToString() + " ...still running...");
                        }
                        else
                        {
                            LogMessage("Not hanging...");
                        }
                    }
                } while (!updaterProc.WaitForExit(10000) && exitTimeout <= 120);

                //try to read updater exitcode
                try
                {
                    // ExitCode throws if the updater has not exited, for example after the wait
                    // above ran out, and that case is reported as 0.
                    exitCode = updaterProc.ExitCode;
                    LogMessage("exitCode: " + exitCode.ToString());
                }
                catch (Exception ex)
                {
                    //force exit code to 0
                    exitCode = 0;
                    LogMessage("Exception reading update exit code: " + exitCode.ToString());

                    LogException(ex);
                }

                //try to delete updater
                try
                {
                    System.IO.File.Delete(updateProcPath); //delete updater when done

                    LogMessage("Deleted update source file: " + updateProcPath);
                }
                catch (Exception ex)
                {
                    LogMessage("Failed to delete update source file: " + updateProcPath);

                    LogException(ex);
                }
                finally
                {
                    // DoWork runs off the UI thread, so the label is changed through Invoke.
                    this.Invoke(new EventHandler(delegate
                    {
                        this.label1.Text = "Done...please wait";
                    }));

                    // The pause keeps the "Done" text on screen before DoAfter ends the process.
                    System.Threading.Thread.Sleep(5000);

                    LogMessage("done updater section, run doafter");

                    // DoAfter is called here directly and also handles RunWorkerCompleted, but it
                    // always ends with Environment.Exit, so the first call ends the process.
                    DoAfter(null, null);
                }
            }
        }
        catch (Exception ex) //catch all exceptions and log
        {
            LogMessage("ERROR: InitialiseComponent");
            LogException(ex);
            try
            {
                if (updaterProc != null)
                {
                    updaterProc.Kill();
                }
            }
            catch (Exception ex2)
            {
                LogException(ex2);
            }
            try
            {
                // This second log goes next to this program's executable rather than into the
                // daily log directory.
                System.IO.File.WriteAllText(System.IO.Path.Combine(System.Windows.Forms.Application.StartupPath, "swu_update_error.log"), "Exit code:\r\n" + exitCode.ToString() + "\r\nError message:\r\n" + ex.Message + "\r\nStack Trace:\r\n" + ex.StackTrace);
            }
            catch (Exception ex2)
            {
                LogException(ex2);
            }
        }
    }

    /// <summary>
    /// The Stop button is hidden by the designer, so this runs only if something makes it visible.
    /// </summary>
    private void button1_Click(object sender, System.EventArgs e)
    {
        this.bgWorkerCancel();
        Close();
    }
}
