/*
 * Shows rows from a database query in a grid. The constructor fills the server box from an XML
 * file next to the executable. LoadLog tries connection strings from GlobalStatics until one
 * opens, fills a DataSet with a fixed query and binds its first table to the grid. Clicking or
 * entering a cell copies its value into the read-only text box, and export writes the bound data,
 * or only the selected rows, to an XML file.
 */
using GARTELIX.Global;
using System;
using System.ComponentModel;
using System.Data;
using System.Data.SqlClient;
using System.Drawing;
using System.IO;
using System.Threading;
using System.Windows.Forms;
using System.Xml;
using GlobalStatics = GARTELIX.Global.GlobalStatics;

public sealed class MainForm : Form
{
    private IContainer components = null;
    private Label serverLabel;
    private TextBox serverTextBox;
    private Button loadButton;
    private DataGridView logGridView;
    private Label logLabel;
    private Button closeButton;
    private Button exportButton;
    private SaveFileDialog saveFileDialog;
    private Label loadingLabel;
    private TextBox cellTextBox;
    private CheckBox selectedRowsCheckBox;

    public MainForm()
    {
        this.InitializeComponent();
        try
        {
            // A missing file leaves the box empty. Any read or parse error is swallowed, including
            // when no element matches, and only the first matching element's text is used.
            string path = Path.Combine(Application.StartupPath, j.ba(385796734));
            if (!File.Exists(path))
                return;
            XmlDocument xmlDocument = new XmlDocument();
            xmlDocument.Load(path);
            this.serverTextBox.Text = xmlDocument.GetElementsByTagName(j.ba(385796717))[0].InnerText;
        }
        catch
        {
        }
    }

    private void LoadLog()
    {
        if (string.IsNullOrEmpty(this.serverTextBox.Text))
        {
            MessageBox.Show(j.ba(385796683), j.ba(385796808), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
        }
        else
        {
            this.cellTextBox.Text = string.Empty;
            this.loadingLabel.Visible = true;
            // Refresh paints the label at once, because the query below blocks the UI thread until
            // it ends.
            this.loadingLabel.Refresh();
            Thread.Sleep(100);
            this.Cursor = Cursors.WaitCursor;
            SqlConnection sqlConnection = null;
            try
            {
                DataSet dataSet;
                try
                {
                    // The first connection that opens ends the loop. If none opens, sqlConnection
                    // stays null or holds the last unopened one, and the error surfaces from Fill
                    // in the outer catch.
                    foreach (string specialData in GlobalStatics.getSpecialDataList(j.ba(385796807)))
                    {
                        try
                        {
                            sqlConnection = new SqlConnection(GlobalStatics.getDefaultTemplate_GARTELIX(this.serverTextBox.Text, specialData));
                            sqlConnection.Open();
                            break;
                        }
                        catch
                        {
                        }
                    }
                }
                catch
                {
                }
                SqlDataAdapter selectCommand = new SqlDataAdapter(j.ba(385796787), sqlConnection);
                dataSet = new DataSet();
                selectCommand.Fill(dataSet);
                if (dataSet != null && dataSet.Tables.Count > 0)
                {
                    this.logGridView.DataSource = dataSet;
                    this.logGridView.DataMember = dataSet.Tables[0].TableName;
                }
                else
                {
                    this.Cursor = Cursors.Default;
                    MessageBox.Show(j.ba(385796987), j.ba(385796808), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                }
            }
            catch (Exception ex)
            {
                this.Cursor = Cursors.Default;
                MessageBox.Show(j.ba(385796957) + ex.Message + j.ba(385796890) + ex.StackTrace, j.ba(385796883), MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
            finally
            {
                // This runs on every path, so the cursor and label are always reset; errors while
                // closing are ignored.
                this.Cursor = Cursors.Default;
                this.loadingLabel.Visible = false;
                try
                {
                    if (sqlConnection != null)
                    {
                        if (sqlConnection.State != ConnectionState.Closed)
                            sqlConnection.Close();
                    }
                }
                catch
                {
                }
            }
        }
    }

    private void loadButton_Click(object sender, EventArgs e)
    {
        this.LoadLog();
    }

    private void closeButton_Click(object sender, EventArgs e)
    {
        this.Close();
    }

    private void logGridView_CellClick(object sender, DataGridViewCellEventArgs e)
    {
        try
        {
            // Header clicks give RowIndex -1, which makes the row lookup throw; the empty catch
            // ignores it.
            if (this.logGridView.DataSource != null)
                this.cellTextBox.Text = ((DataRowView)this.logGridView.Rows[e.RowIndex].DataBoundItem).Row[e.ColumnIndex].ToString();
        }
        catch
        {
        }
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
    /// CellEnter repeats the CellClick logic so keyboard moves also update the text box. Export
    /// does nothing unless a file was chosen and the grid is bound to a DataSet. With the check box
    /// on, which is the default, it clones the first table's schema and copies only the selected
    /// rows.
    /// </summary>
    private void InitializeComponent()
    {
        ComponentResourceManager componentResourceManager = new ComponentResourceManager(typeof(MainForm));
        this.serverLabel = new System.Windows.Forms.Label();
        this.serverTextBox = new TextBox();
        this.loadButton = new Button();
        this.logGridView = new DataGridView();
        this.logLabel = new Label();
        this.closeButton = new Button();
        this.exportButton = new Button();
        this.saveFileDialog = new SaveFileDialog();
        this.loadingLabel = new Label();
        this.cellTextBox = new TextBox();
        this.selectedRowsCheckBox = new CheckBox();
        ((ISupportInitialize)this.logGridView).BeginInit();
        this.SuspendLayout();
        this.serverLabel.AutoSize = true;
        this.serverLabel.Location = new Point(8, 15);
        this.serverLabel.Name = j.ba(385797101);
        this.serverLabel.Size = new Size(97, 13);
        this.serverLabel.TabIndex = 0;
        this.serverLabel.Text = j.ba(385797086);
        this.serverTextBox.Location = new Point(111, 12);
        this.serverTextBox.Name = j.ba(385797062);
        this.serverTextBox.Size = new Size(205, 20);
        this.serverTextBox.TabIndex = 1;
        this.loadButton.Location = new Point(335, 11);
        this.loadButton.Name = j.ba(385797032);
        this.loadButton.Size = new Size(99, 21);
        this.loadButton.TabIndex = 2;
        this.loadButton.Text = j.ba(385797017);
        this.loadButton.UseVisualStyleBackColor = true;
        this.loadButton.Click += new EventHandler(this.loadButton_Click);
        this.logGridView.AllowUserToAddRows = false;
        this.logGridView.AllowUserToDeleteRows = false;
        this.logGridView.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
        this.logGridView.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
        this.logGridView.Location = new Point(10, 69);
        this.logGridView.Name = j.ba(385796995);
        this.logGridView.ReadOnly = true;
        this.logGridView.Size = new Size(579, 310);
        this.logGridView.TabIndex = 4;
        this.logGridView.CellClick += new DataGridViewCellEventHandler(this.logGridView_CellClick);
        this.logGridView.CellEnter += (sender, e) =>
       {
           try
           {
               if (this.logGridView.DataSource != null)
                   this.cellTextBox.Text = ((DataRowView)this.logGridView.Rows[e.RowIndex].DataBoundItem).Row[e.ColumnIndex].ToString();
           }
           catch
           {
           }
       };
        this.logLabel.AutoSize = true;
        this.logLabel.Font = new Font(j.ba(385796215), 8.25f, FontStyle.Bold, GraphicsUnit.Point, (byte)0);
        this.logLabel.Location = new Point(11, 50);
        this.logLabel.Name = j.ba(385796178);
        this.logLabel.Size = new Size(94, 13);
        this.logLabel.TabIndex = 3;
        this.logLabel.Text = j.ba(385796175);
        this.closeButton.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
        this.closeButton.Location = new Point(485, 473);
        this.closeButton.Name = j.ba(385796147);
        this.closeButton.Size = new Size(104, 29);
        this.closeButton.TabIndex = 6;
        this.closeButton.Text = j.ba(385796129);
        this.closeButton.UseVisualStyleBackColor = true;
        this.closeButton.Click += new EventHandler(this.closeButton_Click);
        this.exportButton.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
        this.exportButton.Location = new Point(335, 473);
        this.exportButton.Name = j.ba(385796113);
        this.exportButton.Size = new Size(134, 29);
        this.exportButton.TabIndex = 5;
        this.exportButton.Text = j.ba(385796100);
        this.exportButton.UseVisualStyleBackColor = true;
        this.exportButton.Click += (sender, e) =>
       {
           try
           {
               string FileName = string.Empty;
               this.saveFileDialog.InitialDirectory = Environment.GetFolderPath(Environment.SpecialFolder.Personal);
               if (this.saveFileDialog.ShowDialog() == DialogResult.OK)
                   FileName = this.saveFileDialog.FileName;
               if (string.IsNullOrEmpty(FileName) || this.logGridView.DataSource == null || !(this.logGridView.DataSource is DataSet))
                   return;
               if (!this.selectedRowsCheckBox.Checked)
               {
                   ((DataSet)this.logGridView.DataSource).WriteXml(FileName);
               }
               else
               {
                   DataSet dataSet = new DataSet();
                   DataTable table = ((DataSet)this.logGridView.DataSource).Tables[0].Clone();
                   table.Rows.Clear();
                   dataSet.Tables.Add(table);
                   foreach (DataGridViewRow selectedRow in this.logGridView.SelectedRows)
                   {
                       DataRow row = table.NewRow();
                       row.ItemArray = ((DataRowView)selectedRow.DataBoundItem).Row.ItemArray;
                       table.Rows.Add(row);
                   }
                   dataSet.WriteXml(FileName);
               }
               MessageBox.Show(j.ba(385796876), j.ba(385796808), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
           }
           catch
           {
           }
       };
        this.saveFileDialog.FileName = j.ba(385796320);
        this.saveFileDialog.Filter = j.ba(385796308);
        this.saveFileDialog.Title = j.ba(385796278);
        this.loadingLabel.AutoSize = true;
        this.loadingLabel.Font = new Font(j.ba(385796215), 8.25f, FontStyle.Bold, GraphicsUnit.Point, (byte)0);
        this.loadingLabel.ForeColor = Color.Red;
        this.loadingLabel.Location = new Point(332, 44);
        this.loadingLabel.Name = j.ba(385796241);
        this.loadingLabel.Size = new Size(147, 13);
        this.loadingLabel.TabIndex = 7;
        this.loadingLabel.Text = j.ba(385796229);
        this.loadingLabel.Visible = false;
        this.cellTextBox.Anchor = AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
        this.cellTextBox.Location = new Point(10, 385);
        this.cellTextBox.Multiline = true;
        this.cellTextBox.Name = j.ba(385796455);
        this.cellTextBox.ReadOnly = true;
        this.cellTextBox.ScrollBars = ScrollBars.Both;
        this.cellTextBox.Size = new Size(577, 82);
        this.cellTextBox.TabIndex = 8;
        this.selectedRowsCheckBox.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
        this.selectedRowsCheckBox.AutoSize = true;
        this.selectedRowsCheckBox.Checked = true;
        this.selectedRowsCheckBox.CheckState = CheckState.Checked;
        this.selectedRowsCheckBox.Location = new Point(10, 480);
        this.selectedRowsCheckBox.Name = j.ba(385796427);
        this.selectedRowsCheckBox.Size = new Size(210, 17);
        this.selectedRowsCheckBox.TabIndex = 9;
        this.selectedRowsCheckBox.Text = j.ba(385796406);
        this.selectedRowsCheckBox.UseVisualStyleBackColor = true;
        this.AutoScaleDimensions = new SizeF(6f, 13f);
        this.AutoScaleMode = AutoScaleMode.Font;
        this.ClientSize = new Size(605, 509);
        this.Controls.Add(this.selectedRowsCheckBox);
        this.Controls.Add(this.cellTextBox);
        this.Controls.Add(this.loadingLabel);
        this.Controls.Add(this.exportButton);
        this.Controls.Add(this.closeButton);
        this.Controls.Add(this.logLabel);
        this.Controls.Add(this.logGridView);
        this.Controls.Add(this.loadButton);
        this.Controls.Add(this.serverTextBox);
        this.Controls.Add(this.serverLabel);
        this.Icon = (Icon)componentResourceManager.GetObject(j.ba(385796352));
        this.Name = j.ba(385796593);
        this.Text = j.ba(385796581);
        ((ISupportInitialize)this.logGridView).EndInit();
        this.ResumeLayout(false);
        this.PerformLayout();
    }
}
