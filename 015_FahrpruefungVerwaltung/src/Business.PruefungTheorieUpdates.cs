/*
 * Reads and writes rows of the Pruefung_Theorie table and the Pruefung_Theorie_Buero_Statistik,
 * Pruefstelle, Pruefungsfrage, Antrag, Kandidat and Personenstammdaten tables for the Business
 * component, each method running one parameterized SQL statement on a connection from
 * getConnection(). Four updates (UniqueSecond, exam XML, FSR data, activation data) wrap their
 * statement in a retry loop that starts over on a fresh connection when SQL Server reports
 * deadlock error 1205. The other writers run once and rethrow failures as a plain Exception
 * carrying the SQL text. The readers for exam XML, activation time and Sprachhelfer instead log
 * and fall back to a default value. Most methods release the connection through CloseConnection()
 * in a finally block, so that step runs on every exit path.
 */
using System;
using System.Data;
using System.IO;
using System.Xml.Serialization;
using System.Data.SqlClient;

using GARTELIX.Global;

namespace FahrpruefungVerwaltung
{
    public partial class Business : System.ComponentModel.Component
    {

        #region "UniqueSecond funcitons"
        /// <summary>
        /// Stores UniqueSecond for one PT_ID and returns true once the UPDATE has run; it returns
        /// false only when the loop ends without success, which happens when every attempt is
        /// chosen as a deadlock victim or when RetryCount is zero or less.
        /// </summary>
        public bool updatePruefung_Theorie_SetUniqueSecond(int pTheorie_ID, int uniqueSecond)
        {
            SqlConnection sqlConnection = null;
            try
            {
                // Each pass is one attempt; a deadlock makes the pass end without returning, so
                // the next pass repeats the UPDATE on a new connection, while any other
                // SqlException leaves the loop through the rethrow below.
                for (int i = 0; i < RetryCount; i++)
                {
                    try
                    {
                        // The connection from the previous attempt is disposed before a new one is
                        // requested; after a deadlock it was already disposed in the catch, and
                        // disposing a SqlConnection twice has no further effect.
                        if (sqlConnection != null)
                        {
                            sqlConnection.Dispose();
                        }
                        sqlConnection = getConnection();
                        string sql = "UPDATE Pruefung_Theorie SET UniqueSecond = @uniqueSecond where PT_ID = @pt_id";
                        SqlCommand myCommand = new SqlCommand(sql, sqlConnection);
                        myCommand.Parameters.AddWithValue("@uniqueSecond", uniqueSecond);
                        myCommand.Parameters.AddWithValue("@pt_id", pTheorie_ID);
                        // The number of affected rows is not checked, so a PT_ID without a row
                        // still leads to a true result.
                        myCommand.ExecuteNonQuery();
                        return true;
                    }
                    catch (SqlException ex)
                    {
                        ServiceLogger.writeLogMessageToDataBase(GARTELIX.Global.Messages_CONST.MESSAGE_CODES.ERROR, "Businessfunctions", "SQL-Exception: " + ex.Message + " StackTrace: " + ex.StackTrace);
                        // 1205 is the SQL Server error number for a transaction chosen as deadlock
                        // victim; only that error is treated as transient. With RetryCount = 3 and
                        // three deadlocks in a row, three error entries are logged and the method
                        // returns false.
                        if (ex.Number == 1205)
                        {
                            sqlConnection.Close();
                            sqlConnection.Dispose();
                        }
                        else
                        {
                            // Rethrowing leaves the loop and hands the SqlException to the outer
                            // catch, which logs it a second time and wraps it.
                            throw;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                ServiceLogger.writeLogMessageToDataBase(GARTELIX.Global.Messages_CONST.MESSAGE_CODES.ERROR, "Businessfunctions", "Exception: " + ex.Message + " StackTrace: " + ex.StackTrace);
                // Callers receive a plain Exception whose message holds the method name, the
                // original message and the stack trace; the original exception type and number are
                // not kept as an inner exception.
                throw new Exception("updatePruefung_Theorie_SetUniqueSecond - Exception: " + ex.Message + " | StackTrace: " + ex.StackTrace);
            }
            finally
            {
                // Runs after the return inside the loop as well, so the class-level connection is
                // closed after success, after a final deadlock and after a rethrown error.
                CloseConnection();
            }
            // Only reached when the loop finishes without returning, that is after a deadlock on
            // each attempt.
            return false;
        }

        /// <summary>
        /// Returns the Sitzplatz_Nr of one theory exam as an int, going through the scalar's string
        /// form.
        /// </summary>
        public int getPrueflisteNummerForPTheorie(int pTheorieID)
        {
            string sql = "SELECT Sitzplatz_Nr FROM Pruefung_Theorie WHERE (PT_ID = @PT_ID)";
            SqlConnection conn = getConnection();
            SqlCommand cmd = new SqlCommand(sql, conn);
            cmd.Parameters.AddWithValue("@PT_ID", pTheorieID);
            try
            {
                // With no matching row ExecuteScalar gives null and ToString throws; with a NULL
                // column the DBNull value turns into an empty string and int.Parse throws
                // FormatException. Both cases end in the wrapping exception below.
                return int.Parse(cmd.ExecuteScalar().ToString());
            }
            catch (Exception ex)
            {
                // The message starts with the SQL text, so the caller can see which statement
                // failed.
                throw new Exception(sql + " : " + ex.Message);
            }
            finally
            {
                CloseConnection();
            }
        }
        #endregion

        #region EXAM XML Feature

        /// <summary>
        /// Writes the exam XML text into pruefungXML for one PT_ID, retrying on deadlock like the
        /// other guarded updates; success is signalled by returning normally instead of a bool.
        /// </summary>
        public void updatePruefung_TheorieSetExamResult(int pTheorie_ID, string originalXML)
        {
            SqlConnection sqlConnection = null;

            try
            {
                // Same deadlock retry pattern as the UniqueSecond update, but the last attempt's
                // deadlock is rethrown, so the caller learns that the XML was not stored.
                for (int i = 0; i < RetryCount; i++)
                {
                    try
                    {
                        if (sqlConnection != null)
                        {
                            sqlConnection.Dispose();
                        }
                        sqlConnection = getConnection();
                        string sql = "UPDATE Pruefung_Theorie SET pruefungXML = @pruefungXML where PT_ID = @pt_id";
                        SqlCommand myCommand = new SqlCommand(sql, sqlConnection);
                        myCommand.Parameters.AddWithValue("@pruefungXML", originalXML);
                        // PT_ID is bound with an explicit Int type, whereas the XML string goes
                        // through AddWithValue and gets its SQL type inferred from the .NET
                        // string.
                        myCommand.Parameters.Add("@pt_id", SqlDbType.Int).Value = pTheorie_ID;
                        myCommand.ExecuteNonQuery();
                        return;
                    }
                    catch (SqlException ex)
                    {
                        ServiceLogger.writeLogMessageToDataBase(GARTELIX.Global.Messages_CONST.MESSAGE_CODES.ERROR, "Businessfunctions", "SQL-Exception: " + ex.Message + " StackTrace: " + ex.StackTrace);
                        // With RetryCount = 3, deadlocks at i = 0 and i = 1 lead to another
                        // attempt, while a deadlock at i = 2 takes the rethrow branch and surfaces
                        // as the wrapped exception.
                        if (ex.Number == 1205 && i < RetryCount - 1)
                        {
                            sqlConnection.Close();
                            sqlConnection.Dispose();
                        }
                        else
                        {
                            throw;
                        }
                    }

                }
            }
            catch (Exception ex)
            {
                ServiceLogger.writeLogMessageToDataBase(GARTELIX.Global.Messages_CONST.MESSAGE_CODES.ERROR, "Businessfunctions", "Exception: " + ex.Message + " StackTrace: " + ex.StackTrace);
                // Any failure, including the final deadlock, reaches the caller as a plain
                // Exception naming this method.
                throw new Exception("updatePruefung_TheorieSetExamResult - Exception: " + ex.Message + " | StackTrace: " + ex.StackTrace);
            }
            finally
            {
                CloseConnection();
            }
        }

        #endregion

        #region FSR-Features

        /// <summary>
        /// Writes FSRCode and FSRMessage for one theory exam, retrying on deadlock; the row must
        /// match both the exam id and the application id.
        /// </summary>
        public void updatePruefung_TheorieWithFSRData(int pptid, int pantragid, string pfsrcode, string pfsrmessage)
        {
            SqlConnection sqlConnection = null;
            try
            {
                for (int i = 0; i < RetryCount; i++)
                {
                    try
                    {
                        if (sqlConnection != null)
                        {
                            sqlConnection.Dispose();
                        }
                        sqlConnection = getConnection();
                        // Because both Antrag_ID and PT_ID are in the WHERE clause, a mismatched
                        // pair updates no row and the method still returns normally.
                        string sql = "UPDATE Pruefung_Theorie SET FSRCode = @code, FSRMessage = @message where Antrag_ID = @antrag_id and PT_ID = @ptheorie_id";
                        SqlCommand myCommand = new SqlCommand(sql, sqlConnection);
                        myCommand.Parameters.Add("@antrag_id", SqlDbType.Int).Value = pantragid;
                        myCommand.Parameters.Add("@ptheorie_id", SqlDbType.Int).Value = pptid;
                        myCommand.Parameters.Add("@code", SqlDbType.VarChar).Value = pfsrcode;
                        myCommand.Parameters.Add("@message", SqlDbType.VarChar).Value = pfsrmessage;
                        myCommand.ExecuteNonQuery();
                        return;
                    }
                    catch (SqlException ex)
                    {
                        ServiceLogger.writeLogMessageToDataBase(GARTELIX.Global.Messages_CONST.MESSAGE_CODES.ERROR, "Businessfunctions", "SQL-Exception: " + ex.Message + " StackTrace: " + ex.StackTrace);
                        // Same deadlock rule as the XML update: a 1205 error on the last allowed
                        // attempt is rethrown instead of retried.
                        if (ex.Number == 1205 && i < RetryCount - 1)
                        {
                            sqlConnection.Close();
                            sqlConnection.Dispose();
                        }
                        else
                        {
                            throw;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                ServiceLogger.writeLogMessageToDataBase(GARTELIX.Global.Messages_CONST.MESSAGE_CODES.ERROR, "Businessfunctions", "Exception: " + ex.Message + " StackTrace: " + ex.StackTrace);
                throw new Exception("updatePruefung_TheorieWithFSRData - Exception: " + ex.Message + " | StackTrace: " + ex.StackTrace);
            }
            finally
            {
                CloseConnection();
            }
        }
        #endregion
        #region prozessuale Daten

        /// <summary>
        /// Aufsichtsperson setzen - Aktivierungsinformationen für theoretische Prüfung setzen
        /// </summary>
        public void updatePruefung_TheorieSetActivationInformation(int pTheorieID, string aufsichtspersonName, string antragsNummer, bool isZuordnungOnly, string teilsystemKennung)
        {
            // Records who activated a theory exam and when, retrying on deadlock; the SQL text is
            // assembled per call because the supervisor column is only written when a name is
            // given.
            SqlConnection sqlConnection = null;

            try
            {
                for (int i = 0; i < RetryCount; i++)
                {
                    try
                    {
                        if (sqlConnection != null)
                        {
                            sqlConnection.Dispose();
                        }
                        sqlConnection = getConnection();
                        // With an empty aufsichtspersonName the statement reduces to setting
                        // Activation_Time only, so an existing Activation_ID stays as it is; with
                        // a name both columns are set.
                        string sqlCommandText = "UPDATE Pruefung_Theorie SET ";
                        // SQL - Command erstellen
                        // bei reiner Zuordnung der Prüfung wird der Niemand - Anwender an den aufrufenden Service übergeben
                        if (!string.IsNullOrEmpty(aufsichtspersonName))
                        {
                            sqlCommandText += " Activation_ID = @Aufsichtsperson, ";
                        }
                        sqlCommandText += " Activation_Time = @Aktivierungszeit WHERE PT_ID = @PTID";

                        SqlCommand myCommand = new SqlCommand(sqlCommandText, getConnection());

                        myCommand.Parameters.AddWithValue("@PTID", pTheorieID);
                        // The activation time comes from the application's local clock, not from
                        // the database server, unlike the statistics writer below which uses
                        // getdate().
                        myCommand.Parameters.AddWithValue("@Aktivierungszeit", DateTime.Now);

                        // bei reiner Zuordnung der Prüfung wird der Niemand Anwender an den aufrufenden Service übergeben
                        if (!string.IsNullOrEmpty(aufsichtspersonName))
                        {
                            // This parameter must be added under exactly the same condition as the
                            // @Aufsichtsperson placeholder in the SQL text, otherwise the command
                            // fails with a missing parameter.
                            myCommand.Parameters.AddWithValue("@Aufsichtsperson", aufsichtspersonName);
                        }

                        myCommand.ExecuteNonQuery();

                        // The debug entry is written only after ExecuteNonQuery has returned, so a
                        // failed update leaves no activation entry in the debug log.
                        if (!isZuordnungOnly)
                        {
                            ServiceLogger.writeInternalDebugMessage("Antragsnummer: " + antragsNummer + " Theorie_ID: " + pTheorieID.ToString()
                            + " aktiviert durch: " + aufsichtspersonName
                            + " aktiviert am: " + DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"), "Business.cs");
                        }
                        else
                        {
                            ServiceLogger.writeInternalDebugMessage("Antragsnummer: " + antragsNummer + " Theorie_ID: " + pTheorieID.ToString()
                            + " aktiviert durch: " + aufsichtspersonName + " aktiviert am: " + DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"), "Business.cs");
                        }
                        return;
                    }
                    catch (SqlException ex)
                    {
                        ServiceLogger.writeLogMessageToDataBase(GARTELIX.Global.Messages_CONST.MESSAGE_CODES.ERROR, "updatePruefung_TheorieSetActivationInformation", "SQL-Exception: " + ex.Message + " StackTrace: " + ex.StackTrace);
                        // Errors here are logged under this method's name rather than the generic
                        // "Businessfunctions" source used by the other updates.
                        if (ex.Number == 1205 && i < RetryCount - 1)
                        {
                            sqlConnection.Close();
                            sqlConnection.Dispose();
                        }
                        else
                        {
                            throw;
                        }
                    }

                }
            }
            catch (Exception ex)
            {
                ServiceLogger.writeLogMessageToDataBase(GARTELIX.Global.Messages_CONST.MESSAGE_CODES.ERROR, "updatePruefung_TheorieSetActivationInformation", "Exception: " + ex.Message + " StackTrace: " + ex.StackTrace);
                // Failure after all attempts reaches the caller as a plain Exception naming this
                // method.
                throw new Exception("updatePruefung_TheorieSetActivationInformation - Exception: " + ex.Message + " | StackTrace: " + ex.StackTrace);
            }
            finally
            {
                CloseConnection();
            }
        }

        /// <summary>
        /// Existiert bereits ein XML-File ?
        /// </summary>
        public bool existsExamQueryInDb(int pTheorieId)
        {
            // Reports whether an exam XML has already been stored for the given PT_ID by counting
            // rows whose pruefungXML is not NULL.
            string sqlCommand = "SELECT COUNT(PT_ID) AS EXAMS FROM Pruefung_Theorie WHERE (PT_ID = @PT_ID AND pruefungXML IS NOT NULL)";
            try
            {
                // Negative ids are answered with false without touching the database.
                if (pTheorieId < 0) return false;
                SqlCommand cmd = new SqlCommand(sqlCommand, getConnection());
                cmd.Parameters.AddWithValue("@PT_ID", pTheorieId);
                string isExamInDb = cmd.ExecuteScalar().ToString();
                // Only a count whose text is exactly "1" gives true; a count of 0, or of 2 and
                // more, falls through to false.
                if (isExamInDb == "1") return true;
            }
            catch (Exception ex)
            {
                // Errors are logged and swallowed, so a database failure is indistinguishable from
                // "no XML stored" for the caller.
                ServiceLogger.writeInternalErrorMessage(ex, "Business.cs -> existsExamQueryInDb(...)", GlobalStatics.GlobalStaticsAssemblyVersion);
            }
            return false;
        }

        public DateTime getPruefung_TheorieActivationTime(int pTheorieId)
        {
            // Returns Activation_Time for one theory exam, with DateTime.MinValue standing for
            // "not activated yet" and for errors.
            string sqlCommand = "SELECT Activation_Time FROM Pruefung_Theorie WHERE (PT_ID = @PT_ID)";
            try
            {
                // For a negative id the current local time is returned instead of MinValue, so
                // callers see such an id as just activated.
                if (pTheorieId < 0) return DateTime.Now;
                SqlCommand cmd = new SqlCommand(sqlCommand, getConnection());
                cmd.Parameters.AddWithValue("@PT_ID", pTheorieId);

                // The as-cast turns both a DBNull column and a missing row (null scalar) into an
                // empty nullable, which leads to MinValue below.
                DateTime? time = cmd.ExecuteScalar() as DateTime?;
                if (time.HasValue)
                {
                    return time.Value;
                }
                else
                { // "Zwingend" erforderlich, da bei einem Erstaufruf noch keine Aktivierungszeit vorhanden ist und somit NULL in der DB steht.
                    return DateTime.MinValue;
                }
            }
            catch (Exception ex)
            {
                ServiceLogger.writeInternalErrorMessage(ex, "Business.cs -> getPruefung_TheorieActivationTime(...)", GlobalStatics.GlobalStaticsAssemblyVersion);
            }
            // Reached only after a logged exception.
            return DateTime.MinValue;
        }
        /// <summary>
        /// Bestätigungsdaten bei einem Grundkurs bzw. P-Theorie werden beim Erstaufruf des GET-Queries in der DB eingetragen, sofern sie nicht schon vorher aus dem WEB kommen z.B. ClusterService / Globaltraffic_Web
        /// </summary>
        public void setPruefung_TheorieConfirmationInfo(int pTheorieId, string pConfirmationInfo, string antragsNummer, string aufsichtspersonName)
        {
            // Writes Confirmation_Info for one theory exam and records the call in the debug log;
            // pConfirmationInfo must not be null because its Length is read before the try block,
            // where a NullReferenceException would escape unlogged.
            string sqlUpdate = "UPDATE Pruefung_Theorie SET Confirmation_Info = @Confirmation_Info WHERE (PT_ID = @PT_ID)";

            SqlCommand cmdUpdate = new SqlCommand(sqlUpdate, getConnection());
            cmdUpdate.Parameters.AddWithValue("@PT_ID", pTheorieId);
            // maximale Stringlänge im SQL-Command ist 512
            if (pConfirmationInfo.Length > 512)
            {
                cmdUpdate.Parameters.AddWithValue("@Confirmation_Info", pConfirmationInfo.Substring(0, 511));
            }
            else
            {
                cmdUpdate.Parameters.AddWithValue("@Confirmation_Info", pConfirmationInfo);
            }

            try
            {
                cmdUpdate.ExecuteNonQuery();
                // The debug entry contains the full pConfirmationInfo, not the shortened value
                // that was written to the database.
                ServiceLogger.writeInternalDebugMessage("Antragsnummer: " + antragsNummer + " Theorie_ID: " + pTheorieId.ToString()
                + " aktiviert durch: " + aufsichtspersonName
                + " aktiviert am: " + DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss") + " ConfirmationInfo: " + pConfirmationInfo, "Business.cs");
            }
            catch (Exception ex)
            {
                // A failed update is only logged; the caller continues as if the confirmation data
                // had been stored.
                ServiceLogger.writeInternalErrorMessage(ex, "Business.cs -> setPruefung_TheorieConfirmationInfo(...)", GlobalStatics.GlobalStaticsAssemblyVersion);
            }
            finally
            {
                CloseConnection();
            }
        }
        /// <summary>
        /// get Sprachhelfer
        /// </summary>
        public bool getPruefung_TheorieSprachhelfer(int pTheorieId)
        {
            // Reads the Sprachhelfer flag for one theory exam and maps every non-answer to false.
            string sqlCommand = "SELECT Sprachhelfer FROM Pruefung_Theorie WHERE (PT_ID = @PT_ID)";

            try
            {
                if (pTheorieId < 0)
                    return false;
                SqlCommand cmd = new SqlCommand(sqlCommand, getConnection());
                cmd.Parameters.AddWithValue("@PT_ID", pTheorieId);

                // The as-cast yields an empty nullable for a DBNull column or a missing row, so
                // both return false, as do negative ids and logged errors.
                bool? isSprachhelfer = cmd.ExecuteScalar() as bool?;

                if (isSprachhelfer.HasValue)
                    return isSprachhelfer.Value;
                else
                    return false;
            }
            catch (Exception ex)
            {
                ServiceLogger.writeInternalErrorMessage(ex, "Business.cs -> getPruefung_TheorieSprachhelfer(...)", GlobalStatics.GlobalStaticsAssemblyVersion);
            }
            return false;
        }
        #endregion


        #region Pruefungsstatistik

        public void writeExamResultStatistikInfo(int pTheorieId, int pKlassenId, int pKlassenVersion, string status)
        {
            // Writes one statistics row per PT_ID and Klasse_ID pair, with the time taken from the
            // database server's getdate().
            string sqlCommand = "INSERT INTO Pruefung_Theorie_Buero_Statistik (PT_ID, Klasse_ID, Klasse_Version, Zeit, Status) VALUES (@PT_ID, @KlassenID, @KlassenVersion, getdate(), @Status)";
            // When the existence query reports a row for this PT_ID and Klasse_ID, the INSERT text
            // is replaced by an UPDATE of that row, so repeated calls for the same pair refresh
            // version, time and status instead of adding rows.
            if (QueryReturnsTrue("SELECT 1 FROM Pruefung_Theorie_Buero_Statistik WHERE PT_ID = @var1 AND Klasse_ID = @var2", new object[] { pTheorieId, pKlassenId }, null))
            {
                sqlCommand = "UPDATE Pruefung_Theorie_Buero_Statistik SET Klasse_Version = @KlassenVersion, Zeit = getdate(), Status = @Status WHERE PT_ID = @PT_ID AND Klasse_ID = @KlassenID";
            }
            // Both statement variants use the same four parameter names, so one parameter set
            // serves either text.
            SqlCommand cmd = new SqlCommand(sqlCommand, getConnection());
            cmd.Parameters.Add("@PT_ID", SqlDbType.Int).Value = pTheorieId;
            cmd.Parameters.Add("@KlassenID", SqlDbType.Int).Value = pKlassenId;
            cmd.Parameters.Add("@KlassenVersion", SqlDbType.Int).Value = pKlassenVersion;
            cmd.Parameters.Add("@Status", SqlDbType.VarChar).Value = status;
            try
            {
                cmd.ExecuteNonQuery();
            }
            catch (Exception ex)
            {
                throw new Exception(sqlCommand + " : " + ex.Message);
            }
            finally
            {
                CloseConnection();
            }
        }

        /// <summary>
        /// Returns all statistics rows for one PT_ID as a DataSet with a single table named
        /// Pruefung_Theorie_Buero_Statistik; an id without rows yields that table empty.
        /// </summary>
        public DataSet getExamResultStatistik(int pTheorieId)
        {
            string selectCommand = "SELECT * FROM Pruefung_Theorie_Buero_Statistik WHERE PT_ID = @ptid";

            SqlConnection conn = getConnection();
            SqlDataAdapter oda = new SqlDataAdapter(selectCommand, conn);
            oda.SelectCommand.Parameters.Add("@ptid", SqlDbType.Int).Value = pTheorieId;

            DataSet ds = new DataSet();
            try
            {
                // Fill throws on failure, and the exception is rewrapped with the SELECT text.
                oda.Fill(ds, "Pruefung_Theorie_Buero_Statistik");
            }
            catch (Exception ex)
            {
                throw new Exception(selectCommand + " : " + ex.Message);
            }

            return ds;
        }

        #endregion

        #region Prüfstellenkonfiguration / Prüfungsterminoberfläche

        /// <summary>
        /// Updates the schedule data of one theory exam (time, seat number, type, address) and its
        /// process status code; FSRStatus is only overwritten when a non-empty pfsrstatus is
        /// passed.
        /// </summary>
        public void updatePruefungstermin(int pptid, DateTime pdatum, int pnr, char ptyp, int pplz, string port, string pstrasse, string pfsrstatus, string pCode)
        {
            string sql = "UPDATE Pruefung_Theorie SET Zeit =@datum, Sitzplatz_Nr = @nr, PTyp = @typ, PLZ = @plz, Ort = @ort, Strasse = @strasse ";
            // pfsrstatus must not be null because its Length is read; an empty string leaves
            // FSRStatus unchanged, as in "UPDATE ... Strasse = @strasse , FVProzessstatus = @Code
            // WHERE PT_ID = @pt_id".
            if (pfsrstatus.Length > 0) sql = sql + ", FSRStatus = @fsrstatus";
            // FVProzessstatus is always written, so pCode replaces the stored value on every call.
            sql = sql + ", FVProzessstatus = @Code  WHERE PT_ID = @pt_id";

            SqlConnection conn1 = getConnection();
            SqlCommand cmd = new SqlCommand(sql, conn1);
            cmd.Parameters.Add("@pt_id", SqlDbType.Int).Value = pptid;
            cmd.Parameters.Add("@datum", SqlDbType.DateTime).Value = pdatum;
            cmd.Parameters.Add("@nr", SqlDbType.Int).Value = pnr;
            cmd.Parameters.Add("@typ", SqlDbType.Char).Value = ptyp;
            cmd.Parameters.Add("@plz", SqlDbType.Int).Value = pplz;
            cmd.Parameters.Add("@ort", SqlDbType.VarChar).Value = port;
            cmd.Parameters.Add("@strasse", SqlDbType.VarChar).Value = pstrasse;
            cmd.Parameters.Add("@Code", SqlDbType.VarChar).Value = pCode;
            // The @fsrstatus parameter is added under the same length check as its placeholder,
            // keeping SQL text and parameters in step.
            if (pfsrstatus.Length > 0) cmd.Parameters.Add("@fsrstatus", SqlDbType.VarChar).Value = pfsrstatus;

            try
            {
                cmd.ExecuteNonQuery();
            }
            catch (Exception ex)
            {
                throw new Exception(sql + " : " + ex.Message);
            }
            finally
            {
                CloseConnection();
            }
        }

        /// <summary>
        /// FSR-Prüfliste-ID in den jeweiligen Prüfungstermin schreiben
        /// </summary>
        /// <param name="pptid">Prüfungstermin GUI</param>
        /// <param name="pfsrprueflisteid">Prüfung_Theorie.FSRPrueflisteID</param>
        public void updateFSRPrueflisteID(int pptid, string pfsrprueflisteid)
        {
            // Stores the FSR test list id of one theory exam; no other column is touched.
            string sql = "UPDATE Pruefung_Theorie SET ";
            sql = sql + " FSRPrueflisteID = @fsrprueflisteid WHERE PT_ID = @pt_id";

            SqlConnection conn1 = getConnection();
            SqlCommand cmd = new SqlCommand(sql, conn1);
            cmd.Parameters.Add("@pt_id", SqlDbType.Int).Value = pptid;
            cmd.Parameters.Add("@fsrprueflisteid", SqlDbType.VarChar).Value = pfsrprueflisteid;

            try
            {
                cmd.ExecuteNonQuery();
            }
            catch (Exception ex)
            {
                throw new Exception(sql + " : " + ex.Message);
            }
            finally
            {
                CloseConnection();
            }
        }

        /// <summary>
        /// Writes FSR status, message and test list id of one theory exam in a single UPDATE,
        /// translating the incoming status code to a stored text first.
        /// </summary>
        public void updatePruefungsterminWithFSRData(int pptid, string pfsrstatus, string pfsrmessage, string pfsrprueflisteid)
        {
            string sql = "UPDATE Pruefung_Theorie SET ";
            sql = sql + " FSRStatus = @fsrstatus, FSRMessage = @message, FSRPrueflisteID = @fsrprueflisteid WHERE PT_ID = @pt_id";

            SqlConnection conn1 = getConnection();
            SqlCommand cmd = new SqlCommand(sql, conn1);
            // The status code is mapped before binding: "xx" is stored as "erfolgreich", "yy" as
            // "abgelehnt", and any other value, including null, as an empty string, which
            // overwrites the previous FSRStatus.
            string fsrs = string.Empty;
            if (pfsrstatus == "xx") fsrs = "erfolgreich";
            else if (pfsrstatus == "yy") fsrs = "abgelehnt";
            cmd.Parameters.Add("@pt_id", SqlDbType.Int).Value = pptid;
            cmd.Parameters.Add("@fsrstatus", SqlDbType.VarChar).Value = fsrs;
            cmd.Parameters.Add("@message", SqlDbType.VarChar).Value = pfsrmessage;
            cmd.Parameters.Add("@fsrprueflisteid", SqlDbType.VarChar).Value = pfsrprueflisteid;

            try
            {
                cmd.ExecuteNonQuery();
            }
            catch (Exception ex)
            {
                throw new Exception(sql + " : " + ex.Message);
            }
            finally
            {
                CloseConnection();
            }
        }

        public void updatePruefstelle(string pkennid, string pstrasse, string pplz, string port, string pname1, string pname2,
            int ppsid, string pportaladresse, string pfsrid, string pfsrat, string pfsrpw, string pplzps, string portps,
            string pfvpasswort, bool pantrag, bool ppruefliste, bool perinnerung, int perinnerungzeit)
        {
            // Writes the configuration of the test centre; the statement has no WHERE clause, so
            // these values go to every row of Pruefstelle.
            string sql = "UPDATE Pruefstelle SET Kennung = @kennid, Strasse = @strasse, PLZ = @plz, Ort = @ort, Name1 = @name1, "
                + "Name2 = @name2, PS_ID = @psid, Portaladresse = @portaladr, FVPasswort = @pw, FSRBenutzerID = @fsrid, FSRAktivierungscode = @fsrat, "
                + "FSRPasswort = @fsrpw, PSStrasse = @pfsstrasse, PSPLZ = @pfsplz, PSOrt = @pfsort,"
                + "FernAntrag = @pantrag, FernPruefliste = @ppruefliste, FernAlarmierung = @perinnerung, ExterneAlarmierungOffset = @poffset";
            SqlConnection conn1 = getConnection();
            SqlCommand cmd = new SqlCommand(sql, conn1);
            cmd.Parameters.Add("@kennid", SqlDbType.VarChar).Value = pkennid;
            cmd.Parameters.Add("@strasse", SqlDbType.VarChar).Value = pstrasse;
            // A non-empty postcode string is converted with int.Parse before the try block, so a
            // non-numeric value throws a FormatException without the SQL text in the message; an
            // empty string stores NULL.
            if (pplz.Length > 0)
                cmd.Parameters.Add("@plz", SqlDbType.Int).Value = int.Parse(pplz);
            else
                cmd.Parameters.Add("@plz", SqlDbType.Int).Value = System.DBNull.Value;
            if (pplzps.Length > 0)
                cmd.Parameters.Add("@pfsplz", SqlDbType.Int).Value = int.Parse(pplzps);
            else
                cmd.Parameters.Add("@pfsplz", SqlDbType.Int).Value = System.DBNull.Value;
            cmd.Parameters.Add("@ort", SqlDbType.VarChar).Value = port;
            cmd.Parameters.Add("@name1", SqlDbType.VarChar).Value = pname1;
            cmd.Parameters.Add("@name2", SqlDbType.VarChar).Value = pname2;
            cmd.Parameters.Add("@psid", SqlDbType.Int).Value = ppsid;
            cmd.Parameters.Add("@portaladr", SqlDbType.VarChar).Value = pportaladresse;
            cmd.Parameters.Add("@fsrid", SqlDbType.VarChar).Value = pfsrid;
            cmd.Parameters.Add("@fsrat", SqlDbType.VarChar).Value = pfsrat;
            cmd.Parameters.Add("@fsrpw", SqlDbType.VarChar).Value = pfsrpw;
            cmd.Parameters.Add("@pfsort", SqlDbType.VarChar).Value = portps;
            cmd.Parameters.Add("@pw", SqlDbType.VarChar).Value = pfvpasswort;
            cmd.Parameters.Add("@pantrag", SqlDbType.Bit).Value = pantrag;
            cmd.Parameters.Add("@ppruefliste", SqlDbType.Bit).Value = ppruefliste;
            cmd.Parameters.Add("@perinnerung", SqlDbType.Bit).Value = perinnerung;
            // A reminder offset of zero or less is stored as NULL, so 15 is written as 15 while 0
            // or -5 clear the column.
            if (perinnerungzeit > 0)
                cmd.Parameters.Add("@poffset", SqlDbType.Int).Value = perinnerungzeit;
            else
                cmd.Parameters.Add("@poffset", SqlDbType.Int).Value = System.DBNull.Value;
            try
            {
                cmd.ExecuteNonQuery();
            }
            catch (Exception ex)
            {
                throw new Exception(sql + " : " + ex.Message);
            }
            finally
            {
                CloseConnection();
            }
        }

        public void UpdatePruefungTheorieAufsichtsperson(int PT_ID, int Aufsichtsperson_ID)
        {
            // Sets the supervisor of one theory exam; isAnyAntrittZugeordnet treats only values
            // greater than 0 as assigned, so writing 0 clears the assignment for that check.
            string sql = "UPDATE Pruefung_Theorie SET Aufsichtsperson_ID = @AufsichtspersonID WHERE (PT_ID = @PT_ID)";
            SqlConnection conn1 = getConnection();
            SqlCommand cmd = new SqlCommand(sql, conn1);
            cmd.Parameters.Add("@AufsichtspersonID", SqlDbType.Int).Value = Aufsichtsperson_ID;
            cmd.Parameters.Add("@PT_ID", SqlDbType.Int).Value = PT_ID;


            try
            {
                cmd.ExecuteNonQuery();
            }
            catch (Exception ex)
            {
                throw new Exception(sql + " : " + ex.Message);
            }
            finally
            {
                CloseConnection();
            }
        }

        public void deletePruefungsterminWithID(int ppid)
        {
            // Deletes one theory exam row by PT_ID, running the same DELETE as
            // deletePruefung_TheorieWithID; rows in other tables that refer to it are not touched
            // here.
            string sql = "Delete From Pruefung_Theorie WHERE PT_ID = @ptid";
            SqlConnection conn1 = getConnection();
            SqlCommand cmd = new SqlCommand(sql, conn1);
            cmd.Parameters.Add("@ptid", SqlDbType.Int).Value = ppid;

            try
            {
                cmd.ExecuteNonQuery();
            }
            catch (Exception ex)
            {
                throw new Exception(sql + " : " + ex.Message);
            }
            finally
            {
                CloseConnection();
            }

        }

        #endregion

        #region Antragsdaten

        public void insertPruefungTheorie(int pptid, Pruefung_Theorie pantritt, string pstatus)
        {
            // Inserts a theory exam row from a Pruefung_Theorie object, using the explicitly
            // passed pptid as PT_ID and pstatus as FSRStatus.
            SqlConnection conn1 = getConnection();
            string sql = "INSERT INTO Pruefung_Theorie (Antrag_ID, Theorie_Module, Sprachen_ID, AntrittNr, Sprachhelfer, FSRStatus, PT_ID, VideoPruefung,DGS_Pruefung, PruefungKlassen, TheorieKlassen) VALUES "
                + "(@antragid, @theoriemodule, @spracheid, @antrittnr, @sprachhelfer, @fsrstatus, @ptid, @PVideoPruefung,@PDGSPruefung, @PruefungKlassen, @TheorieKlassen)";
            SqlCommand cmd = new SqlCommand(sql, conn1);
            cmd.Parameters.Add("@antragid", SqlDbType.Int).Value = pantritt.Antrag.Antrag_ID;
            // A null Theorie_Module is replaced on the caller's object itself, so the passed
            // instance holds an empty string afterwards.
            if (pantritt.Theorie_Module == null) pantritt.Theorie_Module = string.Empty;

            // The module list is stored as returned by SortDelimitedItems for ';'-separated items.
            cmd.Parameters.Add("@theoriemodule", SqlDbType.VarChar).Value = SortDelimitedItems(pantritt.Theorie_Module, ';');
            cmd.Parameters.Add("@spracheid", SqlDbType.Int).Value = pantritt.Sprachen_ID;
            cmd.Parameters.Add("@antrittnr", SqlDbType.Int).Value = pantritt.AntrittNr;
            cmd.Parameters.Add("@sprachhelfer", SqlDbType.Bit).Value = pantritt.Sprachhelfer;
            cmd.Parameters.Add("@fsrstatus", SqlDbType.VarChar).Value = pstatus;
            cmd.Parameters.Add("@ptid", SqlDbType.Int).Value = pptid;
            cmd.Parameters.Add("@PVideoPruefung", SqlDbType.Bit).Value = pantritt.VideoPruefung;
            cmd.Parameters.Add("@PDGSPruefung", SqlDbType.Bit).Value = pantritt.DgsPruefung;
            // Empty or null class lists are written as NULL rather than as empty strings, for both
            // PruefungKlassen and TheorieKlassen.
            if (!string.IsNullOrEmpty(pantritt.PraxisKlassen))
                cmd.Parameters.Add("@PruefungKlassen", SqlDbType.VarChar).Value = pantritt.PraxisKlassen;
            else
                cmd.Parameters.Add("@PruefungKlassen", SqlDbType.VarChar).Value = DBNull.Value;
             if (!string.IsNullOrEmpty(pantritt.TheorieKlassen))
                cmd.Parameters.Add("@TheorieKlassen", SqlDbType.VarChar).Value = pantritt.TheorieKlassen;
            else
                cmd.Parameters.Add("@TheorieKlassen", SqlDbType.VarChar).Value = DBNull.Value;

            try
            {
                cmd.ExecuteNonQuery();
            }
            catch (Exception ex)
            {
                throw new Exception(sql + " : " + ex.Message);
            }
            finally
            {
                CloseConnection();
            }
        }

        public void deletePruefungTheorieForXMLImport(int pptid)
        {
            SqlConnection conn1 = getConnection();
            // Removes one theory exam row before an XML import; every exception is swallowed, so
            // the caller cannot tell whether the delete ran or failed.
            try
            {
                string sql = "DELETE From Pruefung_Theorie WHERE PT_ID = @ptid";
                SqlCommand cmd = new SqlCommand(sql, conn1);
                cmd.Parameters.AddWithValue("@ptid", pptid);
                cmd.ExecuteNonQuery();
            }
            catch { }
            // should be empty, because we only have to deletioe the objects without checking whether they exist

        }
        public bool isAnyAntrittZugeordnet(string pTheorieID)
        {
            // A null or empty id returns false without a query.
            if (string.IsNullOrEmpty(pTheorieID)) return false;
            try
            {
                // The query returns 1 when a matching row exists, so the check for "1" succeeds
                // for any id that has a supervisor assigned.
                SqlCommand cmd = new SqlCommand("SELECT Top(1) 1 FROM Pruefung_Theorie WHERE (PT_ID = @PT_ID AND Aufsichtsperson_ID > 0)", getConnection());
                // The string id is bound through AddWithValue as a text parameter, which SQL
                // Server converts to the integer type of PT_ID; a non-numeric id raises a
                // conversion error that the empty catch turns into false.
                cmd.Parameters.AddWithValue("@PT_ID", pTheorieID);
                object result = cmd.ExecuteScalar();
                if ((result != null) && (result != System.DBNull.Value))
                      if (result.ToString() == "1") 
                    return true;
            }
            catch { }
            return false;
        }
        public void insertPruefung_TheorieFromXML(int pptid, int psprachenid, int pantragid, int pantrittnr, bool psprachhelfer,
            string ppraxisklassen, string pintid, string ptheorieklassen, string pTheorieModule)
        {
            // Inserts a theory exam row from values read during an XML import; optional string
            // fields that are null or empty are stored as NULL.
            SqlConnection conn1 = getConnection();

            string sql = "INSERT INTO Pruefung_Theorie (Antrag_ID, Sprachen_ID, AntrittNr, Sprachhelfer, PT_ID, PruefungKlassen, INT_ID, TheorieKlassen, Theorie_Module)" +
                " VALUES(@antrag_id, @sprachen_id, @antrittnr, @sprachhelfer, @ptheorie_id, @pruefungklassen, @intid, @theorieklassen, @theoriemodule)";

            SqlCommand cmd = new SqlCommand(sql, conn1);
            cmd.Parameters.Add("@antrag_id", SqlDbType.Int).Value = pantragid;
            cmd.Parameters.Add("@sprachen_id", SqlDbType.Int).Value = psprachenid;
            cmd.Parameters.Add("@antrittnr", SqlDbType.Int).Value = pantrittnr;
            cmd.Parameters.Add("@sprachhelfer", SqlDbType.Bit).Value = psprachhelfer;
            cmd.Parameters.Add("@ptheorie_id", SqlDbType.Int).Value = pptid;
            // An empty INT_ID becomes NULL, so the column never holds an empty string from this
            // path.
            if (!string.IsNullOrEmpty(pintid))
                cmd.Parameters.Add("@intid", SqlDbType.VarChar).Value = pintid;
            else
                cmd.Parameters.Add("@intid", SqlDbType.VarChar).Value = System.DBNull.Value;
            if (!string.IsNullOrEmpty(ppraxisklassen))
                cmd.Parameters.Add("@pruefungklassen", SqlDbType.VarChar).Value = ppraxisklassen;
            else
                cmd.Parameters.Add("@pruefungklassen", SqlDbType.VarChar).Value = System.DBNull.Value;
            if (!string.IsNullOrEmpty(ptheorieklassen))
                cmd.Parameters.Add("@theorieklassen", SqlDbType.VarChar).Value = ptheorieklassen;
            else
                cmd.Parameters.Add("@theorieklassen", SqlDbType.VarChar).Value = System.DBNull.Value;

            // A null module list is treated as empty before it is passed to SortDelimitedItems
            // with ';' as separator.
            if (pTheorieModule == null) pTheorieModule = string.Empty;
            cmd.Parameters.Add("@theoriemodule", SqlDbType.VarChar).Value = SortDelimitedItems(pTheorieModule, ';');

            try
            {
                cmd.ExecuteNonQuery();
            }
            catch (Exception ex)
            {
                throw new Exception(sql + " : " + ex.Message);
            }
            finally
            {
                CloseConnection();
            }
        }

        public void deletePruefung_TheorieWithID(int ptheorie_id)
        {
            // Deletes one theory exam row by PT_ID and rethrows any failure with the SQL text in
            // the message.
            string sql = "Delete From Pruefung_Theorie WHERE PT_ID = @ptheorie_id";
            SqlConnection conn1 = getConnection();
            SqlCommand cmd = new SqlCommand(sql, conn1);
            cmd.Parameters.Add("@ptheorie_id", SqlDbType.Int).Value = ptheorie_id;

            try
            {
                cmd.ExecuteNonQuery();
            }
            catch (Exception ex)
            {
                throw new Exception(sql + " : " + ex.Message);
            }
            finally
            {
                CloseConnection();
            }
        }

        public void deletePruefungsfrageWithPTheorieID(int ptheorie_id)
        {
            // Deletes every Pruefungsfrage row belonging to the given PT_ID; a PT_ID without
            // questions deletes nothing and returns normally.
            string sql = "Delete From Pruefungsfrage WHERE PT_ID = @ptheorie_id";
            SqlConnection conn1 = getConnection();
            SqlCommand cmd = new SqlCommand(sql, conn1);
            cmd.Parameters.Add("@ptheorie_id", SqlDbType.Int).Value = ptheorie_id;

            try
            {
                cmd.ExecuteNonQuery();
            }
            catch (Exception ex)
            {
                throw new Exception(sql + " : " + ex.Message);
            }
            finally
            {
                CloseConnection();
            }
        }

        public void deleteAntragWithAntragID(int pantragid)
        {
            // Deletes the application row with the given Antrag_ID; failures, such as rows in
            // other tables that still refer to it, are rethrown with the SQL text.
            string sql = "Delete From Antrag WHERE Antrag_ID = @antrag_id";
            SqlConnection conn1 = getConnection();
            SqlCommand cmd = new SqlCommand(sql, conn1);
            cmd.Parameters.Add("@antrag_id", SqlDbType.Int).Value = pantragid;

            try
            {
                cmd.ExecuteNonQuery();
            }
            catch (Exception ex)
            {
                throw new Exception(sql + " : " + ex.Message);
            }
            finally
            {
                CloseConnection();
            }
        }

        public void deleteKandidatWithKandidatID(int pkandidatid)
        {
            // Deletes the candidate row with the given Kandidat_ID and rethrows any failure with
            // the SQL text.
            string sql = "Delete From Kandidat WHERE Kandidat_ID = @kandidat_id";
            SqlConnection conn1 = getConnection();
            SqlCommand cmd = new SqlCommand(sql, conn1);
            cmd.Parameters.Add("@kandidat_id", SqlDbType.Int).Value = pkandidatid;

            try
            {
                cmd.ExecuteNonQuery();
            }
            catch (Exception ex)
            {
                throw new Exception(sql + " : " + ex.Message);
            }
            finally
            {
                CloseConnection();
            }

        }

        public void deletePersonenstammdatenWithStammdatenID(int pstammdatenid)
        {
            // Deletes the personal master data row with the given St_ID and rethrows any failure
            // with the SQL text.
            string sql = "Delete From Personenstammdaten WHERE St_ID = @st_id";
            SqlConnection conn1 = getConnection();
            SqlCommand cmd = new SqlCommand(sql, conn1);
            cmd.Parameters.Add("@st_id", SqlDbType.Int).Value = pstammdatenid;

            try
            {
                cmd.ExecuteNonQuery();
            }
            catch (Exception ex)
            {
                throw new Exception(sql + " : " + ex.Message);
            }
            finally
            {
                CloseConnection();
            }
        }

        #endregion
    }
}
