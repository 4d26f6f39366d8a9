using System;
using System.ComponentModel;
using System.ComponentModel.Design;
using System.Drawing;
using System.Windows.Forms;

namespace QuataNia
{
    /// <summary>
    /// Generates a GUI for Downloading WebFiles and track the progress of the downloads
    /// </summary>
    public class WebContentDownloaderProgress : System.Windows.Forms.UserControl
    {
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.Label labelSingelFileSize;
        private System.Windows.Forms.ProgressBar progressBarBulkFile;
        private System.Windows.Forms.Label labelBulkFileSize;

        public Label labelFileName;
        public ProgressBar progressBarSingleFile;
        public Label labelBulkName;

        public WebContentDownloaderProgress()
        {
            InitializeComponent();
        }

        public ProgressResponder getResponderObject()
        {
            return new ProgressResponder()
            {
                label_SingleFile_Name = this.labelFileName,
                label_SingleFile_Size = this.labelSingelFileSize,

                progress_SingleFile = this.progressBarSingleFile,
                progress_BulkFile = this.progressBarBulkFile,

                label_BulkFile_Size = this.labelBulkFileSize,
                label_BulkFile_Name = labelBulkName
            };
        }

        /// <summary>
        /// Shows the Filename & -size into the Download-Windows
        /// </summary>
        /// <param name="info">Filename and -size</param>
        public void setInformationTextBeforeDownload(String info)
        {
            labelFileName.Visible = true;
            labelFileName.Text = info;
        }

        /// <summary>
        /// Sets the style of the progessbar to marquee, will not be turned back. The Downloadmanager turns it back, when he changes the file, or sets the maxvalue
        /// </summary>
        public void setProgressBarToMarqueBeforeDownload()
        {
            progressBarSingleFile.Visible = true;
            progressBarSingleFile.Style = ProgressBarStyle.Marquee;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Vom Komponenten-Designer generierter Code
        /// <summary> 
        /// Erforderliche Methode für die Designerunterstützung. 
        /// Der Inhalt der Methode darf nicht mit dem Code-Editor geändert werden. 
        /// </summary>
        private void InitializeComponent()
        {
            this.labelSingelFileSize = new System.Windows.Forms.Label();
            this.labelFileName = new System.Windows.Forms.Label();
            this.progressBarSingleFile = new System.Windows.Forms.ProgressBar();
            this.progressBarBulkFile = new System.Windows.Forms.ProgressBar();
            this.labelBulkFileSize = new System.Windows.Forms.Label();
            this.labelBulkName = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // labelSingelFileSize
            // 
            this.labelSingelFileSize.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.labelSingelFileSize.AutoEllipsis = true;
            this.labelSingelFileSize.Location = new System.Drawing.Point(224, 3);
            this.labelSingelFileSize.Name = "labelSingelFileSize";
            this.labelSingelFileSize.Size = new System.Drawing.Size(117, 13);
            this.labelSingelFileSize.TabIndex = 14;
            this.labelSingelFileSize.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // labelFileName
            // 
            this.labelFileName.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.labelFileName.AutoEllipsis = true;
            this.labelFileName.Location = new System.Drawing.Point(3, 0);
            this.labelFileName.Name = "labelFileName";
            this.labelFileName.Size = new System.Drawing.Size(215, 16);
            this.labelFileName.TabIndex = 13;
            this.labelFileName.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // progressBarSingleFile
            // 
            this.progressBarSingleFile.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.progressBarSingleFile.Location = new System.Drawing.Point(6, 19);
            this.progressBarSingleFile.Name = "progressBarSingleFile";
            this.progressBarSingleFile.Size = new System.Drawing.Size(335, 18);
            this.progressBarSingleFile.TabIndex = 12;
            // 
            // progressBarBulkFile
            // 
            this.progressBarBulkFile.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.progressBarBulkFile.Location = new System.Drawing.Point(6, 57);
            this.progressBarBulkFile.Name = "progressBarBulkFile";
            this.progressBarBulkFile.Size = new System.Drawing.Size(335, 18);
            this.progressBarBulkFile.TabIndex = 15;
            this.progressBarBulkFile.Visible = false;
            // 
            // labelBulkFileSize
            // 
            this.labelBulkFileSize.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.labelBulkFileSize.AutoEllipsis = true;
            this.labelBulkFileSize.Location = new System.Drawing.Point(224, 41);
            this.labelBulkFileSize.Name = "labelBulkFileSize";
            this.labelBulkFileSize.Size = new System.Drawing.Size(117, 13);
            this.labelBulkFileSize.TabIndex = 16;
            this.labelBulkFileSize.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // labelBulkName
            // 
            this.labelBulkName.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.labelBulkName.AutoEllipsis = true;
            this.labelBulkName.Location = new System.Drawing.Point(3, 40);
            this.labelBulkName.Name = "labelBulkName";
            this.labelBulkName.Size = new System.Drawing.Size(215, 14);
            this.labelBulkName.TabIndex = 17;
            this.labelBulkName.Text = "Gesamtfortschritt";
            this.labelBulkName.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.labelBulkName.Visible = false;
            // 
            // WebContentDownloaderProgress
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.labelBulkName);
            this.Controls.Add(this.labelBulkFileSize);
            this.Controls.Add(this.progressBarBulkFile);
            this.Controls.Add(this.labelSingelFileSize);
            this.Controls.Add(this.labelFileName);
            this.Controls.Add(this.progressBarSingleFile);
            this.Name = "WebContentDownloaderProgress";
            this.Size = new System.Drawing.Size(351, 86);
            this.ResumeLayout(false);

        }
        #endregion
    }
}
