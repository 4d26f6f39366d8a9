/*
 * Reads and writes SQL Server tables for system parameters, supervisor logins, a user view and
 * system log rows, all over one shared SqlConnection. Each public method first calls
 * GetConnection, which creates the connection on first use and reopens it when it is closed or
 * broken, then runs its command on it. A SqlException in any method is logged and ends the process
 * with exit code 150. Other exceptions go through Logger.LogExceptionToDatabase, and the method
 * returns an empty or default result. Constructing an instance also sets the shared DbType, which
 * Logger reads to choose its database and its log name.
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
        /// One connection is reused by every method. GetConnection replaces it only while it is
        /// null, and nothing in this class closes or disposes it.
        /// </summary>
        private SqlConnection conn;

        /// <summary>
        /// Standard Constructor
        /// </summary>
        public EidDbSqlServer(string connString = null)
        {
            // A blank or whitespace argument keeps the ConnectionString that the base class
            // already holds.
            if (!string.IsNullOrWhiteSpace(connString))
            {
                ConnectionString = connString;
            }
            // DbType is assigned after this connection attempt, so any log call made while
            // connecting still sees the previous DbType.
            conn = GetConnection();
            DbType = DbTyp.SqlServerLocal;
        }

        /// <summary>
        /// Get the connection to the db
        /// </summary>
        public SqlConnection GetConnection(string connString = null)
        {
            try
            {
                // A new ConnectionString matters only while conn is still null; an existing
                // connection object keeps the string it was created with.
                if (!string.IsNullOrWhiteSpace(connString))
                {
                    ConnectionString = connString;
                }
                if (conn == null)
                {
                    conn = new SqlConnection(ConnectionString);
                }
                // Only the Closed and Broken states trigger Open; a connection in any other state,
                // such as Open, is returned unchanged.
                if (conn.State == ConnectionState.Closed
                    || conn.State == ConnectionState.Broken)
                {
                    conn.Open();
                }
            }
            catch (SqlException ex)
            {
                // The database cannot be reached here, so the error goes to the Windows event log
                // instead of the database logger before the process exits.
                Logger.LogMessageToEventLog($"{nameof(EidDbSqlServer)}: {ex.ToString()}", Logger.LogName, Logger.MessageCode.SYSTEMMELDUNG);
                Environment.Exit(150);
            }
            catch (Exception ex)
            {
                // Non-SQL failures, such as a malformed connection string, are logged, and conn is
                // returned as it stands, which may be null or not open.
                Logger.LogExceptionToDatabase("EidDbSqlServer_GetConnection", ex);
            }

            return conn;
        }


        #region Log

        /// <summary>
        /// Expects six positional entries: a timestamp whose string form DateTime.Parse can read
        /// back, host text, an integer message code, message text, user text and IP text.
        /// Logger.WriteLogEntryToDatabase builds the list in this order.
        /// </summary>
        public void InsertSystemlog(ArrayList parameters)
        {
            conn = GetConnection();
            string queryString = $@"INSERT INTO [LOG_SYSTEMMELDUNG] ( [DATUM] ,[SYSTEMID] ,[MSG_CODE] ,[MSG_TXT] ,[APP_HOST] ,[APP_USER] ,[IP_ADRESSE] ) Select @datum, @systemId, @msg_code, @msg_txt, @host, @user, @ip";
            try
            {
                SqlCommand cmd = new SqlCommand(queryString, conn);
                // The value makes a round trip through ToString and back, so the stored time keeps
                // only what the default format writes; a DateTime loses its fractional seconds.
                cmd.Parameters.Add("datum", SqlDbType.DateTime).Value
                    = DateTime.Parse(parameters[0].ToString());
                // SYSTEMID is always written as NULL.
                cmd.Parameters.Add("systemId", SqlDbType.Int).Value
                    = DBNull.Value;
                // Each text is trimmed and passed through LimitByteLenght with its column limit:
                // 255 here, then 2000, 50 and 50.
                cmd.Parameters.Add("host", SqlDbType.VarChar).Value
                    = LimitByteLenght(parameters[1].ToString().Trim(), 255);
                cmd.Parameters.Add("msg_code", SqlDbType.Int).Value
                    = Int32.Parse(parameters[2].ToString());
                cmd.Parameters.Add("msg_txt", SqlDbType.VarChar).Value
                    = LimitByteLenght(parameters[3].ToString().Trim(), 2000);
                cmd.Parameters.Add("user", SqlDbType.VarChar).Value
                    = LimitByteLenght(parameters[4].ToString().Trim(), 50);
                cmd.Parameters.Add("ip", SqlDbType.VarChar).Value
                    = LimitByteLenght(parameters[5].ToString().Trim(), 50);
                cmd.ExecuteNonQuery();
            }
            catch (SqlException ex)
            {
                // On a SQL error, the failure and a compact copy of the parameters go to the event
                // log, because database logging would fail again; then the process exits with 150.
                Logger.LogMessageToEventLog($"{nameof(EidDbSqlServer)}: {ex.ToString()}", $"{nameof(EidDbSqlServer)}_InsertSystemlog", Logger.MessageCode.SYSTEMMELDUNG);
                Logger.LogMessageToEventLog($"msg_code: {parameters[1].ToString()}, msg_txt: {parameters[2].ToString()}," +
                    $"app_host: {parameters[3].ToString()}, app_user: {parameters[4].ToString()}, ip_adresse:{parameters[5].ToString()}",
                   $"{nameof(EidDbSqlServer)}_InsertSystemlog_compact", Logger.MessageCode.SYSTEMMELDUNG);
                Environment.Exit(150);
            }
            catch (Exception ex)
            {
                // Other failures, such as a code or timestamp that cannot be parsed, are handed to
                // the database logger.
                Logger.LogExceptionToDatabase($"{nameof(EidDbSqlServer)}_InsertSystemlog", ex);
            }
        }
        #endregion Log

        #region SystemESB
        /// <summary>
        /// Loads the six eID settings by name into a dictionary, with NAME as the key and WERT as
        /// the value. A name that has no row is simply absent from the result.
        /// </summary>
        public Dictionary<string, string> GetEidSystemParameters()
        {
            conn = GetConnection();

            DataSet ds = new DataSet();
            Dictionary<string, string> dictEidSystemParameters = new Dictionary<string, string>();
            string sqlString = $@"SELECT [NAME] ,[WERT],[BEMERKUNG] FROM [SYSTEM_PARAMETER] WHERE NAME in ('EidClientId','EidClientSecret','EidVerfahrensbereich','EidIssuerUri','EidTokenEndpointUri','EidAuthorizationEndpointUri')";
            try
            {
                // When the connection is not open, the query is skipped and an empty dictionary is
                // returned.
                if (conn?.State == ConnectionState.Open)
                {
                    SqlDataAdapter sda = new SqlDataAdapter(sqlString, conn);
                    new SqlCommandBuilder(sda);
                    sda.Fill(ds);
                    dictEidSystemParameters = DataTableToDictionaryString(ds.Tables[0]);
                }

            }
            catch (SqlException ex)
            {
                Logger.LogExceptionToDatabase($"{nameof(EidDbSqlServer)}_GetEidSystemParameters", ex);
                Environment.Exit(150);
            }
            catch (Exception ex)
            {
                // A repeated NAME makes ToDictionary throw; that exception lands here, so the
                // result stays empty.
                Logger.LogExceptionToDatabase($"{nameof(EidDbSqlServer)}_GetEidSystemParameters", ex);
            }
            return dictEidSystemParameters;
        }

        /// <summary>
        /// Values are turned into strings, so a NULL WERT becomes an empty string. A repeated NAME
        /// throws ArgumentException.
        /// </summary>
        private Dictionary<string, string> DataTableToDictionaryString(DataTable table)
        {
            return table.AsEnumerable().ToDictionary<DataRow, string, string>(row => row["NAME"].ToString(), row => row["WERT"].ToString());
        }

        /// <summary>
        /// Returns true as soon as one row with the given NAME exists, whatever its WERT holds,
        /// including NULL.
        /// </summary>
        public bool ExistsSystemparameter(string paramKey)
        {
            conn = GetConnection();
            string sqlString = $@"SELECT WERT FROM SYSTEM_PARAMETER WHERE NAME=@ParamKey";
            try
            {
                SqlCommand command = new SqlCommand(sqlString, conn);
                command.Parameters.AddWithValue("@ParamKey", paramKey);
                using (SqlDataReader reader = command.ExecuteReader())
                {
                    return reader.Read();
                }
            }
            catch (SqlException ex)
            {
                Logger.LogExceptionToDatabase($"{nameof(EidDbSqlServer)}_ExistsSystemparameter", ex);
                Environment.Exit(150);
            }
            catch (Exception ex)
            {
                Logger.LogExceptionToDatabase($"{nameof(EidDbSqlServer)}_ExistsSystemparameter", ex);
            }
            return false;
        }

        /// <summary>
        /// On success, returns WERT as a string, which is empty for a NULL value. When several rows
        /// match, the first one returned wins.
        /// </summary>
        public object GetSpecifiedSystemParameter(string paramKey, object defaultValue = null)
        {
            conn = GetConnection();
            string sqlString = $@"SELECT WERT FROM SYSTEM_PARAMETER WHERE NAME=@ParamKey";
            try
            {
                SqlCommand command = new SqlCommand(sqlString, conn);
                command.Parameters.AddWithValue("@ParamKey", paramKey);
                // With no matching row, ExecuteScalar returns null and ToString throws. That
                // exception is logged to the database and defaultValue is returned, so a missing
                // parameter also leaves a log entry.
                return command.ExecuteScalar().ToString();
            }
            catch (SqlException ex)
            {
                Logger.LogExceptionToDatabase($"{nameof(EidDbSqlServer)}_GetSpecifiedSystemParameter", ex);
                Environment.Exit(150);
            }
            catch (Exception ex)
            {
                Logger.LogExceptionToDatabase($"{nameof(EidDbSqlServer)}_GetSpecifiedSystemParameter", ex);
            }
            return defaultValue;
        }

        /// <summary>
        /// Updates every row with that NAME. When none matches, nothing changes and no error is
        /// raised, since the affected row count is ignored.
        /// </summary>
        public void UpdateSystemparameterByName(string parameterKey, string pWert)
        {
            conn = GetConnection();
            string queryString = $@"UPDATE SYSTEM_PARAMETER Set WERT=@pWert where NAME=@ParamKey";
            try
            {
                SqlCommand cmd = new SqlCommand(queryString, conn);
                cmd.Parameters.AddWithValue("@pWert", pWert);
                cmd.Parameters.AddWithValue("@ParamKey", parameterKey);
                cmd.ExecuteNonQuery();
            }
            catch (SqlException ex)
            {
                Logger.LogExceptionToDatabase($"{nameof(EidDbSqlServer)}_UpdateSystemparameterByName", ex);
                Environment.Exit(150);
            }
            catch (Exception ex)
            {
                Logger.LogExceptionToDatabase($"{nameof(EidDbSqlServer)}_UpdateSystemparameterByName", ex);
            }
        }

        /// <summary>
        /// Returns the NAME of the first AUFSICHTSPERSON row whose LOGIN falls on today's local
        /// date, or a fixed marker text when no row does.
        /// </summary>
        public string GetAufsichtspersonCode()
        {
            conn = GetConnection();
            string TAN;
            DataSet ds = new DataSet();
            TAN = string.Empty;

            string sqlString = $@"SELECT * FROM AUFSICHTSPERSON";
            try
            {
                SqlDataAdapter daAufsichtsperson = new SqlDataAdapter(sqlString, conn);
                daAufsichtsperson.Fill(ds, "AUFSICHTSPERSON");
            }
            catch (SqlException ex)
            {
                Logger.LogExceptionToDatabase($"{nameof(EidDbSqlServer)}_GetAufsichtspersonCode", ex);
                Environment.Exit(150);
            }
            catch (Exception ex)
            {
                Logger.LogExceptionToDatabase($"{nameof(EidDbSqlServer)}_GetAufsichtspersonCode", ex);
            }
            // The loop sits outside the try block, so a LOGIN that DateTime.Parse cannot read,
            // such as the empty text from a NULL, throws to the caller.
            foreach (DataRow dr in ds.Tables[0].Rows)
            {
                DateTime dtmLogin = DateTime.Parse(dr["LOGIN"].ToString());
                // Only the date part is compared, through MM/dd/yyyy strings. A login yesterday at
                // 23:59 is skipped, while one today at 08:00 matches and its NAME is returned.
                if (dtmLogin.ToString("MM/dd/yyyy").Equals(DateTime.Now.ToString("MM/dd/yyyy")))
                {
                    TAN = dr["NAME"].ToString();
                    break;
                }
            }

            if (string.IsNullOrEmpty(TAN))
            {
                TAN = "es_gibt_keinen_Aufseher!?";
            }
            return TAN;
        }

        /// <summary>
        /// Returns the whole view as a table named FPVBENUTZERVIEW. After a non-SQL failure, the
        /// DataSet may come back without that table.
        /// </summary>
        public DataSet GetAllFpvBenutzerView()
        {
            conn = GetConnection();
            DataSet ds = new DataSet();
            string sqlString = $@"SELECT * FROM fpvbenutzerview";
            try
            {
                SqlDataAdapter daFpvBenutzerView = new SqlDataAdapter(sqlString, conn);
                daFpvBenutzerView.Fill(ds, "FPVBENUTZERVIEW");
            }
            catch (SqlException ex)
            {
                Logger.LogExceptionToDatabase($"{nameof(EidDbSqlServer)}_GetAllFpvBenutzerView", ex);
                Environment.Exit(150);
            }
            catch (Exception ex)
            {
                Logger.LogExceptionToDatabase($"{nameof(EidDbSqlServer)}_GetAllFpvBenutzerView", ex);
            }
            return ds;
        }

        /// <summary>
        /// A missing row (null default) and a non-numeric value both give 0. For example, "42"
        /// gives 42 and "abc" gives 0.
        /// </summary>
        public int GetBenutzerIdFromSytemParameter()
        {
            if (int.TryParse(
                GetSpecifiedSystemParameter(NameString.Aufsichtsperson_BenutzerID)?.ToString(),
                out int bid))
                return bid;
            else
                return 0;
        }

        /// <summary>
        /// Inserts a new row without checking for an existing NAME. ExistsSystemparameter can be
        /// called first, because a repeated NAME makes GetEidSystemParameters return an empty
        /// dictionary.
        /// </summary>
        public void InsertSystemParameter(string name, string wert, string beschreibung)
        {
            conn = GetConnection();
            string sqlString = $@"INSERT INTO [SYSTEM_PARAMETER]([WERT],[BEMERKUNG],[NAME]) VALUES (@WERT, @BEMERKUNG, @NAME) ";
            try
            {
                SqlCommand cmd = new SqlCommand(sqlString, conn);
                cmd.Parameters.Add("WERT", SqlDbType.VarChar).Value = wert;
                cmd.Parameters.Add("BEMERKUNG", SqlDbType.VarChar).Value = beschreibung;
                cmd.Parameters.Add("NAME", SqlDbType.VarChar).Value = name;
                cmd.ExecuteNonQuery();
            }
            catch (SqlException ex)
            {
                Logger.LogExceptionToDatabase($"{nameof(EidDbSqlServer)}_InsertSystemparameter", ex);
                Environment.Exit(150);
            }
            catch (Exception ex)
            {
                Logger.LogExceptionToDatabase($"{nameof(EidDbSqlServer)}_InsertSystemparameter", ex);
            }
        }
        #endregion SystemESB
    }
}
