/*
 * Reads a single version string with a scalar query and falls back to a resource-held default when
 * the query fails or returns no row, because ToString on a null result throws and lands in the
 * catch.
 */
namespace FahrpruefungVerwaltung
{
    // Imports
    using System.Data;
    using System.Data.SqlClient;

    public partial class Business
    {
        public string getOldestTP4Version()
        {
            string version;

            SqlCommand cmd = new SqlCommand(ResourceStrings.GetString(-2118734590), this.getConnection());

            #region Fehlerbehandlung
            try
            {
                version = cmd.ExecuteScalar().ToString();
            }
            catch
            {
                version = ResourceStrings.GetString(-2118734779);
            }
            finally
            {
                CloseConnection();
            }
            #endregion

            return version;
        }
    }
}
