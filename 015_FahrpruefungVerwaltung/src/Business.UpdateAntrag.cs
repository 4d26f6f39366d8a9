/*
 * Updates an Antrag with the same fields that insertAntrag sends, except that the timestamp uses
 * its own key. The SQL text is assembled from resource-held pieces. A non-negative kandidatId adds
 * a middle piece and a matching candidate id parameter. A negative one leaves both out, so the
 * statement then runs with the Antrag fields only. Failures are rethrown wrapped with the
 * assembled SQL text, and CloseConnection runs afterwards.
 */
namespace FahrpruefungVerwaltung
{
    // Imports
    using System;
    using System.Data;
    using System.Data.SqlClient;

    public partial class Business
    {
        public void updateAntrag(int kandidatId, string pantragsnummer, string part, DateTime peingangsdatum, bool pberufskraftfahrer, string pklassen, string pklasseninbesitz, string pchecksum, int pbehoerdeid, string pbehoerdebezeichnung, DateTime psatzupdated, string pgrundqualifikation)
        {
            #region Local Variables

            string sql = ResourceStrings.GetString(-2118736875);
            // This check and the one before the candidate id parameter must stay in step, so that
            // the text piece and its parameter are always added together. For example, kandidatId
            // 0 adds both, and -1 adds neither.
            if (kandidatId >= 0) 
            {
                sql += ResourceStrings.GetString(-2118736113);
            }
            // The closing piece is always appended, after the optional middle piece.
            sql += ResourceStrings.GetString(-2118735901);
            SqlConnection conn = getConnection();
            SqlCommand cmd = new SqlCommand(sql, conn);

            #endregion

            #region Parameters

            // Adding parameters for Stored Procedure

            cmd.Parameters
                .Add(ResourceStrings.GetString(-2118736947), SqlDbType.VarChar)
                .Value = pantragsnummer;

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

            // This timestamp key is the only parameter name that differs from the set in
            // insertAntrag.
            cmd.Parameters
                .Add(ResourceStrings.GetString(-2118735952), SqlDbType.DateTime)
                .Value = psatzupdated;

            cmd.Parameters
                .Add(ResourceStrings.GetString(-2118736854), SqlDbType.VarChar)
                .Value = pgrundqualifikation;

            if (kandidatId >= 0)
            {
                // The candidate id is bound with AddWithValue, so its SQL type is inferred as Int
                // from the argument.
                cmd.Parameters.AddWithValue(ResourceStrings.GetString(-2118737338), kandidatId);
            }

            #endregion

            try
            {
                cmd.ExecuteNonQuery();
            }
            catch (Exception ex)
            {
                // The message contains the assembled text, so it shows whether the optional piece
                // was included.
                throw new Exception(sql + ResourceStrings.GetString(-2118716635) + ex.Message);
            }
            finally
            {
                this.CloseConnection();
            }
        }
    }
}
