using System;
using System.Windows.Forms;

namespace QuataNia
{
    /// <summary>
    /// Contains the GUI-Objects to response to the download progress
    /// </summary>
    public class ProgressResponder
    {
        // variable, die dazu dient, den Informationenzeil-Wert beim ProgressBar-Download zu bekommmen
        internal bool isBulkDownload = false;

        // ProgressBar
        public Label label_SingleFile_Name;
        /// <summary>
        /// Any of these may be null. Each UI helper skips null controls.
        /// </summary>
        public Label label_BulkFile_Name;
        public Label label_SingleFile_Size;
        public Label label_BulkFile_Size;
        public ProgressBar progress_SingleFile;
        public ProgressBar progress_BulkFile;

        // setzt das Format, dass die Strings haben werden
        public String sizeOutputFormat = "{0:f} / {1:f} MB";
    }
}
