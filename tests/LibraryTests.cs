/*
 * Exercises library code: WebDownloadManager against a one-request HttpListener, the kill of
 * AbortableBackgroundWorker, the exit code of QuataNiaExample, the client settings example form
 * and the DB module installer. The download and worker tests turn asynchronous callbacks into
 * ManualResetEvent waits with timeouts, so a hang fails the test instead of stalling it. The form
 * and installer tests run their actions through DBVerbindungsTestTests.WithDialogs, and reach
 * controls by name through FoundationTests.Find.
 */
using System;
using System.Collections;
using System.IO;
using System.Linq;
using System.Net;
using System.Threading;
using System.Windows.Forms;
using GARTELIX.Global;
using QuataNia;
using VELVANOR.BaseConfigManager;
using Xunit;

/// <summary>QuataNia (012), the client settings control (011) through its example, and the DB module installer (018).</summary>
public class LibraryTests
{
    /// <summary>Downloads through WebDownloadManager from an HTTP server on 127.0.0.1 that knows only /data.bin.</summary>
    static RequestFile Download(string path, byte[] content, out bool wasDownloadOK)
    {
        var listener = new HttpListener();
        // A random port from 20000 to 29999; if that port is already in use, Start fails.
        int port = new Random().Next(20000, 30000);
        listener.Prefixes.Add("http://127.0.0.1:" + port + "/");
        listener.Start();
        // A single BeginGetContext serves exactly one request, so the download must succeed or
        // fail with that one request.
        listener.BeginGetContext(result =>
        {
            HttpListenerContext context = listener.EndGetContext(result);
            if (context.Request.Url.AbsolutePath == "/data.bin")
                context.Response.OutputStream.Write(content, 0, content.Length);
            else
                context.Response.StatusCode = 404;
            // Closing the response sends it: the 5000 bytes for /data.bin, an empty 404 for
            // anything else.
            context.Response.Close();
        }, null);
        // A destination without an extension is a folder.
        string folder = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N"));
        Directory.CreateDirectory(folder);
        // Set by the finish event, which may run on another thread; ok and requests are read only
        // after the wait.
        var finished = new ManualResetEvent(false);
        bool ok = false;
        ArrayList requests = null;
        var manager = new WebDownloadManager();
        manager.downloadFileFinished += (result, requestFiles) => { ok = result; requests = requestFiles; finished.Set(); };
        manager.downloadInBackground(new RequestFile("http://127.0.0.1:" + port + path, folder), new ProgressResponder());
        // Waits up to 30 seconds; stopping the listener afterwards frees the port.
        Assert.True(finished.WaitOne(30000));
        listener.Stop();
        wasDownloadOK = ok;
        // The first entry of the finished list is the single request queued above.
        return (RequestFile)requests[0];
    }

    [Fact]
    public void DownloadManagerFinishesWithTheFileAndReportsA404()
    {
        // The bytes 0 to 255, repeated until there are 5000, so any truncation or reordering
        // changes the comparison.
        byte[] content = Enumerable.Range(0, 5000).Select(i => (byte)i).ToArray();
        RequestFile request = Download("/data.bin", content, out bool ok);
        Assert.True(ok);
        Assert.True(request.SuccessfullyDownloaded);
        Assert.Equal(content, File.ReadAllBytes(request.DestinationFilePath));

        request = Download("/missing.bin", content, out ok);
        Assert.False(ok);
        Assert.False(request.SuccessfullyDownloaded);
        // The request's Ex holds the failure, and its message names the HTTP status.
        Assert.Contains("404", request.Ex.Message);
    }

    [Fact]
    public void AbortableWorkerStopsWorkThatHasReportedProgress()
    {
        var worker = new VELVANOR.Utils.AbortableBackgroundWorker { WorkerReportsProgress = true, WorkerSupportsCancellation = true };
        var reported = new ManualResetEvent(false);
        var completed = new ManualResetEvent(false);
        // The work reports once and then sleeps forever, so only the kill can end it.
        worker.DoWork += (s, e) => { worker.ReportProgress(50); Thread.Sleep(Timeout.Infinite); };
        worker.ProgressChanged += (s, e) => reported.Set();
        worker.RunWorkerCompleted += (s, e) => completed.Set();
        // Started from a thread without a synchronization context, so the events come on the thread pool.
        var starter = new Thread(() => worker.RunWorkerAsync());
        starter.Start();
        starter.Join();
        Assert.True(reported.WaitOne(10000));
        // Completion after the kill shows that RunWorkerCompleted still fires for an aborted
        // worker.
        worker.killBackgroundWorker();
        Assert.True(completed.WaitOne(10000));
    }

    [Fact]
    public void ExampleEndsWithOneWhenTheCopyToTheDestinationFails()
    {
        // The destination lies in a folder that is never created, so the copy there fails.
        string source = Path.GetTempFileName(), missing = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N"), "x.bin");
        using (var example = NorsaVanTests.Mono("QuataNiaExample.exe", "\"" + source + "\" \"" + missing + "\""))
        {
            Assert.True(example.WaitForExit(60000));
            Assert.Equal(1, example.ExitCode);
        }
    }

    [Fact]
    public void ClientSettingsControlShowsTheFileAndSavesEditsBack()
    {
        string file = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName() + ".xml");
        // Written first, so the form has values to show when it loads.
        new TalviVia(file).saveConfig(new ClientSettings { DatabaseName = "FPV", DatabaseUser = "fpvuser" });
        using (Form form = ClientSettingsExample.CreateForm(file))
        {
            form.Show();
            TextBox database = FoundationTests.Find<TextBox>(form, "tb_Database");
            Assert.Equal("FPV", database.Text);
            database.Text = "FPV2";
            FoundationTests.Find<TextBox>(form, "tb_User").Text = "admin";
            // Clicking save must show exactly one message box, "Saved."; the edits are read back
            // from the file after the form is disposed.
            Assert.Equal(new[] { "Saved." }, DBVerbindungsTestTests.WithDialogs(FoundationTests.Find<Button>(form, "save").PerformClick));
        }
        var loaded = new ClientSettings();
        Assert.Null(new TalviVia(file).loadConfig(loaded));
        Assert.Equal("FPV2", loaded.DatabaseName);
        Assert.Equal("admin", loaded.DatabaseUser);
    }

    /// <summary>Install with the details typed into the installer's form; the message boxes it shows.</summary>
    static System.Collections.Generic.List<string> Install(string password)
    {
        // An empty Hashtable serves as the installer's state; the second delegate fills the
        // connection dialog and presses OK.
        return DBVerbindungsTestTests.WithDialogs(() => new TP3_DBModule_Installer.TP3_DBModule_Installer().Install(new Hashtable()), dialog =>
        {
            FoundationTests.Find<TextBox>(dialog, "serverTextBox").Text = @"127.0.0.1\SQLEXPRESS";
            FoundationTests.Find<TextBox>(dialog, "databaseTextBox").Text = "FPV";
            FoundationTests.Find<TextBox>(dialog, "userTextBox").Text = "fpvuser";
            FoundationTests.Find<TextBox>(dialog, "passwordTextBox").Text = password;
            FoundationTests.Find<Button>(dialog, "okButton").PerformClick();
        });
    }

    [Fact]
    public void InstallerAcceptsWorkingDatabaseDetailsAndFailsOnWrongOnes()
    {
        Assert.Empty(Install("Fpv-Pass1"));
        // A wrong password makes Install throw InstallException with this message.
        var failed = Assert.Throws<System.Configuration.Install.InstallException>(() => Install("Wrong"));
        Assert.Equal("Installation failed due to faulty database details", failed.Message);
    }
}
