/*
 * Reads exam appointments, applications, candidates, theory exams, languages, exam models and
 * question statistics from SQL Server, mostly returning them as DataSets. Most methods share one
 * pattern: look up SQL text in ResourceStrings by numeric key, wrap it in a SqlDataAdapter over
 * getConnection(), bind typed parameters, fill a new DataSet into a named table, and on failure
 * throw a new Exception holding the SQL text and the original message. Several queries are
 * assembled by appending resource fragments according to flags, sentinels or filter text, and only
 * the parameters those fragments need are bound. A few helpers turn results into an object, an
 * int, a string, an array or a list, and on error return a fallback value instead of throwing.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Text;
using System.Data;
using System.Data.SqlClient;

namespace FahrpruefungVerwaltung
{
    public partial class Business : System.ComponentModel.Component
    {
        /// <summary>
        /// Gibt alle Pruefungstermine für den als Parameter angegebenen Antrag zurück.
        /// </summary>
        /// <returns>Mehrere Pruefungstermine können per Antragsnummer zurück gegeben werden</returns>
        public DataSet GetPruefungsTerminIDByAntragsNummer(string pAntragsnummer, DateTime pdatum)
        {
            // The time is normalised before any SQL is prepared, so the bound value below is the
            // truncated one.
            try
            {
                // Rebuilds the value without seconds and fractions, e.g. 14:30:47.250 becomes
                // 14:30:00.000. The components come from an existing DateTime, so they are always
                // in range for the constructor.
                pdatum = new DateTime(pdatum.Year, pdatum.Month, pdatum.Day, pdatum.Hour, pdatum.Minute, 0);
            }
            catch{}

            // The query text comes from the resource store, and the parameter names bound below
            // must match the placeholders it contains. Renaming either side alone makes execution
            // fail.
            string strSQL = ResourceStrings.GetString(-2118743478);
          

            SqlConnection conn = getConnection();
            SqlDataAdapter terminAdapter = new SqlDataAdapter(strSQL, conn);
            terminAdapter.SelectCommand.Parameters.Add("@p_antrag_nr", SqlDbType.VarChar).Value = pAntragsnummer;
            // The minute-truncated time from above is what gets sent, so seconds in the caller's
            // value have no effect on the query.
            terminAdapter.SelectCommand.Parameters.Add("@p_time", SqlDbType.DateTime).Value = pdatum;

            DataSet terminSet = new DataSet();
            try
            {
                // Fill opens and closes the connection itself when it is closed on entry. Rows
                // land in a table whose name comes from the resource key, so callers can address
                // it by name or as Tables[0].
                terminAdapter.Fill(terminSet, ResourceStrings.GetString(-2118744991));
            }
            catch (Exception ex)
            {
                // Only the message of the original exception is carried over, with the SQL text in
                // front. It is not attached as InnerException, so callers get a plain Exception
                // with the original type and stack trace gone. The other methods repeat this
                // wrapping.
                throw new Exception(strSQL + " / exception message: " + ex.Message);
            }

            return terminSet;
        }

        /// <summary>
        /// Filters appointments by date, a single type character and a number, each bound with an
        /// explicit SQL type (DateTime, Int, Char). The result table name is shared with the next
        /// three methods.
        /// </summary>
        public DataSet getPruefungstermineWithParameters(DateTime pdatum, char ptyp, int pnummer)
        {
            string strSQL = ResourceStrings.GetString(-2118742704); 
                
            SqlConnection conn = getConnection();
            SqlDataAdapter adapter = new SqlDataAdapter(strSQL, conn);
            adapter.SelectCommand.Parameters.Add("@pDatum", SqlDbType.DateTime).Value = pdatum;
            adapter.SelectCommand.Parameters.Add("@pNummer", SqlDbType.Int).Value = pnummer;
            adapter.SelectCommand.Parameters.Add("@pTyp", SqlDbType.Char).Value = ptyp;

            DataSet resSet = new DataSet();
            try
            {
                adapter.Fill(resSet, ResourceStrings.GetString(-2118743975));
            }
            catch (Exception ex)
            {
                throw new Exception(strSQL + " / exception message: " + ex.Message);
            }

            return resSet;
        }

        /// <summary>
        /// Uses the same query key and the same three parameters as
        /// getPruefungstermineWithParametersIGNORETime below. For equal input both methods return
        /// the same rows, and editing that resource entry changes both.
        /// </summary>
        public DataSet checkPruefungstermineWithDateAndNumber(DateTime pdatum, char ptyp, int pnummer)
        {
            string strSQL = ResourceStrings.GetString(-2118742564);
            SqlConnection conn = getConnection();
            SqlDataAdapter adapter = new SqlDataAdapter(strSQL, conn);
            adapter.SelectCommand.Parameters.Add("@pDatum", SqlDbType.DateTime).Value = pdatum;
            adapter.SelectCommand.Parameters.Add("@pNummer", SqlDbType.Int).Value = pnummer;
            adapter.SelectCommand.Parameters.Add("@pTyp", SqlDbType.Char).Value = ptyp;

            DataSet resSet = new DataSet();
            try
            {
                adapter.Fill(resSet, ResourceStrings.GetString(-2118743975));
            }
            catch (Exception ex)
            {
                throw new Exception(strSQL + " / exception message: " + ex.Message);
            }

            return resSet;
        }

        /// <summary>
        /// Identical in body to checkPruefungstermineWithDateAndNumber: same resource key, same
        /// parameters, same table name.
        /// </summary>
        public DataSet getPruefungstermineWithParametersIGNORETime(DateTime pdatum, char ptyp, int pnummer)
        {
            string strSQL = ResourceStrings.GetString(-2118742564);
            SqlConnection conn = getConnection();
            SqlDataAdapter adapter = new SqlDataAdapter(strSQL, conn);
            adapter.SelectCommand.Parameters.Add("@pDatum", SqlDbType.DateTime).Value = pdatum;
            adapter.SelectCommand.Parameters.Add("@pNummer", SqlDbType.Int).Value = pnummer;
            adapter.SelectCommand.Parameters.Add("@pTyp", SqlDbType.Char).Value = ptyp;

            DataSet resSet = new DataSet();
            try
            {
                adapter.Fill(resSet, ResourceStrings.GetString(-2118743975));
            }
            catch (Exception ex)
            {
                throw new Exception(strSQL + " / exception message: " + ex.Message);
            }

            return resSet;
        }

        public DataSet getPruefungstermineWithParametersForUpdate(
                DateTime pdatum, char ptyp, int pnummer, int pptid)
        {
            string strSQL = ResourceStrings.GetString(-2118742962);
            
            SqlConnection conn = getConnection();
            SqlDataAdapter adapter = new SqlDataAdapter(strSQL, conn);
            adapter.SelectCommand.Parameters.Add("@pDatum", SqlDbType.DateTime).Value = pdatum;
            adapter.SelectCommand.Parameters.Add("@pNummer", SqlDbType.Int).Value = pnummer;
            adapter.SelectCommand.Parameters.Add("@pTyp", SqlDbType.Char).Value = ptyp;
            adapter.SelectCommand.Parameters.Add("@pPTID", SqlDbType.Int).Value = pptid;

            DataSet resSet = new DataSet();
            try
            {
                adapter.Fill(resSet, ResourceStrings.GetString(-2118743975));
            }
            catch (Exception ex)
            {
                throw new Exception(strSQL + " / exception message: " + ex.Message);
            }

            return resSet;
        }


        /// <summary>
        /// The parameter name comes from a resource key. AddWithValue infers the SQL type from the
        /// .NET string, so the value is sent as NVarChar, not the VarChar used elsewhere in this
        /// class.
        /// </summary>
        public DataSet getKandidatenByActualDateAndTeilsystemKennung(string teilsystemKennung)
        {
            string strSQL = ResourceStrings.GetString(-2118742904);
            
            SqlConnection conn = getConnection();
            SqlDataAdapter adapter = new SqlDataAdapter(strSQL, conn);

            adapter.SelectCommand.Parameters.AddWithValue(ResourceStrings.GetString(-2118742485), teilsystemKennung);

            DataSet resSet = new DataSet();
            try
            {
                // Fills the same table name that getKandidatByID uses, so code reading either
                // result by table name sees one shape.
                adapter.Fill(resSet, ResourceStrings.GetString(-2118742498));
            }
            catch (Exception ex)
            {
                throw new Exception(strSQL + " / exception message: " + ex.Message);
            }

            return resSet;
        }

        /// <summary>
        /// Fills the same table name as getAntragWithAntragID: lookup by number here, by ID there.
        /// </summary>
        public DataSet getAntragByAntragsnummer(string antragsnummer)
        {
            string strSQL = ResourceStrings.GetString(-2118742521);
            SqlConnection conn = getConnection();
            SqlDataAdapter antragAdapter = new SqlDataAdapter(strSQL, conn);
            antragAdapter.SelectCommand.Parameters.Add("@antragsnummer", SqlDbType.VarChar).Value = antragsnummer;

            DataSet antragSet = new DataSet();
            try
            {
                antragAdapter.Fill(antragSet, ResourceStrings.GetString(-2118742350));
            }
            catch (Exception ex)
            {
                throw new Exception(strSQL + " / exception message: " + ex.Message);
            }

            return antragSet;
        }


        /// <summary>
        /// Builds one Pruefung_Theorie from the first row of the first table returned by
        /// getPruefung_TheorieWithAntrag_Nr, ignoring any further rows. It returns null both when
        /// nothing matches and on any exception. Exceptions are logged with the application number,
        /// so callers cannot tell these two cases apart from the return value.
        /// </summary>
        public Pruefung_Theorie getPruefungTheorieForAntragsNummer(string antragsNummer)
        {
            
            try
            {
                DataSet theoriePruefung = getPruefung_TheorieWithAntrag_Nr(antragsNummer);
                // The guard covers a null DataSet, a DataSet without tables and an empty first
                // table. Rows[0] below is only read when a row exists.
                if (theoriePruefung != null && theoriePruefung.Tables.Count > 0 && theoriePruefung.Tables[0].Rows.Count > 0)
                {
                    return new Pruefung_Theorie(theoriePruefung.Tables[0].Rows[0]);
                }
                else
                {
                    return null;
                }
            }
            catch (Exception ex)
            {
                // The log entry is built from a resource prefix plus the application number. The
                // exception is not rethrown.
                ServiceLogger.writeInternalErrorMessage(ex, ResourceStrings.GetString(-2118742353) + antragsNummer, ResourceStrings.GetString(-2118749829));
                return null;
            }
        }

        /// <summary>
        /// Filters the first table of the application's theory exams in memory with
        /// DataTable.Select, using a filter made from a resource prefix and the appointment ID in
        /// decimal digits. It returns -1 when no row matches and also on any exception.
        /// </summary>
        public int getPruefungTheorie_ID(ulong pTerminID, string antragsNummer)
        {
            try
            {
                int antwort = -1;

                // Tables[0] is read without a guard. A result with no table throws here and ends
                // in the catch below, giving -1.
                DataRow[] rows = GetAllFromPruefungTheorieByAntragsnummer(antragsNummer).Tables[0].Select(ResourceStrings.GetString(-2118749846) + pTerminID.ToString());

                // Each iteration overwrites the previous value, so the last matching row wins.
                // With matches holding IDs 5 and 9 in that order, the result is 9.
                for (int i = 0; i < rows.Length; i++)
                {

                    // A DBNull cell turns into an empty string through ToString, so int.Parse
                    // throws and the method returns -1 instead of a partial result.
                    antwort = int.Parse(rows[i][ResourceStrings.GetString(-2118749863)].ToString());
                }

                return antwort;
            }
            catch
            {
            }

            return -1;
        }

        /// <summary>
        /// Binds the application number through AddWithValue under a resource-defined name. The
        /// table name is shared with getPruefung_TheorieWithAntrag_ID.
        /// </summary>
        public DataSet getPruefung_TheorieWithAntrag_Nr(string antragNr)
        {
            string strSQL = ResourceStrings.GetString(-2118749877);

            SqlConnection conn = getConnection();
            SqlDataAdapter adapter = new SqlDataAdapter(strSQL, conn);

            adapter.SelectCommand.Parameters.AddWithValue(ResourceStrings.GetString(-2118749784), antragNr);

            DataSet resSet = new DataSet();
            try
            {
                adapter.Fill(resSet, ResourceStrings.GetString(-2118749799));
            }
            catch (Exception ex)
            {
                throw new Exception(strSQL + " / exception message: " + ex.Message);
            }

            return resSet;
        }

        public DataSet getPruefung_TheorieWithAntrag_ID(long pantragid)
        {
            string strSQL = ResourceStrings.GetString(-2118749816);

            SqlConnection conn = getConnection();
            SqlDataAdapter adapter = new SqlDataAdapter(strSQL, conn);

            // The ID is a long but bound as SqlDbType.Int, so it must fit in 32 bits for the
            // command to run.
            adapter.SelectCommand.Parameters.Add(ResourceStrings.GetString(-2118750134), SqlDbType.Int).Value = pantragid;

            DataSet resSet = new DataSet();
            try
            {
                adapter.Fill(resSet, ResourceStrings.GetString(-2118749799));
            }
            catch (Exception ex)
            {
                throw new Exception(strSQL + " / exception message: " + ex.Message);
            }

            return resSet;
        }

        public DataSet getKandidatByID(int kandidat_ID)
        {
            // The query text is two resource fragments joined together. The parameter bound below
            // must exist in the combined text.
            string strSQL = ResourceStrings.GetString(-2118750149);
            strSQL += ResourceStrings.GetString(-2118750204);

            SqlConnection conn = getConnection();
            SqlDataAdapter adapter = new SqlDataAdapter(strSQL, conn);

            adapter.SelectCommand.Parameters.Add(ResourceStrings.GetString(-2118750018), SqlDbType.Int).Value = kandidat_ID;

            DataSet resSet = new DataSet();
            try
            {
                adapter.Fill(resSet, ResourceStrings.GetString(-2118742498));
            }
            catch (Exception ex)
            {
                throw new Exception(strSQL + " / exception message: " + ex.Message);
            }

            return resSet;
        }

        /// <summary>
        /// Assembles the application search from a base query plus optional fragments in a fixed
        /// order: open-only filter, theory-exam part, search text, then date window. Parameters are
        /// bound afterwards under conditions that mirror each append, so each flag must control
        /// both its fragment and its parameters.
        /// </summary>
        public DataSet getAllAntraege(
                string pstrsuche, 
                DateTime pPruefungsTermin, 
                int pruefListenNr, 
                bool selectForTheoriepruefung,
                bool onlyLast2Month,
                bool onlyOpenAntraege)
        {
            string strSQL = ResourceStrings.GetString(-2118750038);
            
            if (onlyOpenAntraege)
            {
                // The character 'T' or 'P' is placed directly into the statement text between two
                // fragments, chosen by selectForTheoriepruefung. It is not a bound parameter.
                strSQL += ResourceStrings.GetString(-2118749419) + (selectForTheoriepruefung ? 'T' : 'P') + ResourceStrings.GetString(-2118749223);
            }

            if(selectForTheoriepruefung)
            {
                // This fragment relies on the list number and the appointment time, which are only
                // bound when selectForTheoriepruefung is true. Otherwise both arguments are
                // ignored.
                strSQL += ResourceStrings.GetString(-2118749240);
            }

            SqlConnection conn = getConnection();
            // A null pstrsuche throws NullReferenceException here, before any database access. An
            // empty string adds no search clause and no search parameter.
            if (pstrsuche.Length > 0)
            {
                strSQL += ResourceStrings.GetString(-2118749460);
                // When the search text lacks the marker string from this resource key, an extra
                // fragment is appended. GetAllAntritteByPT_IDSuchenAb applies the same pair of
                // keys to its filter.
                if (!pstrsuche.Contains(ResourceStrings.GetString(-2118749519)))
                {
                    strSQL += ResourceStrings.GetString(-2118749527);
                }
            }

            //letzte 2 Monate
            if (onlyLast2Month)
            {
                // Adds the date-window clause. Its parameter is bound further down.
                strSQL += ResourceStrings.GetString(-2118749529);
            }

            SqlDataAdapter adapter = new SqlDataAdapter(strSQL, conn);
          

            // Bound only when the search clause was appended above. Keeping the two conditions
            // identical keeps the text and the parameter list in step.
            if (pstrsuche.Length > 0)
            {
                adapter.SelectCommand.Parameters.Add(ResourceStrings.GetString(-2118748902), SqlDbType.VarChar).Value = pstrsuche;
            }


            //letzte 2 Monate
            if (onlyLast2Month)
            {
                // The cutoff is 60 days before the local current time, keeping the time of day,
                // not two calendar months. For example, on 31 May at 10:00 it is 1 April at 10:00.
                adapter.SelectCommand.Parameters.AddWithValue(ResourceStrings.GetString(-2118748918), DateTime.Now.Subtract(new TimeSpan(60, 0, 0, 0)));
            }

            if (selectForTheoriepruefung)
            {
                // The list number is sent as an int through AddWithValue and the appointment as an
                // explicit DateTime, matching the theory fragment appended earlier.
                adapter.SelectCommand.Parameters.AddWithValue(ResourceStrings.GetString(-2118748677), pruefListenNr);
                adapter.SelectCommand.Parameters.Add(ResourceStrings.GetString(-2118748692), SqlDbType.DateTime).Value = pPruefungsTermin;
            }

            DataSet antragSet = new DataSet();
            try
            {
                // Fill runs the finished text. On failure the wrapped exception shows the
                // assembled statement, which helps trace which flag combination was used.
                adapter.Fill(antragSet, ResourceStrings.GetString(-2118748717));
            }
            catch (Exception ex)
            {
                throw new Exception(strSQL + " / exception message: " + ex.Message);
            }

            return antragSet;
        }

        /// <summary>
        /// Fills the same table name as getAntragByAntragsnummer. The ID is bound as Int under a
        /// resource-defined parameter name.
        /// </summary>
        public DataSet getAntragWithAntragID(int pantragid)
        {
            string strSQL = ResourceStrings.GetString(-2118748734);
  
            SqlConnection conn = getConnection();
            SqlDataAdapter adapter = new SqlDataAdapter(strSQL, conn);

            adapter.SelectCommand.Parameters.Add(ResourceStrings.GetString(-2118731490), SqlDbType.Int).Value = pantragid;

            DataSet resSet = new DataSet();
            try
            {
                adapter.Fill(resSet, ResourceStrings.GetString(-2118742350));
            }
            catch (Exception ex)
            {
                throw new Exception(strSQL + " / exception message: " + ex.Message);
            }

            return resSet;
        }

        /// <summary>
        /// Returns attempts for one appointment, optionally narrowed by a filter. A null pFilter
        /// throws at the Trim call.
        /// </summary>
        public DataSet GetAllAntritteByPT_IDSuchenAb(int pPT_ID, string pFilter)
        {
            string strSQL = ResourceStrings.GetString(-2118749161);

            
            // Emptiness is judged on the trimmed filter, but the untrimmed value is bound further
            // down. A filter of "  Meier " counts as present and is sent with its spaces.
            if (!string.IsNullOrEmpty(pFilter.Trim()))
            {
                strSQL += ResourceStrings.GetString(-2118748370);
                if (!pFilter.Contains(ResourceStrings.GetString(-2118749519)))
                {
                    strSQL += ResourceStrings.GetString(-2118749527);
                }
            }

            SqlConnection conn = getConnection();
            SqlDataAdapter adapterNachPruefungen = new SqlDataAdapter(strSQL, conn);

            adapterNachPruefungen.SelectCommand.Parameters.Add(ResourceStrings.GetString(-2118748176), SqlDbType.Int).Value = pPT_ID;
            // Repeats the check from above so the filter parameter exists exactly when the filter
            // fragment was appended.
            if (!string.IsNullOrEmpty(pFilter.Trim()))
            {
                adapterNachPruefungen.SelectCommand.Parameters.Add(ResourceStrings.GetString(-2118748179), SqlDbType.VarChar).Value = pFilter;
            }
            DataSet antragSet = new DataSet();
            try
            {
                // The result table name is shared with GetAntritteByPTheorieID and both report
                // methods below.
                adapterNachPruefungen.Fill(antragSet, ResourceStrings.GetString(-2118748197));
            }
            catch (Exception ex)
            {
                throw new Exception(strSQL + " / exception message: " + ex.Message);
            }

            return antragSet;
        }

        /// <summary>
        /// Returns a single text value for a theory exam, or an empty string when the query yields
        /// no rows.
        /// </summary>
        public string GetKlassenFromFSRFreigegeben(int pTheorieID)
        {
            string strSQL; 
            string returnValue = string.Empty;
            // Die Freigeabe aller Klassen von der theoriepruefung an FSR muss
            // vorhanden sein.
            strSQL = ResourceStrings.GetString(-2118748221);

            SqlDataAdapter da;
            SqlConnection conn = getConnection();
            da = new SqlDataAdapter(strSQL, conn);
            da.SelectCommand.Parameters.Add(ResourceStrings.GetString(-2118748546), SqlDbType.Int).Value = pTheorieID;

            try
            {
                DataSet set = new DataSet();
                // Fill is called without a table name, so the result sits in the default table and
                // is read as Tables[0].
                da.Fill(set);

                if (set.Tables[0].Rows.Count > 0)
                {
                    // Only the first row is read. A DBNull cell becomes an empty string,
                    // indistinguishable from the no-row case.
                    returnValue = set.Tables[0].Rows[0][ResourceStrings.GetString(-2118748562)].ToString();
                }
            }
            catch (Exception ex)
            {
                // The failure is both logged and rethrown, so a caller that logs the exception
                // again records it twice.
                ServiceLogger.writeInternalErrorMessage(ex, ResourceStrings.GetString(-2118748589) + strSQL, ResourceStrings.GetString(-2118717228));
                throw new Exception(strSQL + " / exception message: " + ex.Message);
            }

            return returnValue;
        }

        /// <summary>
        /// Differs from GetEndetext only in the query key. Both use the same language parameter
        /// name and the same result table name.
        /// </summary>
        public DataSet GetAnfangstext(int pSprachenID)
        {
            string strSQL = ResourceStrings.GetString(-2118748629);
            
            SqlConnection conn = getConnection();
            SqlDataAdapter adapterNachPruefung = new SqlDataAdapter(strSQL, conn);
            adapterNachPruefung.SelectCommand.Parameters.Add(ResourceStrings.GetString(-2118747799), SqlDbType.Int).Value = pSprachenID;

            DataSet resSet = new DataSet();
            try
            {
                adapterNachPruefung.Fill(resSet, ResourceStrings.GetString(-2118747812));
            }
            catch (Exception ex)
            {
                throw new Exception(strSQL + " / exception message: " + ex.Message);
            }

            return resSet;
        }

        public DataSet GetEndetext(int pSprachenID)
        {
            string strSQL = ResourceStrings.GetString(-2118747827);
            
            SqlConnection conn = getConnection();
            SqlDataAdapter adapterNachPruefung = new SqlDataAdapter(strSQL, conn);
            adapterNachPruefung.SelectCommand.Parameters.Add(ResourceStrings.GetString(-2118747799), SqlDbType.Int).Value = pSprachenID;

            DataSet resSet = new DataSet();
            try
            {
                adapterNachPruefung.Fill(resSet, ResourceStrings.GetString(-2118747812));
            }
            catch (Exception ex)
            {
                throw new Exception(strSQL + " / exception message: " + ex.Message);
            }

            return resSet;
        }

        /// <summary>
        /// Binds the theory ID under the same resource-defined parameter name that other methods
        /// here use for the appointment ID.
        /// </summary>
        public DataSet GetAntritteByPTheorieID(int pTheorieID)
        {
            string strSQL = ResourceStrings.GetString(-2118747765);
            
            SqlConnection conn = getConnection();
            SqlDataAdapter adapterNachPruefungen = new SqlDataAdapter(strSQL, conn);
            adapterNachPruefungen.SelectCommand.Parameters.Add(ResourceStrings.GetString(-2118727472), SqlDbType.Int).Value = pTheorieID;

            DataSet resSet = new DataSet();
            try
            {
                adapterNachPruefungen.Fill(resSet, ResourceStrings.GetString(-2118748197));
            }
            catch (Exception ex)
            {
                throw new Exception(strSQL + " / exception message: " + ex.Message);
            }

            return resSet;
        }

        /// <summary>
        /// Passing -1 for pptheorie_id is the sentinel for no extra filter. With (12, 345, -1) only
        /// two parameters are bound; with (12, 345, 7) the additional fragment is appended and a
        /// third parameter is bound.
        /// </summary>
        public DataSet getAllAntraegeFromPruefung_TheorieWithPT_IDAndAntrag_ID(int pptid, int pantrag_id, int pptheorie_id)
        {
            string strSQL = ResourceStrings.GetString(-2118748008);
            if (pptheorie_id != -1)
            {
                strSQL += ResourceStrings.GetString(-2118747235);
            }

            SqlConnection conn = getConnection();
            SqlDataAdapter adapter = new SqlDataAdapter(strSQL, conn);
            adapter.SelectCommand.Parameters.Add(ResourceStrings.GetString(-2118727472), SqlDbType.Int).Value = pptid;
            adapter.SelectCommand.Parameters.Add(ResourceStrings.GetString(-2118727441), SqlDbType.Int).Value = pantrag_id;
            // Same sentinel test as the append above. The fragment and its parameter must appear
            // together.
            if (pptheorie_id != -1)
            {
                adapter.SelectCommand.Parameters.Add(ResourceStrings.GetString(-2118747529), SqlDbType.Int).Value = pptheorie_id;
            }

            DataSet resSet = new DataSet();
            try
            {
                adapter.Fill(resSet, ResourceStrings.GetString(-2118747558));
            }
            catch (Exception ex)
            {
                throw new Exception(strSQL + " / exception message: " + ex.Message);
            }

            return resSet;
        }

        /// <summary>
        /// Reads the first column of each row into one string and splits it into an array. Any
        /// exception, including a failed ExecuteReader, is swallowed and yields null.
        /// </summary>
        public string[] getPraxisKlassenForKandidatAndPTermin(int pterminId, long antragId)
        {
            try
            {
                // ExecuteReader, unlike Fill, does not open the connection itself. If the
                // connection is not open, the command throws and the method returns null.
                SqlCommand klassenCommand = new SqlCommand(ResourceStrings.GetString(-2118747575), getConnection());

                klassenCommand.Parameters.AddWithValue(ResourceStrings.GetString(-2118747422), pterminId);
                klassenCommand.Parameters.AddWithValue(ResourceStrings.GetString(-2118747437), antragId);

                string col1Value = string.Empty;
                using (SqlDataReader klassenReader = klassenCommand.ExecuteReader())
                {
                    while (klassenReader.Read())
                    {
                        // Each value is trimmed and followed by a resource-defined separator
                        // before the next row is appended.
                        col1Value += klassenReader.GetValue(0).ToString().Trim() + ResourceStrings.GetString(-2118740602);
                    }
                    klassenReader.Close();
                }

                // The text is split on single spaces. With no rows it is empty, and Split then
                // returns an array holding one empty string, not an empty array. A value
                // containing an inner space becomes two entries.
                return col1Value.Trim().Split(' ');


            }
            catch
            {
            }


            return null;
        }

        /// <summary>
        /// Unlike the other methods, the result table name here is the literal "Sprachen" rather
        /// than a resource value.
        /// </summary>
        public DataSet getSpracheWithId(int psid)
        {
            string strSQL = ResourceStrings.GetString(-2118747452);

            SqlConnection conn = getConnection();
            SqlDataAdapter adapter = new SqlDataAdapter(strSQL, conn);

            adapter.SelectCommand.Parameters.Add(ResourceStrings.GetString(-2118746802), SqlDbType.Int).Value = psid;

            DataSet sprachenSet = new DataSet();
            try
            {
                adapter.Fill(sprachenSet, "Sprachen");
            }
            catch (Exception ex)
            {
                throw new Exception(strSQL + " / exception message: " + ex.Message);
            }

            return sprachenSet;
        }

        /// <summary>
        /// Turns a semicolon-separated list of model IDs into a comma-trimmed string of short
        /// codes, one database query per ID. Entries that are not integers are skipped, so "3;x;;7"
        /// looks up only 3 and 7.
        /// </summary>
        public string getCombinedPruefModulTextForTheorie_Module(string moduleIdString, DateTime ptTermin)
        {
            try
            {
                string outvalue = string.Empty;
                string[] modules = moduleIdString.Split(';');
                foreach (string modelString in modules)
                {
                    int modelId = -1;
                    if (int.TryParse(modelString, out modelId))
                    {
                        // Rows[0] throws when a model is missing for that date. The catch then
                        // discards everything collected so far, and the whole method returns
                        // string.Empty.
                        Pruefungsmodell thePruefungsModell = new Pruefungsmodell(getPruefungsmodellWithPMId(modelId, ptTermin).Tables[0].Rows[0]);
                        outvalue += thePruefungsModell.Kurzzeichen + ResourceStrings.GetString(-2118740594);
                    }
                }

                // Trim(',') only removes commas at the ends of the string, so separators between
                // codes stay.
                return outvalue.Trim(',');
            }
            catch
            {
            }
            return string.Empty;
        }

        public DataSet getPruefungsmodellWithPMId(int pmid, DateTime ptTermin)
        {
            string strSQL = ResourceStrings.GetString(-2118746823);
            
            SqlConnection conn = getConnection();
            SqlDataAdapter adapter = new SqlDataAdapter(strSQL, conn);
            adapter.SelectCommand.Parameters.Add(ResourceStrings.GetString(-2118746716), SqlDbType.Int).Value = pmid;
            // The reference date is bound via AddWithValue, so the SQL type is inferred from
            // DateTime.
            adapter.SelectCommand.Parameters.AddWithValue("@p_stichtag", ptTermin);

            DataSet resSet = new DataSet();
            try
            {
                adapter.Fill(resSet, ResourceStrings.GetString(-2118746737));
            }
            catch (Exception ex)
            {
                throw new Exception(strSQL + " / exception message: " + ex.Message);
            }

            return resSet;
        }

        /// <summary>
        /// Runs a parameterless query and returns the first column of its first row as text, or an
        /// empty string when there is no row.
        /// </summary>
        public string GetAmPruefungsmodelID()
        {
            string strSQL = ResourceStrings.GetString(-2118747019);  
            
            SqlConnection conn = getConnection();
            SqlDataAdapter pruefModelAdapter = new SqlDataAdapter(strSQL, conn);

            DataSet pruefModelSet = new DataSet();
            try
            {
                pruefModelAdapter.Fill(pruefModelSet, ResourceStrings.GetString(-2118747102));
            }
            catch (Exception ex)
            {
                throw new Exception(strSQL + " / exception message: " + ex.Message);
            }

            if (pruefModelSet.Tables[0].Rows.Count >= 1)
            {
                // ItemArray[0] is read positionally, so the query's column order decides which
                // value is returned. A DBNull cell gives an empty string.
                return pruefModelSet.Tables[0].Rows[0].ItemArray[0].ToString();
            }

            return string.Empty;
        }

        /// <summary>
        /// DateTime.MinValue, which equals default(DateTime), selects the undated query. Any other
        /// value selects the dated query and binds the date.
        /// </summary>
        public DataSet GetAllFromPruefungsmodelle(DateTime ptTermin)
        {
            string strSQL = ResourceStrings.GetString(-2118747127);

            if (ptTermin != DateTime.MinValue)
            {
                strSQL = ResourceStrings.GetString(-2118746262);
            }
            
            SqlConnection conn = getConnection();
            SqlDataAdapter adapter = new SqlDataAdapter(strSQL, conn);
            // Bound under the same condition as the query switch above, so the undated text never
            // receives the parameter.
            if (ptTermin != DateTime.MinValue)
            {
                adapter.SelectCommand.Parameters.AddWithValue(ResourceStrings.GetString(-2118746736), ptTermin);
            }

            DataSet resSet = new DataSet();
            try
            {
                adapter.Fill(resSet, ResourceStrings.GetString(-2118746171));
            }
            catch (Exception ex)
            {
                throw new Exception(strSQL + " / exception message: " + ex.Message);
            }

            return resSet;
        }

        public DataSet getAllePruefungsfragenWithPTheorieID(int ptheorieid)
        {
            string strSQL = ResourceStrings.GetString(-2118746204);
            
            SqlConnection conn = getConnection();
            SqlDataAdapter adapter = new SqlDataAdapter(strSQL, conn);
            adapter.SelectCommand.Parameters.Add(ResourceStrings.GetString(-2118746521), SqlDbType.Int).Value = ptheorieid;

            DataSet resSet = new DataSet();
            try
            {
                adapter.Fill(resSet, ResourceStrings.GetString(-2118746551));
            }
            catch (Exception ex)
            {
                throw new Exception(strSQL + " / exception message: " + ex.Message);
            }

            return resSet;
        }

        /// <summary>
        /// Shares its result table name with GetAllSprachenAuchInaktiv and
        /// getAlleAktuellenSprachenWithSpracheKurzzeichen, so all three read the same way.
        /// </summary>
        public DataSet GetAllFromSprachen()
        {
            string strSQL = ResourceStrings.GetString(-2118746580); 
            
            SqlConnection conn = getConnection();
            SqlDataAdapter adapter = new SqlDataAdapter(strSQL, conn);
            
            DataSet resSet = new DataSet();
            try
            {
                adapter.Fill(resSet, ResourceStrings.GetString(-2118746442));
            }
            catch (Exception ex)
            {
                throw new Exception(strSQL + " / exception message: " + ex.Message);
            }

            return resSet;
        }

        public DataSet GetAllSprachenAuchInaktiv()
        {
            string strSQL = ResourceStrings.GetString(-2118746467); 

            SqlConnection conn = getConnection();
            SqlDataAdapter adapter = new SqlDataAdapter(strSQL, conn);

            DataSet resSet = new DataSet();
            try
            {
                adapter.Fill(resSet, ResourceStrings.GetString(-2118746442));
            }
            catch (Exception ex)
            {
                throw new Exception(strSQL + " / exception message: " + ex.Message);
            }

            return resSet;
        }

        public DataSet getAlleAktuellenSprachenWithSpracheKurzzeichen(string pkurzzeichen)
        {
            string strSQL = ResourceStrings.GetString(-2118754021);

            SqlConnection conn = getConnection();
            SqlDataAdapter adapter = new SqlDataAdapter(strSQL, conn);
            adapter.SelectCommand.Parameters.Add(ResourceStrings.GetString(-2118754184), SqlDbType.VarChar).Value = pkurzzeichen;

            DataSet resSet = new DataSet();
            try
            {
                adapter.Fill(resSet, ResourceStrings.GetString(-2118746442));
            }
            catch (Exception ex)
            {
                throw new Exception(strSQL + " / exception message: " + ex.Message);
            }

            return resSet;
        }


        /// <summary>
        /// Collects the first column of each row as a string. The list exists before the try, so on
        /// failure the caller gets the rows read so far, or an empty list, and never an exception.
        /// </summary>
        public List<string> getAntragsNummernForPTerminID(int pptid)
        {
            List<string> result = new List<string>();
            try
            {
                SqlCommand antragsnCommand = new SqlCommand(ResourceStrings.GetString(-2118754196), getConnection());
                antragsnCommand.Parameters.AddWithValue(ResourceStrings.GetString(-2118754080), pptid);

                // As with the Praxis classes above, ExecuteReader needs an already open
                // connection, and any error is silently absorbed.
                using (SqlDataReader antragsnReader = antragsnCommand.ExecuteReader())
                {
                    while (antragsnReader.Read())
                    {
                        result.Add(antragsnReader.GetValue(0).ToString());
                    }
                    antragsnReader.Close();
                }
            }
            catch
            {
            }

            return result;

        }

        /// <summary>
        /// Chooses one of two queries by comparing ptyp case-sensitively with a resource value. Any
        /// other value, including a different case, falls to the second query, and a null ptyp
        /// throws. Only the appointment ID is bound.
        /// </summary>
        public DataSet getAntritteWithPTIDForReport(int pptid, string ptyp, DateTime ptTermin)
        {
            string strSQL = string.Empty;
            if (ptyp.Equals(ResourceStrings.GetString(-2118754082)))
            {
                strSQL = ResourceStrings.GetString(-2118754111);
            }
            else
            {
                strSQL = ResourceStrings.GetString(-2118753785);
            }

            SqlConnection conn = getConnection();
            SqlDataAdapter adapter = new SqlDataAdapter(strSQL, conn);
            adapter.SelectCommand.Parameters.Add(ResourceStrings.GetString(-2118727472), SqlDbType.Int).Value = pptid;

            DataSet resSet = new DataSet();
            try
            {
                adapter.Fill(resSet, ResourceStrings.GetString(-2118748197));
            }
            catch (Exception ex)
            {
                throw new Exception(strSQL + " / exception message: " + ex.Message);
            }

            return resSet;
        }

        /// <summary>
        /// Same switch as the method above, with its own comparison value and queries. Both report
        /// methods fill the same table name.
        /// </summary>
        public DataSet getAntritteWithPTheorieIDForReport(int pptid, string ptyp, DateTime ptTermin)
        {
            string strSQL = string.Empty;
            if (ptyp.Equals(ResourceStrings.GetString(-2118753161)))
            {
                strSQL = ResourceStrings.GetString(-2118753179);
            }
            else
            {
                strSQL = ResourceStrings.GetString(-2118752659);
            }

            SqlConnection conn = getConnection();
            SqlDataAdapter adapter = new SqlDataAdapter(strSQL, conn);
            adapter.SelectCommand.Parameters.Add(ResourceStrings.GetString(-2118727472), SqlDbType.Int).Value = pptid;

            DataSet resSet = new DataSet();
            try
            {
                adapter.Fill(resSet, ResourceStrings.GetString(-2118748197));
            }
            catch (Exception ex)
            {
                throw new Exception(strSQL + " / exception message: " + ex.Message);
            }

            return resSet;
        }

        /// <summary>
        /// Builds the statistics query from fixed fragments, with constraint values placed directly
        /// into the statement text via ToString. No parameters are bound, so each value's text form
        /// must fit the fragment around it. Sections follow a fixed order, and a null constraints
        /// table throws at the first lookup.
        /// </summary>
        public DataSet GetStatistikFragen(Hashtable constraints, bool richtig)
        {
            string strSQL = ResourceStrings.GetString(-2118751779);

            if (constraints.ContainsKey(ResourceStrings.GetString(-2118751797)))
            {
                // The constraint value is placed between its prefix fragment and the
                // resource-defined separator used elsewhere in this class.
                strSQL = strSQL + ResourceStrings.GetString(-2118751824) + constraints[ResourceStrings.GetString(-2118751797)].ToString() + ResourceStrings.GetString(-2118740602);
            }

            strSQL += ResourceStrings.GetString(-2118751829);
            strSQL += ResourceStrings.GetString(-2118752223);

            // The richtig flag picks one of two alternative fragments, and exactly one of them is
            // always appended.
            if (richtig)
            {
                strSQL += ResourceStrings.GetString(-2118751321);
            }
            else
            {
                strSQL += ResourceStrings.GetString(-2118751347);
            }

            strSQL += ResourceStrings.GetString(-2118751629);
            // If this key is absent, a default fragment is appended instead, so this section
            // always contributes text.
            if (constraints.ContainsKey(ResourceStrings.GetString(-2118716192)))
            {
                strSQL = strSQL + ResourceStrings.GetString(-2118751699) + constraints[ResourceStrings.GetString(-2118716192)].ToString() + ResourceStrings.GetString(-2118740602);
            }
            else
            {
                strSQL += ResourceStrings.GetString(-2118751735);
            }

            if (constraints.ContainsKey(ResourceStrings.GetString(-2118751512)))
            {
                strSQL = strSQL + ResourceStrings.GetString(-2118751515) + constraints[ResourceStrings.GetString(-2118751512)].ToString() + ResourceStrings.GetString(-2118751585);
            }

            if (constraints.ContainsKey(ResourceStrings.GetString(-2118751607)))
            {
                strSQL = strSQL + ResourceStrings.GetString(-2118750854) + constraints[ResourceStrings.GetString(-2118751607)].ToString() + ResourceStrings.GetString(-2118750912);
            }

            // When this key is present, the value under a second key is read as well. A missing
            // second key makes the Hashtable indexer return null and ToString throw, so both keys
            // must be supplied together.
            if (constraints.ContainsKey(ResourceStrings.GetString(-2118750918)))
            {
                strSQL = strSQL + ResourceStrings.GetString(-2118750939) + constraints[ResourceStrings.GetString(-2118750918)].ToString() + ResourceStrings.GetString(-2118750797) + constraints[ResourceStrings.GetString(-2118751120)].ToString() + ResourceStrings.GetString(-2118751141);
            }

            // Paired in the same way as the previous block: the presence of the first key makes
            // the second key mandatory.
            if (constraints.ContainsKey(ResourceStrings.GetString(-2118751168)))
            {
                strSQL = strSQL + ResourceStrings.GetString(-2118751169) + constraints[ResourceStrings.GetString(-2118751168)].ToString() + ResourceStrings.GetString(-2118751011) + constraints[ResourceStrings.GetString(-2118751068)].ToString() + ResourceStrings.GetString(-2118751085);
            }

            // The closing fragments are appended unconditionally after all optional sections, so
            // the optional parts always sit before them.
            strSQL += ResourceStrings.GetString(-2118750343);
            strSQL += ResourceStrings.GetString(-2118750457);
            
            SqlConnection conn = getConnection();
            SqlDataAdapter adapter = new SqlDataAdapter(strSQL, conn);

            DataSet resSet = new DataSet();
            try
            {
                adapter.Fill(resSet, ResourceStrings.GetString(-2118744345));
            }
            catch (Exception ex)
            {
                throw new Exception(strSQL + " / exception message: " + ex.Message);
            }

            return resSet;
        }
    }
}
