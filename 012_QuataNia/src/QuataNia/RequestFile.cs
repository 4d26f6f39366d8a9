using System;
using System.IO;
using System.Windows.Forms;

namespace QuataNia
{
    /// <summary>
    /// One copy job from a URL or file path to a folder or file path. It also carries the outcome
    /// and the last error.
    /// </summary>
    public class RequestFile
    {

        // for performance boost the file.exists() is used
        internal bool exists = true;
        private bool successfullyDownloaded = false;

        // never set null
        private String uncDownloadFilePath = "";

        // destination folder or target-file-adress
        private String destinationFilePath = "";

        // variable for tempDownload
        private String tempDownloadPath = "";

        /// <summary>
        /// Holds only the most recent error for this request.
        /// </summary>
        internal Exception ex;

        public String UncDownloadFilePath { get { return this.uncDownloadFilePath; } set { this.uncDownloadFilePath = value; } }
        public String DestinationFilePath { get { return this.destinationFilePath; } set { this.destinationFilePath = value; } }
        public Boolean SuccessfullyDownloaded { get { return this.successfullyDownloaded; } }
        public Exception Ex { get { return this.ex; } }

        // Konstruktoren für einfaches Erstellen einer Downloadanfrage

        /// <summary>
        /// Creates and sets the required and not empty variables
        /// </summary>
        /// <param name="uncDownloadFilePath">Mostly the http-URI as webfile or the URI as embedded file</param>
        /// <param name="destinationFilePath">Mostly a windows path file is the destination</param>
        public RequestFile(String uncDownloadFilePath, String destinationFilePath)
        {
            this.uncDownloadFilePath = uncDownloadFilePath;
            this.destinationFilePath = destinationFilePath;
        }

        /// <summary>
        /// Checks the distination, downloadpath and that none is null or containes information
        /// </summary>
        /// <returns></returns>
        internal bool isValid()
        {
            // Fails when a path is null or empty, or when sizing in the bulk pass already failed.
            return exists
                && uncDownloadFilePath != null && destinationFilePath != null
                && uncDownloadFilePath.Length > 0 && destinationFilePath.Length > 0;
        }

        /// <summary>
        /// Retrieves the Filename out of the uncDownload-Path
        /// </summary>
        /// <returns>Only the Filename from the absolute path: "bla.txt"</returns>
        public String getFileNameWithoutPath()
        {
            return Path.GetFileName(this.uncDownloadFilePath);
        }

        internal string getTempDownloadFilePath()
        {
            // Path.GetTempFileName creates an empty file on disk, so the download overwrites it.
            if (tempDownloadPath == null || tempDownloadPath.Length <= 0)
            {
                tempDownloadPath = Path.GetTempFileName();
            }

            return tempDownloadPath;
        }

        internal bool moveToDownloadDestination(bool overwriteExistingFile)
        {
            try
            {
                if (File.Exists(tempDownloadPath))
                {
                    // A destination without an extension is taken as a folder and gets the source
                    // file name. A file target must have an extension.
                    if (Path.HasExtension(destinationFilePath) == false)
                    {
                        destinationFilePath = Path.Combine(destinationFilePath, getFileNameWithoutPath());
                    }

                    // delete the existing file
                    try
                    {
                        // overwriteExistingFile controls this delete and whether the Copy below
                        // may overwrite.
                        if (File.Exists(destinationFilePath) == true)
                        {
                            if (overwriteExistingFile == true)
                            {
                                File.Delete(destinationFilePath);
                            }
                        }
                    }
                    catch { }

                    File.Copy(tempDownloadPath, destinationFilePath, overwriteExistingFile);
                    File.Delete(tempDownloadPath);

                    // The temp path is cleared, so the next call to getTempDownloadFilePath makes
                    // a new temp file.
                    tempDownloadPath = "";
                    this.successfullyDownloaded = true;
                }
            }
            catch { }

            // Any exception leaves the flag unchanged; from a fresh request it is false.
            return successfullyDownloaded;
        }
    }
}
