/*
 * Reads and writes the theory-exam data of the partial Business class over SQL Server. It builds
 * the candidate list sent to an exam subsystem, registers or refreshes exam PC rows, and updates
 * single theory-exam rows (status, subsystem allocation, PC fingerprint, upload and print flags).
 * It also checks a stored result against the question data and loads lookup tables into DataSets.
 * Statements start from constants in Global.Globals or ResourceStrings and get SET or WHERE text
 * appended, so those constants must end where the appended text can continue. Database access goes
 * through getConnection, most writers finish with CloseConnection, and several retry on deadlocks.
 */
using GARTELIX.Global;
using GARTELIX.XML_FPV.CYVEFENExamCandidates;
using GARTELIX.XML_FPV;
using System;
using System.Collections.Generic;
using System.Text;
using System.Data;
using System.Data.SqlClient;
using ZENTELIX.XML_FPV;
using ZENTELIX.XML_FPV.CYVEFENExamResult;
using TelleRix.XML;

namespace FahrpruefungVerwaltung
{
    public partial class Business
    {
        /// <summary>
        /// Builds the ExamCandidates list for one subsystem identifier from the candidates loaded
        /// for the current date. Each row yields one tFSKandidat with application number, birth
        /// date, comma-joined model short codes, 'Nachname Vorname', appointment time with the
        /// row's minute, appointment ID and a started flag. For each row it also constructs a
        /// Pruefungstermin from PT_ID and re-queries the models valid at DateTime.Now, so the cost
        /// grows with the candidate count. Any failure ends the whole call, since the outer catch
        /// only rethrows.
        /// </summary>
        public ExamCandidates getCurrentExamCandidatesList(string teilsystemKennung)
        {
            ExamCandidates ecs = new ExamCandidates();
            try
            {
                // Only the first table of the returned DataSet is read.
                DataSet kandidaten = getKandidatenByActualDateAndTeilsystemKennung(teilsystemKennung);

                Pruefung_Theorie prT = null;
                Pruefungstermin pT = null;
                //Foreach Candidate in Termin
                foreach (DataRow dr in kandidaten.Tables[0].Rows)
                {
                    prT = new Pruefung_Theorie(dr);
                    pT = new Pruefungstermin(prT.PT_ID);
                    // The filter is the ResourceStrings text, then the module list, then ')'.
                    // Theorie_Module is stored with ';' separators: trimming the outer ';' and
                    // turning the rest into ',' turns ';3;7;' into '3,7'. An empty module list
                    // leaves nothing between the resource text and ')'.
                    DataRow[] modelle = GetAllFromPruefungsmodelle(DateTime.Now).Tables[0].Select(ResourceStrings.GetString(-2118740584) + prT.Theorie_Module.Trim(';').Replace(';', ',') + ")");
                    string kurz = String.Empty;
                    foreach (DataRow dr1 in modelle)
                    {
                        Pruefungsmodell tmp = new Pruefungsmodell(dr1);
                        // Each short code is followed by a comma, and Trim(',') below removes the
                        // last one, so 'A,B,' becomes 'A,B'. The models are also attached to prT,
                        // but only the joined string leaves this method.
                        kurz += tmp.Kurzzeichen + ",";
                        prT.Pruefungsmodell.Add(tmp);
                    }


                    tFSKandidat kandidat = new tFSKandidat();
                    kandidat.Antragsnummer = prT.Antrag.Antragsnummer;
                    kandidat.GebDatum = prT.Antrag.Kandidat.GebDatum;
                    kandidat.Pruefungsmodell_Kurz = kurz.Trim(',');
                    kandidat.Name = prT.Antrag.Kandidat.Nachname + " " + prT.Antrag.Kandidat.Vorname;
                    // Starts as the appointment date loaded by PT_ID. The block below may replace
                    // only its minute.
                    kandidat.Termin = pT.Datum;

                    try
                    {
                        // The row's Minute column overrides the minute of the appointment time.
                        // With an appointment at 09:15, the value '30' gives 09:30. A missing or
                        // unparsable value leaves minute at 0, so 09:15 becomes 09:00. A parsed
                        // value outside 0–59 makes the DateTime constructor throw; the empty outer
                        // catch swallows that, and Termin keeps 09:15.
                        int minute = 0;
                        try
                        {
                            minute = int.Parse(dr["Minute"].ToString());
                        }
                        catch
                        {
                        }
                        kandidat.Termin = new DateTime(kandidat.Termin.Year, kandidat.Termin.Month, kandidat.Termin.Day, kandidat.Termin.Hour, minute, kandidat.Termin.Second);
                    }
                    catch 
                    { 
                    
                    }
                    // PT_ID is cast to UInt64 for the transport type. ExamStarted is true only for
                    // the exact, case-sensitive status text 'Gestartet'.
                    kandidat.TerminId = (UInt64)prT.PT_ID;
                    kandidat.ExamStarted = dr["PTStatus"].ToString().Equals("Gestartet") ? true : false;


                    ecs.Kandidaten.Add(kandidat);
                }
            }
            catch { throw; }
            return ecs;

        }


        #region generalSelectMethods

        /// <summary>
        /// Loads the rows selected by SELECT_STRING_PTEILSYSTEM into a table named 'pPCsAvailable'.
        /// This method does not call CloseConnection. A failure is rethrown as a plain Exception
        /// whose message starts with the SQL text, and the original exception type is not kept.
        /// </summary>
        public DataSet SelectAvailablePruefPCs()
        {
            string strSQL = Global.Globals.SELECT_STRING_PTEILSYSTEM;
            SqlConnection con = getConnection();
            SqlDataAdapter da = new SqlDataAdapter(strSQL, con);
            DataSet objDataSet = new DataSet();

            try
            {
                // Fill the DataSet.
                da.Fill(objDataSet, "pPCsAvailable");
            }
            catch (Exception ex)
            {
                throw new Exception(strSQL + " Message : " + ex.Message);
            }

            return objDataSet;
        }

        #endregion

        public void UpdateTeilSystem(int pID, string pVersnr, bool deleteAbgleich, bool? isOnline, bool setOnlineState)
        {

            string cmdText = string.Empty;
            if (setOnlineState)
            {
                cmdText = Global.Globals.UPDATE_STRING_TEILSYSTEMONLINE;
            }
            else
            {
                cmdText = Global.Globals.UPDATE_STRING_TEILSYSTEM;
            }
            
            if (deleteAbgleich)
            {
                cmdText += ",Abgleich = null";
            }
            cmdText += " WHERE PT_ID = @iptid";

            SqlConnection con = getConnection();

            SqlCommand myCommand = new SqlCommand(cmdText, con);
            myCommand.Parameters.Add("strversnr", System.Data.SqlDbType.VarChar).Value = pVersnr;
            myCommand.Parameters.Add("iptid", System.Data.SqlDbType.Int).Value = pID;

            // @prisonline is bound on both paths, with DBNull when the online state is unknown.
            if (isOnline != null)
            {
                myCommand.Parameters.AddWithValue("prisonline", isOnline.Value);
            }
            else
            {
                myCommand.Parameters.AddWithValue("prisonline", DBNull.Value);
            }

            // @pckontakt is bound only for the online variant. It gets the current time when the
            // PC reports online, and DBNull when the PC is offline or its state is unknown.
            if (setOnlineState == true)
            {
                if (isOnline != null && isOnline.Value)
                {
                    myCommand.Parameters.AddWithValue("pckontakt", DateTime.Now);
                }
                else
                {
                    myCommand.Parameters.AddWithValue("pckontakt", DBNull.Value);
                }
            }

            try
            {
                myCommand.ExecuteNonQuery();
            }
            catch (Exception ex)
            {
                throw new Exception(cmdText + " Message : " + ex.Message);
            }
            finally
            {
                CloseConnection();
            }
        }

        /// <summary>
        /// Writes the identifier for subsystem TeilsystemID using the ResourceStrings statement. An
        /// active PC gets kennung unchanged, and an inactive one gets kennung followed by
        /// PPC_INAKTIV. Errors are only logged through ServiceLogger, so InsertTeilSystem carries
        /// on even when this write fails.
        /// </summary>
        public void SetPPCState(bool aktiv, string kennung,int TeilsystemID)
        {
            try
            {

                String strSQL = ResourceStrings.GetString(-2118740453);
                SqlConnection con = getConnection();
                SqlCommand myCommand = new SqlCommand(strSQL, con);
                myCommand.Parameters.Add("vchkennung", System.Data.SqlDbType.VarChar).Value = aktiv ? kennung : kennung + Global.Globals.PPC_INAKTIV;
                myCommand.Parameters.Add("iptid", System.Data.SqlDbType.Int).Value = TeilsystemID;
                myCommand.ExecuteNonQuery();
            }
            catch (Exception ex)
            {
                ServiceLogger.writeInternalErrorMessage(ex, "SetPPCState:","");
            }
            finally
            {
                CloseConnection();
            }
            
        }
        

        /// <summary>
        /// Inserts a Row in the Teilsystem table or updates an already known mobile PPC
        /// </summary>
        /// <param name="pName">Name of the PC</param>
        /// <param name="pVersion">Version of the PC</param>
        /// <param name="pKennung">Kennung of the PC</param>
        /// <param name="isOnline">Online state of the PC</param>
        /// <exception cref="Exception"></exception>
        public void InsertTeilSystem(string pName, string pVersion, string pKennung, bool? isOnline)
        {
            #region variabledeclaration
            String strSQL;
            #endregion
            bool updated = false;
            // Only the mobile workstation identifier triggers the lookup by name. Every other
            // identifier goes straight to the insert below.
            if (pKennung == Global.Globals.MOBIL_PPC_WORKSTATION)
            {
                // The candidates are the subsystem rows returned for a ResourceStrings identifier,
                // narrowed by Name through DataTable.Select. Single quotes in the name are doubled
                // so the filter literal stays intact: Lab'1 becomes 'Lab''1'. A null name is
                // searched as an empty Name.
                DataRow[] rowsPPC = GetAllFromTeilSystemeByKennung(ResourceStrings.GetString(-2118740325)).Tables[0].Select("Name = '" + (pName ?? String.Empty).Replace("'", "''") + "'");
                if (rowsPPC.Length > 0)
                {
                    // When there is a match, only the first row is used. It is switched active
                    // under pKennung, and if an online state is given, its version and online data
                    // are refreshed. deleteAbgleich is true only when the stored version is
                    // non-empty and equals pVersion: stored '2.1' against reported '2.1' clears
                    // Abgleich, while '2.0' against '2.1' keeps it.
                    SetPPCState(true, pKennung, int.Parse(rowsPPC[0]["PT_ID"].ToString()));
                    if (isOnline != null)
                    {
                        if (!String.IsNullOrEmpty( rowsPPC[0]["Version"].ToString()) && rowsPPC[0]["Version"].ToString().Equals(pVersion))
                        {
                            UpdateTeilSystem(int.Parse(rowsPPC[0]["PT_ID"].ToString()), pVersion, true, isOnline.Value, true);
                        }
                        else
                        {
                            UpdateTeilSystem(int.Parse(rowsPPC[0]["PT_ID"].ToString()), pVersion, false, isOnline.Value, true);
                        }
                    }
                    // A matched row is never inserted again, even when isOnline is null and only
                    // the state was set.
                    updated = true;
                }
            }
            // The insert path handles new mobile PCs and every non-mobile identifier. Name,
            // identifier and version are bound as VarChar.
            if (!updated)
            {
                strSQL = Global.Globals.INSERT_STRING_PTEILSYSTEM;
                SqlConnection con = getConnection();
                SqlCommand myCommand = new SqlCommand(strSQL, con);
                myCommand.Parameters.Add("vchPCName", System.Data.SqlDbType.VarChar).Value = pName;
                myCommand.Parameters.Add("vchkennung", System.Data.SqlDbType.VarChar).Value = pKennung;
                myCommand.Parameters.Add("strversnr", System.Data.SqlDbType.VarChar).Value = pVersion;

                if (isOnline != null)
                {
                    myCommand.Parameters.AddWithValue("prisonline", isOnline.Value);
                }
                else
                {
                    myCommand.Parameters.AddWithValue("prisonline", DBNull.Value);
                }

                // The contact time is stamped only when the new PC reports online. Offline and
                // unknown both store DBNull.
                if (isOnline != null && isOnline.Value)
                {
                    myCommand.Parameters.AddWithValue("pckontakt", DateTime.Now);
                }
                else
                {
                    myCommand.Parameters.AddWithValue("pckontakt", DBNull.Value);
                }

                try
                {
                    myCommand.ExecuteNonQuery();
                }
                catch (Exception ex)
                {
                    throw new Exception(strSQL + " Message : " + ex.Message);
                }
                finally
                {
                    CloseConnection();
                }
            }
        }


        /// <summary>
        /// Updates the state of a Pruefung_Theorie in DataBase
        /// </summary>
        /// <param name="pPTheorie_ID">Pruefung_Theorie ID of Row to update</param>
        /// <param name="pStatus">The Status to update</param>
        /// <exception cref="Exception">General Exception</exception>
        public void UpdatePruefung_TheorieStatusByPTheorieID(int pPTheorie_ID, string pStatus)
        {
            // This is the retry pattern shared by the writers below. It makes up to RetryCount
            // attempts, each on a fresh connection from getConnection, because reconnect is never
            // cleared. If RetryCount is 0 or less, no attempt runs and the method returns without
            // touching the row.
            SqlConnection con = null;
            bool reconnect = true;

            string query;
            try
            {
                for (int i = 0; i < RetryCount; i++)
                {
                    try
                    {
                        if (reconnect)
                        {
                            if (con != null)
                            {
                                con.Dispose();
                            }
                            con = getConnection();

                        }

                        // pStatus is written to FKStatus. A null or empty status also stamps
                        // PTBegin with the server's GETDATE(), so pStatus '' gives '... SET
                        // FKStatus = @statusid, PTBegin = GETDATE() WHERE PTheorie_ID = @ptid'.
                        query = Global.Globals.UPDATE_STRING_PPRUEFUNGTHEORIE +
                                    " SET FKStatus = @statusid";
                        if (String.IsNullOrEmpty(pStatus))
                        {
                            query += @", PTBegin = GETDATE()";
                        }
                        query += " WHERE PTheorie_ID = @ptid";



                        SqlCommand myCommand = new SqlCommand(query, con);
                        myCommand.Parameters.Add("statusid", System.Data.SqlDbType.VarChar).Value = pStatus;
                        myCommand.Parameters.Add("ptid", System.Data.SqlDbType.Int).Value = pPTheorie_ID;

                        myCommand.ExecuteNonQuery();
                        // The loop ends after the first successful execution.
                        break;
                    }
                    catch (SqlException ex)
                    {
                        // Every SqlException is logged first, whether it is retried or not.
                        ServiceLogger.writeLogMessageToDataBase(Messages_CONST.MESSAGE_CODES.STACKDUMP, "sys_log", "UpdatePruefung_TheorieStatusByPTheorieID with iarestart = " + ex.Message + " StackTrace: " + ex.StackTrace);

                        // Error 1205 is SQL Server's deadlock-victim error. It is retried unless
                        // this was the last attempt: with RetryCount 3, deadlocks on attempts 1
                        // and 2 retry, and a third is rethrown. Any other error number is rethrown
                        // at once.
                        if (ex.Number == 1205 && i < RetryCount - 1)
                        {
                            con.Close();
                            con.Dispose();
                            continue;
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
                // Every failure that leaves the loop is logged again and rethrown as a plain
                // Exception holding the original message and stack trace. The original type and
                // inner exception are not kept.
                ServiceLogger.writeLogMessageToDataBase(Messages_CONST.MESSAGE_CODES.STACKDUMP, "sys_log", "UpdatePruefung_TheorieStatusByPTheorieID " + ex.Message + " StackTrace: " + ex.StackTrace);
                throw new Exception(" Message : " + ex.Message + " StackTrace: " + ex.StackTrace);
            }
            finally
            {
                // CloseConnection runs on success and on failure alike.
                CloseConnection();
            }
        }

        /// <summary>
        /// Removes the PruefTeilsystem allocation from Pruefung_Theorie rows
        /// </summary>
        /// <exception cref="Exception">General Exception</exception>
        public void RemovePruefung_TheorieAllocation()
        {
            #region variabledeclaration
            String strSQL;
            #endregion
            SqlConnection con = null;
            bool reconnect = true;
            try
            {
                for (int i = 0; i < RetryCount; i++)
                {
                    try
                    {
                        if (reconnect)
                        {
                            if (con != null)
                            {
                                con.Dispose();
                            }
                            con = getConnection();

                        }

                        // Clears Pruefteilsystem and PT_ID on every theory row of up to 10
                        // application numbers per call. An application number qualifies when its
                        // row has a future PTDatum, an allocated Pruefteilsystem and status
                        // 'Gewaehlt'. Its PSTerminID must also not be among the PStandort_ID
                        // values of stations listed in Terminallocation. TOP 10 has no ORDER BY,
                        // so the server picks which ten, and repeated calls are needed to clear
                        // more. Under SQL's NOT IN rules, a NULL PStandort_ID in the subquery
                        // means no row qualifies.
                        strSQL = Global.Globals.UPDATE_STRING_PPRUEFUNGTHEORIE + @" SET Pruefteilsystem = NULL, PT_ID = NULL WHERE Antragsnummer in 
                                (SELECT top 10 Antragsnummer FROM [fs_pruefung_theorie]
								            INNER JOIN [fs_pruefungstermin]
								            ON [fs_pruefung_theorie].[PT_ID] = [fs_pruefungstermin].[PT_ID]
								            WHERE PSTerminID not in (select pruefungsstelle.PStandort_ID from Terminallocation 
													          INNER JOIN pruefungsstelle ON Terminallocation.PSid = pruefungsstelle.PStelle_ID)
	                                AND PTDatum >GETDATE ()
	                                AND Pruefteilsystem is not null 
	                                AND PTStatus = 'Gewaehlt' )";
                        SqlCommand myCommand = new SqlCommand(strSQL, con);
                        myCommand.ExecuteNonQuery();
                        break;
                    }
                    catch (SqlException ex)
                    {
                        // The error is logged under this method's name. As in the other writers,
                        // only error 1205 before the last attempt is retried.
                        ServiceLogger.writeLogMessageToDataBase(Messages_CONST.MESSAGE_CODES.STACKDUMP, "RemovePruefung_TheorieAllocation", "Error in RemovePruefung_TheorieAllocation Message: " + ex.Message + " StackTrace: " + ex.StackTrace);
                        if (ex.Number == 1205 && i < RetryCount - 1)
                        {
                            con.Close();
                            con.Dispose();
                            continue;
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
                ServiceLogger.writeLogMessageToDataBase(Messages_CONST.MESSAGE_CODES.STACKDUMP, "RemovePruefung_TheorieAllocation", "Error in RemovePruefung_TheorieAllocation Message: " + ex.Message + " StackTrace: " + ex.StackTrace);
                throw new Exception( " Message : " + ex.Message + " StackTrace: " + ex.StackTrace);
            }
            // Runs only after the loop ends without an exception.
            CloseConnection();
        }



        /// <summary>
        /// Assigns a candidate's theory row to the subsystem teilsystemKennung, records activation
        /// data with the supervisor name from InstanceSettings, then stamps PTBegin with GETDATE().
        /// The three steps run in that order on the same connection within one attempt. A deadlock
        /// retry therefore repeats all of them from the start, including the activation call. The
        /// ID is bound as a long for SQL but cast to int for the activation call.
        /// </summary>
        public void UpdatePruefung_TheorieAllocateTeilsystem(KandidatInternalAllocation candidate, string teilsystemKennung)
        {
            #region variabledeclaration
            String strSQL;
            #endregion
            SqlConnection con = null;
            bool reconnect = true;
            try
            {
                for (int i = 0; i < RetryCount; i++)
                {
                    try
                    {
                        if (reconnect)
                        {
                            if (con != null)
                            {
                                con.Dispose();
                            }
                            con = getConnection();

                        }

                        strSQL = Global.Globals.UPDATE_STRING_PPRUEFUNGTHEORIE + @" SET Pruefteilsystem = @prudansyssie WHERE PTheorie_ID = @pptheorieid";
                        SqlCommand myCommand = new SqlCommand(strSQL, con);
                        myCommand.Parameters.AddWithValue("prudansyssie", teilsystemKennung);
                        myCommand.Parameters.AddWithValue("pptheorieid", (long)candidate.PTheorieID);
                        myCommand.ExecuteNonQuery();

                        // Runs between the allocation and the begin stamp. If it throws an
                        // exception that is not a SqlException, the begin time is not written and
                        // no retry happens.
                        updatePruefung_TheorieSetActivationInformation((int) candidate.PTheorieID, InstanceSettings.AufsichtPersonName, candidate.Antragsnummer, true, teilsystemKennung);

                        // The begin stamp uses UPDATE_STRING_PRUEFUNGTHEORIE, a different constant
                        // from the allocation statement, and it overwrites any earlier PTBegin.
                        strSQL = Global.Globals.UPDATE_STRING_PRUEFUNGTHEORIE +
                                 " SET PTBegin = GETDATE() WHERE PTheorie_ID = @pptheorieid";
                        myCommand = new SqlCommand(strSQL, con);
                        myCommand.Parameters.AddWithValue("pptheorieid", (long)candidate.PTheorieID);
                        myCommand.ExecuteNonQuery();

                        break;
                    }
                    catch (SqlException ex)
                    {
                        ServiceLogger.writeLogMessageToDataBase(Messages_CONST.MESSAGE_CODES.STACKDUMP, "UpdatePruefung_TheorieAllocateTeilsystem", "Error in UpdatePruefung_TheorieAllocateTeilsystem Message: " + ex.Message + " StackTrace: " + ex.StackTrace);

                        if (ex.Number == 1205 && i < RetryCount - 1)
                        {
                            con.Close();
                            con.Dispose();
                            continue;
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
                ServiceLogger.writeLogMessageToDataBase(Messages_CONST.MESSAGE_CODES.STACKDUMP, "UpdatePruefung_TheorieAllocateTeilsystem", "Error in UpdatePruefung_TheorieAllocateTeilsystem Message: " + ex.Message + " StackTrace: " + ex.StackTrace);
                throw new Exception(" Message : " + ex.Message + " StackTrace: " + ex.StackTrace);
            }
            finally
            {
                CloseConnection();
            }
        }


        /// <summary>
        /// Updates the signature information and the PPC of a Pruefung_Theorie in DataBase
        /// </summary>
        /// <param name="pPTheorie_ID">Pruefung_Theorie ID of Row to update</param>
        /// <param name="pSignatureKnown">Whether the signature is known</param>
        /// <param name="pFingerPrint">Fingerprint of the PruefPC</param>
        /// <param name="pPPC">The PPC to update</param>
        /// <returns>false if another PruefPC fingerprint is already stored or the check failed</returns>
        /// <exception cref="Exception">General Exception</exception>
        public bool UpdatePruefung_TheorieSignaturePPCByPTheorieID(int pPTheorie_ID, int pSignatureKnown, string pFingerPrint, string pPPC)
        {
            #region check if PruefPCsignature is known
            SqlConnection tmpCon;
            SqlDataReader reader;
            string pruefpcGUID;
            try
            {
                // The first step reads the fingerprint already stored for the row. A stored value
                // that still differs from pFingerPrint after trimming and lower-casing rejects the
                // call: ' ABC1 ' matches 'abc1', but 'abc2' does not. An empty or NULL stored
                // value (DBNull prints as empty) lets any PC claim the row. Any exception in this
                // check, such as a null pFingerPrint against a stored value, also returns false.
                tmpCon = getConnection();
                SqlCommand myCommand = new SqlCommand(Global.Globals.SELECT_STRING_PPRUEFUNGTHEORIE_FINGERPRINT, tmpCon);
                myCommand.Parameters.Add("iptid", System.Data.SqlDbType.Int).Value = pPTheorie_ID;
                pruefpcGUID = String.Empty;
                reader = myCommand.ExecuteReader();
                try
                {
                    // Only the first row is read. With no row the fingerprint stays empty, so the
                    // update below runs against no matching row and the method still returns true.
                    if (reader.Read())
                    {
                        pruefpcGUID = reader.GetValue(reader.GetOrdinal("PruefPcGUID")).ToString();
                    }
                    reader.Close();
                }
                finally
                {
                    if (reader != null) ((IDisposable)reader).Dispose();
                }
                if (!String.IsNullOrEmpty(pruefpcGUID) && pruefpcGUID.ToLower().Trim() != pFingerPrint.ToLower().Trim())
                {
                    return false;
                }
            }
            catch
            {
                return false;
            }
            #endregion
            SqlConnection con = null;
            bool reconnect = true;
            string strSQL;

            try
            {
                for (int i = 0; i < RetryCount; i++)
                {
                    try
                    {
                        if (reconnect)
                        {
                            if (con != null)
                            {
                                con.Dispose();
                            }
                            con = getConnection();

                        }
                        // This second step is reached only when the check passed. The signature
                        // flag, fingerprint and PPC are written together, with the same deadlock
                        // retry as the other writers.
                        strSQL = Global.Globals.UPDATE_STRING_PRUEFUNGTHEORIE + @" SET PPiaivorhanden = @iappikannt, PruefPCGUID = @vchpruefpcguid, PPC = @vchPPC WHERE PTheorie_ID = @iptid";

                        SqlCommand myCommand = new SqlCommand(strSQL, con);
                        myCommand.Parameters.Add("iappikannt", System.Data.SqlDbType.Int).Value = pSignatureKnown;
                        myCommand.Parameters.Add("vchpruefpcguid", System.Data.SqlDbType.VarChar).Value = pFingerPrint;
                        myCommand.Parameters.Add("vchPPC", System.Data.SqlDbType.VarChar).Value = pPPC;
                        myCommand.Parameters.Add("iptid", System.Data.SqlDbType.Int).Value = pPTheorie_ID;
                        myCommand.ExecuteNonQuery();
                        break;
                    }
                    catch (SqlException ex)
                    {
                        ServiceLogger.writeLogMessageToDataBase(Messages_CONST.MESSAGE_CODES.STACKDUMP, "UpdatePruefung_TheorieSignaturePPCByPTheorieID", "Error in UpdatePruefung_TheorieSignaturePPCByPTheorieID Message: " + ex.Message + " StackTrace: " + ex.StackTrace);
                        if (ex.Number == 1205 && i < RetryCount - 1)
                        {
                            con.Close();
                            con.Dispose();
                            continue;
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
                ServiceLogger.writeLogMessageToDataBase(Messages_CONST.MESSAGE_CODES.STACKDUMP, "UpdatePruefung_TheorieSignaturePPCByPTheorieID", "Error in UpdatePruefung_TheorieSignaturePPCByPTheorieID Message: " + ex.Message + " StackTrace: " + ex.StackTrace);
                throw new Exception(" Message : " + ex.Message + " StackTrace: " + ex.StackTrace);
            }
            finally
            {
                CloseConnection();
            }
            // true means the write ran. Failures in this step throw rather than return false.
            return true;
        }

        /// <summary>
        /// Updates the UploadNotificationFlag of a Pruefung_Theorie in DataBase
        /// </summary>
        /// <param name="pPS_Upload">The upload flag to set</param>
        /// <param name="pPTheorie_ID">Pruefung_Theorie ID of Row to update</param>
        public void UpdatePruefung_TheoriePSUploadByPTheorieID(int pPS_Upload, int pPTheorie_ID)
        {
            string strSQL;
            SqlConnection con = null;
            bool reconnect = true;
            try
            {
                for (int i = 0; i < RetryCount; i++)
                {
                    try
                    {
                        if (reconnect)
                        {
                            if (con != null)
                            {
                                con.Dispose();
                            }
                            con = getConnection();

                        }
                        // Sets the PSUpload flag of one theory row, bound as an int, with the
                        // shared deadlock retry.
                        strSQL = Global.Globals.UPDATE_STRING_PRUEFUNGTHEORIE + " SET PSUpload = @ipspupload WHERE PTheorie_ID = @iptid";
                        SqlCommand myCommand = new SqlCommand(strSQL, con);
                        myCommand.Parameters.Add("ipspupload", System.Data.SqlDbType.Int).Value = pPS_Upload;
                        myCommand.Parameters.Add("iptid", System.Data.SqlDbType.Int).Value = pPTheorie_ID;
                        myCommand.ExecuteNonQuery();
                        break;
                    }
                    catch (SqlException ex)
                    {
                        ServiceLogger.writeLogMessageToDataBase(Messages_CONST.MESSAGE_CODES.STACKDUMP, "UpdatePruefung_TheoriePSUploadByPTheorieID", "Error in UpdatePruefung_TheoriePSUploadByPTheorieID Message: " + ex.Message + " StackTrace: " + ex.StackTrace);
                        if (ex.Number == 1205 && i < RetryCount - 1)
                        {
                            con.Close();
                            con.Dispose();
                            continue;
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
                ServiceLogger.writeLogMessageToDataBase(Messages_CONST.MESSAGE_CODES.STACKDUMP, "UpdatePruefung_TheoriePSUploadByPTheorieID", "Error in UpdatePruefung_TheoriePSUploadByPTheorieID " + ex.Message + " StackTrace: " + ex.StackTrace);
                throw new Exception(" Message : " + ex.Message + " StackTrace: " + ex.StackTrace);
            }
            finally
            {
                CloseConnection();
            }
        }


        /// <summary>
        /// Cleanup after successfully uploaded Systemlog
        /// </summary> 
        public void UpdateSystemlog_PSUpload()
        {
            // Runs UPDATE_STRING_SYSTEM_LOG as is, with no parameters, so that constant alone
            // decides which rows it touches.
            string strSQL = Global.Globals.UPDATE_STRING_SYSTEM_LOG; 

            SqlConnection con = getConnection();

            SqlCommand myCommand = new SqlCommand(strSQL, con);

            try
            {
                myCommand.ExecuteNonQuery();
            }
            catch (Exception ex)
            {
                throw new Exception(strSQL + " Message : " + ex.Message);
            }
            finally
            {
                CloseConnection();
            }
        }

        /// <summary>
        /// Returns all items of the view_FSPruefungtheorie
        /// </summary>
        /// <returns>DataSet object</returns>
        /// <exception cref="Exception">General Exception</exception>
        public DataSet GetAllFromPruefungTheorie()
        {
           
            #region variabledeclaration
            // Fills table 'pruefung_theorie' from SELECT_STRING_PRUEFUNG_THEORIE with no filter.
            // GetAllFromPruefungTheorieByAntragsnummer reuses the same constant with a WHERE
            // added.
            string strSQL = Global.Globals.SELECT_STRING_PRUEFUNG_THEORIE;
            #endregion

            SqlConnection con = getConnection();

            SqlDataAdapter da = new SqlDataAdapter(strSQL, con);

            DataSet objDataSet = new DataSet();

            try
            {
                // Fill the DataSet.
                da.Fill(objDataSet, "pruefung_theorie");
            }
            catch (Exception ex)
            {
                throw new Exception(strSQL + " Message : " + ex.Message);
            }

            return objDataSet;
        }

        /// <summary>
        /// Update Printed state
        /// </summary>
        /// <param name="printed"></param>
        /// <exception cref="Exception">General Exception</exception>
        public void setPrintedState(int pTheorie_ID, bool printed)
        {
            
            // PrintState is bound from a bool through AddWithValue, which ADO.NET sends as bit.
            string strSQL = Global.Globals.UPDATE_STRING_PPRUEFUNGTHEORIE + @" SET PrintState = @bpsprint WHERE PTheorie_ID = @iptheorie_id";
            
            try
            {
                SqlConnection con = getConnection();

                SqlCommand myCommand = new SqlCommand(strSQL, con);
                myCommand.Parameters.AddWithValue("bpsprint", printed);
                myCommand.Parameters.AddWithValue("iptheorie_id", pTheorie_ID);
                myCommand.ExecuteNonQuery();
                
            }
            catch (Exception ex)
            {
                throw new Exception(strSQL + " Message : " + ex.Message);
            }
            finally
            {
                CloseConnection();
            }
        }

        /// <summary>
        /// Returns true when the stored result cannot be matched to the question data, and false
        /// only when every recorded answer flag matches. The question rows come from
        /// getAllePruefungsfragenWithPTheorieID, and the result XML from Pruefung.Result for the
        /// same ID.
        /// </summary>
        public bool isExamResultManipulated(int pTheorie_ID)
        {
            string strSQL = @"SELECT Pruefung.[Result] FROM Pruefung WHERE PTheorie_ID = @pitheorieid;";

            string result = string.Empty;

            try
            {
                DataSet ds = getAllePruefungsfragenWithPTheorieID(pTheorie_ID);
                // Missing question data counts as manipulated. A DataSet whose first table is
                // empty does not stop here.
                if (ds == null || ds.Tables.Count <= 0)
                {
                    return true;
                }
                DataTable exams = ds.Tables[0];

                SqlCommand myCommand = new SqlCommand(strSQL, getConnection());
                myCommand.Parameters.AddWithValue("pitheorieid", pTheorie_ID);

                SqlDataReader reader = myCommand.ExecuteReader();
                try
                {
                    // Only the first Result row is read. A NULL Result makes GetString throw,
                    // which ends in the wrapped exception at the bottom.
                    if (reader.Read())
                    {

                        result = reader.GetString(reader.GetOrdinal("Result"));
                    }
                    reader.Close();
                }
                finally
                {
                    if (reader != null) ((IDisposable)reader).Dispose();
                }

                // An empty result, XML that deserializes to null, and a result without answers all
                // count as manipulated.
                if (String.IsNullOrEmpty(result))
                {
                    return true;
                }
                ExamResult exRes = (ExamResult)XMLTransport.getObjectFromXMLString(result, typeof(ExamResult));
                if (exRes == null || exRes.Antworten == null || exRes.Antworten.Count <= 0)
                {
                    return true;
                }

                foreach (tFSAntwort antwort in exRes.Antworten)
                {
                    // Each answer is matched to its question row by ID and VERSION. If no row
                    // matches, [0] throws and the caller gets the wrapped exception instead of
                    // true or false.
                    DataRow navigationRow = exams.Select("ID = " + antwort.IDSER.ID.ToString()+" and VERSION = "+antwort.IDSER.VERSION.ToString())[0];

                    // Flags are compared position by position with the Correct_Answer_1,
                    // Correct_Answer_2, … columns, which hold int 1 or 0. For example,
                    // AntwortRichtig [true,false] against Correct_Answer_1 = 1 and
                    // Correct_Answer_2 = 0 matches, while Correct_Answer_2 = 1 returns true at
                    // once. Columns beyond the answer's flag count are not checked.
                    for (int i = 1; i <= antwort.AntwortRichtig.Count; i++)
                    {
                        if ((int)navigationRow["Correct_Answer_" + i.ToString()] != (antwort.AntwortRichtig[i - 1] ? 1 : 0))
                        {
                            return true;
                        }
                    }
                }
                return false;



            }
            catch (Exception ex)
            {
                // Every failure is wrapped with the Result query text, even when it came from the
                // XML or the row lookup.
                throw new Exception(strSQL + " Message : " + ex.Message);
            }
        }
        /// <summary>
        /// Returns all items of the view_FSPruefungtheorieForExport
        /// </summary>
        /// <returns>DataSet objDataSet</returns>
        /// <exception cref="Exception">General Exception</exception>
        public DataSet GetAllFromPruefungTheorieForExport(string pfilter, DateTime pvondatum, DateTime pbisdatum)
        {
            

            #region variabledeclaration
            // pfilter is appended verbatim right after the dated base statement, so it has to
            // continue that statement's text. An empty string adds nothing, and a null pfilter
            // throws on Length. Both dates are bound as DateTime parameters @pptdatumvon and
            // @pptdatumbis.
            string strSQL = Global.Globals.SELECT_STRING_PRUEFUNG_THEORIE_FORPEXPORT_DATE;
            #endregion
            if (pfilter.Length > 0)
            {
                strSQL += pfilter;
            }
            SqlConnection con = getConnection();

            SqlDataAdapter da = new SqlDataAdapter(strSQL, con);


            da.SelectCommand.Parameters.Add("pptdatumvon", System.Data.SqlDbType.DateTime).Value = pvondatum;
            da.SelectCommand.Parameters.Add("pptdatumbis", System.Data.SqlDbType.DateTime).Value = pbisdatum;

            DataSet objDataSet = new DataSet();

            try
            {
                // Fill the DataSet.
                da.Fill(objDataSet, "pruefung_theorie");
            }
            catch (Exception ex)
            {
                throw new Exception(strSQL + " Message : " + ex.Message);
            }

            return objDataSet;
        }

        /// <summary>
        /// Returns all items of the PVerkehrsklasse table
        /// </summary>
        /// <returns>DataSet objDataSet</returns>
        /// <exception cref="Exception">General Exception</exception>
        public DataSet GetAllFromKlassen()
        {
            
            #region variabledeclaration
            // Loads SELECT_STRING_PVERKEHRSKLASSE into table 'PVerkehrsklasse'. Errors carry the
            // SQL text, as in the other readers.
            string strSQL = Global.Globals.SELECT_STRING_PVERKEHRSKLASSE;
            #endregion

            SqlConnection con = getConnection();

            SqlDataAdapter da = new SqlDataAdapter(strSQL, con);

            DataSet objDataSet = new DataSet();

            try
            {
                // Fill the DataSet.
                da.Fill(objDataSet, "PVerkehrsklasse");
            }
            catch (Exception ex)
            {
                throw new Exception(strSQL + " Message : " + ex.Message);
            }

            return objDataSet;
        }


        /// <summary>
        /// Returns all gen items for Pruefung_theorieID
        /// </summary>
        /// <param name="pTheorieID">the PTheorie_ID as the foreign key</param>
        /// <returns>DataSet objDataSet</returns>
        /// <exception cref="Exception">General Exception</exception>
        public DataSet GetAllgemeineFragenByPTheorieID(int pTheorieID)
        {
            
            #region variabledeclaration
            // The WHERE on PTheorie_ID is appended directly to SELECT_STRING_PPRUEFUNG, so that
            // constant must end without a WHERE of its own. Results land in table 'Pruefung'.
            string strSQL = Global.Globals.SELECT_STRING_PPRUEFUNG +
                            @" WHERE PTheorie_ID = @pptheorieid";
            #endregion

            SqlConnection con = getConnection();

            SqlDataAdapter da = new SqlDataAdapter(strSQL, con);

            da.SelectCommand.Parameters.Add("pptheorieid", System.Data.SqlDbType.Int).Value = pTheorieID;

            DataSet objDataSet = new DataSet();

            try
            {
                // Fill the DataSet.
                da.Fill(objDataSet, "Pruefung");
            }
            catch (Exception ex)
            {
                throw new Exception(strSQL + " Message : " + ex.Message);
            }

            return objDataSet;
        }

        public DataSet getPruefungstermine(bool pabtermin, DateTime pterminAB)
        {
            string strSQL;
            string strSQL1 = Global.Globals.SELECT_STRING_PRUEFUNGTERMIN;
            string strSQL2 = Global.Globals.SELECT_STRING_PRUEFUNGTERMIN + " WHERE PTDatum >= @ptdatum";
            strSQL = String.Empty;
            
            if(pabtermin)
            {
                strSQL = strSQL2;
            }
            else
            {
                strSQL = strSQL1;
            }
            
            SqlConnection con = getConnection();
            SqlDataAdapter da = new SqlDataAdapter(strSQL, con);
            if(pabtermin)
            {
                da.SelectCommand.Parameters.Add("ptdatum", System.Data.SqlDbType.DateTime).Value = pterminAB;
            }
            DataSet objDataSet = new DataSet();

            try
            {
                // Fill the DataSet.
                da.Fill(objDataSet, "pruefungstermin");
            }
            catch (Exception ex)
            {
                throw new Exception(strSQL + " Message : " + ex.Message);
            }

            return objDataSet;
        }

        /// <summary>
        /// Returns the Pruefungstermin with search parameter PT_ID
        /// </summary>
        /// <param name="pTerminId">PT_ID</param>
        /// <returns>Pruefungstermin or null</returns>
        public Pruefungstermin getPreufungsterminObjectWithId(int pTerminId)
        {
            // Returns a Pruefungstermin built from the first row of getPruefungsterminWithID. It
            // returns null when there is no table, no row, or any exception, and exceptions are
            // logged with the ID instead of being thrown.
            try
            {
                DataSet ds = getPruefungsterminWithID(pTerminId);
                if (ds == null || ds.Tables.Count <= 0 || ds.Tables[0].Rows.Count <= 0)
                {
                    return null;
                }

                return new Pruefungstermin(ds.Tables[0].Rows[0]);
            }
            catch (Exception ex)
            {
                ServiceLogger.writeInternalErrorMessage(ex, "Could not get Pruefungstermin: ID:" + pTerminId.ToString(), "");
            }
            return null;
        }

        /// <summary>
        /// Returns Pruefungstermine with search parameter PT_ID
        /// </summary>
        /// <param name="pptid">PT_ID</param>
        /// <exception cref="Exception">General Exception</exception>
        /// <returns>DataSet</returns>
        public DataSet getPruefungsterminWithID(int pptid)
        {
            // Same base statement as getPruefungstermine, narrowed to one PT_ID.
            string strSQL = Global.Globals.SELECT_STRING_PRUEFUNGTERMIN + " WHERE PT_ID = @iptid";

            SqlConnection con = getConnection();

            SqlDataAdapter da = new SqlDataAdapter(strSQL, con);
            da.SelectCommand.Parameters.Add("iptid", System.Data.SqlDbType.Int).Value = pptid;

            DataSet objDataSet = new DataSet();

            try
            {
                // Fill the DataSet.
                da.Fill(objDataSet, "pruefungstermin");
            }
            catch (Exception ex)
            {
                throw new Exception(strSQL + " Message : " + ex.Message);
            }

            return objDataSet;
        }

        /// <summary>
        /// Returns all items of the view_Pruefungstermin where PTDatum lt currentDate
        /// </summary>
        /// <returns>DataSet objDataSet</returns>
        /// <exception cref="Exception">General Exception</exception>
        public DataSet GetAllFromPruefungstermin()
        {
            
            #region variabledeclaration
            // The date restriction lives in SELECT_STRING_PRUEFUNGTERMIN_CURRENT, not in this
            // method.
            string strSQL = Global.Globals.SELECT_STRING_PRUEFUNGTERMIN_CURRENT;
            #endregion
            SqlConnection con = getConnection();

            SqlDataAdapter da = new SqlDataAdapter(strSQL, con);

            DataSet objDataSet = new DataSet();

            try
            {
                // Fill the DataSet.
                da.Fill(objDataSet, "pruefungstermin");
            }
            catch (Exception ex)
            {
                throw new Exception(strSQL + " Message : " + ex.Message);
            }

            return objDataSet;
        }

        /// <summary>
        /// Returns all items of the FSPruefstelle table
        /// </summary>
        /// <returns>DataSet objDataSet</returns>
        /// <exception cref="Exception">General Exception</exception>
        public DataSet GetAllFromPruefstelle()
        {
            
            #region variabledeclaration
            // Loads SELECT_STRING_PRUEFUNGSSTELLE into table 'pruefungsstelle'. Errors carry the
            // SQL text.
            string strSQL = Global.Globals.SELECT_STRING_PRUEFUNGSSTELLE;
            #endregion
            SqlConnection con = getConnection();

            SqlDataAdapter da = new SqlDataAdapter(strSQL, con);

            DataSet objDataSet = new DataSet();

            try
            {
                // Fill the DataSet.
                da.Fill(objDataSet, "pruefungsstelle");
            }
            catch (Exception ex)
            {
                throw new Exception(strSQL + " Message : " + ex.Message);
            }

            return objDataSet;
        }

        /// <summary>
        /// Returns all items from Standort table
        /// </summary>
        /// <returns>DataSet</returns>
        /// <exception cref="Exception">General Exception</exception>
        public DataSet GetAllFromStandort()
        {
            #region variabledeclaration
            string strSQL = Global.Globals.SELECT_STRING_STANDORT;
            #endregion
            DataSet ds;

            SqlConnection con = getConnection();
            SqlDataAdapter da = new SqlDataAdapter(strSQL, con);

            ds = new DataSet();
            try
            {
                // Fill the DataSet.
                da.Fill(ds, "Standort");
            }
            catch (Exception ex)
            {
                // Unlike most readers here, this keeps the original exception as InnerException.
                throw new Exception(strSQL + " Message : " + ex.Message, ex);
            }

            return ds;
        }

        /// <summary>
        /// Deletes all data of standort in database
        /// </summary>
        /// <returns>bool</returns>
        /// <exception cref="Exception">General Exception</exception>
        public bool TruncateStandort()
        {
            // Returns true once the delete has run and throws otherwise, so it never returns
            // false. No CloseConnection call follows.
            string strSQL = Global.Globals.DELETE_STRING_STANDORT;

            SqlConnection con = getConnection();

            SqlCommand myCommand = new SqlCommand(strSQL, con);
            try
            {
                myCommand.ExecuteNonQuery();
                return true;
            }
            catch (Exception ex)
            {
                throw new Exception(strSQL + " Message : " + ex.Message, ex);
            }
        }

        /// <summary>
        /// Inserts the standortValues, where the key is the Typ of the Standort
        /// and the value is the Standort itself
        /// </summary>
        /// <param name="standortValues">Typ of Standort as key, Standort as value</param>
        /// <returns>bool</returns>
        public bool InsertStandorte(Dictionary<int, string> standortValues)
        {
            // Builds one INSERT for all entries: INSERT_STRING_STANDORT followed by one values
            // fragment per key, formatted from ResourceStrings with that entry's two parameter
            // names. The counter starts at Count and drops before use, so the names run from
            // Count-1 down to 0, and every fragment but the last is followed by a comma. If
            // enumeration yields keys 5 then 8, the fragments use suffix 1 for 5 and suffix 0 for
            // 8, joined by one comma. An empty dictionary leaves only the base statement. The
            // method returns true or throws.
            string strSQL = Global.Globals.INSERT_STRING_STANDORT;
            SqlCommand command; 
            int i;
            string strTyp;
            string strValue;

            SqlConnection con = getConnection();

            command = new SqlCommand(strSQL, con);
            i = standortValues.Count;
            foreach (int inttyp in standortValues.Keys)
            {
                i--;

                strTyp = "strstandorttyp" + i.ToString();
                strValue = "vchstandort" + i.ToString();
                strSQL += String.Format(ResourceStrings.GetString(-2118743062), strTyp, strValue);
                if (i > 0)
                {
                    strSQL += ",";
                }

                // The key is bound as int (the Typ) and the value as VarChar (the Standort text).
                command.Parameters.Add(strTyp, System.Data.SqlDbType.Int).Value = inttyp;
                command.Parameters.Add(strValue, System.Data.SqlDbType.VarChar).Value = standortValues[inttyp];
            }
            // CommandText is set only after the loop, because the statement grows while the
            // parameters are added.
            command.CommandText = strSQL;

            try
            {
                command.ExecuteNonQuery();
                return true;
            }
            catch (Exception ex)
            {
                throw new Exception(strSQL + " Message : " + ex.Message, ex);
            }
        }


        /// <summary>
        /// Returns all items of the view_FSPruefungtheorie where pAntragsnumer as filter
        /// </summary>
        /// <param name="pAntragsnummer">the antragsnummer as the foreign key</param>
        /// <returns>DataSet</returns>
        /// <exception cref="Exception">General Exception</exception>
        public DataSet GetAllFromPruefungTheorieByAntragsnummer(string pAntragsnummer)
        {
            #region variabledeclaration
            // The WHERE uses the alias pfs, so SELECT_STRING_PRUEFUNG_THEORIE must define that
            // alias and end without a WHERE of its own.
            string strSQL = Global.Globals.SELECT_STRING_PRUEFUNG_THEORIE +
                            @" WHERE pfs.Antragsnummer = @vchantragsnummer";
            #endregion
            SqlConnection con = getConnection();

            SqlDataAdapter da = new SqlDataAdapter(strSQL, con);
            da.SelectCommand.Parameters.Add("vchantragsnummer", System.Data.SqlDbType.VarChar).Value = pAntragsnummer;

            DataSet objDataSet = new DataSet();

            try
            {
                // Fill the DataSet.
                da.Fill(objDataSet, "pruefung_theorie");
            }
            catch (Exception ex)
            {
                throw new Exception(strSQL + " Message : " + ex.Message);
            }

            return objDataSet;
        }

    }
}
