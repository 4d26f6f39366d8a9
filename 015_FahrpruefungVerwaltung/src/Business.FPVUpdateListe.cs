/*
 * Reads the update rows for one subsystem and current version and maps each row to an Update
 * object in an UpdateList. The subsystem enum is sent as its upper-cased name and the version as
 * text. Every column is read by a resource-held name and converted to a string, and the
 * installation deadline is parsed into a DateTime. Any failure while reading is rethrown as a new
 * exception carrying the SQL text and the original message. CloseConnection runs whether or not
 * reading succeeds.
 */
namespace FahrpruefungVerwaltung
{
    // Imports
    using System;
    using System.Data;
    using System.Data.SqlClient;
    using GARTELIX.XML_PS.CYVEFENUpdateList;
    using static GARTELIX.Global.GlobalStatics;

    public partial class Business
    {
        public UpdateList getFPVUpdateListe(SYSPARAM_TEILSYSTEME teilsystemKennung, string currentVersion)
        {
            Update update;

            #region Local Variables
            UpdateList updateListe = new UpdateList();
            string sql = ResourceStrings.GetString(-2118734797);
            SqlCommand cmd = new SqlCommand(sql, this.getConnection());
            #endregion

            #region Parameters
            cmd.Parameters.AddWithValue(ResourceStrings.GetString(-2118733931), teilsystemKennung.ToString().ToUpper());
            // A null currentVersion throws on ToString here, before the try block, so that error
            // reaches the caller unwrapped.
            cmd.Parameters.AddWithValue(ResourceStrings.GetString(-2118733948), currentVersion.ToString());
            #endregion

            #region Try/Catch
            try
            {
                using (SqlDataReader dbReader = cmd.ExecuteReader())
                {
                    while (dbReader.Read())
                    {
                        // A fresh Update is created for each row, and the shared variable only
                        // holds the current one until it is added.
                        update = new Update();

                        update.Programm = dbReader[ResourceStrings.GetString(-2118734248)].ToString();
                        update.VersionAktuell = dbReader[ResourceStrings.GetString(-2118734249)].ToString();
                        update.VersionNeu = dbReader[ResourceStrings.GetString(-2118734277)].ToString();
                        update.UpdateURL = dbReader[ResourceStrings.GetString(-2118734289)].ToString();
                        // DateTime.Parse uses the current culture, so the stored text must be in a
                        // format it accepts. A DBNull column turns into an empty string, which
                        // fails to parse and ends the whole read through the catch below.
                        update.InstallationBis = DateTime.Parse(dbReader[ResourceStrings.GetString(-2118734317)].ToString());
                        update.InstallInfoText = dbReader[ResourceStrings.GetString(-2118734087)].ToString();
                        update.InstallInfoURL = dbReader[ResourceStrings.GetString(-2118734101)].ToString();
                        update.RequiredDBVersion = dbReader[ResourceStrings.GetString(-2118734128)].ToString();

                        updateListe.Add(update);
                    }
                    dbReader.Close();
                }
            }
            catch (Exception ex)
            {
                // Items already added are discarded, so callers get either the full list or this
                // exception.
                throw new Exception(sql + ResourceStrings.GetString(-2118716194) + ex.Message);
            }
            finally
            {
                this.CloseConnection();
            }
            #endregion

            return updateListe;
        }
    }
}
