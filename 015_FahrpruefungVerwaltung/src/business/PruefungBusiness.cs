/*
 * Reads question, question-text and exam-model rows from SQL Server and returns them as DataSets,
 * plus one scalar lookup. Every query goes through getConnection, which keeps a single static
 * connection shared by all instances; it opens that connection lazily and tries alternate database
 * instances when the first open fails. Most queries apply the same validity window for the exam
 * date: a row counts when dtVon is on or before the date and dtBis is empty or after it. Every
 * DataSet method rethrows a Fill failure as a new exception whose message starts with the SQL
 * text.
 */
namespace FahrpruefungVerwaltung.business {
    using System;
    using System.Data;
    using System.Data.SqlClient;
    using System.ComponentModel;
    using System.Windows.Forms;
    using GARTELIX.Global;
    
    
    /// <summary>
    /// Extends Component so the Windows Forms designer can host it; the only designer state is the
    /// components container.
    /// </summary>
    public class PruefungBusiness : System.ComponentModel.Component {

        /// <summary>
        /// Static, so every instance and every call reuses one connection; CloseConnection does not
        /// close it, so it stays open between queries.
        /// </summary>
        static SqlConnection dbConnection;
        private System.ComponentModel.IContainer components;
    
        public PruefungBusiness() {
            this.InitializeComponent();
        }
    
        /// <summary>
        /// Adding itself to the container means this component is disposed when the container is
        /// disposed.
        /// </summary>
        public PruefungBusiness(System.ComponentModel.IContainer container) {
            ///
            /// Erforderlich für die Unterstützung des Windows.Forms-Klassenkompositions-Designers
            ///
            container.Add(this);
            this.InitializeComponent();
        }
    
        /// <summary>
        /// Returns the shared connection, opening it first if it is Closed or Broken; any other
        /// state is returned as it is.
        /// </summary>
        public SqlConnection getConnection() {

            // Created only on first use, from the connection template for the configured DB host
            // with a null instance argument.
            if (dbConnection == null) {
                dbConnection = new SqlConnection(GlobalStatics.getDefaultTemplate_GARTELIX(InstanceSettings.GARTELIX_DBMODULE_HOST, null));
            }
            if (dbConnection.State == System.Data.ConnectionState.Closed || dbConnection.State == System.Data.ConnectionState.Broken) {
                try {
                    // If this open throws, the fallback list below is tried; if every entry fails
                    // too, the last connection object is returned still unopened and the caller's
                    // query will fail instead.
                    dbConnection.Open();
                } catch {
                    // ok im Fehlerfall wird probiert ein Ersatzinstanz heranzuziehen
                    foreach (string dbInstance in GlobalStatics.getSpecialDataList(ResourceStrings.GetString(-2118717248))) {
                        try {
                            dbConnection = new SqlConnection(GlobalStatics.getDefaultTemplate_GARTELIX(InstanceSettings.GARTELIX_DBMODULE_HOST, dbInstance));
                            dbConnection.Open();
                            break;
                        } catch {
                            // ok try next
                        }
                    }
                }
            }
            return dbConnection;
        }

        public void CloseConnection() { // wird ignoriert, da Connection entsprechend returned wird und die Fehlerhandling nicht mehr funktioniert
        }
    
        /// <summary>
        /// Runs a stored procedure with the exam model id as its only parameter and returns its
        /// result in a table named "Table".
        /// </summary>
        public DataSet getAnzahlFragenPruefungsmodell(int pm_id) {
            string sqlQuery = "uspGetSondernutzungFragenAnzahl";
            SqlConnection oConnection = this.getConnection();
            SqlDataAdapter oAdapter = new SqlDataAdapter(sqlQuery, oConnection);
            oAdapter.SelectCommand.CommandType = System.Data.CommandType.StoredProcedure;
            oAdapter.SelectCommand.Parameters.Add("@pm_id", System.Data.SqlDbType.Int).Value = pm_id;
            DataSet oDataSet = new DataSet();
            try {
                oAdapter.Fill(oDataSet, "Table");
            } catch (Exception ex) {
                throw new Exception(sqlQuery + "\n" + ex.Message);
            }
            return oDataSet;
        }
    
        /// <summary>
        /// Returns one distinct row per question and version of a topic group that is valid on the
        /// exam date, restricted to DGS or non-DGS questions by isDgsPruefung.
        /// </summary>
        public DataSet getFrageByThemengruppe(int pm_id, int themagruppen_id, System.DateTime pruefungsTermin, bool isDgsPruefung = false) {
            string sqlQuery;

            string dgsFilter;
            // The filter is one of two fixed strings, so the concatenation below adds no caller
            // input to the SQL text.
            if (isDgsPruefung) {
                dgsFilter = " AND (F.bIstDGSFrage=1)";
            } else {
                // Wichtig: wird eine ganz normale Pruefung gestartet (KEINE DGS Pruefung) dann ist der Filter auf bIstDGSFrage = 0 wichtig.
                // ansonsten tauchen im Fragenpool auch DGS-Fragen auf. SD-17527
                dgsFilter = " AND (F.bIstDGSFrage=0)";
            }

            // dtBis must be strictly greater than the exam date, so a question whose dtBis equals
            // that date is already excluded; rows are sorted by special-use id and version, then
            // question id and version.
            sqlQuery = "select distinct sondernutzungID, sondernutzungVersion, F.frage_ID, frage_version, video_chapter from tblTNSondernutzungFrage F inner join tblSNKatalogFrageThemagruppe KF on KF.Frage_ID = F.Frage_ID inner join tblSondernutzunName SN ON SN.id = F.SondernutzungID where pm_ID = @pm_id and dtVon <= @stichtag and (dtBis is null or dtBis > @stichtag) and (dtUntil is null or dtUntil <= @stichtag)" + dgsFilter + " and Themagruppen_ID = @themagruppe order by sondernutzungID, sondernutzungVersion, Frage_ID, Frage_version";
            SqlConnection oConnection = this.getConnection();
            SqlDataAdapter oAdapter = new SqlDataAdapter(sqlQuery, oConnection);
            oAdapter.SelectCommand.Parameters.Add("@pm_id", System.Data.SqlDbType.Int).Value = pm_id;
            oAdapter.SelectCommand.Parameters.Add("@themagruppe", System.Data.SqlDbType.Int).Value = themagruppen_id;
            oAdapter.SelectCommand.Parameters.Add("@stichtag", System.Data.SqlDbType.DateTime).Value = pruefungsTermin;
            DataSet oDataSet = new DataSet();
            try {
                oAdapter.Fill(oDataSet, "FragenTable");
            } catch (Exception ex) {
                throw new Exception(sqlQuery + "\n" + ex.Message);
            }
            return oDataSet;
        }
    
        /// <summary>
        /// Resolves the topic to its topic groups through tblSNThemagruppenThema and returns every
        /// valid question of the model for those groups, DGS or non-DGS by isDgsPruefung, sorted by
        /// topic group first.
        /// </summary>
        public DataSet getFrageByThemenId(int pm_id, int themen_id, System.DateTime pruefungsTermin, bool isDgsPruefung = false) {
            string sqlQuery;

            string dgsFilter;
            if (isDgsPruefung) {
                dgsFilter = " AND (F.bIstDGSFrage=1) ";
            } else {
                // Wichtig: wird eine ganz normale Pruefung gestartet (KEINE DGS Pruefung) dann ist der Filter auf bIstDGSFrage = 0 wichtig.
                // ansonsten tauchen im Fragenpool auch DGS-Fragen auf. SD-17527
                dgsFilter = " AND (F.bIstDGSFrage=0)";
            }

            sqlQuery = "select * from tblTNSondernutzungFrage F inner join tblSNKatalogFrageThemagruppe KF on KF.Frage_ID = F.Frage_ID inner join tblSNThemagruppenThema TT ON TT.Thema_id = @themen_id and TT.themagruppen_id = KF.Thematgruppen_ID inner join tblSondernutzunName SN ON SN.id = F.SondernutzungID  where dtVon <= @stichtag and (dtBis is null or dtBis > @stichtag) and (dtUntil is null or dtUntil <= @stichtag)" + dgsFilter + "and pm_ID = @pm_id order by KF.Thematgruppen_ID, sondernutzungID, sondernutzungVersion, Frage_ID, Frage_version";
            SqlConnection oConnection = this.getConnection();
            SqlDataAdapter oAdapter = new SqlDataAdapter(sqlQuery, oConnection);
            oAdapter.SelectCommand.Parameters.Add("@pm_id", System.Data.SqlDbType.Int).Value = pm_id;
            oAdapter.SelectCommand.Parameters.Add("@themen_id", System.Data.SqlDbType.Int).Value = themen_id;
            oAdapter.SelectCommand.Parameters.Add("@themengruppenThemaThemenID", System.Data.SqlDbType.Int).Value = themen_id;
            oAdapter.SelectCommand.Parameters.Add("@stichtag", System.Data.SqlDbType.DateTime).Value = pruefungsTermin;
            DataSet oDataSet = new DataSet();
            try {
                oAdapter.Fill(oDataSet, "FragenTable");
            } catch (Exception ex) {
                throw new Exception(sqlQuery + "\n" + ex.Message);
            }
            return oDataSet;
        }
    
        /// <summary>
        /// With frage_version greater than 0, exactly that version's texts are read; with 0 or
        /// less, the join to tblTNSondernutzungFrage returns texts of every version present there.
        /// </summary>
        public DataSet getFragetextByFrageSprache(int frage_id, int frage_version, int sprache_id) {
            string sqlQuery = string.Empty;
            if (frage_version > 0) {
                sqlQuery = "select * from tblTNSondernutzungFragetext where Frage_ID = @frage_ID and Frage_version = @frage_version and SelectedCultureParay = @sprache and bDeleted=0 ORDER BY inr";
            } else {
                sqlQuery = "select * from tblTNSondernutzungFragetext FT inner join tblTNSondernutzungFrage F on F.Frage_ID = FT.Frage_ID and F.Frage_Version = FT.Frage_version where FT.Frage_ID = @frage_ID and SelectedCultureParay = @sprache and bDeleted=0 ORDER BY inr";
            }
            SqlConnection oConnection = this.getConnection();
            SqlDataAdapter oAdapter = new SqlDataAdapter(sqlQuery, oConnection);
            oAdapter.SelectCommand.Parameters.Add("@frage_ID", System.Data.SqlDbType.Int).Value = frage_id;
            // The version parameter is added only when the query text references it.
            if (frage_version > 0) {
                oAdapter.SelectCommand.Parameters.Add("@frage_version", System.Data.SqlDbType.Int).Value = frage_version;
            }
            oAdapter.SelectCommand.Parameters.Add("@sprache", System.Data.SqlDbType.Int).Value = sprache_id;
            DataSet oDataSet = new DataSet();
            try {
                // Deleted texts (bDeleted=1) are excluded and the rest come back in inr order.
                oAdapter.Fill(oDataSet, "FragetextTable");
            } catch (Exception ex) {
                throw new Exception(sqlQuery + "\n" + ex.Message);
            }
            return oDataSet;
        }
    
        /// <summary>
        /// Returns the exam model row only if it is valid on the exam date; an empty table means no
        /// valid model for that id and date.
        /// </summary>
        public DataSet getPruefungsmodell(int pm_id, DateTime pruefungsTermin) {
            string sqlQuery = "select * from tblSNPruefungsmodell WHERE id=@pm_id AND dtVon <= @stichtag AND (dtBis IS NULL OR dtBis > @stichtag)";
            SqlConnection oConnection = this.getConnection();
            SqlDataAdapter oAdapter = new SqlDataAdapter(sqlQuery, oConnection);
            oAdapter.SelectCommand.Parameters.Add("@pm_id", System.Data.SqlDbType.Int).Value = pm_id;
            oAdapter.SelectCommand.Parameters.Add("@stichtag", System.Data.SqlDbType.DateTime).Value = pruefungsTermin;
            DataSet oDataSet = new DataSet();
            try {
                oAdapter.Fill(oDataSet, "PruefungsmodellTable");
            } catch (Exception ex) {
                throw new Exception(sqlQuery + "\n" + ex.Message);
            }
            return oDataSet;
        }
    
        /// <summary>
        /// hasBild chooses questions with video_chapter above 0 or exactly 0, then keeps only rows
        /// with difficulty class 1 whose question has no row in the requested class.
        /// </summary>
        public DataSet getAlternativeFragen(int themen_id, bool hasBild, int schwierigkeitsklassen_id, DateTime pruefungsTermin) {
            string sqlQuery = "select * from tblTNSondernutzungFrage F inner join tblSNKatalogFrageThemagruppe KF on KF.Frage_ID = F.Frage_ID inner join tblSNThemagruppenThema TT ON TT.Thema_id = @themen_id and TT.themagruppen_id = KF.Thematgruppen_ID inner join tblSondernutzunName SN ON SN.id = F.SondernutzungID where ";
            if(hasBild) {
                sqlQuery+= "video_chapter > 0 AND ";
            } else {
                sqlQuery+= "(video_chapter = 0) AND ";
            }
            // Example: with schwierigkeitsklassen_id 3, a question that has any row in class 3 is
            // dropped entirely, even if another of its rows is in class 1.
            sqlQuery+="F.Frage_ID not in (Select Frage_ID from tblTNSondernutzungFrage where inSchwierigkeitsklassen = @schwierigkeitsklasse) AND F.dtVon <= @stichtag and (F.dtBis is null or F.dtBis > @stichtag) and (sondernutzungDtUntil is null or sondernutzungDtUntil <= @stichtag) and inSchwierigkeitsklassen = 1 order by sondernutzungID, sondernutzungVersion, Frage_ID, Frage_version";
            SqlConnection oConnection = this.getConnection();
            SqlDataAdapter oAdapter = new SqlDataAdapter(sqlQuery, oConnection);
            oAdapter.SelectCommand.Parameters.Add("@themen_id", System.Data.SqlDbType.Int).Value = themen_id;
            oAdapter.SelectCommand.Parameters.Add("@schwierigkeitsklasse", System.Data.SqlDbType.Int).Value = schwierigkeitsklassen_id;
            oAdapter.SelectCommand.Parameters.Add("@stichtag", System.Data.SqlDbType.DateTime).Value = pruefungsTermin;
            DataSet oDataSet = new DataSet();
            try {
                oAdapter.Fill(oDataSet, "FragenTable");
            } catch (Exception ex) {
                throw new Exception(sqlQuery + "\n" + ex.Message);
            }
            return oDataSet;
        }
    
        /// <summary>
        /// Same selection as getAlternativeFragen without the video_chapter condition; with no
        /// ORDER BY, the row order is whatever the server returns.
        /// </summary>
        public DataSet getAlternativeSchwierigFragen(int themen_id, int schwierigkeitsklassen_id, DateTime pruefungsTermin) {
            string sqlQuery = "select * from tblTNSondernutzungFrage F inner join tblSNKatalogFrageThemagruppe KF on KF.Frage_ID = F.Frage_ID inner join tblSNThemagruppenThema TT ON TT.Thema_id = @themen_id and TT.themagruppen_id = KF.Thematgruppen_ID inner join tblSondernutzunName SN ON SN.id = F.SondernutzungID where F.Frage_ID not in (Select Frage_ID from tblTNSondernutzungFrage where inSchwierigkeitsklassen = @schwierigkeitsklasse) AND F.dtVon <= @stichtag AND (F.dtBis is null OR F.dtBis > @stichtag) AND (SN.dtUntil is null OR SN.dtUntil <= @stichtag) AND inSchwierigkeitsklassen = 1";
            SqlConnection oConnection = this.getConnection();
            SqlDataAdapter oAdapter = new SqlDataAdapter(sqlQuery, oConnection);
            oAdapter.SelectCommand.Parameters.Add("@themen_id", System.Data.SqlDbType.Int).Value = themen_id;
            oAdapter.SelectCommand.Parameters.Add("@schwierigkeitsklasse", System.Data.SqlDbType.Int).Value = schwierigkeitsklassen_id;
            oAdapter.SelectCommand.Parameters.Add("@stichtag", System.Data.SqlDbType.DateTime).Value = pruefungsTermin;
            DataSet oDataSet = new DataSet();
            try {
                oAdapter.Fill(oDataSet, "FragenTable");
            } catch (Exception ex) {
                throw new Exception(sqlQuery + "\n" + ex.Message);
            }
            return oDataSet;
        }
    
        /// <summary>
        /// Reads the questions assigned to one class of one exam model version; exact key match, no
        /// date filter.
        /// </summary>
        public DataSet getPMKlassenEntries(int pm_id, int pm_version, int klassen_id) {
            string sqlQuery = "SELECT pm_id, pm_version, klassen_id, Frage_ID, Frage_version FROM tblSNPruefungsmodellInhalt WHERE pm_id = @pm_id AND pm_version = @pm_version AND klassen_id = @klassen_id";
            SqlConnection oConnection = this.getConnection();
            SqlDataAdapter oAdapter = new SqlDataAdapter(sqlQuery, oConnection);
            oAdapter.SelectCommand.Parameters.Add("@pm_id", System.Data.SqlDbType.Int).Value = pm_id;
            oAdapter.SelectCommand.Parameters.Add("@pm_version", System.Data.SqlDbType.Int).Value = pm_version;
            oAdapter.SelectCommand.Parameters.Add("@klassen_id", System.Data.SqlDbType.Int).Value = klassen_id;
            DataSet oDataSet = new DataSet();
            try {
                oAdapter.Fill(oDataSet, "Table");
            } catch (Exception ex) {
                throw new Exception(sqlQuery + "\n" + ex.Message);
            }
            return oDataSet;
        }
    
        /// <summary>
        /// Returns the classes of an exam model that are valid on the exam date; AddWithValue
        /// infers the parameter type (DateTime) from the value.
        /// </summary>
        public DataSet GetPMKlassenByPMID(int pm_id, DateTime dtPruefTermin) {
            string sqlQuery = "Select * from tblSNPruefungsmodellKlassen where pm_id = @pm_id AND klassen_dtVon <= @stichtag AND (klassen_dtBis IS NULL OR klassen_dtBis > @stichtag)";
            SqlConnection oConnection = this.getConnection();
            SqlDataAdapter oAdapter = new SqlDataAdapter(sqlQuery, oConnection);
            oAdapter.SelectCommand.Parameters.Add("@pm_id", System.Data.SqlDbType.Int).Value = pm_id;
            oAdapter.SelectCommand.Parameters.AddWithValue("@stichtag", dtPruefTermin);
            DataSet oDataSet = new DataSet();
            try {
                oAdapter.Fill(oDataSet, "PMKlassenTabele");
            } catch (Exception ex) {
                throw new Exception(sqlQuery + "\n" + ex.Message);
            }
            return oDataSet;
        }
    
        /// <summary>
        /// With frage_version greater than 0, that exact version is read; otherwise the subquery
        /// picks the highest version valid on the exam date.
        /// </summary>
        public DataSet getFrageDetails(int frage_id, int frage_version, DateTime pruefungsTermin) {
            string sqlQuery;
            if (frage_version > 0) {
                sqlQuery = "select * from tblTNSondernutzungFrage, tblSondernutzunName where Frage_ID = @frage_id and Frage_version = @frage_version and sondernutzungID = id and sondernutzungDtUntil <= @stichtag";
            } else {
                // The subquery also requires SN.id to match the outer row's sondernutzungID, tying
                // the chosen version to the joined special-use row.
                sqlQuery = "select * from tblTNSondernutzungFrage F, tblSondernutzunName SN where F.Frage_ID = @frage_id and F.Frage_version = (SELECT MAX(Frage_version) FROM tblTNSondernutzungFrage WHERE dtVon <= @stichtag AND (dtBis IS NULL OR dtBis > @stichtag) AND Frage_ID = @frage_id AND SN.id = F.sondernutzungID) and F.sondernutzungID = id and sondernutzungDtUntil <= @stichtag"; 
            }
            SqlConnection oConnection = this.getConnection();
            SqlDataAdapter oAdapter = new SqlDataAdapter(sqlQuery, oConnection);
            oAdapter.SelectCommand.Parameters.Add("@frage_id", System.Data.SqlDbType.Int).Value = frage_id;
            if (frage_version > 0) {
                oAdapter.SelectCommand.Parameters.Add("@frage_version", System.Data.SqlDbType.Int).Value = frage_version;
            }
            // Both query variants use @stichtag, so it is added in either case, unlike
            // @frage_version.
            oAdapter.SelectCommand.Parameters.AddWithValue("@stichtag", pruefungsTermin);
            DataSet oDataSet = new DataSet();
            try {
                oAdapter.Fill(oDataSet, "FragenTable");
            } catch (Exception ex) {
                throw new Exception(sqlQuery + "\n" + ex.Message);
            }
            return oDataSet;
        }

        /// <summary>
        /// Returns the follow-up questions of one exact main question version that are valid on the
        /// exam date, never DGS questions, ordered by inr within each main question.
        /// </summary>
        public DataSet getZusatzfragen(int frage_id, int frage_version, DateTime pruefungsTermin) {
            string sqlQuery = "SELECT distinct dtVon, dtBis, sondernutzungID, sondernutzungVersion, hauptfrage_id, hauptfrage_version, Frage_Id, Frage_version, in_pool, bIstDGSFrage, inr, inSchwierigkeitsklassen, bTrennerSNZusatzFrage, sondernutzungDtUntil FROM tblTNSondernutzungFrage F, tblSondernutzunName SN WHERE hauptFrage_ID = @frage_id AND hauptFrage_version = @frage_version AND F.sondernutzungID = SN.id and F.dtVon <= @stichtag AND (F.dtBis IS NULL OR F.dtBis > @stichtag) AND F.bIstDGSFrage=0 ORDER BY sondernutzungID, sondernutzungVersion, hauptfrage_id, hauptfrage_version, inr";
            SqlConnection oConnection = this.getConnection();
            SqlDataAdapter oAdapter = new SqlDataAdapter(sqlQuery, oConnection);
            oAdapter.SelectCommand.Parameters.Add("@frage_id", System.Data.SqlDbType.Int).Value = frage_id;
            oAdapter.SelectCommand.Parameters.Add("@frage_version", System.Data.SqlDbType.Int).Value = frage_version;
            oAdapter.SelectCommand.Parameters.Add("@stichtag", System.Data.SqlDbType.DateTime).Value = pruefungsTermin;
            DataSet oDataSet = new DataSet();
            try {
                oAdapter.Fill(oDataSet, "FragenTable");
            } catch (Exception ex) {
                throw new Exception(sqlQuery + "\n" + ex.Message);
            }
            return oDataSet;
        }

        /// <summary>
        /// Returns the topic group id of a topic, or 0 when no row matches or the read fails; with
        /// onlyValidElements, only assignments valid on the exam date count.
        /// </summary>
        public int GetThemagruppenIDByThemenId(int themen_ID, bool onlyValidElements, DateTime pruefungsTermin) {
            SqlDataReader oDataReader = null;
            int returnValue = 0;
            SqlCommand oCommand;
            string sqlQuery = "SELECT Themagruppen_ID FROM tblSNThemagruppenThema WHERE Thema_ID = @Thema_ID";
            if (onlyValidElements) {
                sqlQuery = "SELECT Themagruppen_ID FROM tblSNThemagruppenThema WHERE Thema_ID = @Thema_ID AND dtGueltigAb <= @stichtag AND (dtGueltigBis IS NULL OR dtGueltigBis > @stichtag)";
            }
            SqlConnection oConnection = this.getConnection();
            try {
                oCommand = new SqlCommand(sqlQuery, oConnection);
                oCommand.Parameters.AddWithValue("@Thema_ID", themen_ID);
                // @stichtag is added only for the variant whose SQL uses it.
                if(onlyValidElements) {
                    oCommand.Parameters.AddWithValue("@stichtag", pruefungsTermin);
                }
                oDataReader = oCommand.ExecuteReader();
                // Each row overwrites the result, so the last row read wins: rows 4 then 7 return
                // 7, and with no ORDER BY which row comes last is up to the server.
                while (oDataReader.Read() == true) {
                    // A NULL column gives an empty string, int.Parse throws, and the catch returns
                    // the value read so far.
                    returnValue = int.Parse(oDataReader[0].ToString());
                }
                return returnValue;
            } catch (Exception ex) {
                // Errors are only written to the console; the caller sees just the fallback value.
                System.Console.WriteLine("Fehler ist aufgetreten" + ex.StackTrace);
                return returnValue;
            } finally {
                // The reader must be closed here because the shared connection stays open and a
                // later command on it would otherwise fail while this reader is still open.
                if (oDataReader != null) {
                    oDataReader.Close();
                }
                this.CloseConnection();
            }
        }

        /// <summary>
        /// Disposes the designer container only for an explicit Dispose; the static connection is
        /// left alone because other instances share it.
        /// </summary>
        protected override void Dispose(bool disposing) {
            if (disposing && components != null) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Creates the components container that Dispose releases.
        /// </summary>
        private void InitializeComponent() {
            components = new System.ComponentModel.Container();
        }
    }
}
