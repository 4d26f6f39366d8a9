/*
 * Runs one preparatory statement on the connection and ignores any error from it. It then builds a
 * candidate list query from resource-held SQL fragments and fills a DataSet with the result. The
 * query text depends on modulkategorie: only the value 1 adds an extra fragment followed by the
 * number itself. Fill errors are logged together with the full SQL text. The DataSet is returned
 * in every case, so callers get an empty one instead of an exception when filling fails.
 */
namespace FahrpruefungVerwaltung
{
    // Imports
    using System;
    using System.Data;
    using System.Data.SqlClient;
    using System.Resources;

    public partial class Business
    {
        public DataSet getCurrentCandidatesWithTeilsystemAllocationList(int modulkategorie)
        {
            #region Local Variables

            SqlConnection conn = this.getConnection();
            #endregion

            try
            {
                // Any exception from this statement is swallowed, so the query below runs whether
                // or not this one succeeded.
                SqlCommand cmd = new SqlCommand(ResourceStrings.GetString(-2118734152), conn);
                cmd.ExecuteNonQuery();
            }
            catch
            {
            }

            // get list of candidates
            string sql =
                ResourceStrings.GetString(-2118741939) + System.Environment.NewLine +
           ResourceStrings.GetString(-2118741777) + System.Environment.NewLine +
           ResourceStrings.GetString(-2118741877) + System.Environment.NewLine +
           ResourceStrings.GetString(-2118741216) + System.Environment.NewLine +
           ResourceStrings.GetString(-2118741247) + System.Environment.NewLine +
           ResourceStrings.GetString(-2118741094) + System.Environment.NewLine +
           ResourceStrings.GetString(-2118741382) + System.Environment.NewLine +
           ResourceStrings.GetString(-2118741409) + System.Environment.NewLine +
           ResourceStrings.GetString(-2118741461) + System.Environment.NewLine +
           ResourceStrings.GetString(-2118741249) + System.Environment.NewLine +
           ResourceStrings.GetString(-2118741367) + System.Environment.NewLine +
           ResourceStrings.GetString(-2118740639) + System.Environment.NewLine +
           ResourceStrings.GetString(-2118740719) + System.Environment.NewLine;

            // Only category 1 adds the extra fragment and the number between the common body and
            // the closing fragment. For example, 1 yields body + fragment + "1" + newline +
            // closing fragment, while 0 or 2 yield body + closing fragment.
            if (modulkategorie == 1)
            {
                sql += ResourceStrings.GetString(-2118740729) + modulkategorie.ToString() + System.Environment.NewLine +
                    ResourceStrings.GetString(-2118740505);
            }
            else
            {
                sql += ResourceStrings.GetString(-2118740505);
            }


            SqlDataAdapter da = new SqlDataAdapter(sql, conn);
            DataSet ds = new DataSet();

            try
            {
                // The result table is named by this resource key, and callers must use that name
                // to find it in the DataSet.
                da.Fill(ds, ResourceStrings.GetString(-2118740544));
            }
            catch (Exception ex)
            {
                // After logging, execution falls through to the return, so a failed fill is only
                // visible through the log and the missing or empty table.
                ServiceLogger.writeInternalErrorMessage(ex,sql,string.Empty);
            }

            return ds;
        }
    }
}
