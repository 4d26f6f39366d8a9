/*
 * Sends one person's master data to a resource-held SQL statement and returns the integer that the
 * statement writes into an output parameter. Every null string argument is sent as DBNull.Value,
 * so it reaches the database as SQL NULL instead of leaving the parameter unsupplied. The birth
 * date and postal code are value types and are sent as given. updatePersonenstammdaten reuses the
 * same keys and types, calls this method when its update affects no rows, and passes the returned
 * id on to insertKandidat. Errors are rethrown wrapped with the SQL text, and CloseConnection runs
 * after every attempt.
 */
namespace FahrpruefungVerwaltung
{
    // Imports
    using System;
    using System.Data;
    using System.Data.SqlClient;

    public partial class Business
    {
        public int insertPersonenstammdaten(string pvorname, string pnachname, DateTime pgebdat, string pgebort, string pgebname, string pnamevorher, string pstaatsbuergerschaft, string pgeschlecht, string pakadpre, string pakadpost, string padrstaat, int padrplz, string padrort, string padrstrasse, string pnachweisidentitaet, string pblutgruppe, string pvornamevater, string pvornamemutter)
        {
            #region Local Variables

            string sql = ResourceStrings.GetString(-2118730503);
            SqlConnection conn = getConnection();
            SqlCommand cmd = new SqlCommand(sql, conn);

            #endregion

            #region Parameters

            // Adding parameters for Stored Procedure

            // Add the return parameter
            SqlParameter returnParam = new SqlParameter(ResourceStrings.GetString(-2118730179), SqlDbType.Int);
            // The output value can only be read after ExecuteNonQuery returns. Adding it before
            // the inputs is harmless because SqlClient binds parameters by name, not by position.
            returnParam.Direction = ParameterDirection.Output;
            cmd.Parameters.Add(returnParam);

            cmd.Parameters
                .Add(ResourceStrings.GetString(-2118730206), SqlDbType.NVarChar)
                .Value = pvorname ?? (object)DBNull.Value;

            cmd.Parameters
                .Add(ResourceStrings.GetString(-2118730222), SqlDbType.NVarChar)
                .Value = pnachname ?? (object)DBNull.Value;

            // pgebdat cannot be null, so a default DateTime is sent as is, and a value below the
            // range of the SQL datetime type fails at execution.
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

            // padrplz is an int, so 0 is sent as 0 rather than NULL. Codes with leading zeros lose
            // them before they get here.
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

            #endregion

            try
            {
                cmd.ExecuteNonQuery();
                // A DBNull output makes this cast throw InvalidCastException, which the catch
                // below wraps with the SQL text.
                return (int)returnParam.Value;
            }
            catch (Exception ex)
            {
                // The wrapped message is SQL text, then a resource-held separator, then the
                // original message. updatePersonenstammdaten wraps this exception again.
                throw new Exception(sql + ResourceStrings.GetString(-2118716635) + ex.Message);
            }
            finally
            {
                this.CloseConnection();
            }
        }
    }
}
