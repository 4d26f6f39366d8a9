/*
 * Writes user records inside a transaction owned by the caller, and this method neither commits
 * nor closes the connection or transaction passed in. parameter is a positional list: items 0 to 6
 * are converted from their string form, and item 7 must be a boxed bool. A first statement always
 * runs with items 0 and 1, and its errors are ignored. Item 7 then chooses between two statements.
 * The true branch uses items 0 to 6 and rethrows errors wrapped with the SQL text. The false
 * branch uses item 0 only and lets errors propagate unchanged.
 */
namespace FahrpruefungVerwaltung
{
    // Imports
    using System;
    using System.Collections;
    using System.Data;
    using System.Data.SqlClient;

    public partial class Business
    {
        public void insertUser(ArrayList parameter, SqlConnection conn, SqlTransaction transaction)
        {
            try
            {
                SqlCommand cmd = new SqlCommand(ResourceStrings.GetString(-2118735964),conn,transaction);
                // Parse failures on items 0 and 1 are swallowed here too. The method then
                // continues to the branch below, where item 0 is parsed again and a bad value does
                // throw.
                cmd.Parameters.AddWithValue(ResourceStrings.GetString(-2118715131), int.Parse(parameter[0].ToString()));
                cmd.Parameters.AddWithValue(ResourceStrings.GetString(-2118736296), int.Parse(parameter[1].ToString()));
                cmd.ExecuteNonQuery();
            }
            catch
            {
            }
            // Unboxing item 7 throws if it is null or not a bool.
            if ((bool)parameter[7])
			{
				#region Local Variables 

				string sql = ResourceStrings.GetString(-2118736310);
				SqlCommand cmd = new SqlCommand(sql,conn,transaction);
				#endregion

				#region Parameters

				// Adding parameters for Stored Procedure

				cmd.Parameters
					.Add(ResourceStrings.GetString(-2118715131), SqlDbType.Int)
					.Value =int.Parse(parameter[0].ToString());

				cmd.Parameters
					.Add(ResourceStrings.GetString(-2118713975), SqlDbType.Int)
					.Value =int.Parse(parameter[1].ToString());

				// Item 2 is parsed as long for a BigInt parameter, so a value such as
				// "12345678901" fits here but would overflow int.Parse.
				cmd.Parameters
					.Add(ResourceStrings.GetString(-2118713609), SqlDbType.BigInt)
					.Value =long.Parse(parameter[2].ToString());

				cmd.Parameters
					.Add(ResourceStrings.GetString(-2118722378), SqlDbType.VarChar)
					.Value =parameter[3].ToString();

				cmd.Parameters
					.Add(ResourceStrings.GetString(-2118722394), SqlDbType.VarChar)
					.Value =parameter[4].ToString();

				cmd.Parameters
					.Add(ResourceStrings.GetString(-2118722409), SqlDbType.VarChar)
					.Value =parameter[5].ToString();

				cmd.Parameters
					.Add(ResourceStrings.GetString(-2118735492), SqlDbType.Int)
					.Value =long.Parse(parameter[6].ToString());

				#endregion

				try 
				{
						cmd.ExecuteNonQuery();	
					}
				catch (Exception ex)
				{
						// Only this branch wraps its error. In either branch the exception leaves
						// the transaction open for the caller to handle.
						throw new Exception(sql + ResourceStrings.GetString(-2118716635) + ex.Message);
					}
			}
			else
			{
				#region Local Variables 

				SqlCommand cmd = new SqlCommand(ResourceStrings.GetString(-2118735507), conn, transaction);
			

				#endregion

				#region Parameters

				// Adding parameters for Stored Procedure

				cmd.Parameters.AddWithValue(ResourceStrings.GetString(-2118715131), int.Parse(parameter[0].ToString()));

				#endregion

				cmd.ExecuteNonQuery();	
			}
        }
    }
}
