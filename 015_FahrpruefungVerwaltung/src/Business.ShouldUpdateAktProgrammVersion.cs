/*
 * Asks the database whether the stored program version should be updated, given the current and
 * stored version strings. It returns true only when the scalar result's text equals a
 * resource-held marker value. Any failure, whether in building the command or in running it,
 * yields false.
 */
namespace FahrpruefungVerwaltung
{
    // Imports
    using System;
    using System.Data;
    using System.Data.SqlClient;

    public partial class Business
    {
        public bool shouldUpdateAktProgrammVersion(string currentVersion, string storedVersion)
        {
            try
            {
                bool bUpdateAktualisieren = false;

                SqlCommand cmd = new SqlCommand(ResourceStrings.GetString(-2118735353), this.getConnection());
                #region Parameters

                // Adding parameters for Stored Procedure

                cmd.Parameters.AddWithValue(ResourceStrings.GetString(-2118734548), currentVersion);

                cmd.Parameters.AddWithValue(ResourceStrings.GetString(-2118734561), storedVersion);

                #endregion

                try
                {
                    object result = cmd.ExecuteScalar();
                    // The comparison is ordinal and case-sensitive with no trimming, so
                    // surrounding spaces or a different case in the result prevent a match.
                    if (result != null && result.ToString().Equals(ResourceStrings.GetString(-2118716330)))
                    {
                        bUpdateAktualisieren = true;
                    }
                }
                #region Fehlerbehandlung

                catch
                {
                    // Fehler al führen. Keine Action nötig
                }

                #endregion
                finally
                {
                    // CloseConnection runs here only once the command was created. A failure
                    // before that point goes to the outer catch without closing.
                    CloseConnection();
                }

                return bUpdateAktualisieren;
            }
            catch
            {
                // Fehler al führen. Keine Action nötig
            }

            return false;
        }
    }
}
