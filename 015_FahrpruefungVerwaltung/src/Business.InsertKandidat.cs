/*
 * Creates a candidate for an existing stammId and returns the new id that the SQL statement writes
 * to an Int output parameter. The output parameter uses the same key that insertAntrag and
 * updateAntrag use for the candidate id. Failures, including a missing output value, are rethrown
 * wrapped with the SQL text, and CloseConnection runs afterwards.
 */
namespace FahrpruefungVerwaltung
{
    // Imports
    using System;
    using System.Data;
    using System.Data.SqlClient;

    public partial class Business
    {
        public int insertKandidat(int stammId)
        {
            #region Local Variables

            string sql = ResourceStrings.GetString(-2118736973);
            SqlConnection conn = getConnection();
            SqlCommand cmd = new SqlCommand(sql, conn);
            
            #endregion

            #region Parameters

            // Adding parameters for Stored Procedure

            cmd.Parameters.AddWithValue(ResourceStrings.GetString(-2118737322), stammId);

            // Add the return parameter
            SqlParameter idParam = new SqlParameter(ResourceStrings.GetString(-2118737338), SqlDbType.Int);
            idParam.Direction = ParameterDirection.Output;
            cmd.Parameters.Add(idParam);

            #endregion

            try
            {
                cmd.ExecuteNonQuery();
                // If the statement leaves the output parameter as DBNull, this cast throws
                // InvalidCastException, which the catch wraps like any SQL error.
                return (int)idParam.Value;
            }
            catch (Exception ex)
            {
                throw new Exception(sql + ResourceStrings.GetString(-2118716635) + ex.Message);
            }
            finally
            {
                this.CloseConnection();
            }
        }
    }
}
