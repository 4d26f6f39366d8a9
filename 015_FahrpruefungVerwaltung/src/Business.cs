/*
 * Provides the data access for the exam administration: a static SqlConnection shared by every
 * Business instance, plus methods that read and write system parameters, exam dates, test centres
 * and catalogue rows. getConnection creates or reopens that shared connection, falls back to the
 * backup server list when opening fails, and makes sure the symmetric key is open on it. Most
 * methods fetch it, run one parameterized command, wrap any failure in an Exception carrying the
 * SQL text, and call CloseConnection, which leaves the connection open. Overloads that take a
 * connection and transaction run on the caller's objects and never close anything.
 * ExistsWithKeyPair and QueryReturnsTrue always use the shared connection, so a transaction passed
 * to them must have been started on it.
 */
namespace FahrpruefungVerwaltung
{
    using GARTELIX.Global;
    using System;
    using System.Collections;
    using System.ComponentModel;
    using System.Data;
    using System.Data.SqlClient;


    public partial class Business : System.ComponentModel.Component
    {
    private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Used when the component is created in code. Only the designer setup runs, so no database
        /// connection is made until a method calls getConnection.
        /// </summary>
        public Business()
        {
            //This call is required by the Component Designer.
            InitializeContainer();
        }

        /// <summary>
        /// Adding the component to the container means it is disposed together with that container,
        /// as IContainer does for all its members.
        /// </summary>
        public Business(System.ComponentModel.IContainer container)
        {
            ///
            /// Required for Windows.Forms Class Composition Designer support
            ///
            container.Add(this);
            InitializeContainer();
        }
        #region "Database Connection"

        //class level variables

        private static SqlConnection sharedConnection = null;

        private static int RetryCount = 3;

        /// <summary>
        /// Opens a new SQL-Server-Connection if there's currently
        /// no connection.
        /// </summary>
        /// <returns>SQL-Server-Connection</returns>
        public SqlConnection getConnection()
        {
            //Check if we must to open a new conneciton
            //(no connection object, reconenct (when connection string was changed))
            if (sharedConnection == null || GlobalStatics.mustReconnect)
            {
                // Runs when no connection exists yet or a reconnect was requested. The old object
                // is disposed and, on a reconnect, all pools are cleared so pooled sessions built
                // from the previous connection string are not handed out again. Errors in this
                // block are swallowed, so a new connection object is still built below.
                try
                {
                    //Dispose already hold conneciton object
                    if (sharedConnection != null)
                    {
                        sharedConnection.Dispose();
                    }
                    if (GlobalStatics.mustReconnect)
                    {
                        //Reset conenciton pool
                        SqlConnection.ClearAllPools();
                    }
                    //reset connection invalid marker
                    GlobalStatics.mustReconnect = false;
                }
                catch { }
                // Create new connection
                sharedConnection = new SqlConnection(GlobalStatics.getDefaultTemplate_GARTELIX(InstanceSettings.GARTELIX_DBMODULE_HOST));
            }
            //Check connection state
            if (sharedConnection.State == System.Data.ConnectionState.Closed ||
                sharedConnection.State == System.Data.ConnectionState.Broken)
            {
                // Only a Closed or Broken connection is opened here; one that is already open is
                // passed on unchanged. After Open succeeds, the symmetric key is opened on the
                // same session. If either step throws, the backup servers are tried.
                try
                {
                    //Open new connection
                    sharedConnection.Open();
                    GlobalStatics.openSymKey(sharedConnection);
                }
                catch
                {
                    //try opening connection to backup servers
                    foreach (string srv in GlobalStatics.getSpecialDataList("DataBackupServer"))
                    {
                        // Each backup server gets a fresh connection object that replaces
                        // sharedConnection. The first one that opens and gets its key ends the
                        // loop. If every attempt fails or the list is empty, the last object stays
                        // unopened and the caller's first command raises the error.
                        try
                        {
                            sharedConnection = new SqlConnection(GlobalStatics.getDefaultTemplate_GARTELIX(InstanceSettings.GARTELIX_DBMODULE_HOST, srv));
                            sharedConnection.Open();
                            GlobalStatics.openSymKey(sharedConnection);
                            break;
                        }
                        catch { }
                    }
                }
            }
            try
            {
                // This check runs on every call, also for connections that were already open, so a
                // key that was closed on the session is reopened. Failures are ignored and the
                // connection is returned either way.
                if (!GlobalStatics.IsSymKeyOpen(sharedConnection))
                {
                    GlobalStatics.openSymKey(sharedConnection);
                }
            }
            catch { }
            return sharedConnection;
        }

        /// <summary>
        /// close connection - kann immer offen bleiben. spart server resourcen, weil im pool bleibt.
        /// </summary>
        public void CloseConnection()
        {
            // Returns at once, so every finally block in this class that calls it leaves the
            // shared connection open for the next getConnection call. Only CloseConnectionInternal
            // really closes it.
            return;
        }


        /// <summary>
        /// Schliesst die gemeinsame Verbindung samt symmetrischem Schluessel.
        /// </summary>
        public void CloseConnectionInternal()
        {
            // The key is closed first, while the session still exists, and then the connection. If
            // getConnection was never called, sharedConnection is null; the resulting exception is
            // caught and ignored, like any other failure here.
            try
            {
                if (sharedConnection.State == System.Data.ConnectionState.Open)
                {
                    //close symkey
                    GlobalStatics.closeSymKey(sharedConnection);

                    sharedConnection.Close();
                }
            }
            catch
            {

            }
        }

        #endregion


        #region "Schema Validation"
        /// <summary>
        /// Reads the first row of schemainfo and joins both columns as "major.minor". Trimming lets
        /// padded char values match; for example, majorversion 2 and minorversion 5 give "2.5",
        /// which must appear among the allowed schema keys. If there is no row or the version is
        /// not listed, the result is false. SQL errors are rethrown with the command text.
        /// </summary>
        public bool validateDataBaseSchema()
        {
            string strCmd = "select majorversion, minorversion from schemainfo";
            try
            {
                SqlCommand cmd = new SqlCommand(strCmd, getConnection());
                using (SqlDataReader reader = cmd.ExecuteReader())
                {

                    if (reader.Read())
                    {
                        string version = reader.GetValue(reader.GetOrdinal("majorversion")).ToString().Trim() + "." +
                                         reader.GetValue(reader.GetOrdinal("minorversion")).ToString().Trim();
                        if (GlobalStatics.getAllowedDataBaseSchema_Keys().Contains(version))
                            return true;
                    }
                    //close data reader
                    reader.Close();
                }

            }
            catch (Exception ex)
            {
                throw new Exception(strCmd + " fehlgeschlagen: " + ex.Message);
            }
            finally
            {
                this.CloseConnection();
            }
            return false;
        }
        /// <summary>
        /// Runs a whole script in one transaction on a private connection and returns true on
        /// commit or false on any failure. Exceptions do not reach the caller, including the one
        /// thrown when no server can be reached.
        /// </summary>
        public bool installSQLBatch(string sqlBatchFile)
        {
            SqlConnection conn = null;
            SqlTransaction trans = null;

            try
            {
                bool connected = false;
                // Only the backup server list is tried, not the default host that getConnection
                // uses. The first server that opens is used, and its connection is closed in
                // finally.
                foreach (string srv in GlobalStatics.getSpecialDataList("DataBackupServer"))
                {
                    try
                    {
                        conn = new SqlConnection(GlobalStatics.getDefaultTemplate_GARTELIX(InstanceSettings.GARTELIX_DBMODULE_HOST, srv));
                        conn.Open();
                        connected = true;
                        break;
                    }
                    catch { }
                }
                if (!connected)
                {
                    throw new Exception("init Installation konnte nicht durchgeführt werden. Keine Verbindung zu einem SQL Server.");
                }

                trans = conn.BeginTransaction();
                // Each "GO" at the start of a line ends a batch. It becomes "~", and the text is
                // split on that character. For example, "A\r\nGO\r\nB" turns into "A~\r\nB", which
                // gives the pieces "A" and "\r\nB". Any "~" already in the script also splits it.
                // Pieces that are blank after trimming are skipped.
                foreach (string sqlCommand in sqlBatchFile.Replace("\r\nGO", "~").Split('~'))
                {
                    if (!string.IsNullOrEmpty(sqlCommand.Trim()))
                    {
                        SqlCommand scmd = new SqlCommand(sqlCommand, conn);
                        scmd.Transaction = trans;
                        scmd.ExecuteNonQuery();
                    }
                }
                // Commit runs only after every piece has executed. A failing piece goes to the
                // catch, which rolls back all earlier pieces of the script.
                trans.Commit();
                return true;
            }
            catch
            {
                if (trans != null)
                {
                    trans.Rollback();
                }
                return false;
            }
            finally
            {
                if (conn != null)
                {
                    conn.Close();
                }
            }
            
        }

        #region "Systemparameter"
        /// <summary>
        /// Reports whether a parameter row exists for the name and subsystem. Any error, including
        /// a failed connection, gives false rather than an exception.
        /// </summary>
        public bool existsSystemparameter(string paramKey, GlobalStatics.SYSPARAM_TEILSYSTEME teilsystemKennung)
        {
            try
            {
                string strCmd = "select top 1 wert from systemparameter where name = @paramkey and teilsystem = @kennung  order by systemparameterid";
                SqlConnection conn = this.getConnection();
                //Declare the SqlCommand
                SqlCommand cmd = new SqlCommand(strCmd, conn);
                cmd.Parameters.AddWithValue("@paramkey", paramKey);
                cmd.Parameters.AddWithValue("@kennung", teilsystemKennung.ToString());

                //Declare the DataReader
                using (SqlDataReader dr = cmd.ExecuteReader())
                {
                    // Read returns true as soon as one matching row exists, even when its wert is
                    // NULL.
                    return dr.Read();
                }
            }
            catch
            {
            }
            return false;
        }
        /// <summary>
        /// Passes DBNull.Value as the default. A missing parameter or a failed query therefore
        /// gives an empty string, because DBNull.Value.ToString() is empty.
        /// </summary>
        public string getSpecifiedSystemParameterAsString(GlobalStatics.SYSPARAM_KEY_PRV paramKey, GlobalStatics.SYSPARAM_TEILSYSTEME teilsystemKennung)
        {
            //Call the internal function that realizes the function of this method
            return getSpecifiedSystemParameter(paramKey.ToString(), teilsystemKennung, DBNull.Value, null).ToString();
        }
        /// <summary>
        /// Same lookup, but a missing row or a failed query gives defaultValue, for example "-1" in
        /// getAufsichtsperson_FPVBenutzerID.
        /// </summary>
        public string getSpecifiedSystemParameterAsString(GlobalStatics.SYSPARAM_KEY_PRV paramKey, GlobalStatics.SYSPARAM_TEILSYSTEME teilsystemKennung, string defaultValue)
        {
            //Call the internal function that realizes the function of this method
            return getSpecifiedSystemParameter(paramKey.ToString(), teilsystemKennung, defaultValue, null).ToString();
        }
        /// <summary>
        /// Returns the first wert by systemparameterid for the name and subsystem, always as a
        /// string whenever a row exists. With no row, ExecuteScalar yields null and ToString
        /// throws. That exception, like any other, is swallowed and defaultValue is returned. A row
        /// whose wert is NULL gives DBNull, whose text is the empty string.
        /// </summary>
        public object getSpecifiedSystemParameter(string paramKey, GlobalStatics.SYSPARAM_TEILSYSTEME teilsystemKennung, object defaultValue, SqlTransaction transaction)
        {
            try
            {
                string strCmd = "select top 1 wert from systemparameter where name = @paramkey and teilsystem = @kennung order by systemparameterid";
                SqlConnection conn = this.getConnection();

                //Declare the SqlCommand
                SqlCommand cmd = new SqlCommand(strCmd, conn);
                // Without a transaction the command runs outside any transaction on the shared
                // connection. With one, it must belong to that shared connection, or SqlCommand
                // refuses to execute.
                if (transaction != null)
                {
                    cmd.Transaction = transaction;
                }

                cmd.Parameters.AddWithValue("@paramkey", paramKey);
                cmd.Parameters.AddWithValue("@kennung", teilsystemKennung.ToString());

                //Define the generic result of type object.
                //Therefore you can handle both return types - int and string
                return cmd.ExecuteScalar().ToString();
            }
            catch
            {
            }

            // Reached after any failure, so callers cannot tell a missing parameter from a
            // connection error.
            return defaultValue;
        }
        /// <summary>
        /// Converts the enum key to its name and delegates to the string overload.
        /// </summary>
        public void UpdateSystemparameterByName(GlobalStatics.SYSPARAM_KEY_PRV parameterKey, GlobalStatics.SYSPARAM_TEILSYSTEME teilsystem, string pWert)
        {
            //Call the internal function that realizes the function of this method
            UpdateSystemparameterByName(parameterKey.ToString(), teilsystem, pWert);
        }
        //muss für teilsysteme geschehen.
        public void UpdateSystemparameterByName(string parameterKey, GlobalStatics.SYSPARAM_TEILSYSTEME teilsystem, string pWert)
        {

            // Updates every row matching the name and subsystem on the shared connection. If no
            // row matches, nothing changes and no error is raised, so a parameter must first be
            // created with insertSystemParameterFromPS.
            string strCmd = "update systemparameter set wert=@wert where name=@parameter and teilsystem = @kennung";
            SqlConnection conn = this.getConnection();
            SqlCommand cmd = new SqlCommand(strCmd, conn);

            cmd.Parameters.AddWithValue("@wert", pWert);
            cmd.Parameters.AddWithValue("@parameter", parameterKey);
            cmd.Parameters.AddWithValue("@kennung", teilsystem.ToString());
            try
            {
                cmd.ExecuteNonQuery();
            }
            catch (Exception ex)
            {
                throw new Exception(strCmd + " fehlgeschlagen: " + ex.Message);
            }
            finally
            {
                this.CloseConnection();
            }

        }

        /// <summary>
        /// Transactional variant for numeric values. It converts the enum key to its name and
        /// delegates.
        /// </summary>
        public void UpdateSystemparameterByName(SqlConnection conn, SqlTransaction transaction, GlobalStatics.SYSPARAM_KEY_PRV parameterKey, GlobalStatics.SYSPARAM_TEILSYSTEME teilsystem, UInt64 pWert)
        {
            //Call the internal function that realizes the function of this method
            UpdateSystemparameterByName(conn, transaction, parameterKey.ToString(), teilsystem, pWert);
        }
        //muss für teilsysteme geschehen.
        public void UpdateSystemparameterByName(SqlConnection conn, SqlTransaction transaction, string parameterKey, GlobalStatics.SYSPARAM_TEILSYSTEME teilsystem, UInt64 pWert)
        {

            string strCmd = "update systemparameter set wert=@wert where name=@parameter and teilsystem = @kennung";
            // Runs on the caller's connection and transaction and does not call CloseConnection.
            // The value is stored as its decimal text, so 1234567890 becomes "1234567890".
            SqlCommand cmd = new SqlCommand(strCmd, conn, transaction);

            cmd.Parameters.AddWithValue("@wert", pWert.ToString());
            cmd.Parameters.AddWithValue("@parameter", parameterKey);
            cmd.Parameters.AddWithValue("@kennung", teilsystem.ToString());
            try
            {
                cmd.ExecuteNonQuery();
            }
            catch (Exception ex)
            {
                throw new Exception(strCmd + " fehlgeschlagen: " + ex.Message);
            }
        }

        /// <summary>
        /// Overwrites both wert and beschreibung of the matching rows. It passes all four values as
        /// VarChar and affects no rows if the parameter does not exist.
        /// </summary>
        public void updateSystemParameterFromPS(string pwert, string pbeschreibung, string pname, GlobalStatics.SYSPARAM_TEILSYSTEME pteilsyskennung)
        {
            string strCmd = "UPDATE systemparameter SET wert=@wert, beschreibung=@besch where name=@name and teilsystem=@kennung";
            SqlConnection conn = this.getConnection();
            SqlCommand cmd = new SqlCommand(strCmd, conn);

            cmd.Parameters.Add("@wert", SqlDbType.VarChar).Value = pwert;
            cmd.Parameters.Add("@besch", SqlDbType.VarChar).Value = pbeschreibung;
            cmd.Parameters.Add("@name", SqlDbType.VarChar).Value = pname;
            cmd.Parameters.Add("@kennung", SqlDbType.VarChar).Value = pteilsyskennung.ToString();

            try
            {
                cmd.ExecuteNonQuery();
            }
            catch (Exception ex)
            {
                throw new Exception(strCmd + " fehlgeschlagen: " + ex.Message);
            }
            finally
            {
                this.CloseConnection();
            }
        }


        /// <summary>
        /// Adds a new parameter row without checking for an existing one. The readers above then
        /// use the row with the lowest systemparameterid.
        /// </summary>
        public void insertSystemParameterFromPS(string pwert, string pbeschreibung, string pname, GlobalStatics.SYSPARAM_TEILSYSTEME pteilsyskennung)
        {
            string strCmd = "insert into systemparameter (wert, teilsystem, beschreibung, name)	values (@wert, @kennung, @besch, @name)";
            SqlConnection conn = this.getConnection();
            SqlCommand cmd = new SqlCommand(strCmd, conn);

            cmd.Parameters.Add("@wert", SqlDbType.VarChar).Value = pwert;
            cmd.Parameters.Add("@besch", SqlDbType.VarChar).Value = pbeschreibung;
            cmd.Parameters.Add("@name", SqlDbType.VarChar).Value = pname;
            cmd.Parameters.Add("@kennung", SqlDbType.VarChar).Value = pteilsyskennung.ToString();

            try
            {
                cmd.ExecuteNonQuery();
            }
            catch (Exception ex)
            {
                throw new Exception(strCmd + " fehlgeschlagen: " + ex.Message);
            }
            finally
            {
                this.CloseConnection();
            }
        }

        /// <summary>
        /// Stores the serial number as the SERIENNUMMER parameter of subsystem Alle, inside the
        /// caller's transaction.
        /// </summary>
        public void updateSeriennummer(UInt64 sn, SqlConnection conn, SqlTransaction transaction)
        {
            UpdateSystemparameterByName(conn, transaction, GlobalStatics.SYSPARAM_KEY_PRV.SYSTEMPARAM_SERIENNUMMER, GlobalStatics.SYSPARAM_TEILSYSTEME.Alle, sn);
        }

        public bool getPruefungsmodusStatus()
        {

            bool erg = false;

            // bool.TryParse accepts only "True" or "False", ignoring case and surrounding spaces.
            // "1", an empty string for a missing parameter, or a failed query all leave erg false.
            bool.TryParse(this.getSpecifiedSystemParameterAsString(GlobalStatics.SYSPARAM_KEY_PRV.SYSTEMPARAM_PRUEFUNGSMODUS, GlobalStatics.SYSPARAM_TEILSYSTEME.Alle), out erg);

            return erg;
        }

        public string getAufsichtspersonsHost()
        {
            // An empty string means the parameter is missing or could not be read.
            return this.getSpecifiedSystemParameterAsString(GlobalStatics.SYSPARAM_KEY_PRV.AUFSICHTSPERSON_HOST, GlobalStatics.SYSPARAM_TEILSYSTEME.Alle);
        }

        public string getAufsichtspersonName()
        {
            // An empty string means the parameter is missing or could not be read.
            return this.getSpecifiedSystemParameterAsString(GlobalStatics.SYSPARAM_KEY_PRV.SYSTEMPARAM_AUFSICHTSPERSON, GlobalStatics.SYSPARAM_TEILSYSTEME.Alle);
        }

        public bool GetAufsichtspersonIsEidAnmeldun()
        {
            try
            {
                string strTypeValue = this.getSpecifiedSystemParameterAsString(GlobalStatics.SYSPARAM_KEY_PRV.SYSTEMPARAM_AUFSICHTSPERSON_AUTHTYPE, GlobalStatics.SYSPARAM_TEILSYSTEME.Alle);

                if (!string.IsNullOrEmpty(strTypeValue))
                {
                    // The comparison is exact and case-sensitive, so only the value "eID" counts;
                    // "eid" or an empty value give false.
                    return (strTypeValue == "eID");
                }
                return false;
            }
            catch (Exception ex)
            {
                return false;
            }
        }

        public int getAufsichtsperson_FPVBenutzerID()
        {
            try
            {
                // With "-1" as the default, a missing parameter parses to -1. A stored NULL gives
                // an empty string and falls through to -1. Text that is not a number makes
                // int.Parse throw, and the catch also leads to -1.
                string strFpvBenutzerId = this.getSpecifiedSystemParameterAsString(GlobalStatics.SYSPARAM_KEY_PRV.AUFSICHTSPERSON_FPVBENUTZERID, GlobalStatics.SYSPARAM_TEILSYSTEME.Alle, "-1");
                if (!string.IsNullOrEmpty(strFpvBenutzerId))
                {
                    return int.Parse(strFpvBenutzerId);
                }
            }
            catch (Exception ex)
            { }

            return -1;
        }

        public int getAufsichtspersonCode()
        {
            int erg = 0;
            // A missing or non-numeric value makes TryParse fail and set erg to 0, so 0 cannot be
            // told apart from a stored "0".
            int.TryParse(this.getSpecifiedSystemParameterAsString(GlobalStatics.SYSPARAM_KEY_PRV.SYSTEMPARAM_AUFSICHTSPERSON_CODE, GlobalStatics.SYSPARAM_TEILSYSTEME.Alle), out erg);
            return erg;
        }

        public bool GetEidIstAktiv()
        {
            bool isEidActive = false;

            try
            {
                // The stored text is read as an integer and any value other than 0 means active,
                // so "1" gives true and "0" gives false. The default 0 applies when the row is
                // missing. Text that is not a number throws and yields false.
                isEidActive = Convert.ToBoolean(Convert.ToInt32(this.getSpecifiedSystemParameter(GlobalStatics.SYSPARAM_KEY_PRV.SYSTEMPARAM_EID_IN_FE_AKTIV.ToString(), GlobalStatics.SYSPARAM_TEILSYSTEME.Alle, 0, null)));
            }
            catch
            {
                isEidActive = false;
            }


            return isEidActive;
        }

        public bool IsAufsichtspersonAnmeldungExpired()
        {
            bool anmeldungIsExpired = true;

            try
            {
                string dateValue = this.getSpecifiedSystemParameterAsString(GlobalStatics.SYSPARAM_KEY_PRV.AUFSICHTSPERSON_ANMELDUNG_TIMESTAMP, GlobalStatics.SYSPARAM_TEILSYSTEME.Alle, string.Empty);
                // The login counts as still valid only on the day whose date, written as eight
                // digits year-month-day in local time, equals the stored text. A missing parameter
                // gives an empty string and therefore expired.
                anmeldungIsExpired = (DateTime.Now.ToString("yyyyMMdd") != dateValue);
            }
            catch
            {
                anmeldungIsExpired = true;
            }

            return anmeldungIsExpired;
        }
        

        /// <summary>
        /// Looks up the user's data set and returns the _bPK column of the first row of its first
        /// table. No data set, no table or no row gives an empty string, and a NULL column also
        /// gives an empty string through DBNull's text.
        /// </summary>
        public string GetBpkByBenutzerId(int benutzerId)
        {
            //Load Benutzer-DataSet
            DataSet ds = this.getBenutzerWithBenutzerID(benutzerId);

            //Check result
            if (ds != null && ds.Tables.Count > 0 && ds.Tables[0].Rows.Count > 0)
            {
                return ds.Tables[0].Rows[0]["_bPK"].ToString();
            }

            return string.Empty;
        }
        #endregion

        #region "Getter f. Benutzerspezifische Werte"

        /// <summary>
        /// Returns every row of category 0 in a table named "systemparameter", not only a single
        /// serial number row. Fill opens and closes the connection itself when it finds it closed.
        /// </summary>
        public DataSet getSeriennummer()
        {
            string strCmd = "select wert from systemparameter where  systemparamkategorieid = 0";
            SqlConnection conn = this.getConnection();

            SqlDataAdapter da = new SqlDataAdapter(strCmd, conn);
            DataSet ds = new DataSet();
            try
            {
                da.Fill(ds, "systemparameter");
            }
            catch (Exception ex)
            {
                throw new Exception(strCmd + " fehlgeschlagen: " + ex.Message);
            }
            return ds;
        }

        /// <summary>
        /// COALESCE turns a NULL value into an empty string, so callers that find a row in table
        /// "dgsbox" always get text. If the parameter does not exist, the table has no rows.
        /// </summary>
        public DataSet GetDgsSeriennummer()
        {
            string strCmd = "select coalesce(convert(varchar(100), wert),'') as wert from systemparameter where  name = 'DGS_SERIALNUMBER' and systemparamkategorieid = 0";
            SqlConnection conn = this.getConnection();

            SqlDataAdapter da = new SqlDataAdapter(strCmd, conn);
            DataSet ds = new DataSet();
            try
            {
                da.Fill(ds, "dgsbox");
            }
            catch (Exception ex)
            {
                throw new Exception(strCmd + " fehlgeschlagen: " + ex.Message);
            }
            return ds;
        }

        /// <summary>
        /// Ermittelt die zugehörige Anzeigeversion für die übergebene FragenID
        /// </summary>
        public DataSet GetVersionForFragenId(Int64 frageId, SqlConnection connection, SqlTransaction transaction)
        {
            // Keeps only display versions whose desktop installation window contains the current
            // server time. An open end date is treated as unlimited through the substitute
            // '99991231'. Sorting by start date puts the earliest-starting valid version first.
            // The index hint requires anzeigeversionfrageindex to exist, or SQL Server rejects the
            // query.
            string strCmd = "select av.anzeigeversionid from "
                + "anzeigeversion av with(index(anzeigeversionfrageindex))"
                + " where av.frageid = @fragenid " +
                    "and getdate() between av.desktopinstallationvon and coalesce(av.desktopinstallationbis,'99991231') " +
                    "order by  av.desktopinstallationvon ;";

            SqlCommand cmd = new SqlCommand(strCmd, connection, transaction);

            SqlDataAdapter da = new SqlDataAdapter(cmd);
            // The id is bound as Decimal to match the column type used in the query. The command
            // runs on the caller's connection and transaction, and the connection is left as it
            // was.
            da.SelectCommand.Parameters.Add("@fragenid", SqlDbType.Decimal).Value = frageId;
            DataSet ds = new DataSet();
            try
            {
                da.Fill(ds, "anzeigeversion");

            }
            catch (Exception ex)
            {
                throw new Exception(strCmd + " fehlgeschlagen: " + ex.Message);
            }
            return ds;
        }

        #endregion

        #endregion

        #region "Speichern Usereingaben"

        /// <summary>
        /// Inserts one exam date. pmodulkat defaults to 0 when the caller omits it.
        /// </summary>
        public void insertPruefungstermin(System.DateTime pdatum, int pnr, char ptyp, int pplz, string port, string pstrasse,
                                          string pfsrstatus, string pCode, int pmodulkat = 0)
        {
            string strCmd = "insert into pruefungstermin (prv_pruefungsdatum,prv_pruefungsnummer,prv_pruefungstyp,prv_plz,prv_ort,prv_pruefungsort,prv_fsrstatus,prv_code,pruefungsmodulkategorieid) " +
                            "values (@datum,@nr,@typ,@plz,@ort,@strasse,@fsrstatus,@prvcode,@modulkat)";
            SqlConnection conn = this.getConnection();
            SqlCommand cmd = new SqlCommand(strCmd, conn);

            cmd.Parameters.Add("@datum", SqlDbType.DateTime).Value = pdatum;
            cmd.Parameters.Add("@nr", SqlDbType.Int).Value = pnr;
            cmd.Parameters.Add("@typ", SqlDbType.Char).Value = ptyp;
            cmd.Parameters.Add("@plz", SqlDbType.Int).Value = pplz;
            cmd.Parameters.Add("@ort", SqlDbType.VarChar).Value = port;
            // pstrasse is written to prv_pruefungsort, while port goes to prv_ort.
            cmd.Parameters.Add("@strasse", SqlDbType.VarChar).Value = pstrasse;
            cmd.Parameters.Add("@fsrstatus", SqlDbType.VarChar).Value = pfsrstatus;
            cmd.Parameters.Add("@prvcode", SqlDbType.VarChar).Value = pCode;
            cmd.Parameters.Add("@modulkat", SqlDbType.Int).Value = pmodulkat;

            try
            {
                cmd.ExecuteNonQuery();
            }
            catch (Exception ex)
            {
                throw new Exception(strCmd + " fehlgeschlagen: " + ex.Message);
            }
            finally
            {
                this.CloseConnection();
            }
        }

        /// <summary>
        /// Sets the status of one theory exam by its id. Nothing happens when the id does not
        /// exist.
        /// </summary>
        public void UpdateStatusFromPruefungTheorieByPTheorieID(int pPruefung_TheorieID, string pStatus,
                                                                bool clearFSRStatus)
        {
            string strCmd = "UPDATE pruefung_theorie SET status=@status where pruefung_theorieid=@PTheorieID";

            // When requested, the same statement also clears fsrstatus to NULL, so status and FSR
            // state change in a single update.
            if (clearFSRStatus)
            {
                strCmd = "UPDATE pruefung_theorie SET fsrstatus=NULL, status=@status where pruefung_theorieid=@PTheorieID";
            }

            SqlConnection conn = this.getConnection();
            SqlCommand cmd = new SqlCommand(strCmd, conn);
            cmd.Parameters.Add("@status", SqlDbType.VarChar).Value = pStatus;
            cmd.Parameters.Add("@PTheorieID", SqlDbType.Int).Value = pPruefung_TheorieID;
            try
            {
                cmd.ExecuteNonQuery();
            }
            catch (Exception ex)
            {
                throw new Exception(strCmd + " fehlgeschlagen: " + ex.Message);
            }
            finally
            {
                this.CloseConnection();
            }
        }

        public void updateTeilSystemeVersionenWithKennung(string pversionalt, string pversionneu, string pkennung,
                                                          System.DateTime pinstallationbis)
        {
            // The column versionalt receives pversionneu, and installationbis receives the given
            // date, for every subsystem row with that identifier.
            string strCmd = "UPDATE teilsysteme SET teilsysteme.versionalt=@versionneu, installationbis = @installationbis WHERE kennung = @kennung";

            SqlConnection conn = this.getConnection();
            SqlCommand cmd = new SqlCommand(strCmd, conn);
            cmd.Parameters.Add("@versionneu", SqlDbType.VarChar).Value = pversionneu;
            cmd.Parameters.Add("@kennung", SqlDbType.VarChar).Value = pkennung;
            cmd.Parameters.Add("@versionalt", SqlDbType.VarChar).Value = pversionalt;
            cmd.Parameters.Add("@installationbis", SqlDbType.DateTime).Value = pinstallationbis;
            try
            {
                cmd.ExecuteNonQuery();
            }
            catch (Exception ex)
            {
                throw new Exception(strCmd + " fehlgeschlagen: " + ex.Message);
            }
            finally
            {
                this.CloseConnection();
            }
        }

        public void unsetVersionAbgleichAndBisDatumInTeilsysteme(string pkennung)
        {
            string strCmd = "UPDATE teilsysteme SET teilsysteme.versionalt=@versionnull, teilsysteme.installationbis=@datenull" +
                            " WHERE kennung = @kennung";

            SqlConnection conn = this.getConnection();
            SqlCommand cmd = new SqlCommand(strCmd, conn);
            // The NULL values are passed as typed parameters, VarChar and DateTime, so the server
            // knows the types while both columns are reset.
            cmd.Parameters.Add("@versionnull", SqlDbType.VarChar).Value = System.DBNull.Value;
            cmd.Parameters.Add("@datenull", SqlDbType.DateTime).Value = System.DBNull.Value;
            cmd.Parameters.Add("@kennung", SqlDbType.VarChar).Value = pkennung;
            try
            {
                cmd.ExecuteNonQuery();
            }
            catch (Exception ex)
            {
                throw new Exception(strCmd + " fehlgeschlagen: " + ex.Message);
            }
            finally
            {
                this.CloseConnection();
            }
        }

        public void insertPruefstelle(string pkennid, string pstrasse, string pplz, string port, string pname1,
                                      string pname2, string pportaladresse, string pfsrid, string pfsrat, string pfsrpw,
                                      string pplzps, string portps, string pfvpasswort, bool pantrag, bool ppruefliste,
                                      bool perinnerung, int perinnerungzeit)
        {
            string strCmd = "insert into pruefstelle (kennid,strasse,plz,ort,name1,name2,portaladresse,fsrid,fsrauftragnr,fsrpw" +
                            ",ps_plz,ps_ort,pfvpasswort,erzeugung,drucken,mahnung,mahnungszeit)values" +
                            "(@kennid,@strasse,@plz,@ort,@name1,@name2,@portaladresse,@fsrid,@fsrat,@fsrpw,@psplz,@psort,@pfvpasswort,@erzeuge" +
                            ",@drucken,@mahnung,@mahnungszeit)";
            SqlConnection conn = this.getConnection();
            SqlCommand cmd = new SqlCommand(strCmd, conn);

            cmd.Parameters.Add("@kennid", SqlDbType.VarChar).Value = pkennid;
            cmd.Parameters.Add("@strasse", SqlDbType.VarChar).Value = pstrasse;
            // An empty postcode becomes NULL. Any other text must parse as an integer, or
            // int.Parse throws before the try block, so the error reaches the caller without the
            // SQL text. A null string throws as well.
            if (pplz.Length > 0)
                cmd.Parameters.Add("@plz", SqlDbType.Int).Value = int.Parse(pplz);
            else
                cmd.Parameters.Add("@plz", SqlDbType.Int).Value = System.DBNull.Value;

            // The test centre's own postcode follows the same rule: empty gives NULL, and other
            // text must be a valid integer.
            if (pplzps.Length > 0)
                cmd.Parameters.Add("@psplz", SqlDbType.Int).Value = int.Parse(pplzps);
            else
                cmd.Parameters.Add("@psplz", SqlDbType.Int).Value = System.DBNull.Value;

            cmd.Parameters.Add("@ort", SqlDbType.VarChar).Value = port;
            cmd.Parameters.Add("@name1", SqlDbType.VarChar).Value = pname1;
            cmd.Parameters.Add("@name2", SqlDbType.VarChar).Value = pname2;
            cmd.Parameters.Add("@portaladresse", SqlDbType.VarChar).Value = pportaladresse;
            cmd.Parameters.Add("@fsrid", SqlDbType.VarChar).Value = pfsrid;
            cmd.Parameters.Add("@fsrat", SqlDbType.VarChar).Value = pfsrat;
            cmd.Parameters.Add("@fsrpw", SqlDbType.VarChar).Value = pfsrpw;
            cmd.Parameters.Add("@psort", SqlDbType.VarChar).Value = portps;

            cmd.Parameters.Add("@pfvpasswort", SqlDbType.VarChar).Value = pfvpasswort;

            // The three flags go into the bit columns erzeugung, drucken and mahnung. Their
            // parameter names differ from the argument names.
            cmd.Parameters.Add("@erzeuge", SqlDbType.Bit).Value = pantrag;
            cmd.Parameters.Add("@drucken", SqlDbType.Bit).Value = ppruefliste;
            cmd.Parameters.Add("@mahnung", SqlDbType.Bit).Value = perinnerung;
            // A reminder time of zero or less is stored as NULL, so for example 0 means no
            // reminder interval is set.
            if (perinnerungzeit > 0)
                cmd.Parameters.Add("@mahnungszeit", SqlDbType.Int).Value = perinnerungzeit;
            else
                cmd.Parameters.Add("@mahnungszeit", SqlDbType.Int).Value = System.DBNull.Value;

            try
            {
                cmd.ExecuteNonQuery();
            }
            catch (Exception ex)
            {
                throw new Exception(strCmd + " fehlgeschlagen: " + ex.Message);
            }
            finally
            {
                this.CloseConnection();
            }
        }


        /// <summary>
        /// Positional input: index 0 is the server id, 1 the local id, 2 the abbreviation, 3 the
        /// text and 4 the version. isdefaultsprache is always written as 0. Connection and
        /// transaction belong to the caller, so a failure here leaves the rollback to the caller.
        /// </summary>
        public void insertSprachen(ArrayList parameters, SqlConnection conn, SqlTransaction transaction)
        {
            string strCmd =
                "insert into sprache (sprache_serverid,sprache_localid,kuerzel,sprachtext,version,isdefaultsprache) " +
                "values (@sprache_serverid,@sprache_localid,@kuerzel,@sprachtext,@version,0)";
            SqlCommand cmd = new SqlCommand(strCmd, conn, transaction);
            cmd.Parameters.Add("@sprache_serverid", SqlDbType.Int).Value = parameters[0];
            cmd.Parameters.Add("@sprache_localid", SqlDbType.Int).Value = parameters[1];
            cmd.Parameters.Add("@kuerzel", SqlDbType.VarChar).Value = parameters[2];
            cmd.Parameters.Add("@sprachtext", SqlDbType.VarChar).Value = parameters[3];
            cmd.Parameters.Add("@version", SqlDbType.Int).Value = parameters[4];
            try
            {
                cmd.ExecuteNonQuery();
            }
            catch (Exception ex)
            {
                throw new Exception(strCmd + " fehlgeschlagen: " + ex.Message);
            }
        }

        /// <summary>
        /// Upserts a difficulty class from positional values. Indexes 0 and 1 are the key pair, 2
        /// the local name, 3 the difficulty, 4 the points, 5 the question count, 6 the language, 7
        /// the version, 8 the count stored in sk_anzahlfragenversionen, and 9 and 10 the validity
        /// dates.
        /// </summary>
        public void insertSchwierigkeitsklassen(ArrayList parameters, SqlConnection conn, SqlTransaction transaction)
        {
            string strCmd =
                "INSERT INTO schwierigkeitsklasse (sk_fra_serverid,sk_curr_localid,sk_curr_localname,schwierigkeit,version,sprache_localid,punkte,anzahlfragen,sk_anzahlfragenversionen,validfrom,validbis) " +
                " values(@sk_fra_serverid,@sk_curr_localid,@sk_curr_localname,@schwierigkeit,@version,@sprache_localid,@punkte,@anzahlfragen,@anzahlantworten,convert(datetime, @validfrom),convert(datetime, @validbis))";

            // The existence check runs on the shared connection with this transaction. The
            // transaction therefore has to come from the shared connection, and conn must be that
            // same connection for both commands to run. If the row exists, the UPDATE keeps
            // sk_curr_localname and changes the other values.
            if (this.ExistsWithKeyPair("schwierigkeitsklasseid", parameters[0], parameters[1], transaction))
                strCmd =
                "UPDATE schwierigkeitsklasse SET punkte = @punkte, anzahlfragen= @anzahlfragen, schwierigkeit = @schwierigkeit, version=@version, sk_anzahlfragenversionen=@anzahlantworten, validfrom=convert(datetime, @validfrom), validbis=convert(datetime, @validbis), sprache_localid = @sprache_localid WHERE sk_fra_serverid=@sk_fra_serverid and sk_curr_localid=@sk_curr_localid";

            SqlCommand cmd = new SqlCommand(strCmd, conn, transaction);
            cmd.Parameters.Add("@sk_fra_serverid", SqlDbType.Int).Value = parameters[0];
            cmd.Parameters.Add("@sk_curr_localid", SqlDbType.Int).Value = parameters[1];
            cmd.Parameters.Add("@sk_curr_localname", SqlDbType.VarChar).Value = parameters[2];
            cmd.Parameters.Add("@schwierigkeit", SqlDbType.VarChar).Value = parameters[3];
            cmd.Parameters.Add("@punkte", SqlDbType.Int).Value = parameters[4];
            cmd.Parameters.Add("@anzahlfragen", SqlDbType.Int).Value = parameters[5];
            cmd.Parameters.Add("@sprache_localid", SqlDbType.Int).Value = parameters[6];
            cmd.Parameters.Add("@version", SqlDbType.Int).Value = parameters[7];
            cmd.Parameters.Add("@anzahlantworten", SqlDbType.BigInt).Value = parameters[8];
            // The dates go through ToString and DateTime.Parse, so the text must be readable in
            // the current culture's date format, or a FormatException is thrown before the try
            // block.
            cmd.Parameters.Add("@validfrom", SqlDbType.DateTime).Value = DateTime.Parse(parameters[9].ToString());
            cmd.Parameters.Add("@validbis", SqlDbType.DateTime).Value = DateTime.Parse(parameters[10].ToString());
            try
            {
                cmd.ExecuteNonQuery();
            }
            catch (Exception ex)
            {
                throw new Exception(strCmd + " fehlgeschlagen: " + ex.Message);
            }
        }

        private Boolean ExistsWithKeyPair(string colName, object jahr, object version, SqlTransaction trans)
        {
            string sqlCountStatement =
                string.Format(
                    "if ({0} is null)" +
                    "select 0 " +
                    "else " +
                    "if exists (select {0} from schwierigkeitsklasse where sk_fra_serverid=@var1 and sk_curr_localid=@var2)" +
                    "select 1 " +
                    "else " +
                    "select 0 ", colName, ResourceStrings.GetString(-2118713710), ResourceStrings.GetString(-2118713717));

            // The first value becomes @var1 and the second @var2, following the order of the
            // array.
            return
                QueryReturnsTrue(sqlCountStatement,
                             new object[]
                                 {
                                     jahr, version
                                 }, trans);
        }

        /// <summary>
        /// Same evaluation as ExistsWithKeyPair, but the statement comes from a resource format
        /// string filled with colName and two further resource strings.
        /// </summary>
        private Boolean ExistsWithKeyPairVariant(string colName, object firstKey, object secondKey, SqlTransaction trans)
        {
            string sqlCountStatement =
                string.Format(ResourceStrings.GetString(-2118721159), colName,
                              ResourceStrings.GetString(-2118721201), ResourceStrings.GetString(-2118721217));

            return
                QueryReturnsTrue(sqlCountStatement,
                             new object[]
                                 {
                                     firstKey, secondKey
                                 }, trans);
        }

        /// <summary>
        /// Runs a statement that returns one scalar on sharedConnection, with the given
        /// transaction. A connection must already have been set up through getConnection.
        /// </summary>
        private Boolean QueryReturnsTrue(string sqlCountStatement, object[] values, SqlTransaction trans)
        {
            try
            {
                //Create a generic SqlCommand object
                SqlCommand cmd = new SqlCommand(sqlCountStatement, sharedConnection, trans);

                for (int i = 0; i < values.Length; i++)
                {
                    // Parameters are numbered from 1, so three values become @var1, @var2 and
                    // @var3, all typed as Int.
                    cmd.Parameters.Add("@var" + (i + 1).ToString(), SqlDbType.Int).Value = values[i];
                }

                //Execute the command and get the value
                try
                {
                    object returnValue = cmd.ExecuteScalar();

                    //Evaluate the scalar object
                    if (returnValue != null)
                    {
                        if (returnValue != DBNull.Value)
                        {
                            // Only a scalar whose text is exactly "1" gives true. No row (null),
                            // NULL (DBNull) or any other value gives false.
                            if (returnValue.ToString() == "1")
                                return true;
                        }
                    }
                }
                catch
                {
                    throw;
                }
            }
            catch (Exception ex)
            {
                // The inner catch rethrows unchanged. This outer one wraps every error, including
                // a missing connection, with the statement text.
                throw new Exception(sqlCountStatement + " fehlgeschlagen: " + ex.Message);
            }
            return false;
        }

        /// <summary>
        /// Upserts a class from positional values. Indexes 0 and 1 are the key pair, 2 the index
        /// number, 3 the class, 4 the difficulty class's local id, 5 the version, 6 a count, and 7
        /// and 8 the validity dates, which are parsed with the current culture.
        /// </summary>
        public void insertKlassen(ArrayList parameters, SqlConnection conn, SqlTransaction transaction)
        {
            string strCmd =
                "INSERT INTO klasse (kl_fra_serverid,kl_curr_localid,kl_clas_indexnummer,klasse,version,kl_sk_curr_localid,validfrom,validbis) " +
                " values(@kl_fra_serverid,@kl_curr_localid,@kl_clas_indexnummer,@klasse,@version,@kl_sk_curr_localid,convert(datetime, @validfrom),convert(datetime, @validbis))";

            // The existence check uses the shared connection with the caller's transaction, so
            // both must belong together. If the check finds a row, an UPDATE is run instead of the
            // INSERT.
            if (this.ExistsWithKeyPair("klasseid", parameters[0], parameters[1], transaction))
                strCmd =
                "UPDATE klasse SET kl_clas_indexnummer = @kl_clas_indexnummer, kl_sk_curr_localid = @kl_sk_curr_localid, klasse = @klasse, validfrom = convert(datetime, @validfrom), validbis = convert(datetime, @validbis) WHERE kl_fra_serverid=@kl_fra_serverid and kl_curr_localid=@kl_curr_localid";

            SqlCommand cmd = new SqlCommand(strCmd, conn, transaction);
            cmd.Parameters.Add("@kl_fra_serverid", SqlDbType.Int).Value = parameters[0];
            cmd.Parameters.Add("@kl_curr_localid", SqlDbType.Int).Value = parameters[1];
            cmd.Parameters.Add("@kl_clas_indexnummer", SqlDbType.VarChar).Value = parameters[2];
            cmd.Parameters.Add("@klasse", SqlDbType.VarChar).Value = parameters[3];
            cmd.Parameters.Add("@kl_sk_curr_localid", SqlDbType.Int).Value = parameters[4];
            cmd.Parameters.Add("@version", SqlDbType.Int).Value = parameters[5];
            cmd.Parameters.Add("@anzahlantworten", SqlDbType.BigInt).Value = parameters[6];
            cmd.Parameters.Add("@validfrom", SqlDbType.DateTime).Value = DateTime.Parse(parameters[7].ToString());
            cmd.Parameters.Add("@validbis", SqlDbType.DateTime).Value = DateTime.Parse(parameters[8].ToString());
            try
            {
                cmd.ExecuteNonQuery();
            }
            catch (Exception ex)
            {
                throw new Exception(strCmd + " fehlgeschlagen: " + ex.Message);
            }
        }

        #endregion
    }
}
