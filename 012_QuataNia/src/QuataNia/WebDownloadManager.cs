/*
 * Runs the shared static WebContentDownloader.downloadFile on a background worker for a list of
 * RequestFile objects and reports progress through a ProgressResponder. Each downloadInBackground
 * overload wraps a single file in a list or gets a responder from a progress control, then calls
 * the list-and-responder overload. That overload stores both in fields, replaces any running
 * worker and starts a new one. DoWork stores the result, and RunWorkerCompleted raises
 * downloadFileFinished with it. setProxy and setDownloadFileMode change static settings, so they
 * affect every manager.
 */
using System.Collections.Generic;
using System.ComponentModel;
using System.ComponentModel.Design;
using VELVANOR.Utility;
using VELVANOR.Utils;
using System.Collections;

namespace QuataNia
{
    /// <summary>
    /// Class for downloading files and a FileList and track the progress the downloads
    /// </summary>
    public class WebDownloadManager : Component
    {
        public delegate void DownloadFileFinished(bool wasDownloadOK, ArrayList requestFiles);

        private AbortableBackgroundWorker backgroundDownloader;

        private List<RequestFile> requestFiles;
        private ProgressResponder responder;

        private bool downloadResult;

        public event DownloadFileFinished downloadFileFinished;


        /// <summary>
        /// Proxy is static, so it applies to every download that any manager starts later.
        /// </summary>
        public void setProxy(System.Net.WebProxy proxy)
        {
            WebContentDownloader.Proxy = proxy;
        }

        /// <summary>
        /// This is static too and is passed to moveToDownloadDestination; with false, an existing
        /// destination file is kept and the copy fails.
        /// </summary>
        public void setDownloadFileMode(bool overwriteExistingFiles)
        {
            WebContentDownloader.OverwriteExistingFiles = overwriteExistingFiles;
        }


        public void downloadInBackground(RequestFile requestFile, WebContentDownloaderProgress webContentDownloader)
        {
            List<RequestFile> requestFileList = new List<RequestFile>();
            requestFileList.Add(requestFile);

            downloadInBackground(requestFileList, webContentDownloader.getResponderObject());
        }

        public void downloadInBackground(RequestFile requestFile, ProgressResponder responder)
        {
            List<RequestFile> requestFileList = new List<RequestFile>();
            requestFileList.Add(requestFile);

            downloadInBackground(requestFileList, responder);
        }

        public void downloadInBackground(List<RequestFile> requestFile, WebContentDownloaderProgress webContentDownloader)
        {
            downloadInBackground(requestFile, webContentDownloader.getResponderObject());
        }

        public void downloadInBackground(List<RequestFile> requestFiles, ProgressResponder responder)
        {
            // The worker handlers read these fields, so a second call replaces them; the old
            // worker is aborted first in InitializeBGWorker.
            this.requestFiles = requestFiles;
            this.responder = responder;
            InitializeBGWorker();
            backgroundDownloader.RunWorkerAsync();
        }

        /// <summary>
        /// Stops the download immediately
        /// </summary>
        public void abortDownload()
        {
            try
            {
                if (backgroundDownloader != null)
                {
                    // Any exception raised while stopping the worker is ignored.
                    backgroundDownloader.killBackgroundWorker();
                }
            }
            catch { }
        }

        #region --- Background Transfer Request ---
        private void InitializeBGWorker()
        {
            // kill the old backgroundworker
            abortDownload();

            // Each run gets a new worker, so the handlers below are attached exactly once per
            // worker.
            backgroundDownloader = new AbortableBackgroundWorker();
            backgroundDownloader.WorkerSupportsCancellation = true;
            backgroundDownloader.DoWork += new DoWorkEventHandler(backgroundDownloader_DoWork);
            backgroundDownloader.RunWorkerCompleted += new RunWorkerCompletedEventHandler(backgroundDownloader_RunWorkerCompleted);
        }

        /// <summary>
        /// Does On The Background The File Download
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void backgroundDownloader_DoWork(object sender, DoWorkEventArgs e)
        {
            // downloadResult is read in RunWorkerCompleted, which runs only after DoWork has
            // returned.
            try
            {
                // Exceptions are swallowed and reported as a failed download.
                downloadResult = WebContentDownloader.downloadFile(requestFiles, responder);
            }
            catch { downloadResult = false; }
        }

        /// <summary>
        /// Fires the downloadComplete-Event
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void backgroundDownloader_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            // save the internal requestfiles for the linkbackevent
            ArrayList temprequestfiles = new ArrayList();
            // The list holds the same RequestFile objects, so listeners can read each one's
            // SuccessfullyDownloaded and Ex.
            temprequestfiles.AddRange(requestFiles);
            // fire the complete downloadevent
            if (downloadFileFinished != null)
            {
                // With no subscribers, the result is dropped.
                downloadFileFinished(downloadResult, temprequestfiles);
            }
        }
        #endregion
    }
}
