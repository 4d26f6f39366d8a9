/*
 * Writes the data of one Pruefung_Theorie object to the database after normalising its module
 * list. SortDelimitedItems turns the ';'-separated module string into a sorted string with the
 * same separator, so one set of modules is stored in one order whatever the input order. Null
 * module text is replaced by an empty string on the passed object itself before sorting. Null or
 * empty class lists are sent as DBNull. Errors are rethrown wrapped with the SQL text, and
 * CloseConnection runs afterwards.
 */
namespace FahrpruefungVerwaltung
{
    // Imports
    using System;
    using System.Data;
    using System.Data.SqlClient;

    public partial class Business
    {
        /// <summary>
        /// Splits the text on the separator, sorts the items with the default string comparison,
        /// and rejoins them with a separator after each item. It then trims whitespace and all
        /// trailing separators. For example, "C;A;B" gives "A;B;C". Empty items sort first and keep
        /// their separator, so "B;;A" gives ";A;B". An empty input gives an empty string, and a
        /// null input throws on Split.
        /// </summary>
        private string SortDelimitedItems(string prem, char separator)
        {
            string[] names = prem
                .Split(new char[] { separator });
            Array.Sort(names);
            string notloadingmodules = string.Empty;

            foreach (var item in names)
            {
                notloadingmodules += item + separator;
            }

            // Trim only strips whitespace from the outer ends, such as a leading space on the
            // first item. TrimEnd then drops the separator added after the last item.
            return notloadingmodules
                .Trim()
                .TrimEnd(new char[] { separator });
        }

        public void updateAntrittInPruefung_Theorie(Pruefung_Theorie pt)
        {
            #region Local Variables

            string sql = ResourceStrings.GetString(-2118730397);
            SqlConnection conn = getConnection();
            SqlCommand cmd = new SqlCommand(sql, conn);

            #endregion

            #region Parameters

            // Adding parameters for Stored Procedure

            if (pt.Theorie_Module == null)
            {
                // This writes back to the caller's object, so pt.Theorie_Module is empty instead
                // of null after the call.
                pt.Theorie_Module = string.Empty;
            }
            cmd.Parameters
                .Add(ResourceStrings.GetString(-2118731506), SqlDbType.VarChar)
                .Value = SortDelimitedItems(pt.Theorie_Module, ';');

            cmd.Parameters
                .Add(ResourceStrings.GetString(-2118730628), SqlDbType.Int)
                .Value = pt.Sprachen_ID;

            cmd.Parameters
                .Add(ResourceStrings.GetString(-2118730641), SqlDbType.Int)
                .Value = pt.AntrittNr;

            cmd.Parameters
                .Add(ResourceStrings.GetString(-2118730671), SqlDbType.Bit)
                .Value = pt.Sprachhelfer;

            cmd.Parameters
                .Add(ResourceStrings.GetString(-2118721927), SqlDbType.Int)
                .Value = pt.PTheorie_ID;

            cmd.Parameters
                .Add(ResourceStrings.GetString(-2118730682), SqlDbType.Bit)
                .Value = pt.VideoPruefung;

            cmd.Parameters
                .Add(ResourceStrings.GetString(-2118731364), SqlDbType.Bit)
                .Value = pt.DgsPruefung;

            // Null and empty class strings both become DBNull, so an empty string is never stored
            // for either class list.
            if (!string.IsNullOrEmpty(pt.PraxisKlassen))
            {
                cmd.Parameters
                    .Add(ResourceStrings.GetString(-2118730708), SqlDbType.VarChar)
                    .Value = pt.PraxisKlassen;
            }
            else
            {
                cmd.Parameters
                    .Add(ResourceStrings.GetString(-2118730708), SqlDbType.VarChar)
                    .Value = DBNull.Value;
            }

            if (!string.IsNullOrEmpty(pt.TheorieKlassen))
            {
                cmd.Parameters
                    .Add(ResourceStrings.GetString(-2118730734), SqlDbType.VarChar)
                    .Value = pt.TheorieKlassen;
            }
            else
            {
                cmd.Parameters
                    .Add(ResourceStrings.GetString(-2118730734), SqlDbType.VarChar)
                    .Value = DBNull.Value;
            }
            #endregion

            try
            {
                cmd.ExecuteNonQuery();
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
