/*
 * Runs as a small status window that swaps an application for its update. The constructor reads
 * command-line switches and either exits with code 1 or starts the background worker. The worker
 * kills the original process by id and launches the update executable with restart, startup-folder
 * and optional installer switches. It then polls that executable until it exits, deletes it and
 * calls the completion handler itself. That handler restarts the original executable when its old
 * process is gone, then ends the program with Environment.Exit and the update's exit code. Every
 * step logs through static helpers that build the log path on first use.
 */
#pragma warning disable CS1591

using System;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Text;
using System.Threading;
using System.Windows.Forms;

using VELVANOR.Utility;
using VELVANOR.Utils;

public sealed class UpdaterForm : Form
{
    private VELVANORCommandLineArgParser argParser;
    private System.ComponentModel.IContainer components;
    private ProgressBar progressBar1;
    private Label label1;
    private AbortableBackgroundWorker m_oExtractWorker;
    private Button cancelBtn;
    private PictureBox pictureBox1;

    private Process process = new Process();
    /// <summary>
    /// A value of -1 means no usable originalProcessId was given; then no process is killed and the
    /// completion handler skips the restart.
    /// </summary>
    private int processId = -1;
    private string updateExecFilePath = string.Empty;
    /// <summary>
    /// Filled by the terminate step from the old process's main module; while it stays empty, no
    /// restart is tried.
    /// </summary>
    private string originalExecFilePath = string.Empty;

    /// <summary>
    /// Chooses --r=true or --r=false for the update executable; set to false when the restart_app
    /// switch is present.
    /// </summary>
    private bool restartApplicationAfterUpdate = true;

    /// <summary>
    /// Process exit code: 1 until the update executable's exit code replaces it, or 0 when that
    /// code cannot be read.
    /// </summary>
    private int RETURN_CODE = 1;

    /// <summary>
    /// Passed on to the update executable as --p when not empty.
    /// </summary>
    private string installerExeToRunFilePath = string.Empty;

    public UpdaterForm(string[] args)
    {
        this.InitializeComponent();

        this.argParser = new VELVANORCommandLineArgParser(args, true);

        bool bInitSuccess = false;

        // A help request or a missing file_path leaves bInitSuccess false, so after the optional
        // message box the constructor exits with code 1.
        if (this.argParser["help"] != null || this.argParser["file_path"] == null)
        {
            var sbHelpMessage = new StringBuilder("Silverware Updater");
            sbHelpMessage.AppendLine();
            sbHelpMessage.AppendLine("This executable is launched by SilverWare in order to update itself.  Do NOT use this program for anything else!");
            sbHelpMessage.AppendLine();
            sbHelpMessage.AppendLine("Required Command Line Arguments:");
            sbHelpMessage.AppendLine(" -file_path=[path to file to execute to do the actual update]");
            sbHelpMessage.AppendLine(" -status_msg=[message to display in the window while the update is running]");
            sbHelpMessage.AppendLine(" -restart_app");
            sbHelpMessage.AppendLine(" -i=[installer to launch after terminating the WPF Playout Tool (accepts '%DATE%' substitution variable as current date in yyyyMMdd format)]");

            // Skipped when no user is interactive, so the exit does not wait on a dialog.
            if (Environment.UserInteractive)
            {
                MessageBox.Show(sbHelpMessage.ToString(), "SilverWare Updater", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
        }
        else if (this.argParser["file_path"] != null)
        {
            if (this.argParser["status_msg"] != null)
            {
                this.label1.Text = this.argParser["status_msg"];
            }

            if (this.argParser["originalProcessId"] != null)
            {
                try
                {
                    // A value that does not parse, such as text, falls back to -1.
                    this.processId = int.Parse(this.argParser["originalProcessId"]);
                }
                catch
                {
                    this.processId = -1;
                }
            }

            if (this.argParser["i"] != null)
            {
                try
                {
                    this.installerExeToRunFilePath = this.argParser["i"];
                }
                catch
                {
                    this.installerExeToRunFilePath = string.Empty;
                }
            }

            this.updateExecFilePath = this.argParser["file_path"];

            // Init succeeds only when the file exists now; the worker checks again before running
            // it.
            if (!string.IsNullOrEmpty(this.updateExecFilePath) && File.Exists(this.updateExecFilePath))
            {
                bInitSuccess = true;
            }

            try
            {
                // Presence of the switch, whatever its value, clears the restart flag.
                if (this.argParser["restart_app"] != null)
                {
                    this.restartApplicationAfterUpdate = false;
                }
            }
            catch (Exception ex)
            {
                LogException(ex);
            }
        }

        LogMessage("bInitSuccess: " + bInitSuccess.ToString());

        if (bInitSuccess)
        {
            LogMessage("Triggering update to start from background worker thread.");

            // The update work runs on the worker thread, leaving the UI thread free to show the
            // marquee.
            this.m_oExtractWorker.RunWorkerAsync();
        }
        else
        {
            LogMessage("exiting with error code.");
            // Ends the process from inside the constructor, so the form is never shown.
            Environment.Exit(this.RETURN_CODE);
        }
    }

    /// <summary>
    /// Shared by the static log helpers; logFilePath stays empty until the first log call builds
    /// it.
    /// </summary>
    private static string logFileFolderPath = string.Empty;
    private static string logFilePath = string.Empty;
    private static string logFileName = string.Empty;

    /// <summary>
    /// Runs on the worker thread. At the end of the success path it calls the completion handler
    /// directly, and that handler exits the process, so the path does not return here.
    /// </summary>
    private void M_oExtractWorker_DoWork(object sender, System.ComponentModel.DoWorkEventArgs e)
    {
        try
        {
            LogMessage("Inside m_oExtractWorker_DoWork");

            // Kills the original process first and records its executable path for the later
            // restart.
            this.TerminateOriginalSilverWareApplication();

            LogMessage("Attempting to run " + this.updateExecFilePath);

            if (File.Exists(this.updateExecFilePath))
            {
                LogMessage("File exists.");

                string strArguments = string.Empty;

                if (!string.IsNullOrEmpty(this.installerExeToRunFilePath))
                {
                    // Example: an installer path P gives ' --p="P" ', appended after the --r and
                    // --a switches.
                    strArguments = " --p=\"" + this.installerExeToRunFilePath + "\" ";

                    LogMessage("File path and args are: " + strArguments);
                    LogMessage("Current directory is: " + Application.StartupPath);
                }

                // --a always carries this updater's startup folder; --r carries the restart flag.
                this.process = this.restartApplicationAfterUpdate ? Process.Start(this.updateExecFilePath, "--r=true --a=\"" + Application.StartupPath + "\" " + strArguments) :
                                                               Process.Start(this.updateExecFilePath, "--r=false --a=\"" + Application.StartupPath + "\" " + strArguments);

                // count rises once per pass while the process runs. The loop therefore allows at
                // most 121 ten-second waits, about 20 minutes, and may move on while the process
                // is still running.
                int count = 0;

                do
                {
                    if (!this.process.HasExited)
                    {
                        count++;
                        this.process.Refresh();

                        if (this.process.Responding)
                        {
                            LogMessage(count.ToString() + " - " + this.process.ToString() + " is responding!");
                        }
                        else
                        {
                            LogMessage("Process is not responding (possibly because it is waiting for user input).");
                        }
                    }
                } while (!this.process.WaitForExit(10000) && count <= 120); // check every 10s for up to 20 minutes

                try
                {
                    // ExitCode throws while the process is still running, which lands in the catch
                    // and records 0.
                    this.RETURN_CODE = this.process.ExitCode;

                    LogMessage("ExitCode: " + this.RETURN_CODE.ToString());
                }
                catch (Exception ex)
                {
                    this.RETURN_CODE = 0;

                    LogMessage("ExitCode Exception: " + this.RETURN_CODE.ToString());
                    LogException(ex);
                }

                try
                {
                    // Deletes the update executable whatever its exit code; a failure is only
                    // logged.
                    File.Delete(this.updateExecFilePath);

                    LogMessage("Successfully deleted: " + this.updateExecFilePath);
                }
                catch (Exception ex)
                {
                    LogMessage("File delete failed: " + this.updateExecFilePath);
                    LogException(ex);
                }
                finally
                {
                    // Invoke moves the label change onto the UI thread, since the worker thread
                    // must not touch controls.
                    this.label1.Invoke(new EventHandler(this.ShowClosingStatus));

                    Thread.Sleep(5000);// wait 5 seconds for the label to display

                    LogMessage("Forcing exit because the new app is running as a different process");

                    // Passing nulls works because the handler never reads sender or e; it exits
                    // the process.
                    this.M_oExtractWorker_RunWorkerCompleted(null, null); // manually trigger RunWorkerCompleted event because being run as a different process.
                }
            }
        }
        catch (Exception ex)
        {
            // Reached when launching or monitoring throws; the started child is killed if possible
            // and crash details are written next to this executable.
            LogMessage("Unexpected exception before Update cancel requested.");

            LogException(ex);

            try
            {
                if (this.process != null)
                {
                    this.process.Kill();
                }
            }
            catch (Exception exInner)
            {
                LogException(exInner);
            }

            try
            {
                // UpdateCrashInfo.txt holds the current RETURN_CODE, the message and the stack
                // trace, replacing any earlier file.
                File.WriteAllText(
                  Path.Combine(Application.StartupPath, "UpdateCrashInfo.txt"),
                  "ExitCode: " + this.RETURN_CODE.ToString() + Environment.NewLine +
                  ex.Message + Environment.NewLine +
                  ex.StackTrace);
            }
            catch (Exception exInner2)
            {
                LogException(exInner2);
            }
        }
    }

    /// <summary>
    /// Restarts the original executable only when the terminate step recorded its path and a
    /// process id was given. GetProcessById throws when no process has that id, so a gone process
    /// falls through to the restart. A process that is still running makes the updater exit at once
    /// without restarting.
    /// </summary>
    private void M_oExtractWorker_RunWorkerCompleted(object sender, System.ComponentModel.RunWorkerCompletedEventArgs e)
    {
        if (!string.IsNullOrEmpty(this.originalExecFilePath) && File.Exists(this.originalExecFilePath) && this.processId >= 0)
        {
            try
            {
                if (Process.GetProcessById(this.processId) != null)
                {
                    Environment.Exit(this.RETURN_CODE);
                }
            }
            catch (Exception ex)
            {
                LogException(ex);
            }

            try
            {
                LogMessage("Attempting to restart " + this.originalExecFilePath);

                Process.Start(this.originalExecFilePath);
            }
            catch (Exception ex)
            {
                LogException(ex);
            }
        }

        LogMessage("Exiting.");
        Environment.Exit(this.RETURN_CODE);
    }

    /// <summary>
    /// Looks up the process by id, records its main module path, kills it, then waits up to 30
    /// passes of 10 seconds, about 5 minutes, for it to exit. A missing id throws from
    /// GetProcessById and is logged, leaving originalExecFilePath empty.
    /// </summary>
    private void TerminateOriginalSilverWareApplication()
    {
        try
        {
            if (this.processId >= 0)
            {
                Process procOriginalSilverWare = Process.GetProcessById(this.processId);

                if (procOriginalSilverWare != null)
                {
                    // Read before Kill so the path is kept for the restart.
                    this.originalExecFilePath = procOriginalSilverWare.MainModule.FileName;

                    procOriginalSilverWare.Kill();

                    LogMessage("Original SilverWare process execution file path: " + this.originalExecFilePath);

                    for (int i = 0; i < 30; i++) // wait up to 5 minutes
                    {
                        if (!procOriginalSilverWare.HasExited)
                        {
                            procOriginalSilverWare.Refresh();
                            procOriginalSilverWare.WaitForExit(10000);
                        }
                        else
                        {
                            LogMessage("Successfully terminated original SilverWare process execution file path: " + this.originalExecFilePath);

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

    /// <summary>
    /// Stops the worker, then closes the form, which runs the FormClosing handler and stops it
    /// again.
    /// </summary>
    private void CancelBtn_Click(object sender, EventArgs e)
    {
        TerminateUpdatingProcess();

        this.Close();
    }

    private void Program_FormClosing(object sender, FormClosingEventArgs e)
    {
        TerminateUpdatingProcess();
    }

    /// <summary>
    /// Failures from killBackgroundWorker are logged, not thrown, so closing proceeds.
    /// </summary>
    private void TerminateUpdatingProcess()
    {
        try
        {
            if (this.m_oExtractWorker != null)
            {
                this.m_oExtractWorker.killBackgroundWorker();
            }
        }
        catch (Exception ex)
        {
            LogException(ex);
        }
    }

    /// <summary>
    /// Builds the log path once: the CommonDataFolder registry value plus \Logs, using the
    /// Wow6432Node branch when the process is 64-bit, else the temp folder. A missing key makes
    /// ToString throw on null, which the empty catch swallows so the temp folder is used.
    /// </summary>
    private static void InitializeLogFile()
    {
        try
        {
            try
            {
                // Trim removes backslashes at both ends: a value of C:\Data\ gives C:\Data\Logs.
                logFileFolderPath = Microsoft.Win32.Registry.GetValue(@"HKEY_LOCAL_MACHINE\SOFTWARE" + (Environment.Is64BitProcess ? @"\Wow6432Node" : string.Empty) + @"\CalveLor\SilverWare", "CommonDataFolder", string.Empty).ToString().Trim('\\') + "\\Logs";
            }
            catch
            {
            }

            if (string.IsNullOrEmpty(logFileFolderPath) || !Directory.Exists(logFileFolderPath))
            {
                logFileFolderPath = Path.GetTempPath();
            }

            // Name is Update_, a yyyyMMdd-HHmmss timestamp, then the module name without .exe,
            // ending in .log, so runs started in different seconds write separate files.
            logFileName = "Update_" + DateTime.Now.ToString("yyyyMMdd-HHmmss") + System.Reflection.Assembly.GetExecutingAssembly().ManifestModule.Name.Replace(".exe", string.Empty) + ".log";

            logFilePath = logFileFolderPath + "\\" + logFileName;

            if (!Directory.Exists(logFileFolderPath))
            {
                Directory.CreateDirectory(logFileFolderPath);
            }
        }
        catch (Exception ex)
        {
            Trace.WriteLine("SilverWare Updater Log InitializeLogFile Exception: " + ex.Message + " - " + ex.StackTrace);
        }
    }

    /// <summary>
    /// Appends one block with the type, message, source, target site, full ToString, stack trace
    /// and local time, separated by blank lines; {0} is the newline.
    /// </summary>
    public static void LogException(Exception ex)
    {
        if (string.IsNullOrEmpty(logFilePath))
        {
            InitializeLogFile();
        }

        string strError = string.Format(
          "{0}" +
          "Type:{0}" +
          "{1}{0}" +
          "{0}" +
          "Message:{0}" +
          "{2}{0}" +
          "{0}" +
          "Source:{0}" +
          "{3}{0}" +
          "{0}" +
          "TargetSite:{0}" +
          "{4}{0}" +
          "{0}" +
          "Exception:{0}" +
          "{5}{0}" +
          "{0}" +
          "StackTrace:{0}" +
          "{6}{0}" +
          "{0}" +
          "Timestamp:{0}" +
          "{7}{0}" +
          "{0}",
          Environment.NewLine,
          ex.GetType().ToString(),
          ex.Message,
          ex.Source,
          ex.TargetSite,
          ex.ToString(),
          ex.StackTrace,
          DateTime.Now);

        File.AppendAllText(logFilePath, strError);
    }

    /// <summary>
    /// Each entry begins with a newline and the local time, so message M becomes a new line
    /// '&lt;time&gt; MESSAGE:  M'.
    /// </summary>
    public static void LogMessage(string message)
    {
        if (string.IsNullOrEmpty(logFilePath))
        {
            InitializeLogFile();
        }

        string strEntry = string.Format(
          "{0}{1} MESSAGE:  {2}",
          Environment.NewLine,
          DateTime.Now,
          message);

        File.AppendAllText(logFilePath, strEntry);
    }

    protected override void Dispose(bool disposing)
    {
        if (disposing && this.components != null)
        {
            this.components.Dispose();
        }

        base.Dispose(disposing);
    }

    /// <summary>
    /// Designer layout: a marquee progress bar, because the worker reports no progress, a bold
    /// status label, a hidden Cancel button and an icon. The window is fixed and has no control
    /// box, so it offers no close button in the title bar.
    /// </summary>
    private void InitializeComponent()
    {
        var resources = new System.ComponentModel.ComponentResourceManager(typeof(UpdaterForm));
        this.progressBar1 = new ProgressBar();
        this.label1 = new Label();
        this.m_oExtractWorker = new AbortableBackgroundWorker();
        this.cancelBtn = new Button();
        this.pictureBox1 = new PictureBox();
        ((System.ComponentModel.ISupportInitialize)this.pictureBox1).BeginInit();
        this.SuspendLayout();

        this.progressBar1.Location = new Point(53, 29);
        this.progressBar1.Name = "progressBar1";
        this.progressBar1.Size = new Size(276, 19);
        this.progressBar1.Style = ProgressBarStyle.Marquee;
        this.progressBar1.TabIndex = 0;

        this.label1.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
        this.label1.AutoEllipsis = true;
        this.label1.Font = new Font("Microsoft Sans Serif", 8.25f, FontStyle.Bold, GraphicsUnit.Point, (byte)0);
        this.label1.Location = new Point(50, 13);
        this.label1.Name = "label1";
        this.label1.Size = new Size(279, 13);
        this.label1.TabIndex = 1;
        this.label1.Text = "Updating SilverWare...";

        this.m_oExtractWorker.WorkerSupportsCancellation = true;
        this.m_oExtractWorker.DoWork += new System.ComponentModel.DoWorkEventHandler(this.M_oExtractWorker_DoWork);
        this.m_oExtractWorker.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.M_oExtractWorker_RunWorkerCompleted);

        this.cancelBtn.Location = new Point(254, 54);
        this.cancelBtn.Name = "cancelBtn";
        this.cancelBtn.Size = new Size(75, 23);
        this.cancelBtn.TabIndex = 2;
        this.cancelBtn.Text = "Cancel";
        this.cancelBtn.UseVisualStyleBackColor = true;
        this.cancelBtn.Visible = false;
        this.cancelBtn.Click += new EventHandler(this.CancelBtn_Click);

        this.pictureBox1.Image = (Image)resources.GetObject("pictureBox1.Image");
        this.pictureBox1.Location = new Point(12, 13);
        this.pictureBox1.Name = "pictureBox1";
        this.pictureBox1.Size = new Size(32, 32);
        this.pictureBox1.SizeMode = PictureBoxSizeMode.AutoSize;
        this.pictureBox1.TabIndex = 3;
        this.pictureBox1.TabStop = false;

        this.AutoScaleDimensions = new SizeF(6f, 13f);
        this.AutoScaleMode = AutoScaleMode.Font;
        this.ClientSize = new Size(341, 88);
        this.ControlBox = false;
        this.Controls.Add(this.pictureBox1);
        this.Controls.Add(this.cancelBtn);
        this.Controls.Add(this.label1);
        this.Controls.Add(this.progressBar1);
        this.FormBorderStyle = FormBorderStyle.Fixed3D;
        this.Icon = (Icon)resources.GetObject("$this.Icon");
        this.MaximizeBox = false;
        this.MinimizeBox = false;
        this.Name = "UpdaterForm";
        this.StartPosition = FormStartPosition.CenterScreen;
        this.Text = "SilverWare Updater";
        this.FormClosing += new FormClosingEventHandler(this.Program_FormClosing);
        ((System.ComponentModel.ISupportInitialize)this.pictureBox1).EndInit();
        this.ResumeLayout(false);
        this.PerformLayout();
    }

    /// <summary>
    /// Runs on the UI thread through label1.Invoke from the worker.
    /// </summary>
    private void ShowClosingStatus(object sender, EventArgs e)
    {
        this.label1.Text = "Closing...";
    }
}
