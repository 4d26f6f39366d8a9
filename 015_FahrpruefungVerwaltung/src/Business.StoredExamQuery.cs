/*
 * Stores and reads per-exam data in SQL Server for the partial Business component: a zipped
 * exam-query blob and a question-catalogue date keyed by the theory exam id, plus status, count,
 * role and exam-model lookups. Each method builds a SqlCommand on the connection from
 * getConnection, binds named parameters from constants, and makes one scalar or non-query call.
 * Most catch every exception, log it through ServiceLogger and return a neutral value (false, 0,
 * null or a fallback date) instead of throwing. validateExamResult ties the pieces together: it
 * parses a result XML, fetches the blob written by StoreExamQueryInDB, unzips and parses the
 * query, and checks every answered question id/version against it. removeStoredExamQueryFromDB
 * reuses the store path with a null blob.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;
using System.Text;
using System.Threading.Tasks;
using TelleRix.XML;
using TelleRix.ZIP;
using GARTELIX.Global;
using ZENTELIX.XML_FPV.CYVEFENExamResult;
using BRASANOR.XML_FPV.CYVEFENExamQuery;
using FahrpruefungVerwaltung.business;
using FahrpruefungVerwaltung;
using System.Windows.Forms.VisualStyles;


namespace FahrpruefungVerwaltung
{
	public partial class Business:System.ComponentModel.Component
	{	
		#region disposing

		/// <summary>
		/// Follows the component dispose pattern: the container is released only when disposing is
		/// true, that is from an explicit Dispose call rather than finalization, and then the base
		/// class releases its own resources.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
				components.Dispose();

			base.Dispose(disposing);
		}

		#endregion

		#region ComponentGenerator
		/// <summary>
		/// Creates the container that Dispose later releases; until this runs, components is null
		/// and Dispose skips it.
		/// </summary>
		private void InitializeContainer()
		{
			components = new System.ComponentModel.Container();
		}
		#endregion 

		#region indirect db-access

		/// <summary>
		/// checks in the db, if exams for a certain antragsnummer has been copied to stick
		/// </summary>
		/// <param name="antragsnummer"></param>
		public bool isExamAlreadyCopiedToStick(string antragsnummer)
		{
			#region select

			// Returns true only when the scalar's trimmed text equals the name of
			// ObjectStates.OBJSTATE_DONE. No row, another state, or any exception gives false; a
			// null antragsnummer fails at Trim, and exceptions are logged before false is
			// returned.
			try{
				string sql =  SELECT_COUNT_EXAM_FROM_ANTRAGS_NR;
				SqlConnection myConnection = this.getConnection();
				SqlCommand myComm = new SqlCommand(sql,myConnection);
				
				// The parameter gets the trimmed number formatted through
				// SIGNIERQUEUE_ITEM_TRACK_MASK, not the raw number.
				myComm.Parameters.AddWithValue(PARAMETERNAME_PAT_NR,string.Format(SIGNIERQUEUE_ITEM_TRACK_MASK,antragsnummer.Trim()));
				
				object objResult = myComm.ExecuteScalar();
				if (objResult !=null && objResult.ToString().Trim() == ObjectStates.OBJSTATE_DONE.ToString())
				{
					return true;
				}
			}
			catch(Exception ex)
			{
				ServiceLogger.writeInternalErrorMessage(ex,ErrorCodes.NO_EXAM_FOR_KANDIDAT_FOUND, METHODE_NAME_TO_INDICATE);
			}

			return false;
			#endregion
		}
	
		/// <summary>
		/// returns the number of prfungerstellung
		/// </summary>
		/// <param name="antragsnummer"></param>
		public int getAnzahlPruefungserstellung(string antragsnummer)
		{
			#region select

			// Any failure becomes 0 after logging. With no row, ExecuteScalar returns null and
			// ToString throws; a DBNull or non-numeric value makes int.Parse throw. So 0 cannot be
			// told apart from an error.
			try{

				string sql =  SELECT_COUNT_PRUEFUNGERSTELLUNG;
				SqlConnection myConnection = this.getConnection();
				SqlCommand myComm = new SqlCommand(sql,myConnection);
				
				myComm.Parameters.AddWithValue(PARAMETERNAME_DOKUMENTENTYP,antragsnummer);
				return int.Parse(myComm.ExecuteScalar().ToString());
			
			}
			catch(Exception ex2)
			{
				ServiceLogger.writeInternalErrorMessage(ex2,ErrorCodes.ANZAHL_NICHT_DEMETERMINIERBAR, METHODE_NAME_TO_INDICATE);
			}
			return 0;
			#endregion
		}
		#endregion

		#region db-access

		/// <summary>
		/// checks, if the pruefung_theorie_status object can be inserted to the db or not...
		/// </summary>
		public bool isPruefungTheorieStatusIsValid(Pruefung_Theorie pt)
		{
			
			#region insert

			// Returns false when no row has this id and status (a count of zero or no scalar);
			// a count above zero and any exception give true.
			try{
				string sql =  SELECT_COUNT_PRUEFUNGSTHEORIE_BY_STATUS;
				SqlConnection myConnection = this.getConnection();
				SqlCommand myComm = new SqlCommand(sql,myConnection);
				
				// The id is bound as text, while the status is bound as is and AddWithValue infers
				// its SQL type.
				myComm.Parameters.AddWithValue(PARAMETERNAME_PRUEFUNGSTHEORIE_ID,pt.PTheorie_ID.ToString());
				myComm.Parameters.AddWithValue(PARAMETERNAME_STATUS,pt.Status);
				if (Convert.ToInt32(myComm.ExecuteScalar())==0) {return false;}	
			}
			catch(Exception ex)
			{
				ServiceLogger.writeInternalErrorMessage(ex,ErrorCodes.MODIFY_NOT_POSSIBLE, METHODE_NAME_TO_INDICATE);
			}

			return true;
			#endregion
		}

		/// <summary>
		/// returns the db version number...
		/// </summary>
		public string GetDbVersionFromSystemParameter()
		{
			// The value is trimmed and lower-cased before it is returned, so callers must compare
			// it with a lower-case version text.
			return getSpecifiedSystemParameterAsString(
				GARTELIX.Global.GlobalStatics.SYSPARAM_KEY_PRV.SYSPARAM_DB_VERSION,
				GARTELIX.Global.GlobalStatics.SYSPARAM_TEILSYSTEME.GENERAL,
				ResourceStrings.GetString(-2118766181)).ToLower().Trim();
		}

		/// <summary>
		/// cretes a database query to add or update the stored exam query
		/// </summary>
		/// <param name="ptheorie_id"></param>
		/// <param name="examQuery"></param>
		internal bool StoreExamQueryInDB(int ptheorie_id,byte[] examQuery)
		{
			#region insert

			// Returns true when at least one row is affected. Zero rows are turned into an
			// exception so they reach the same catch block, which logs with the exam id and an
			// admin-notification flag and returns false.
			try
			{
				SqlCommand myComm  = new SqlCommand(INSERT_STORED_EXAM_QUERY,this.getConnection());
				myComm.Parameters.AddWithValue(PARAMETERNAME_PTHEORIE_ID,ptheorie_id);
				if (examQuery!=null)
				{
					myComm.Parameters.AddWithValue(PARAMETERNAME_STORED_EXAM_QUERY,examQuery);
				}
				else
				{
					// A null blob is bound as an explicitly typed VarBinary DBNull, because
					// DBNull.Value alone gives AddWithValue no type to infer.
					// removeStoredExamQueryFromDB clears the stored query through this branch.
					SqlParameter sqlParam = new SqlParameter(PARAMETERNAME_STORED_EXAM_QUERY,SqlDbType.VarBinary);
					sqlParam.Value = DBNull.Value;
					myComm.Parameters.Add(sqlParam);
				}
				
				if(myComm.ExecuteNonQuery()>0)
				{
					return true;
				}
				else 
				{
					throw new Exception(ResourceStrings.GetString(-2118766573) + ptheorie_id.ToString() + ErrorCodes.SERIAL_NOT_COPIED2);
				}
			}
			catch(Exception ex)
			{
				ServiceLogger.writeInternalErrorMessage(ex,ErrorCodes.SERIAL_NOT_COPIED1+ptheorie_id.ToString(),BMCA_Message.NOTIFY_PRV_ADMIN_MESSAGE);}
			return false;

			#endregion
		}

		/// <summary>
		/// Create a statment for the database to save the fragestandsdatum for the exam set
		/// </summary>
		/// <param name="ptheorie_id"></param>
		/// <param name="dtFragenkatalog"></param>
		public bool setCurrentFragenstandsDatumToExamQuery(int ptheorie_id,DateTime dtFragenkatalog)
		{
			#region insert

			// Uses the same result rule as StoreExamQueryInDB: true if a row is affected,
			// otherwise logged and false.
			try
			{
				SqlCommand myComm  = new SqlCommand(INSERT_FRAGENSTANDSDATUM,this.getConnection());
				myComm.Parameters.AddWithValue(PARAMETERNAME_PTHEORIE_ID,ptheorie_id);
				myComm.Parameters.AddWithValue(PARAMETERNAME_DT_FRAGENKATALOG,dtFragenkatalog);
				
				if(myComm.ExecuteNonQuery()>0)
				{
					return true;
				}
				else 
				{
					throw new Exception(ErrorCodes.SERIAL_NOT_WRITTEN1 + ptheorie_id.ToString() + ErrorCodes.SERIAL_NOT_COPIED2);
				}
			}
			catch(Exception ex)
			{
				ServiceLogger.writeInternalErrorMessage(ex,ErrorCodes.SERIAL_NOT_COPIED1+ptheorie_id.ToString(),BMCA_Message.NOTIFY_PRV_ADMIN_MESSAGE);}
			return false;
			#endregion
		}

		/// <summary>
		/// gets the stored fragenkatalog date
		/// </summary>
		/// <param name="ptheorie_id"></param>
		public string getFragenstandsdatumFromExam(int ptheorie_id)
		{
			#region insert

			// Ids of zero or below skip the query and return the value from
			// getFragenstandDatumFPVGUI. An empty scalar and any exception fall back the same way,
			// and a null scalar also gets there because ToString throws on it.
			if (ptheorie_id>0)
			{
				try
				{
					SqlCommand myComm  = new SqlCommand(SELECT_FRAGENSTANDSDATUM,this.getConnection());
					myComm.Parameters.AddWithValue(PARAMETERNAME_PTHEORIE_ID,ptheorie_id);
					if (!String.IsNullOrEmpty(myComm.ExecuteScalar().ToString()))
					{
						// The stored value is parsed back to a DateTime and formatted again with
						// DATE_FORMAT_SYSTEM_GLOBAL_FRAGENSTAND, so the output format is fixed
						// here.
						DateTime dt = DateTime.Parse(myComm.ExecuteScalar().ToString());
						return dt.ToString(GlobalStatics.DATE_FORMAT_SYSTEM_GLOBAL_FRAGENSTAND);
					}
					else return this.getFragenstandDatumFPVGUI();
				}
				catch(Exception ex)
				{
					ServiceLogger.writeInternalErrorMessage(ex,ErrorCodes.QUERY_NOT_GETTING+ptheorie_id.ToString(),BMCA_Message.NOTIFY_PRV_ADMIN_MESSAGE);
				}
			}
			return this.getFragenstandDatumFPVGUI();
			#endregion
		}

		/// <summary>
		/// creates a database query, wich removes the stored exam from database 
		/// </summary>
		/// <param name="ptheorie_id"></param>
		public void removeStoredExamQueryFromDB(int ptheorie_id)
		{
			// Clears rather than deletes: the store path runs with a null blob and its true/false
			// result is discarded, so a failure shows only in the log.
			this.StoreExamQueryInDB(ptheorie_id,null);
		}

		/// <summary>
		/// create database query to get stored exam from DB 
		/// </summary>
		/// <param name="ptheorie_id"></param>
		public byte[] getStoredExamQueryFromDB(int ptheorie_id)
		{
			try
			{
				SqlCommand myComm  = new SqlCommand(SELECT_EXAM_QUERY,this.getConnection());
                myComm.Parameters.AddWithValue(PARAMETERNAME_PTHEORIE_ID,ptheorie_id);

                // With no row, ExecuteScalar returns null, which casts to a null array. A DBNull
                // column value fails the cast, is logged, and null is returned as well.
                return (byte[])myComm.ExecuteScalar();
			}
			catch(Exception ex)
			{
				ServiceLogger.writeInternalErrorMessage(ex,ErrorCodes.QUERY_NOT_GETTING+ptheorie_id.ToString(),BMCA_Message.NOTIFY_PRV_ADMIN_MESSAGE);
			}
			return null;
		}

        /// <summary>
        /// validates the exam result xml string and compares it with stored exam query 
        /// </summary>
        /// <param name="examResString"></param>
        public bool validateExamResult(string examResString)
        {
            #region validate

            // Returns true when the result XML is schema-valid and either has no answers or every
            // answer's ID/version pair appears among the stored query's questions. A schema
            // failure, a missing stored query, an unmatched answer or any exception gives false
            // after logging.
            try
            {
                string msg = String.Concat(InstanceSettings.XSDPath, GlobalStatics.XSDFile_FPV_CYVEFENExamResult); 
                XMLValidationResult xmlValidRes = null;
              
                // xmlValidRes is filled as an out value; the result is checked against the
                // CYVEFENExamResult schema before any field is read.
                ExamResult xmlExamResult = (ExamResult)TelleRix.XML.XMLTransport.getObjectFromXMLString(examResString, msg, typeof(ExamResult), null, out xmlValidRes);

                if (xmlValidRes.IsValid)
                {
                    if (xmlExamResult.Antworten == null || xmlExamResult.Antworten.AntwortCollection == null || xmlExamResult.Antworten.AntwortCollection.Count <= 0)
                    {
                        //in the case, that the kandidate hasnt choosen the exam,
                        //thats OK so and we have just to return "TRUE" here
                        return true;
                    }
                    else 
                    { 
                        ArrayList serAnswers = new ArrayList();
                        // The exam id comes from the result's TerminID and AntragsNummer and is
                        // the key for the stored-blob lookup.
                        int ptheorie_id = getPruefungTheorie_ID(xmlExamResult.TerminID, xmlExamResult.AntragsNummer);

                        byte[] storedQueryArr = this.getStoredExamQueryFromDB(ptheorie_id);                        
                        if (storedQueryArr != null && storedQueryArr.Length > 0)
                        {
                            // The blob is a ZIP archive, and only the entry named
                            // FILENAME_FPV_EXAMQUERY_IN_ZIP is read as the query XML.
                            string strStoredExamQuery = TelleRix.ZIP.ZIPArchivUtility.getFileContentAsString(storedQueryArr, GlobalStatics.FILENAME_FPV_EXAMQUERY_IN_ZIP);                            
                            XMLValidationResult xmlValidQueryRes = null;
                            string xsdQueryPath = String.Concat(InstanceSettings.XSDPath, GlobalStatics.XSDFile_FPV_CYVEFENExamQuery);

                            ExamQuery xmlExamQuery = (ExamQuery)TelleRix.XML.XMLTransport.getObjectFromXMLString(strStoredExamQuery, xsdQueryPath, typeof(ExamQuery), out xmlValidQueryRes);
                            // If the stored query fails its schema, serAnswers stays empty, so the
                            // first answer below finds no match and the method returns false.
                            if (xmlValidQueryRes.IsValid)
                            {
                                foreach (tFSPruefFrage tSFF in xmlExamQuery.Fragen.FrageCollection)
                                {
                                    // Each key is ID, SERIAL_DELIMITER and VERSION joined, and
                                    // answers are keyed the same way. For example, ID 12 and
                                    // VERSION 3 give 12 + SERIAL_DELIMITER + 3, so a version
                                    // mismatch alone rejects an answer.
                                    serAnswers.Add(tSFF.IDSER.ID + GlobalStatics.SERIAL_DELIMITER + tSFF.IDSER.VERSION);
                                }
                            }
                            xmlExamQuery = null;

                            foreach (tFSAntwort tSFA in xmlExamResult.Antworten.AntwortCollection)
                            {
                                string strSerAnswer = tSFA.IDSER.ID + GlobalStatics.SERIAL_DELIMITER + tSFA.IDSER.VERSION;
                                // Contains compares the strings by value with one linear scan per
                                // answer. The first unmatched answer logs a warning with its key
                                // and ends the check.
                                if (!serAnswers.Contains(strSerAnswer))
                                {
                                    ServiceLogger.writeInternalWarningMessage(ErrorCodes.SERIAL_FROM_RESULT_NOT_AVAILABLE1 + strSerAnswer + ErrorCodes.SERIAL_FROM_RESULT_NOT_AVAILABLE2, ErrorCodes.QUERY_SERIAL_COMPARING_FAILED);
                                    return false;
                                }
                            }
                            //item might be fine...
                            return true;
                        }
                        else
                        {
                            ServiceLogger.writeInternalErrorMessage(ErrorCodes.NO_QUERY_FOR_KANDIDAT_FOUND, ErrorCodes.INVALID_DATA);
                            return false;
                        }
                    }
                }
                else
                {  
                    ServiceLogger.writeInternalErrorMessage(ErrorCodes.CYVEFEN_EXAM_RESULT_VALIDATION_FAILED, BMCA_Message.NOTIFY_PRV_ADMIN_MESSAGE); 
                    return false;
                }
            }
            catch (Exception ex)
            {
                ServiceLogger.writeInternalErrorMessage(ex, ErrorCodes.INVALID_DATA, BMCA_Message.NOTIFY_PRV_ADMIN_MESSAGE);
            }
            return false;
            #endregion
        }

        /// <summary>
        /// delete/deactivate the selected sprache...
        /// </summary>
        public bool DeaktivierenSprache(int sid)
        {
            #region update

            // The command is built outside the try, so a failure while getting the connection
            // reaches the caller. Only an execution failure is caught, and it returns false
            // without logging; true does not mean that a row changed.
            string sql = GlobalStatics.PRUEFUNGS_THEORIE_SPRACHE_DEAKTIVIEREN;

            SqlConnection myConnection = this.getConnection();
            SqlCommand myComm = new SqlCommand(sql, myConnection);

            myComm.Parameters.Add(GlobalStatics.STR_ID_SELECTED_SPRACHE, SqlDbType.Int).Value = sid;
          
            try
            {
                myComm.ExecuteNonQuery();
                return true;
            }
            catch (Exception)
            {
                return false;
            }

            #endregion
        }

        /// <summary>
        /// triggers the stored routine, to anonymise person data.
        /// </summary>
        public async System.Threading.Tasks.Task AnonymisierungPersonenstammdaten()
        {
            #region anonymise
            
            try
            {                
                // Runs the anonymisation command text asynchronously. CloseConnectionInternal is
                // reached only when the command completes. Failures are logged by message only,
                // and no exception escapes the returned task.
                SqlConnection myConnection = this.getConnection();
                SqlCommand myComm = new SqlCommand(GARTELIX.Global.GlobalStatics.GetAnonymizationFromLocalStatics, myConnection);

                await myComm.ExecuteNonQueryAsync();           

                this.CloseConnectionInternal();                
            }
            catch (Exception ex)
            {
                ServiceLogger.writeInternalErrorMessage(ex.Message, BMCA_Message.NOTIFY_PRV_ADMIN_MESSAGE);                
            }
            #endregion
        }

        /// <summary>
        /// checks by the role of the aufsichtsperson and the pruefungsmodell, if the original may be printed
        /// </summary>
        public bool IsAufsichtsPersonAllowedToPrintOriginal(Pruefung_Theorie pt, int aufsichtsPersonID)
        {
            // The role id from getBenutzerRolleByID is cast directly to UserRoles. The first four
            // roles may always print, the NB_ and AM_ roles only for a normal exam, and any other
            // value is logged to the database and refused.
            switch ((GARTELIX.Global.UserRoles)getBenutzerRolleByID(aufsichtsPersonID))
            {
                case GARTELIX.Global.UserRoles.Aufsichtsperson: 
                case GARTELIX.Global.UserRoles.Pruefer:
                case GARTELIX.Global.UserRoles.AufsichtUndPruefstelle:
                case GARTELIX.Global.UserRoles.Demo_User:
                    return true;
                case GARTELIX.Global.UserRoles.NB_Aufsichtsperson:
                case GARTELIX.Global.UserRoles.NB_AufsichtUndPruefstelle:
                case GARTELIX.Global.UserRoles.AM_Demo_User:
                    // The trimmed class text must match the enum member name NORMALPRUEFUNG
                    // exactly, including case.
                    if (pt.TheorieKlassen.Trim().Equals(GARTELIX.Global.GlobalStatics.MODUL_KATEGORIE.NORMALPRUEFUNG.ToString()))            
                    {
                        return true;   
                    }
                    else return false;
                default:
                    ServiceLogger.writeLogMessageToDataBase(GARTELIX.Global.Messages_CONST.MESSAGE_CODES.CODE_30, GlobalStatics.GENERAL_NO_CALLABLE_USERROLE, ResourceStrings.GetString(-2118765182));
                    return false;
            }
            
        }

        public bool IsDgsPruefung(int pTheorieId)
        {
            #region select command  

            // Returns true only when the exam's model name, lower-cased, equals
            // PARAM_PTHEORIEKLASSE_NAME_DGS. With no row, ToString throws; like any other error
            // this is logged and gives false.
            try
            {
                string selectStatement = GlobalStatics.GET_PRUEFUNGSMODELLNAME_BY_PRUEFUNG_ID;
                SqlConnection mySqlConnection = this.getConnection();

                SqlCommand mySqlCommand = new SqlCommand(selectStatement, mySqlConnection);

                mySqlCommand.Parameters.AddWithValue(PARAMETERNAME_PTHEORIE_ID, pTheorieId);

                var result = mySqlCommand.ExecuteScalar().ToString();

                if (!string.IsNullOrWhiteSpace(result) && result.ToLower() == GlobalStatics.PARAM_PTHEORIEKLASSE_NAME_DGS)
                {
                    return true;
                }

            }
            catch (Exception ex)
            {
                ServiceLogger.writeInternalErrorMessage(ex, ErrorCodes.PTHEORIE_NOT_DEMETERMINIERABLE, METHODE_NAME_TO_INDICATE);
            }
            #endregion
            return false;
        }

        #endregion

	}
}
