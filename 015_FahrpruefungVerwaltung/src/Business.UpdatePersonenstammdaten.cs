/*
 * Runs an update statement for person master data, with the Antrag number as an extra parameter.
 * When no row is reported as affected, it creates new master data and a new candidate instead.
 * Null string arguments are sent as DBNull, using the same keys and types as
 * insertPersonenstammdaten. The return value is the candidate id: the passed pkandidat_ID when the
 * update affected rows, otherwise the id that insertKandidat returns for the new master data.
 * Errors from any of the three statements are rethrown with this method's SQL text in front.
 */
namespace FahrpruefungVerwaltung
{
    // Imports
    using System;
    using System.Data;
    using System.Data.SqlClient;

    public partial class Business
    {
        public int updatePersonenstammdaten(string pantragsnummer, string pvorname, string pnachname, DateTime pgebdat, string pgebort, string pgebname, string pnamevorher, string pstaatsbuergerschaft, string pgeschlecht, string pakadpre, string pakadpost, string padrstaat, int padrplz, string padrort, string padrstrasse, string pnachweisidentitaet, string pblutgruppe, string pvornamevater, string pvornamemutter, int pkandidat_ID)
        {
            #region Local Variables

            string sql = ResourceStrings.GetString(-2118737441);
            SqlConnection conn = getConnection();
            SqlCommand cmd = new SqlCommand(sql, conn);

            #endregion

            #region Parameters

            // Adding parameters for Stored Procedure

            cmd.Parameters
                .Add(ResourceStrings.GetString(-2118730206), SqlDbType.NVarChar)
                .Value = pvorname ?? (object)DBNull.Value;

            cmd.Parameters
                .Add(ResourceStrings.GetString(-2118730222), SqlDbType.NVarChar)
                .Value = pnachname ?? (object)DBNull.Value;

            cmd.Parameters
                .Add(ResourceStrings.GetString(-2118730237), SqlDbType.DateTime)
                .Value = pgebdat;

            cmd.Parameters
                .Add(ResourceStrings.GetString(-2118729998), SqlDbType.NVarChar)
                .Value = pgebort ?? (object)DBNull.Value;

            cmd.Parameters
                .Add(ResourceStrings.GetString(-2118730015), SqlDbType.NVarChar)
                .Value = pgebname ?? (object)DBNull.Value;

            cmd.Parameters
                .Add(ResourceStrings.GetString(-2118730031), SqlDbType.NVarChar)
                .Value = pnamevorher ?? (object)DBNull.Value;

            cmd.Parameters
                .Add(ResourceStrings.GetString(-2118730044), SqlDbType.NVarChar)
                .Value = pstaatsbuergerschaft ?? (object)DBNull.Value;

            cmd.Parameters
                .Add(ResourceStrings.GetString(-2118730080), SqlDbType.VarChar)
                .Value = pgeschlecht ?? (object)DBNull.Value;

            cmd.Parameters
                .Add(ResourceStrings.GetString(-2118730093), SqlDbType.NVarChar)
                .Value = pakadpre ?? (object)DBNull.Value;

            cmd.Parameters
                .Add(ResourceStrings.GetString(-2118730109), SqlDbType.NVarChar)
                .Value = pakadpost ?? (object)DBNull.Value;

            cmd.Parameters
                .Add(ResourceStrings.GetString(-2118737548), SqlDbType.NVarChar)
                .Value = padrstaat ?? (object)DBNull.Value;

            cmd.Parameters
                .Add(ResourceStrings.GetString(-2118737563), SqlDbType.Int)
                .Value = padrplz;

            cmd.Parameters
                .Add(ResourceStrings.GetString(-2118737580), SqlDbType.NVarChar)
                .Value = padrort ?? (object)DBNull.Value;

            cmd.Parameters
                .Add(ResourceStrings.GetString(-2118737597), SqlDbType.NVarChar)
                .Value = padrstrasse ?? (object)DBNull.Value;

            cmd.Parameters
                .Add(ResourceStrings.GetString(-2118737610), SqlDbType.NVarChar)
                .Value = pnachweisidentitaet ?? (object)DBNull.Value;

            cmd.Parameters
                .Add(ResourceStrings.GetString(-2118737647), SqlDbType.VarChar)
                .Value = pblutgruppe ?? (object)DBNull.Value;

            cmd.Parameters
                .Add(ResourceStrings.GetString(-2118737660), SqlDbType.NVarChar)
                .Value = pvornamevater ?? (object)DBNull.Value;

            cmd.Parameters
                .Add(ResourceStrings.GetString(-2118737431), SqlDbType.NVarChar)
                .Value = pvornamemutter ?? (object)DBNull.Value;

            // The Antrag number is the one parameter that insertPersonenstammdaten does not send,
            // and null is mapped to DBNull here as well.
            cmd.Parameters
                .Add(ResourceStrings.GetString(-2118736947), SqlDbType.VarChar)
                .Value = pantragsnummer ?? (object)DBNull.Value;

            #endregion

            try
            {
                // ExecuteNonQuery returns the affected row count, or -1 when the statement does
                // not report one. Both 0 and -1 lead to the insert fallback.
                int i = cmd.ExecuteNonQuery();
                if (i <= 0)
                {
                    // Neue Personenstammdaten anlegen.
                    int id = this.insertPersonenstammdaten(pvorname, pnachname, pgebdat, pgebort, pgebname, pnamevorher, pstaatsbuergerschaft, pgeschlecht, pakadpre, pakadpost, padrstaat, padrplz, padrort, padrstrasse, pnachweisidentitaet, pblutgruppe, pvornamevater, pvornamemutter);
                    // pkandidat_ID is ignored on this path. For example, with pkandidat_ID 42 and
                    // no affected rows, the result is the new id from insertKandidat, not 42.
                    return this.insertKandidat(id);
                }

                return pkandidat_ID;

            }
            catch (Exception ex)
            {
                // Errors from the fallback calls are already wrapped, so the message nests: this
                // SQL and the separator, then their SQL, the separator and the original message.
                throw new Exception(sql + ResourceStrings.GetString(-2118716635) + ex.Message);
            }
            finally
            {
                this.CloseConnection();
            }
        }
    }
}
