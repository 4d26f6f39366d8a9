/*
 * Runs SQL typed by the user over one connection. The constructor opens it, so a failed login
 * throws to the caller, and FormClosing closes it. The top box executes a statement without
 * results; the lower box fills a DataSet and binds its first table to the grid. Errors are shown
 * with their stack trace.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;

namespace DBVerbindungsTest
{
    public sealed partial class QueryForm : Form
    {
        SqlConnection connection;

        public QueryForm(string connectionString)
        {
            InitializeComponent();
            connection = new SqlConnection(connectionString);
            connection.Open();
        }

        private void b_ExecSQLImmediate_Click(object sender, EventArgs e)
        {
            try
            {
                SqlCommand sqlCommand = new SqlCommand(tBImmExecSQL.Text, connection);
                sqlCommand.ExecuteNonQuery();
            }
            catch (Exception exc)
            {
                MessageBox.Show(exc.Message + Environment.NewLine + exc.StackTrace);
            }
        }

        private void InfoForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            connection.Close();
        }

        private void b_Select_Click(object sender, EventArgs e)
        {
            try
            {
                SqlDataAdapter adapter = new SqlDataAdapter(tBSQL.Text, connection);
                DataSet dataSet = new DataSet();
                adapter.Fill(dataSet);
                // A statement that returns no result set leaves the DataSet without tables, so
                // this throws and the error is shown.
                dGV_Result.DataSource = dataSet.Tables[0];
            }
            catch (Exception exc)
            {
                MessageBox.Show(exc.Message + Environment.NewLine + exc.StackTrace);
            }
        }
    }
}
