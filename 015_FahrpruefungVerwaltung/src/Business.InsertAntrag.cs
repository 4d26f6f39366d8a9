/*
 * Sends a candidate id and a set of Antrag fields as typed parameters to one resource-held SQL
 * statement and runs it once. Any failure is rethrown as a new exception whose message starts with
 * the SQL text. CloseConnection runs after the attempt in every case. The parameter keys match
 * those of updateAntrag except for the timestamp key.
 */
namespace FahrpruefungVerwaltung
{
    // Imports
    using System;
    using System.Data;
    using System.Data.SqlClient;

    public partial class Business
    {
        public void insertAntrag(int kandidatId, string pantragsnummer, string part, DateTime peingangsdatum, bool pberufskraftfahrer, string pklassen, string pklasseninbesitz, string pchecksum, int pbehoerdeid, string pbehoerdebezeichnung, DateTime psatzinserted, string pgrundqualifikation)
        {
            #region Local Variables

            string sql = ResourceStrings.GetString(-2118737367);
            SqlConnection conn = getConnection();
            SqlCommand cmd = new SqlCommand(sql, conn);

            #endregion

            #region Parameters

            // Adding parameters for Stored Procedure

            cmd.Parameters
                .Add(ResourceStrings.GetString(-2118736947), SqlDbType.VarChar)
                .Value = pantragsnummer;

            // The candidate id is bound with AddWithValue, so its SQL type is inferred from the
            // int instead of being set explicitly like the others.
            cmd.Parameters.AddWithValue(ResourceStrings.GetString(-2118737338), kandidatId);

            // String values are assigned as given, without mapping null to DBNull. SqlClient
            // treats a parameter whose Value is null as not supplied, which differs from the
            // DBNull handling in insertPersonenstammdaten.
            cmd.Parameters
                .Add(ResourceStrings.GetString(-2118736415), SqlDbType.VarChar)
                .Value = part;

            cmd.Parameters
                .Add(ResourceStrings.GetString(-2118736419), SqlDbType.DateTime)
                .Value = peingangsdatum;

            cmd.Parameters
                .Add(ResourceStrings.GetString(-2118736445), SqlDbType.Bit)
                .Value = pberufskraftfahrer;

            cmd.Parameters
                .Add(ResourceStrings.GetString(-2118736467), SqlDbType.VarChar)
                .Value = pklassen;

            cmd.Parameters
                .Add(ResourceStrings.GetString(-2118736483), SqlDbType.VarChar)
                .Value = pklasseninbesitz;

            cmd.Parameters
                .Add(ResourceStrings.GetString(-2118736507), SqlDbType.VarChar)
                .Value = pchecksum;

            cmd.Parameters
                .Add(ResourceStrings.GetString(-2118736778), SqlDbType.Int)
                .Value = pbehoerdeid;

            cmd.Parameters
                .Add(ResourceStrings.GetString(-2118736807), SqlDbType.VarChar)
                .Value = pbehoerdebezeichnung;

            // This timestamp key is the only one that updateAntrag does not share, apart from that
            // method's conditional candidate id.
            cmd.Parameters
                .Add(ResourceStrings.GetString(-2118736827), SqlDbType.DateTime)
                .Value = psatzinserted;

            cmd.Parameters
                .Add(ResourceStrings.GetString(-2118736854), SqlDbType.VarChar)
                .Value = pgrundqualifikation;

            #endregion

            try
            {
                cmd.ExecuteNonQuery();
            }
            catch (Exception ex)
            {
                // The new exception keeps only the message of the original error, so callers
                // cannot see its type or stack trace.
                throw new Exception(sql + ResourceStrings.GetString(-2118716635) + ex.Message);
            }
            finally
            {
                this.CloseConnection();
            }
        }
    }
}
