namespace DBVerbindungsTest
{
    partial class QueryForm
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.tBSQL = new System.Windows.Forms.TextBox();
            this.b_Select = new System.Windows.Forms.Button();
            this.dGV_Result = new System.Windows.Forms.DataGridView();
            this.b_ExecSQLImmediate = new System.Windows.Forms.Button();
            this.tBImmExecSQL = new System.Windows.Forms.TextBox();
            ((System.ComponentModel.ISupportInitialize)(this.dGV_Result)).BeginInit();
            this.SuspendLayout();
            // 
            // tBSQL
            // 
            this.tBSQL.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.tBSQL.Location = new System.Drawing.Point(12, 81);
            this.tBSQL.Multiline = true;
            this.tBSQL.Name = "tBSQL";
            this.tBSQL.Size = new System.Drawing.Size(842, 167);
            this.tBSQL.TabIndex = 0;
            // 
            // b_Select
            // 
            this.b_Select.Location = new System.Drawing.Point(12, 254);
            this.b_Select.Name = "b_Select";
            this.b_Select.Size = new System.Drawing.Size(134, 32);
            this.b_Select.TabIndex = 1;
            this.b_Select.Text = "Abfrage ausführen";
            this.b_Select.UseVisualStyleBackColor = true;
            this.b_Select.Click += new System.EventHandler(this.b_Select_Click);
            // 
            // dGV_Result
            // 
            this.dGV_Result.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.dGV_Result.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dGV_Result.Location = new System.Drawing.Point(12, 292);
            this.dGV_Result.Name = "dGV_Result";
            this.dGV_Result.Size = new System.Drawing.Size(842, 311);
            this.dGV_Result.TabIndex = 2;
            // 
            // b_ExecSQLImmediate
            // 
            this.b_ExecSQLImmediate.Location = new System.Drawing.Point(12, 43);
            this.b_ExecSQLImmediate.Name = "b_ExecSQLImmediate";
            this.b_ExecSQLImmediate.Size = new System.Drawing.Size(134, 32);
            this.b_ExecSQLImmediate.TabIndex = 3;
            this.b_ExecSQLImmediate.Text = "SQL ausführen";
            this.b_ExecSQLImmediate.UseVisualStyleBackColor = true;
            this.b_ExecSQLImmediate.Click += new System.EventHandler(this.b_ExecSQLImmediate_Click);
            // 
            // tBImmExecSQL
            // 
            this.tBImmExecSQL.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.tBImmExecSQL.Location = new System.Drawing.Point(12, 12);
            this.tBImmExecSQL.Multiline = true;
            this.tBImmExecSQL.Name = "tBImmExecSQL";
            this.tBImmExecSQL.Size = new System.Drawing.Size(842, 25);
            this.tBImmExecSQL.TabIndex = 4;
            // 
            // QueryForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(866, 615);
            this.Controls.Add(this.tBImmExecSQL);
            this.Controls.Add(this.b_ExecSQLImmediate);
            this.Controls.Add(this.dGV_Result);
            this.Controls.Add(this.b_Select);
            this.Controls.Add(this.tBSQL);
            this.Name = "QueryForm";
            this.Text = "QueryForm";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.InfoForm_FormClosing);
            ((System.ComponentModel.ISupportInitialize)(this.dGV_Result)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.TextBox tBSQL;
        private System.Windows.Forms.Button b_Select;
        private System.Windows.Forms.DataGridView dGV_Result;
        private System.Windows.Forms.Button b_ExecSQLImmediate;
        private System.Windows.Forms.TextBox tBImmExecSQL;
    }
}
