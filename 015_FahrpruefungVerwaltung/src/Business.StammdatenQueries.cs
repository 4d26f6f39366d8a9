/*
 * Runs queries and a few writes against a SQL Server database through the shared getConnection,
 * and returns query results as a DataSet whose table carries a fixed name per method. Three
 * statistics methods build their SQL from ResourceStrings fragments and splice in optional values
 * from a Hashtable of constraints; the other methods mostly bind their arguments as SqlParameters.
 * Most methods wrap a failed fill or command in a new Exception whose message starts with the SQL
 * text. The scalar lookups getMaxDateForLogMessage and getKurzzeichenForKlassenId instead log the
 * error through ServiceLogger and return a fallback value. The white-list methods and the
 * Temp_Fragen methods write to tables that GetWhiteList and GetStatistikFromTempFragen read back.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;
using GARTELIX.Global;

namespace FahrpruefungVerwaltung
{
    #region gDefine

    #endregion gDefine

    /// <summary>
    /// Summary description for Business.
    /// </summary>
    public partial class Business : System.ComponentModel.Component
    {
        /// <summary>
        /// Builds one SQL statement by appending resource-string fragments in a fixed order: a head
        /// fragment, fixed middle fragments, one fragment per constraint key present, and two fixed
        /// closing fragments. Each present key adds its value's ToString() text between a prefix
        /// and a suffix fragment. The order of the appends must stay as it is, because the pieces
        /// only form valid SQL together. constraints must not be null, because ContainsKey is
        /// called on it directly.
        /// </summary>
        public DataSet GetStatistikQuoten(Hashtable constraints)
        {
            string sql = ResourceStrings.GetString(-2118751779);
            // Optional constraint; when the key is absent, nothing is added and the statement goes
            // straight on to the fixed fragments.
            if (constraints.ContainsKey(ResourceStrings.GetString(-2118751797)))
            {
                sql = sql + ResourceStrings.GetString(-2118751824) + constraints[ResourceStrings.GetString(-2118751797)].ToString() + ResourceStrings.GetString(-2118740602);
            }
            sql += ResourceStrings.GetString(-2118750326);
            sql += ResourceStrings.GetString(-2118758056);
            // This is the only constraint with an else branch. When the key is missing, a fixed
            // fallback fragment takes the place of the caller's value, so this part of the
            // statement is always present.
            if (constraints.ContainsKey(ResourceStrings.GetString(-2118716192)))
            {
                sql = sql + ResourceStrings.GetString(-2118751699) + constraints[ResourceStrings.GetString(-2118716192)].ToString() + ResourceStrings.GetString(-2118740602);
            }
            else
            {
                sql += ResourceStrings.GetString(-2118751735);
            }
            if (constraints.ContainsKey(ResourceStrings.GetString(-2118751607)))
            {
                sql = sql + ResourceStrings.GetString(-2118750854) + constraints[ResourceStrings.GetString(-2118751607)].ToString() + ResourceStrings.GetString(-2118750912);
            }
            // This fragment takes two values but checks only the first key. The second key must
            // also be set whenever the first is, because a missing Hashtable key yields null and
            // the ToString() call on it throws NullReferenceException.
            if (constraints.ContainsKey(ResourceStrings.GetString(-2118750918)))
            {
                sql = sql + ResourceStrings.GetString(-2118757993) + constraints[ResourceStrings.GetString(-2118750918)].ToString() + ResourceStrings.GetString(-2118750797) + constraints[ResourceStrings.GetString(-2118751120)].ToString() + ResourceStrings.GetString(-2118751141);
            }
            if (constraints.ContainsKey(ResourceStrings.GetString(-2118751512)))
            {
                sql = sql + ResourceStrings.GetString(-2118758362) + constraints[ResourceStrings.GetString(-2118751512)].ToString() + ResourceStrings.GetString(-2118758184);
            }
            // Like the block above, this reads a second key that it never checks; both keys must
            // be supplied together.
            if (constraints.ContainsKey(ResourceStrings.GetString(-2118751168)))
            {
                sql = sql + ResourceStrings.GetString(-2118758191) + constraints[ResourceStrings.GetString(-2118751168)].ToString() + ResourceStrings.GetString(-2118751011) + constraints[ResourceStrings.GetString(-2118751068)].ToString() + ResourceStrings.GetString(-2118751085);
            }
            // The two closing fragments come after all the optional conditions, so any new
            // condition must be appended before them.
            sql += ResourceStrings.GetString(-2118757506);
            sql += ResourceStrings.GetString(-2118757377);
            SqlConnection conn = getConnection();
            SqlDataAdapter dataAdapter = new SqlDataAdapter(sql, conn);
            DataSet ds = new System.Data.DataSet();
            try
            {
                // Fill names the resulting table "ROOT"; callers read it by that name or as
                // Tables[0].
                dataAdapter.Fill(ds, "ROOT");
            }
            catch (Exception ex)
            {
                // The rethrown message puts the complete generated SQL in front of the database
                // error, so the exact failing statement can be seen. The new exception does not
                // carry the original as its inner exception.
                throw new Exception(sql + " : " + ex.Message);
            }
            return ds;
        }

        public DataSet GetAnzahlPruefungenZeitraum(Hashtable constraints)
        {
            string sql = ResourceStrings.GetString(-2118751779);
            if (constraints.ContainsKey(ResourceStrings.GetString(-2118751797)))
            {
                sql = sql + ResourceStrings.GetString(-2118751824) + constraints[ResourceStrings.GetString(-2118751797)].ToString() + ResourceStrings.GetString(-2118740602);
            }
            sql += ResourceStrings.GetString(-2118757464);
            sql += ResourceStrings.GetString(-2118757856);
            // As in GetStatistikQuoten, a missing key falls back to a fixed fragment, so this part
            // of the statement always exists.
            if (constraints.ContainsKey(ResourceStrings.GetString(-2118716192)))
            {
                sql = sql + ResourceStrings.GetString(-2118751699) + constraints[ResourceStrings.GetString(-2118716192)].ToString() + ResourceStrings.GetString(-2118740602);
            }
            else
            {
                sql += ResourceStrings.GetString(-2118751735);
            }
            if (constraints.ContainsKey(ResourceStrings.GetString(-2118751607)))
            {
                sql = sql + ResourceStrings.GetString(-2118750854) + constraints[ResourceStrings.GetString(-2118751607)].ToString() + ResourceStrings.GetString(-2118750912);
            }
            // The second key read here is not checked, so callers must set both keys of the pair
            // or ToString() throws on null.
            if (constraints.ContainsKey(ResourceStrings.GetString(-2118751168)))
            {
                sql = sql + ResourceStrings.GetString(-2118758191) + constraints[ResourceStrings.GetString(-2118751168)].ToString() + ResourceStrings.GetString(-2118751011) + constraints[ResourceStrings.GetString(-2118751068)].ToString() + ResourceStrings.GetString(-2118751085);
            }
            if (constraints.ContainsKey(ResourceStrings.GetString(-2118751512)))
            {
                sql = sql + ResourceStrings.GetString(-2118757041) + constraints[ResourceStrings.GetString(-2118751512)].ToString() + ResourceStrings.GetString(-2118757085);
            }
            // This fixed fragment separates the first group of optional conditions from the
            // two-value pair below. Moving either group across it changes which part of the
            // statement the pair ends up in.
            sql += ResourceStrings.GetString(-2118757090);
            if (constraints.ContainsKey(ResourceStrings.GetString(-2118750918)))
            {
                sql = sql + ResourceStrings.GetString(-2118756880) + constraints[ResourceStrings.GetString(-2118750918)].ToString() + ResourceStrings.GetString(-2118750797) + constraints[ResourceStrings.GetString(-2118751120)].ToString() + ResourceStrings.GetString(-2118756991);
            }
            // The closing fragment ends the statement and must stay last.
            sql += ResourceStrings.GetString(-2118757259);

            SqlConnection conn = getConnection();
            SqlDataAdapter dataAdapter = new SqlDataAdapter(sql, conn);
            DataSet ds = new System.Data.DataSet();
            try
            {
                dataAdapter.Fill(ds, "ROOT");
            }
            catch (Exception ex)
            {
                throw new Exception(sql + " : " + ex.Message);
            }
            return ds;
        }

        /// <summary>
        /// Returns every PLZ/Ort row unfiltered, in a table named "PLZ_Ort".
        /// </summary>
        public DataSet GetAllFromPLZOrt()
        {
            string sql = "SELECT PLZ, Ort FROM PLZ_Ort";

            SqlConnection conn = getConnection();
            SqlDataAdapter dataAdapter = new SqlDataAdapter(sql, conn);
            DataSet ds = new System.Data.DataSet();
            try
            {
                dataAdapter.Fill(ds, "PLZ_Ort");
            }
            catch (Exception ex)
            {
                throw new Exception(sql + " : " + ex.Message);
            }
            return ds;
        }

        /// <summary>
        /// Matches the PLZ column exactly against the caller's string, sent as VarChar. No row
        /// found gives an empty "Filtered_PLZ_Ort" table, not an exception.
        /// </summary>
        public DataSet GetPLZOrtByPLZ(string pplz)
        {
            string sql = "SELECT PLZ, Ort FROM PLZ_Ort WHERE Plz=@plz";

            SqlConnection conn = getConnection();
            SqlDataAdapter dataAdapter = new SqlDataAdapter(sql, conn);

            dataAdapter.SelectCommand.Parameters.Add("@plz", System.Data.SqlDbType.VarChar).Value = pplz;

            DataSet ds = new System.Data.DataSet();
            try
            {
                dataAdapter.Fill(ds, "Filtered_PLZ_Ort");
            }
            catch (Exception ex)
            {
                throw new Exception(sql + " : " + ex.Message);
            }
            return ds;
        }

        public DataSet GetAllFromAntragKandidatPersonenstammdaten()
        {
            string sql = "SELECT Antrag_ID, Nachname, Vorname, Zweitname, Drittname, Geburtsdatum FROM Antrag_Kandidat_Personenstammdaten";

            SqlConnection conn = getConnection();
            SqlDataAdapter dataAdapter = new SqlDataAdapter(sql, conn);
            DataSet ds = new System.Data.DataSet();
            try
            {
                dataAdapter.Fill(ds, "Kandidatenliste");
            }
            catch (Exception ex)
            {
                throw new Exception(sql + " : " + ex.Message);
            }
            return ds;
        }

        /// <summary>
        /// Returns the personal data for a single Antrag_ID. AddWithValue infers the Int parameter
        /// type from the int argument.
        /// </summary>
        public DataSet GetAllFromAntragKandidatPersonenstammdatenForAntragID(int antragId)
        {
            string sql = "SELECT Antrag_ID, Nachname, Vorname, Zweitname, Drittname, Geburtsdatum FROM Antrag_Kandidat_Personenstammdaten WHERE Antrag_ID=@antragid";
            SqlConnection conn = getConnection();
            SqlDataAdapter dataAdapter = new SqlDataAdapter(sql, conn);
            dataAdapter.SelectCommand.Parameters.AddWithValue("@antragid", antragId);
            DataSet ds = new System.Data.DataSet();
            try
            {
                dataAdapter.Fill(ds, "Kandidatenliste");
            }
            catch (Exception ex)
            {
                throw new Exception(sql + " : " + ex.Message);
            }
            return ds;
        }

        /// <summary>
        /// An empty search string returns every row, unsorted. A non-empty string becomes a LIKE
        /// pattern exactly as the caller passed it, so the caller supplies any wildcards. pstrsuche
        /// must not be null, because Length is read directly.
        /// </summary>
        public DataSet GetAllFromAntragKandidatPersonenstammdatenWithFilter(string pstrsuche)
        {
            string sql = "SELECT Antrag_ID, Nachname, Vorname, Zweitname, Drittname, Geburtsdatum FROM Antrag_Kandidat_Personenstammdaten ";

            SqlConnection conn = getConnection();
            if (pstrsuche.Length > 0)
            {
                sql = sql + " WHERE Nachname LIKE @suche";
                // A sort by Nachname is added only when the pattern has no '%'. For example,
                // "Meyer" gets ORDER BY Nachname, while "Mey%" comes back in whatever order the
                // server returns.
                if (!pstrsuche.Contains("%"))
                {
                    sql = sql + " ORDER BY Nachname";
                }
            }
            SqlDataAdapter dataAdapter = new SqlDataAdapter(sql, conn);
            // The parameter is added only when the WHERE clause referencing @suche was added
            // above. Both checks must stay in step, or the command has a parameter without a
            // placeholder or a placeholder without a parameter.
            if (pstrsuche.Length > 0)
            {
                dataAdapter.SelectCommand.Parameters.Add("@suche", System.Data.SqlDbType.VarChar).Value = pstrsuche;
            }
            DataSet ds = new System.Data.DataSet();
            try
            {
                dataAdapter.Fill(ds, "Kandidatenliste");
            }
            catch (Exception ex)
            {
                throw new Exception(sql + " : " + ex.Message);
            }
            return ds;
        }

        /// <summary>
        /// Joins Fragen_Antwort to Fragen_Antwort_Punkte on Antwort_ID, giving the points and
        /// correct flag of every answer of one question version.
        /// </summary>
        public DataSet GetFrageAntwortenPunkteByFragenID(int frageID, int frageVersion)
        {
            string sql = "SELECT fap.Antwort_ID, fap.Punkte, fap.Richtig FROM Fragen_Antwort inner join Fragen_Antwort_Punkte fap on Fragen_Antwort.Antwort_ID = fap.Antwort_ID WHERE Fragen_ID=@id and Fragen_Version = @version";

            SqlConnection conn = getConnection();
            SqlDataAdapter dataAdapter = new SqlDataAdapter(sql, conn);
            dataAdapter.SelectCommand.Parameters.AddWithValue("@id", frageID);
            dataAdapter.SelectCommand.Parameters.AddWithValue("@version", frageVersion);
            DataSet ds = new System.Data.DataSet();
            try
            {
                dataAdapter.Fill(ds, "Fragen_Punkte_Richtig");
            }
            catch (Exception ex)
            {
                throw new Exception(sql + " : " + ex.Message);
            }
            return ds;
        }

        /// <summary>
        /// Returns every column of all Pruefungsfrage rows that belong to one exam (Pruefung_ID).
        /// </summary>
        public DataSet GetPruefungsfrageByPTheorieID(int pTheorieID)
        {
            string sql = "SELECT * FROM Pruefungsfrage WHERE Pruefung_ID=@pTheorieID";

            SqlConnection conn = getConnection();
            SqlDataAdapter dataAdapter = new SqlDataAdapter(sql, conn);
            dataAdapter.SelectCommand.Parameters.Add("@pTheorieID", System.Data.SqlDbType.Int).Value = pTheorieID;
            DataSet ds = new System.Data.DataSet();
            try
            {
                dataAdapter.Fill(ds, "ROOT");
            }
            catch (Exception ex)
            {
                throw new Exception(sql + " : " + ex.Message);
            }
            return ds;
        }

        /// <summary>
        /// Narrower form of GetPruefungsfrageByPTheorieID that returns only the question row id and
        /// Klassen_ID for each question of the exam.
        /// </summary>
        public DataSet GetKlassenIDsFromPruefungsfrageByPTheorieID(int pTheorieID)
        {
            string sql = "SELECT Pruefungsfrage_ID,Klassen_ID FROM Pruefungsfrage WHERE Pruefung_ID=@pTheorieID";

            SqlConnection conn = getConnection();
            SqlDataAdapter dataAdapter = new SqlDataAdapter(sql, conn);
            dataAdapter.SelectCommand.Parameters.Add("@pTheorieID", System.Data.SqlDbType.Int).Value = pTheorieID;
            DataSet ds = new System.Data.DataSet();
            try
            {
                dataAdapter.Fill(ds, "ROOT");
            }
            catch (Exception ex)
            {
                throw new Exception(sql + " : " + ex.Message);
            }
            return ds;
        }

        /// <summary>
        /// Looks up the stored file name of one Fragendokumentation entry. The id is bound as
        /// BigInt to match the long argument.
        /// </summary>
        public DataSet GetFilenameByID(long pID)
        {
            string sql = "SELECT Filename FROM Fragendokumentation WHERE Fragendokumentation_ID=@fragendok";
            SqlConnection conn = getConnection();
            SqlDataAdapter dataAdapter = new SqlDataAdapter(sql, conn);
            dataAdapter.SelectCommand.Parameters.Add("@fragendok", System.Data.SqlDbType.BigInt).Value = pID;
            DataSet ds = new System.Data.DataSet();
            try
            {
                dataAdapter.Fill(ds, "DokDat");
            }
            catch (Exception ex)
            {
                throw new Exception(sql + " : " + ex.Message);
            }
            return ds;
        }

        /// <summary>
        /// Matches only rows with file type 'MP4', the given Storeart, and no Loeschdatum, so rows
        /// marked deleted are left out.
        /// </summary>
        public DataSet GetDgsVideoInfosById(int frageId, string typ)
        {
            string sql = "SELECT * FROM DGS_Fragen WHERE Frage_ID=@fragenid";
            sql += " AND Filetyp = 'MP4'";
            sql += " and Storeart = @typ ";
            sql += " and Loeschdatum IS NULL";

            SqlConnection conn = getConnection();
            SqlDataAdapter dataAdapter = new SqlDataAdapter(sql, conn);
            dataAdapter.SelectCommand.Parameters.Add("@fragenid", System.Data.SqlDbType.Int).Value = frageId;
            dataAdapter.SelectCommand.Parameters.Add("@typ", System.Data.SqlDbType.NVarChar).Value = typ;
            DataSet ds = new System.Data.DataSet();
            try
            {
                dataAdapter.Fill(ds, "DGS_Videos");
            }
            catch (Exception ex)
            {
                throw new Exception(sql + " : " + ex.Message);
            }
            return ds;
        }

        /// <summary>
        /// Leaves out standard users. A row counts as a standard user only when Standardbenutzer is
        /// 1 or more; NULL, 0 and negative values are all listed.
        /// </summary>
        public DataSet GetAllFromFPVBenutzer()
        {
            string sql = "SELECT FPV_Benutzer_ID, Anzeigename, FPV_Benutzer_Rolle_ID, Aktiv FROM FPV_Benutzer WHERE Standardbenutzer IS NULL OR Standardbenutzer < 1";

            SqlConnection conn = getConnection();
            SqlDataAdapter dataAdapter = new SqlDataAdapter(sql, conn);
            DataSet ds = new System.Data.DataSet();
            try
            {
                dataAdapter.Fill(ds, "FPVBenutzer");
            }
            catch (Exception ex)
            {
                throw new Exception(sql + " : " + ex.Message);
            }
            return ds;
        }

        /// <summary>
        /// Returns a user's role id. The ids -1 and -2 map directly to the fixed roles 7 and 8
        /// without touching the database. Any other id is looked up through
        /// getBenutzerWithBenutzerID. The result is -1 when no row is found, so callers cannot tell
        /// an unknown user from a role id of -1.
        /// </summary>
        public int getBenutzerRolleByID(int pid)
        {
            if (pid == -1)
            {
                //#1925: I84 KIAI
                return 7;
            }
            else if (pid == -2)
            {
                //#1925: I84 KIAI
                return 8;
            }
            else
            {
                DataSet ds = getBenutzerWithBenutzerID(pid);
                if (ds != null && ds.Tables.Count > 0 && ds.Tables[0].Rows.Count > 0)
                {
                    // Reads the aliased "Rolle" column of the first row. A NULL role turns into an
                    // empty string, and int.Parse then throws FormatException, which reaches the
                    // caller.
                    return int.Parse(ds.Tables[0].Rows[0]["Rolle"].ToString());
                }
            }
            return -1;
        }

        /// <summary>
        /// Returns only the role column, aliased as [Rolle], for one FPV_Benutzer_ID;
        /// getBenutzerRolleByID depends on that alias.
        /// </summary>
        public DataSet getBenutzerWithBenutzerID(int pid)
        {
            string sql = "SELECT b.FPV_Benutzer_Rolle_ID as [Rolle] FROM FPV_Benutzer b WHERE FPV_Benutzer_ID=@fpvid";

            SqlConnection conn = getConnection();
            SqlDataAdapter dataAdapter = new SqlDataAdapter(sql, conn);
            dataAdapter.SelectCommand.Parameters.Add("@fpvid", System.Data.SqlDbType.Int).Value = pid;
            DataSet ds = new System.Data.DataSet();
            try
            {
                dataAdapter.Fill(ds, "FPVBenutzer");
            }
            catch (Exception ex)
            {
                throw new Exception(sql + " : " + ex.Message);
            }
            return ds;
        }

        /// <summary>
        /// Same single-column [Rolle] result as getBenutzerWithBenutzerID, but keyed on
        /// Seriennummer. The serial number is converted to int before it is bound.
        /// </summary>
        public DataSet getBenutzerWithSeriennummer(UInt64 seriennummer)
        {
            string sql = "SELECT b.FPV_Benutzer_Rolle_ID as [Rolle] FROM FPV_Benutzer b WHERE Seriennummer=@seriennummer";

            SqlConnection conn = getConnection();
            SqlDataAdapter dataAdapter = new SqlDataAdapter(sql, conn);
            dataAdapter.SelectCommand.Parameters.AddWithValue("@seriennummer", (int)seriennummer);
            DataSet ds = new System.Data.DataSet();
            try
            {
                dataAdapter.Fill(ds, "FPVBenutzer");
            }
            catch (Exception ex)
            {
                throw new Exception(sql + " : " + ex.Message);
            }
            return ds;
        }

        /// <summary>
        /// Current entries for a subsystem are those without an UntilDate. The result holds zero
        /// rows if none is open, and more than one if several are open.
        /// </summary>
        public DataSet getTeilSystemeVersionenWithKennung(string pkennung)
        {
            string sql = "SELECT TeilSystem_Kennung,Komponenten_Version,InstalledSince FROM TeilSysteme WHERE TeilSystem_Kennung=@teilsys AND UntilDate IS NULL";

            SqlConnection conn = getConnection();
            SqlDataAdapter dataAdapter = new SqlDataAdapter(sql, conn);
            dataAdapter.SelectCommand.Parameters.Add("@teilsys", System.Data.SqlDbType.VarChar).Value = pkennung;
            DataSet ds = new System.Data.DataSet();
            try
            {
                dataAdapter.Fill(ds, "VersionsCheck");
            }
            catch (Exception ex)
            {
                throw new Exception(sql + " : " + ex.Message);
            }
            return ds;
        }

        /// <summary>
        /// Counterpart of getTeilSystemeVersionenWithKennung that lists only closed entries, oldest
        /// UntilDate first, together with the reason each one was closed.
        /// </summary>
        public DataSet getVeralteteTeilsystemeWithKennung(string pkennung)
        {
            string sql = "SELECT TeilSystem_Kennung,Komponenten_Version,InstalledSince, UntilDate, UntilReason FROM TeilSysteme WHERE TeilSystem_Kennung=@teilsys AND UntilDate IS NOT NULL ORDER BY UntilDate";

            SqlConnection conn = getConnection();
            SqlDataAdapter dataAdapter = new SqlDataAdapter(sql, conn);
            dataAdapter.SelectCommand.Parameters.Add("@teilsys", System.Data.SqlDbType.VarChar).Value = pkennung;
            DataSet ds = new System.Data.DataSet();
            try
            {
                dataAdapter.Fill(ds, "VersionsCheck");
            }
            catch (Exception ex)
            {
                throw new Exception(sql + " : " + ex.Message);
            }
            return ds;
        }

        /// <summary>
        /// A null or empty kennung falls back to the fixed pattern '%fpv%'. Any other value is used
        /// as a LIKE pattern exactly as given, so a value without wildcards matches only that exact
        /// identifier.
        /// </summary>
        public DataSet GetAllFromTeilSystemeByKennung(string pKennung)
        {
            string sql = "SELECT TeilSystem_Kennung,Komponenten_Version,InstalledSince FROM TeilSysteme ";
            if (!string.IsNullOrEmpty(pKennung))
            {
                sql = sql + " WHERE TeilSystem_Kennung LIKE @kennung ";
            } else
            {
                sql = sql + " WHERE TeilSystem_Kennung LIKE '%fpv%' ";
            }
            SqlConnection conn = getConnection();
            SqlDataAdapter dataAdapter = new SqlDataAdapter(sql, conn);
            // The parameter is bound only in the branch whose SQL contains @kennung; the fallback
            // pattern is literal SQL text.
            if (!string.IsNullOrEmpty(pKennung))
            {
                dataAdapter.SelectCommand.Parameters.Add("@kennung", System.Data.SqlDbType.VarChar).Value = pKennung;
            }
            DataSet ds = new System.Data.DataSet();
            try
            {
                dataAdapter.Fill(ds, "VersionsCheck");
            }
            catch (Exception ex)
            {
                throw new Exception(sql + " : " + ex.Message);
            }
            return ds;
        }

        /// <summary>
        /// Formats the date as day without a leading zero, two-digit month and four-digit year,
        /// joined by literal dots. For example, day 5 of month 3 becomes "5.03." followed by the
        /// year.
        /// </summary>
        public string getFragenstandDatumFPVGUI()
        {
            return getFragenstandsDatum().ToString("d.MM.yyyy");
        }

        /// <summary>
        /// Works out the question-catalogue date in three steps, stopping at the first that
        /// succeeds. First it tries the system parameter read below. If that is empty or cannot be
        /// parsed, it uses the newest Frage_Versionen StartDate that is not in the future. If
        /// neither gives a value, it returns the current time. Every error is swallowed, so the
        /// method never throws.
        /// </summary>
        public DateTime getFragenstandsDatum()
        {
            try
            {
                try
                {
                    // An empty default is passed, so a missing parameter gives an empty string and
                    // falls through to the database lookup. DateTime.Parse uses the current
                    // culture.
                    string s = getSpecifiedSystemParameterAsString(GlobalStatics.SYSPARAM_KEY_PRV.FRAGENSTAND_NEU, GlobalStatics.SYSPARAM_TEILSYSTEME.ASSIST, string.Empty).Trim();
                    if(!string.IsNullOrEmpty(s))
                    {
                        return DateTime.Parse(s);
                    }
                } catch { }
                DataSet ds = GetFragenstandRowsForToday();
                // Both an empty result and an empty StartDate fall through to the DateTime.Now
                // return at the end.
                if( ds.Tables[0].Rows.Count > 0 && !string.IsNullOrEmpty(ds.Tables[0].Rows[0]["StartDate"].ToString()))
                {
                    return DateTime.Parse(ds.Tables[0].Rows[0]["StartDate"].ToString());
                }
            }
            catch
            {
            }

            return DateTime.Now;
        }

        /// <summary>
        /// TOP 1 with ORDER BY StartDate DESC and StartDate &lt;= now picks the newest version that
        /// has already started. Versions scheduled for later are skipped.
        /// </summary>
        private DataSet GetFragenstandRowsForToday()
        {
            string sql = "SELECT TOP 1 Frage_Kennung,Frage_Version,StartDate FROM Frage_Versionen WHERE StartDate<=@datum ORDER BY StartDate DESC";

            SqlConnection conn = getConnection();
            SqlDataAdapter dataAdapter = new SqlDataAdapter(sql, conn);
            dataAdapter.SelectCommand.Parameters.Add("@datum", System.Data.SqlDbType.DateTime).Value = DateTime.Now;
            DataSet ds = new System.Data.DataSet();
            try
            {
                dataAdapter.Fill(ds, "FrageVersionenDatum");
            }
            catch (Exception ex)
            {
                throw new Exception(sql + " : " + ex.Message);
            }
            return ds;
        }

        /// <summary>
        /// Returns true when at least one joined Antrag_Teststellung /
        /// Antrag_Teststellung_Kandidaten row for the application has all three flag columns
        /// greater than 0. A zero or NULL flag on every row gives false. Column names are used
        /// exactly as they are in the schema.
        /// </summary>
        public bool GetIfAntragZugewiesenAndFreigegeben(int pantragid)
        {
            string sql = "SELECT * FROM Antrag_Teststellung atst ";
            sql = sql + "inner join Antrag_Teststellung_Kandidaten atstk on (atstk.Antrag_ID=atst.Antrag_ID and atstk.Teststellung_ID=atst.Teststellung_ID) ";
            sql = sql + "where managerfreigabegegeben > 0 and kidatenzuiesen > 0 and providerfreigabegegeben > 0 and atst.Antrag_ID=@pantragid ";

            SqlConnection conn = getConnection();
            SqlDataAdapter dataAdapter = new SqlDataAdapter(sql, conn);
            dataAdapter.SelectCommand.Parameters.Add("@pantragid", System.Data.SqlDbType.Int).Value = pantragid;
            DataSet ds = new System.Data.DataSet();
            try
            {
                dataAdapter.Fill(ds, "ZugewiesenFreigegeben");
            }
            catch (Exception ex)
            {
                throw new Exception(sql + " : " + ex.Message);
            }

            return ds.Tables[0].Rows.Count > 0;
        }

        /// <summary>
        /// Joins question versions to their language and filters by the language short code. Rows
        /// are ordered by Frage_Kennung and then Frage_Version.
        /// </summary>
        public DataSet getSpracheWithKurzzeichen(string pkurzzeichen)
        {
            string sql = "SELECT Fragen_ID,Fragen_Version FROM Frage_Versionen inner join Fragen_Sprache on FragenSprache = Fragen_Sprache.[Sprache_ID] WHERE Sprache_Kurzzeichen=@kurz order by Frage_Kennung, Frage_Version";

            SqlConnection conn = getConnection();
            SqlDataAdapter dataAdapter = new SqlDataAdapter(sql, conn);
            dataAdapter.SelectCommand.Parameters.Add("@kurz", System.Data.SqlDbType.VarChar).Value = pkurzzeichen;
            DataSet ds = new System.Data.DataSet();
            try
            {
                dataAdapter.Fill(ds, "ROOT");
            }
            catch (Exception ex)
            {
                throw new Exception(sql + " : " + ex.Message);
            }
            return ds;
        }

        /// <summary>
        /// Returns error-log entries newer than LastCheckedFPVD, read from a row of
        /// ServiceMangement. If that table is empty, the subquery yields NULL, the comparison is
        /// never true, and no rows come back.
        /// </summary>
        public DataSet getAllFromLogList()
        {
            string sql = "SELECT DateCreated,ProgramName,InternalErrorMessage,InternalErrorPlace FROM InternalErrorLog WHERE DateCreated>(SELECT TOP 1 LastCheckedFPVD FROM [ServiceMangement])";

            SqlConnection conn = getConnection();
            SqlDataAdapter dataAdapter = new SqlDataAdapter(sql, conn);
            DataSet ds = new System.Data.DataSet();
            try
            {
                dataAdapter.Fill(ds, "Logliste");
            }
            catch (Exception ex)
            {
                throw new Exception(sql + " : " + ex.Message);
            }
            return ds;
        }

        /// <summary>
        /// Returns the newest log time whose message contains searchMessage. The value is wrapped
        /// in '%' on the server, and any '%' or '_' inside searchMessage also acts as a wildcard.
        /// If nothing matches, MAX gives NULL, ExecuteScalar returns DBNull, and the cast throws.
        /// That error and any other are logged, and DateTime.MinValue is returned.
        /// </summary>
        public DateTime getMaxDateForLogMessage(string searchMessage)
        {
            try
            {
                string cmd = "SELECT MAX(DateCreated) FROM InternalErrorLog WHERE InternalErrorMessage like '%'+ @msg + '%'";

                SqlCommand cmd1 = new SqlCommand(cmd, getConnection());
                cmd1.Parameters.AddWithValue("@msg", searchMessage);

                return (DateTime)cmd1.ExecuteScalar();
            }
            catch (Exception ex)
            {
                ServiceLogger.writeInternalErrorMessage(ex, "getMaxDateForLogMessage :" + searchMessage, "Business.cs");
            }
            return DateTime.MinValue;
        }

        /// <summary>
        /// Lists the classes linked to one question version. Klassen_Zulagen is joined to its
        /// licence group and to Klassen, and Klassen_ID is aliased so the column name in the result
        /// is unambiguous.
        /// </summary>
        public DataSet GetAllFromKlassenByFrageIDFrageVersion(int pFragen_ID, int pFragen_Version)
        {
            string sql = "SELECT Klassen_Fragen, kz.Klassen_ID AS Klassen_ID, Kurzzeichen, Klassen_Bezeichnung, Klassen_Zusatz ";
            sql += " FROM Klassen_Zulagen AS kz ";
            sql += " INNER JOIN Klassen_Lizenz_Gruppen AS kl ON kz.Klassen_Lizenzgruppe_ID = kl.Klassen_Lizenzgruppe_ID ";
            sql += " INNER JOIN Klassen AS k ON kz.Klassen_ID = k.Klassen_ID ";
            sql += " WHERE Fragen_ID=@pFragen_ID and Fragen_Version =@pFragen_Version";

            SqlConnection conn = getConnection();
            SqlDataAdapter dataAdapter = new SqlDataAdapter(sql, conn);
            dataAdapter.SelectCommand.Parameters.Add("@pFragen_ID", System.Data.SqlDbType.Int).Value = pFragen_ID;
            dataAdapter.SelectCommand.Parameters.Add("@pFragen_Version", System.Data.SqlDbType.Int).Value = pFragen_Version;

            DataSet ds = new System.Data.DataSet();
            try
            {
                dataAdapter.Fill(ds, "Klassen");
            }
            catch (Exception ex)
            {
                throw new Exception(sql + " : " + ex.Message);
            }
            return ds;
        }

        /// <summary>
        /// Reads back the rows in Temp_Fragen, which InsertTempFragen fills and
        /// DeleteAllFromTempFragen clears.
        /// </summary>
        public DataSet GetStatistikFromTempFragen()
        {
            string sql = "SELECT [Fragen_ID], [Fragen_Version], [Pruefung_ID], [Pruefungsdatum], [Pruefungstyp], [Klasse], [Sprache] FROM Temp_Fragen";

            SqlConnection conn = getConnection();
            SqlDataAdapter dataAdapter = new SqlDataAdapter(sql, conn);
            DataSet ds = new System.Data.DataSet();
            try
            {
                dataAdapter.Fill(ds, "Statistik");
            }
            catch (Exception ex)
            {
                throw new Exception(sql + " : " + ex.Message);
            }
            return ds;
        }

        /// <summary>
        /// Returns the Kurzzeichen of the class for the given module scope, taken from the row with
        /// the highest Fragen_Version. If no row matches, ExecuteScalar returns null and ToString()
        /// throws. That error is logged like any other, and the method returns an empty string.
        /// </summary>
        public string getKurzzeichenForKlassenId(int klassen_ID, string theorieModule)
        {
            string cmd = "SELECT TOP 1 Kurzzeichen FROM Klassen_Zulagen k WHERE Klassen_ID = @klassenId and Theorie_Modul_009 = @scope ORDER BY Fragen_Version DESC";

            try
            {
                // A null scope is replaced by an empty string. AddWithValue with a null value
                // sends no value, and SQL Server then rejects the command for a missing parameter.
                if (theorieModule == null) theorieModule = string.Empty;
                SqlCommand sqlResponse = new SqlCommand(cmd, getConnection());
				sqlResponse.Parameters.AddWithValue("@klassenId", klassen_ID);
                sqlResponse.Parameters.AddWithValue("@scope", theorieModule);

                return sqlResponse.ExecuteScalar().ToString();
            }
            catch (Exception ex)
            {
                ServiceLogger.writeInternalErrorMessage(ex, "getKurzzeichenForKlassenId", "Business.cs");
            }
            return string.Empty;
        }

        /// <summary>
        /// Built from fragments like GetStatistikQuoten. The difference is that the key which
        /// elsewhere uses a fallback fragment is bound here as an Int SqlParameter, named by a
        /// resource string, instead of being written into the SQL text. The two-value keys must
        /// again be supplied in pairs, or ToString() on the missing one throws.
        /// </summary>
        public DataSet GetRichtigFalsch(Hashtable constraints)
        {
            string sql = ResourceStrings.GetString(-2118761324);
            if (constraints.ContainsKey(ResourceStrings.GetString(-2118751797)))
            {
                sql = sql + ResourceStrings.GetString(-2118751824) + constraints[ResourceStrings.GetString(-2118751797)].ToString() + ResourceStrings.GetString(-2118740602);
            }
            sql += ResourceStrings.GetString(-2118760638);
            if (constraints.ContainsKey(ResourceStrings.GetString(-2118751512)))
            {
                sql = sql + ResourceStrings.GetString(-2118760360) + constraints[ResourceStrings.GetString(-2118751512)].ToString() + ResourceStrings.GetString(-2118758184);
            }
            if (constraints.ContainsKey(ResourceStrings.GetString(-2118751607)))
            {
                sql = sql + ResourceStrings.GetString(-2118750854) + constraints[ResourceStrings.GetString(-2118751607)].ToString() + ResourceStrings.GetString(-2118750912);
            }
            if (constraints.ContainsKey(ResourceStrings.GetString(-2118750918)))
            {
                sql = sql + ResourceStrings.GetString(-2118750939) + constraints[ResourceStrings.GetString(-2118750918)].ToString() + ResourceStrings.GetString(-2118750797) + constraints[ResourceStrings.GetString(-2118751120)].ToString() + ResourceStrings.GetString(-2118751141);
            }
            if (constraints.ContainsKey(ResourceStrings.GetString(-2118751168)))
            {
                sql = sql + ResourceStrings.GetString(-2118758191) + constraints[ResourceStrings.GetString(-2118751168)].ToString() + ResourceStrings.GetString(-2118751011) + constraints[ResourceStrings.GetString(-2118751068)].ToString() + ResourceStrings.GetString(-2118751085);
            }
            sql += ResourceStrings.GetString(-2118750343);
            sql += ResourceStrings.GetString(-2118760431);

            SqlConnection conn = getConnection();
            SqlDataAdapter dataAdapter = new SqlDataAdapter(sql, conn);
            // The parameter must be added whether or not the key is present, because the statement
            // always references it. When the key is absent the fixed value 66 is used. A present
            // value is passed as the raw Hashtable object and must convert to Int.
            if (constraints.ContainsKey(ResourceStrings.GetString(-2118716192)))
            {
                dataAdapter.SelectCommand.Parameters.Add(ResourceStrings.GetString(-2118760285), System.Data.SqlDbType.Int).Value = constraints[ResourceStrings.GetString(-2118716192)];
            }
            else
            {
                dataAdapter.SelectCommand.Parameters.Add(ResourceStrings.GetString(-2118760285), System.Data.SqlDbType.Int).Value = 66;
            }

            DataSet ds = new System.Data.DataSet();
            try
            {
                dataAdapter.Fill(ds, "Richtig_Falsch");
            }
            catch (Exception ex)
            {
                throw new Exception(sql + " : " + ex.Message);
            }
            return ds;
        }

        /// <summary>
        /// Returns the answers of one question version, ordered by their nr column.
        /// </summary>
        public DataSet GetAntwortenByIdVersion(int id, int version)
        {
            string sql = "SELECT nr,[Ueberschrift],[Undefiniert] FROM Fragen_Antwort WHERE Fragen_ID=@id and Fragen_Version =@version order by nr";

            SqlConnection conn = getConnection();
            SqlDataAdapter dataAdapter = new SqlDataAdapter(sql, conn);
            dataAdapter.SelectCommand.Parameters.Add("@id", System.Data.SqlDbType.Int).Value = id;
            dataAdapter.SelectCommand.Parameters.Add("@version", System.Data.SqlDbType.Int).Value = version;

            DataSet ds = new System.Data.DataSet();
            try
            {
                dataAdapter.Fill(ds, "Antworten");
            }
            catch (Exception ex)
            {
                throw new Exception(sql + " : " + ex.Message);
            }
            return ds;
        }

        /// <summary>
        /// Treats an answer as correct when its Punkte value is greater than 0. Answers with zero
        /// or negative points are left out.
        /// </summary>
        public DataSet GetRichtigByIdVersion(int id, int version)
        {
            string sql = "SELECT Antwort_ID as Antwort_ID FROM Fragen_Antwort_Punkte WHERE Fragen_ID=@id and Fragen_Version =@version and Punkte>0 ORDER BY Nr";

            SqlConnection conn = getConnection();
            SqlDataAdapter dataAdapter = new SqlDataAdapter(sql, conn);
            dataAdapter.SelectCommand.Parameters.Add("@id", System.Data.SqlDbType.Int).Value = id;
            dataAdapter.SelectCommand.Parameters.Add("@version", System.Data.SqlDbType.Int).Value = version;

            DataSet ds = new System.Data.DataSet();
            try
            {
                dataAdapter.Fill(ds, "Richtig");
            }
            catch (Exception ex)
            {
                throw new Exception(sql + " : " + ex.Message);
            }
            return ds;
        }

        public DataSet GetAllFromSchwierigkeitsklassen()
        {
            string sql = "SELECT * FROM Schwierigkeitsklassen";

            SqlConnection conn = getConnection();
            SqlDataAdapter dataAdapter = new SqlDataAdapter(sql, conn);

            DataSet ds = new System.Data.DataSet();
            try
            {
                dataAdapter.Fill(ds, "Schwierigkeitsklassen");
            }
            catch (Exception ex)
            {
                throw new Exception(sql + " : " + ex.Message);
            }
            return ds;
        }

		/// <summary>
		/// Returns the whole white list, ordered by serial number. The connection is closed through
		/// CloseConnectionInternal after a successful fill; a failed fill goes straight to the
		/// rethrow.
		/// </summary>
		public DataSet GetWhiteList()
		{
			string sql = "SELECT * FROM [List_White] ORDER BY DGS_Seriennummer";

			SqlConnection conn = getConnection();
			SqlDataAdapter dataAdapter = new SqlDataAdapter(sql, conn);

			DataSet ds = new System.Data.DataSet();
			try
			{
				dataAdapter.Fill(ds, "List_White");
				CloseConnectionInternal();
			}
			catch (Exception ex)
			{
				throw new Exception(sql + " : " + ex.Message);
			}
			return ds;
		}

		/// <summary>
		/// Selects the video rows whose serial number lies between the two bounds, both bounds
		/// included. LEN ignores trailing spaces, so the file name is measured after REVERSE. For
		/// example, 'a.mp4' followed by two spaces has LEN 5 but LEN(REVERSE(...)) 7.
		/// </summary>
		public DataSet GetDgsVidoeInfos(ulong minDgsSN, ulong maxDgsSN)
        {
            string sql;

            sql = "Select Len(reverse(FileName)) As FileLength, FileName, Frage_ID, DGS_Seriennummer, Filegroesse, Letzte_Aenderung, Loeschdatum, ";
            sql += "DGS_Manifest_Datei_Inhalt_Version, DGS_Loeschkriterium, DGS_Loeschkriterium_Version,  Filetyp,  Storeart ";
            sql += "from DGS_Fragen ";
            sql += "where DGS_Seriennummer >= @minSN and DGS_Seriennummer <= @maxSN  order by FileName";

            SqlConnection conn = getConnection();
            SqlDataAdapter dataAdapter = new SqlDataAdapter(sql, conn);

            dataAdapter.SelectCommand.Parameters.Add("@minSN", System.Data.SqlDbType.Int).Value = minDgsSN;
            dataAdapter.SelectCommand.Parameters.Add("@maxSN", System.Data.SqlDbType.Int).Value = maxDgsSN;

            DataSet ds = new System.Data.DataSet();
            try
            {
                dataAdapter.Fill(ds, "DGS_Videos");
            }
            catch (Exception ex)
            {
                throw new Exception(sql + " : " + ex.Message);
            }
            return ds;
        }

		/// <summary>
		/// Removes every white-list row. The method returns true on success and never returns
		/// false; a failure is rethrown with the original exception kept as the inner exception.
		/// </summary>
		public bool TruncateWhiteList()
		{
			string cmd = "TRUNCATE TABLE [dbo].[List_White]";
			SqlConnection cnn = getConnection();
			SqlCommand sqlCmd = new SqlCommand(cmd, cnn);
			try
			{
				sqlCmd.ExecuteNonQuery();
				return true;
			}
			catch (Exception Exc)
			{
				throw new Exception(cmd + " : " + Exc.Message, Exc);
			}
		}

		public void InsertModulleInWhiteList(string modullIDs)
		{
			List<string> values = new List<string>();
			List<string> placeholders = new List<string>();
			foreach (string part in (modullIDs ?? string.Empty).Split(','))
			{
				string id = part.Trim(' ', '\t', '(', ')');
				if (id.Length > 0)
				{
					// The placeholder index is taken from values.Count before the value is added.
					// This keeps placeholders[i] and values[i] paired for the binding loop below.
					placeholders.Add("@id" + values.Count);
					values.Add(id);
				}
			}
			// Joining the placeholders with "),(" inside the outer parentheses produces one
			// multi-row VALUES clause, such as (@id0),(@id1),(@id2). All ids are therefore
			// inserted in a single statement.
			string select = string.Format("insert into [List_White] (DGS_Seriennummer) Values({0})", string.Join("),(", placeholders.ToArray()));

            SqlConnection conn = getConnection();
            SqlCommand sql = new SqlCommand(select, conn);
            for (int i = 0; i < values.Count; i++)
            {
                sql.Parameters.Add(placeholders[i], System.Data.SqlDbType.VarChar).Value = values[i];
            }
            try
            {
                sql.ExecuteNonQuery();
            }
            catch (Exception ex)
            {
                throw new Exception(select + " : " + ex.Message);
            }
            finally
            {
                // The connection is closed in finally, so it is released whether the insert
                // succeeds or fails.
                this.CloseConnection();
            }
		}

		/// <summary>
		/// Adds one question id/version row to Temp_Fragen. The other columns that
		/// GetStatistikFromTempFragen reads are not set here.
		/// </summary>
		public void InsertTempFragen(int pFragen_ID, int pFragen_Version)
        {
            string sql = "insert into Temp_Fragen (Fragen_ID,Fragen_Version) values (@id, @version)";

            SqlConnection conn = getConnection();
            SqlCommand sqlCommand = new SqlCommand(sql, conn);
            sqlCommand.Parameters.Add("@id", System.Data.SqlDbType.Int).Value = pFragen_ID;
            sqlCommand.Parameters.Add("@version", System.Data.SqlDbType.Int).Value = pFragen_Version;

            try
            {
                sqlCommand.ExecuteNonQuery();
            }
            catch (Exception ex)
            {
                throw new Exception(sql + " : " + ex.Message);
            }
            finally
            {
                this.CloseConnection();
            }
        }

        /// <summary>
        /// Clears Temp_Fragen with DELETE, not TRUNCATE. The method returns true on success and
        /// otherwise throws, so it never returns false.
        /// </summary>
        public bool DeleteAllFromTempFragen()
        {
            string sql = "DELETE FROM Temp_Fragen";

            SqlConnection conn = getConnection();
            SqlCommand sqlCommand = new SqlCommand(sql, conn);

            try
            {
                sqlCommand.ExecuteNonQuery();
                return true;
            }
            catch (Exception ex)
            {
                throw new Exception(sql + " : " + ex.Message);
            }
            finally
            {
                this.CloseConnection();
            }
        }

        /// <summary>
        /// Returns every column of one question version. Both the id and the version must match.
        /// </summary>
        public DataSet GetFrageByIDVersion(int pFragen_ID, int pFragen_Version)
        {
            string sql = "SELECT * FROM Fragen WHERE Fragen_ID=@pFragen_ID AND Fragen_Version=@pFragen_Version";
            SqlConnection conn = getConnection();
            SqlDataAdapter dataAdapter = new SqlDataAdapter(sql, conn);
            dataAdapter.SelectCommand.Parameters.Add("@pFragen_ID", System.Data.SqlDbType.Int).Value = pFragen_ID;
            dataAdapter.SelectCommand.Parameters.Add("@pFragen_Version", System.Data.SqlDbType.Int).Value = pFragen_Version;
            DataSet ds = new System.Data.DataSet();
            try
            {
                dataAdapter.Fill(ds, "Fragen");
            }
            catch (Exception ex)
            {
                throw new Exception(sql + " : " + ex.Message);
            }
            return ds;
        }
    }
}
