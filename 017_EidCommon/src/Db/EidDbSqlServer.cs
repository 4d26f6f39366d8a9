/*
 * Reads and writes the SQL Server tables systemlog, systemparameter and aufsichtsperson, and the
 * view fpv_benutzer_v, over one SqlConnection kept per instance. Each data method first calls
 * GetConnection, which creates that connection on first use and reopens it when closed or broken,
 * then runs one command on it. Errors follow one pattern: every caught SqlException is logged and
 * ends the process with exit code 150. Other exceptions go to Logger.LogExceptionToDatabase, and
 * the method falls back to an empty, false or default result. Construction sets the shared
 * EidDbBase.DbType, which Logger reads to pick its backend and log name.
 */
using EidCommon.Db;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Linq;

namespace EidCommon.Db
{
    public class EidDbSqlServer : EidDbBase, IEidDb
    {
        /// <summary>
        /// Built once by GetConnection and reused after that, so a new connection string only takes
        /// effect while this is still null.
        /// </summary>
        private SqlConnection sqlConn = null;

        public EidDbSqlServer(string connString = null)
        {
            if (!string.IsNullOrWhiteSpace(connString))
            {
                ConnectionString = connString;
            }
            sqlConn = GetConnection();
            // DbType is static on EidDbBase, so this line moves every later lazy Logger write onto
            // the SQL Server path. A log name Logger derived earlier keeps its old suffix.
            EidDbBase.DbType = DbTyp.SqlServerLocal;
        }

        public SqlConnection GetConnection(string connString = null)
        {
            try
            {
                if (!string.IsNullOrWhiteSpace(connString))
                {
                    ConnectionString = connString;
                }
                if (sqlConn == null)
                {
                    sqlConn = new SqlConnection(ConnectionString);
                }
                // Only a closed or broken connection is opened; any other state is returned as it
                // is.
                if (sqlConn.State == ConnectionState.Closed || sqlConn.State == ConnectionState.Broken)
                {
                    sqlConn.Open();
                }
            }
            catch (SqlException sqx)
            {
                // A connection failure is fatal: after the event-log entry the process exits with
                // code 150, so no caller receives a result.
                Logger.LogMessageToEventLog(ErrorStrings.sqlServerConnectionFailed + sqx.ToString(), "GetConnection()", Logger.MessageCode.SYSTEMMELDUNG);
                Environment.Exit(150);
            }
            catch (Exception ex)
            {
                // Other failures, such as an unparsable connection string thrown by the
                // SqlConnection constructor, are only logged, and whatever sqlConn holds, possibly
                // null, is returned.
                Logger.LogExceptionToDatabase("GetConnection()", ex);
            }
            return sqlConn;
        }

        /// <summary>
        /// Index 0 is turned back into a DateTime through its string form, and index 2 must parse
        /// as an int. The text values are trimmed and passed to LimitByteLenght with 255, 2000, 50
        /// and 50. Logger puts the machine name at index 4 and the user name at index 5. Entries
        /// past index 5 are not read.
        /// </summary>
        public void InsertSystemlog(ArrayList parameters)
        {
            sqlConn = GetConnection();
            // The thread column always gets the literal '-'; @0 to @5 take list indices 0 to 5 in
            // order.
            string sql = "INSERT INTO systemlog (meldungszeitpunkt, klasse, thread, logger, meldung, applserver, meldungscode) VALUES (@0, @1,'-', @2, @3, @4, @5)";
            try
            {
                var oSqlCommand = new SqlCommand(sql, sqlConn);
                oSqlCommand.Parameters.Add("@0", System.Data.SqlDbType.DateTime).Value = DateTime.Parse(parameters[0].ToString());
                oSqlCommand.Parameters.Add("@1", System.Data.SqlDbType.VarChar).Value = LimitByteLenght(parameters[1].ToString().Trim(), 255);
                oSqlCommand.Parameters.Add("@2", System.Data.SqlDbType.Int).Value = int.Parse(parameters[2].ToString());
                oSqlCommand.Parameters.Add("@3", System.Data.SqlDbType.VarChar).Value = LimitByteLenght(parameters[3].ToString().Trim(), 2000);
                oSqlCommand.Parameters.Add("@4", System.Data.SqlDbType.VarChar).Value = LimitByteLenght(parameters[4].ToString().Trim(), 50);
                oSqlCommand.Parameters.Add("@5", System.Data.SqlDbType.VarChar).Value = LimitByteLenght(parameters[5].ToString().Trim(), 50);
                oSqlCommand.ExecuteNonQuery();
            }
            catch (SqlException sqx)
            {
                Logger.LogMessageToEventLog(ErrorStrings.sqlServerConnectionFailed + sqx.ToString(), "GetSqlServerConnection()", Logger.MessageCode.SYSTEMMELDUNG);
                // Values 1 to 5 of the failed row also go to the event log before the process
                // exits.
                Logger.LogMessageToEventLog(String.Format(ErrorStrings.ErrorInsertingSystemLogParameters, parameters[1].ToString(), parameters[2].ToString(), parameters[3].ToString(), parameters[4].ToString(), parameters[5].ToString()), "DB error", Logger.MessageCode.SYSTEMMELDUNG);
                Environment.Exit(150);
            }
            catch (Exception ex)
            {
                Logger.LogExceptionToDatabase("GetSqlServerConnection()", ex);
            }
        }

        /// <summary>
        /// When the connection isn't open the query is skipped, and an empty dictionary comes back.
        /// A general failure, including one inside the conversion, also leaves it empty.
        /// </summary>
        public Dictionary<string, string> GetEidSystemParameters()
        {
            sqlConn = GetConnection();
            DataSet dataSet = new DataSet();
            Dictionary<string, string> dict = new Dictionary<string, string>();
            string sql = "SELECT * FROM systemparameter";
            try
            {
                if (sqlConn?.State == ConnectionState.Open)
                {
                    SqlDataAdapter dap = new SqlDataAdapter(sql, sqlConn);
                    SqlCommandBuilder cb = new SqlCommandBuilder(dap);
                    dap.Fill(dataSet);
                    dict = ConvertDataTableToDictionary(dataSet.Tables[0]);
                }
            }
            catch (SqlException sqx)
            {
                Logger.LogExceptionToDatabase("GetEidSystemParameters()", sqx);
                Environment.Exit(150);
            }
            catch (Exception ex)
            {
                Logger.LogExceptionToDatabase("GetEidSystemParameters()", ex);
            }
            return dict;
        }

        /// <summary>
        /// Duplicate kept names make ToDictionary throw, and a null name throws in StartsWith; both
        /// end in the caller's empty dictionary. Example: rows IstEidAktive, EidClientId,
        /// FsBundesland and BenutzerId yield three entries.
        /// </summary>
        private Dictionary<string, string> ConvertDataTableToDictionary(DataTable dt)
        {
            // Only the eID parameters (IstEidAktive, Eid*, Fs*): the table also keeps the supervisor's rows, which a sign-off empties.
            return dt.AsEnumerable().Where(dr => dr.Field<string>("name") == NameString.IstEidAktive || dr.Field<string>("name").StartsWith("Eid") || dr.Field<string>("name").StartsWith("Fs"))
                .ToDictionary<DataRow, string, string>(dr => dr.Field<string>("name"), dr => dr.Field<string>("wert"));
        }

        /// <summary>
        /// Reading the first row decides the result, so duplicates don't matter. A general failure
        /// returns false, just like a missing name.
        /// </summary>
        public bool ExistsSystemparameter(string paramKey)
        {
            sqlConn = GetConnection();
            string selectStatement = "SELECT name, wert FROM systemparameter WHERE name = @param";
            try
            {
                SqlCommand aSqlCommand = new SqlCommand(selectStatement, sqlConn);
                aSqlCommand.Parameters.AddWithValue("@param", paramKey);
                using (SqlDataReader oReader = aSqlCommand.ExecuteReader())
                {
                    return oReader.Read();
                }
            }
            catch (SqlException sqx)
            {
                Logger.LogExceptionToDatabase("ExistsSystemparameter()", sqx);
                Environment.Exit(150);
            }
            catch (Exception ex)
            {
                Logger.LogExceptionToDatabase("ExistsSystemparameter()", ex);
            }
            return false;
        }

        /// <summary>
        /// With no matching row ExecuteScalar returns null and ToString throws, so the general
        /// catch logs it and returns defaultValue. A NULL wert comes back as an empty string,
        /// because DBNull.ToString gives one.
        /// </summary>
        public object GetSpecifiedSystemParameter(string paramKey, object defaultValue = null)
        {
            sqlConn = GetConnection();
            String selectStatement = "SELECT wert FROM systemparameter WHERE name = @param";
            try
            {
                SqlCommand aSqlCommand = new SqlCommand(selectStatement, sqlConn);
                aSqlCommand.Parameters.AddWithValue("@param", paramKey);
                return aSqlCommand.ExecuteScalar().ToString();
            }
            catch (SqlException sqx)
            {
                Logger.LogExceptionToDatabase("GetSpecifiedSystemParameter()", sqx);
                Environment.Exit(150);
            }
            catch (Exception ex)
            {
                Logger.LogExceptionToDatabase("GetSpecifiedSystemParameter()", ex);
            }
            return defaultValue;
        }

        /// <summary>
        /// A name with no row changes nothing and raises no error; InsertSystemParameter is needed
        /// to create a parameter.
        /// </summary>
        public void UpdateSystemparameterByName(string parameterKey, string pWert)
        {
            sqlConn = GetConnection();
            string sql = "UPDATE systemparameter SET wert=@wert WHERE name = @name";
            try
            {
                SqlCommand aSqlCommand = new SqlCommand(sql, sqlConn);
                aSqlCommand.Parameters.AddWithValue("@wert", pWert);
                aSqlCommand.Parameters.AddWithValue("@name", parameterKey);
                aSqlCommand.ExecuteNonQuery();
            }
            catch (SqlException sqx)
            {
                Logger.LogExceptionToDatabase("setSystemproperty()", sqx);
                Environment.Exit(150);
            }
            catch (Exception ex)
            {
                Logger.LogExceptionToDatabase("setSystemproperty()", ex);
            }
        }

        /// <summary>
        /// Returns int_aufsicht_id of the first row that is valid from today. An empty id, or no
        /// such row, gives "1".
        /// </summary>
        public string GetAufsichtspersonCode()
        {
            sqlConn = GetConnection();
            string result = null;
            DataSet dataSet = new DataSet();
            result = String.Empty;
            string sql = "SELECT * FROM aufsichtsperson";
            try
            {
                var adsqlc = new SqlDataAdapter(sql, sqlConn);
                adsqlc.Fill(dataSet, "aufsichtsperson");
            }
            catch (SqlException sqx)
            {
                Logger.LogExceptionToDatabase("GetSchluesselAufsichtBereichsleiter()", sqx);
                Environment.Exit(150);
            }
            catch (Exception ex)
            {
                Logger.LogExceptionToDatabase("GetSchluesselAufsichtBereichsleiter()", ex);
            }
            foreach (DataRow row in dataSet.Tables[0].Rows)
            {
                DateTime date = DateTime.Parse(row["idat_gueltig_von"].ToString());
                // Both sides are formatted as yyyy-MM-dd, so the time is ignored: a row valid from
                // today at 14:30 matches, one from yesterday doesn't.
                if (date.ToString("yyyy-MM-dd").Equals(DateTime.Now.ToString("yyyy-MM-dd")))
                {
                    result = row["int_aufsicht_id"].ToString();
                    break;
                }
            }
            if (string.IsNullOrEmpty(result))
            {
                result = "1";
            }
            return result;
        }

        /// <summary>
        /// After a general failure the DataSet may come back without a table.
        /// </summary>
        public DataSet GetAllFpvBenutzerView()
        {
            sqlConn = GetConnection();
            DataSet dataSet = new DataSet();
            string sql = "SELECT * FROM fpv_benutzer_v";
            try
            {
                var adsqlc = new SqlDataAdapter(sql, sqlConn);
                adsqlc.Fill(dataSet, "fpv_benutzer_v");
            }
            catch (SqlException sqx)
            {
                Logger.LogExceptionToDatabase("GetAllFpvBenutzerView()", sqx);
                Environment.Exit(150);
            }
            catch (Exception ex)
            {
                Logger.LogExceptionToDatabase("GetAllFpvBenutzerView()", ex);
            }
            return dataSet;
        }

        /// <summary>
        /// Returns 0 for a missing row, a NULL value or a value that isn't a number: "42" gives 42,
        /// while "abc" gives 0.
        /// </summary>
        public int GetBenutzerIdFromSytemParameter()
        {
            int i;
            bool isParsed = int.TryParse(GetSpecifiedSystemParameter(NameString.Aufsichtsperson_BenutzerID)?.ToString(), out i);
            if (!isParsed)
            {
                return 0;
            }
            return i;
        }

        /// <summary>
        /// Inserts without checking whether the name already exists; ExistsSystemparameter answers
        /// that.
        /// </summary>
        public void InsertSystemParameter(string name, string wert, string beschreibung)
        {
            sqlConn = GetConnection();
            string sql = "INSERT INTO systemparameter (wert, beschreibung, name) VALUES (@wert, @beschreibung,@name)";
            try
            {
                SqlCommand aSqlCommand = new SqlCommand(sql, sqlConn);
                aSqlCommand.Parameters.Add("@wert", System.Data.SqlDbType.VarChar).Value = wert;
                aSqlCommand.Parameters.Add("@beschreibung", System.Data.SqlDbType.VarChar).Value = beschreibung;
                aSqlCommand.Parameters.Add("@name", System.Data.SqlDbType.VarChar).Value = name;
                aSqlCommand.ExecuteNonQuery();
            }
            catch (SqlException sqx)
            {
                Logger.LogExceptionToDatabase("InsertSystemparameters()", sqx);
                Environment.Exit(150);
            }
            catch (Exception ex)
            {
                Logger.LogExceptionToDatabase("InsertSystemparameters()", ex);
            }
        }
    }
}
