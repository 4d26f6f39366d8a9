/*
 * Inserts or updates one entry identified by program, old version and new version. A lookup
 * statement first runs with those three values. A non-null scalar result selects the update
 * statement, and a null result selects the insert statement. The chosen statement then runs on the
 * same connection with the three key values plus the file name, deadline, info text, info URL and
 * required DB version. Any error is rethrown with the chosen SQL text prepended, and
 * CloseConnection runs afterwards.
 */
namespace FahrpruefungVerwaltung
{
    // Imports
    using System;
    using System.Data;
    using System.Data.SqlClient;
    using System.IO;

    public partial class Business
    {
        public void insertUpdateListEntry(string programm,
            string vNrAlt,
            string vNrNeu,
            string fileName,
            DateTime setupUntil,
            string updateInfo,
            string updateInfoURL,
            string requiredDBVersion)
        {
            #region Local Variables
            string sql = string.Empty;

            SqlConnection conn = null;
            SqlCommand cmd = null;

            try
            {
                conn = getConnection();
                cmd = new SqlCommand(ResourceStrings.GetString(-2118735576), conn);


                #endregion

                #region Parameters

                // Adding parameters for Stored Procedure

                cmd.Parameters.AddWithValue(ResourceStrings.GetString(-2118735459), programm);

                cmd.Parameters.AddWithValue(ResourceStrings.GetString(-2118735474), vNrAlt);

                cmd.Parameters.AddWithValue(ResourceStrings.GetString(-2118735756), vNrNeu);

                #endregion
                
                // ExecuteScalar returns null only when the lookup yields no row. A row whose first
                // column is NULL returns DBNull.Value, which is not null and so selects the update
                // path.
                if (cmd.ExecuteScalar() != null)
                {
                    // found entry --> update entry
                    sql = ResourceStrings.GetString(-2118735782);
                }
                else
                {
                    // entry not found --> insert new entry
                    sql = ResourceStrings.GetString(-2118735007);
                }

                // sql holds one of the two resource strings here, so this guard only skips
                // execution if the chosen resource string is null or empty.
                if (sql != null && sql.Length > 0)
                {
                    // A new command is created because the second statement needs the full
                    // parameter set, while the lookup command carries only the three key values.
                    cmd = new SqlCommand(sql, conn);

                    #region Parameters

                    cmd.Parameters.AddWithValue(ResourceStrings.GetString(-2118735459), programm);
                    cmd.Parameters.AddWithValue(ResourceStrings.GetString(-2118735474), vNrAlt);
                    cmd.Parameters.AddWithValue(ResourceStrings.GetString(-2118735756), vNrNeu);

                    // Only the file name part is stored. For example, "updates/setup.exe" becomes
                    // "setup.exe".
                    cmd.Parameters.AddWithValue(ResourceStrings.GetString(-2118735244), Path.GetFileName(fileName));

                    cmd.Parameters.AddWithValue(ResourceStrings.GetString(-2118735270), setupUntil);

                    cmd.Parameters.AddWithValue(ResourceStrings.GetString(-2118735294), updateInfo);

                    cmd.Parameters.AddWithValue(ResourceStrings.GetString(-2118735306), updateInfoURL);

                    cmd.Parameters.AddWithValue(ResourceStrings.GetString(-2118735331), requiredDBVersion);

                    #endregion

                    cmd.ExecuteNonQuery();
                }

            }
            catch (Exception ex)
            {
                // If the lookup itself fails, sql is still empty, so the message starts directly
                // with the separator text.
                throw new Exception(sql + ResourceStrings.GetString(-2118716635) + ex.Message);
            }
            finally
            {
                this.CloseConnection();
            }
        }
    }
}
