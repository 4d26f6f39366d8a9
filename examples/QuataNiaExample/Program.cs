// Example for QuataNia (012): downloads SOURCE (an http(s) URL or a file path) into DESTINATION (a
// folder, or a file with an extension) through WebDownloadManager with the progress control
// showing, prints the result and exits with 0 when the download succeeded, else 1.
using System;
using System.Windows.Forms;
using QuataNia;

static class Program
{
    [STAThread]
    static int Main(string[] args)
    {
        if (args.Length != 2)
        {
            Console.Error.WriteLine("usage: QuataNiaExample SOURCE DESTINATION");
            return 2;
        }
        Form form = new Form { Text = "QuataNia", Width = 420, Height = 160 };
        WebContentDownloaderProgress progress = new WebContentDownloaderProgress { Dock = DockStyle.Fill };
        form.Controls.Add(progress);
        WebDownloadManager manager = new WebDownloadManager();
        int exitCode = 1;
        manager.downloadFileFinished += (wasDownloadOK, requestFiles) =>
        {
            RequestFile request = (RequestFile)requestFiles[0];
            // A failed copy to the destination leaves Ex unset.
            Console.WriteLine(wasDownloadOK ? "downloaded: " + request.DestinationFilePath
                : "failed: " + (request.Ex != null ? request.Ex.Message : "not copied to " + request.DestinationFilePath));
            exitCode = wasDownloadOK ? 0 : 1;
            form.Close();
        };
        form.Shown += (sender, e) => manager.downloadInBackground(new RequestFile(args[0], args[1]), progress);
        Application.Run(form);
        return exitCode;
    }
}
