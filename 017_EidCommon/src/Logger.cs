/*
 * Static logging to three sinks: the systemlog table through an IEidDb, the Windows event log, and
 * a daily text file. Database writes pick their backend lazily from EidDbBase.DbType and the
 * connection string last given to a Start method, and long text is split into numbered parts. The
 * sinks fall back in a chain: a failed database write goes to the event log, and an unusable event
 * log goes to the file. A failing file write goes back to the database, guarded per thread. The
 * log name is derived from DbType on first use and cached; it serves as event source, file prefix
 * and message prefix.
 */
using EidCommon.Db;
using System;
using System.Collections;
using System.Configuration;
using System.Data.Common;
using System.Diagnostics;
using System.IO;

namespace EidCommon
{
    /// <summary>
    /// Stellt Funktionen zur Verfügung um in die Datenbanktabelle systemlog, in das Ereignisprotokoll oder in eine Logdatei zu loggen.
    /// </summary>
    public class Logger
    {
        /// <summary>
        /// Passed as an int at index 2 of the row values. The event log maps SYSTEMMELDUNG to
        /// Error, WARNMELDUNG to Warning and anything else to Information.
        /// </summary>
        public enum MessageCode
        {
            SYSTEMMELDUNG = 10,
            DEBUGMELDUNG = 20,
            WARNMELDUNG = 30
        }

        private static EventLog _eventLog;
        private static EidDbSqlServer _sqlServer;
        private static EidDbOracle _oracle;
        private static string _connectionString;
        private static string _fileName;
        private static string _logName;
        private static IEidDb _eidDb;
        /// <summary>
        /// Per-thread flag that is set while a file-log failure is being reported to the database.
        /// </summary>
        [ThreadStatic]
        private static bool _inFileLogError;

        public Logger()
        {
        }

        /// <summary>
        /// Cached after the first read, so a name read before DbType is set keeps that suffix for
        /// the rest of the process.
        /// </summary>
        public static string LogName
        {
            get
            {
                if (string.IsNullOrEmpty(_logName))
                {
                    _logName = DefineLogName();
                }
                return _logName;
            }
        }

        /// <summary>
        /// Can be set to supply a backend directly; while it is null, InsertSystemLog tries to
        /// create one on each call.
        /// </summary>
        public static IEidDb EidDb
        {
            get
            {
                return _eidDb;
            }
            set
            {
                _eidDb = value;
            }
        }

        /// <summary>
        /// Erstellt einen Datenbank Eintrag für LogName, Server, Machine, User mit Meldungscode WARNMELDUNG.
        /// </summary>
        /// <param name="benutzer">Funktions oder Benutzerinformation.</param>
        /// <param name="text">Log-Nachricht.</param>
        public static void LogMessageToDatabase(string benutzer, string text)
        {
            InsertSystemLog(MessageCode.WARNMELDUNG, LogName + "/" + benutzer, text);
        }

        /// <summary>
        /// Erstellt einen Datenbank Eintrag für LogName, Server, Machine, User mit Meldungscode SYSTEMMELDUNG.
        /// </summary>
        /// <param name="benutzer">Funktions oder Benutzerinformation.</param>
        /// <param name="ex">Fehlermeldung inklusive dem StackTrace.</param>
        public static void LogExceptionToDatabase(string benutzer, Exception ex)
        {
            InsertSystemLog(MessageCode.SYSTEMMELDUNG, LogName + "/" + benutzer, ex.ToString());
        }

        /// <summary>
        /// Erstellt einen Datenbank Eintrag für LogName.
        /// </summary>
        /// <param name="mc">Meldungscode zum filtern.</param>
        /// <param name="method">Funktions oder Benutzerinformation.</param>
        /// <param name="text">Log-Nachricht.</param>
        private static void InsertSystemLog(MessageCode mc, String method, string text)
        {
            InsertSystemLog(mc, Environment.MachineName, Environment.UserName, method, text);
        }

        /// <summary>
        /// Erstellt einen Datenbank Eintrag für LogName.
        /// </summary>
        /// <param name="mc">Meldungscode zum filtern.</param>
        /// <param name="ms">Machine name.</param>
        /// <param name="us">User name.</param>
        /// <param name="method">Funktions oder Benutzerinformation.</param>
        /// <param name="text">Log-Nachricht.</param>
        private static void InsertSystemLog(MessageCode mc, String ms, String us, String method, string text)
        {
            try
            {
                // SQL Server needs a string stored earlier by a Start method, while Oracle falls
                // back to the configured DbOracleConnectionString. With DbType None, or with SQL
                // Server and no stored string, EidDb stays null and the text goes to the file.
                if (EidDb == null)
                {
                    if (EidDbBase.DbType == DbTyp.SqlServerLocal && _connectionString != null)
                    {
                        EidDb = StartSqlServerDb(_connectionString);
                    }
                    else if (EidDbBase.DbType == DbTyp.OracleGlobal)
                    {
                        if (string.IsNullOrEmpty(_connectionString))
                        {
                            _connectionString = ConfigurationManager.ConnectionStrings[NameString.DbOracleConnectionString].ConnectionString;
                        }
                        EidDb = StartOracleGlobalDb(_connectionString);
                    }
                }

                // Each part holds at most 1970 characters minus the log-name length. Example: a
                // 25-character name gives 1945, and 4000 characters split into 1945, 1945 and 110.
                // Empty text gives 0 parts and no row; null text throws into the catch.
                int maxLen = 1970 - LogName.Length;
                var totalParts = (int)Math.Ceiling(text.Length / (double)maxLen);

                for (int partIndex = 0; partIndex < totalParts; partIndex++)
                {
                    int startIndex = partIndex * maxLen;
                    int length = Math.Min(maxLen, text.Length - startIndex);
                    var textPart = text.Substring(startIndex, length);
                    var method2 = $"Teil {partIndex + 1}" + "/" + textPart;
                    // The first six values follow the IEidDb index order. The last three are the
                    // zero-based part index, the part count and the one-based part number.
                    ArrayList values = new ArrayList { DateTime.Now, method, (int)mc, LogName + "/" + method2, ms, us, partIndex, totalParts, partIndex + 1 };
                    if (EidDb != null)
                    {
                        EidDb?.InsertSystemlog(values);
                    }
                    else
                    {
                        LogMessageToFile("EidDb = null");
                        LogMessageToFile($"{ms}, {us}, {method}, {text}");
                    }
                }
            }
            catch (Exception ex)
            {
                // Text containing ORA-, the Oracle error prefix, also writes the masked connection
                // string to the file.
                if (ex.ToString().Contains("ORA-"))
                {
                    LogMessageToFile("OracleConnectionString: " + MaskConnectionString(_connectionString));
                }
                LogMessageToEventLog(string.Format("{0}, {1}, {2}, {3}, {4}", ms, us, method, text, ex.Message), string.Empty, mc);
            }
        }

        /// <summary>
        /// Ersetzt das Passwort einer Verbindungszeichenfolge für die Ausgabe im Log.
        /// </summary>
        /// <param name="connString">Verbindungszeichenfolge.</param>
        internal static string MaskConnectionString(string connString)
        {
            // Overwrites Password and Pwd, which DbConnectionStringBuilder matches without regard
            // to case; an unparsable string yields an empty result.
            try
            {
                var builder = new DbConnectionStringBuilder { ConnectionString = connString };
                foreach (var key in new[] { "Password", "Pwd" })
                {
                    if (builder.ContainsKey(key))
                    {
                        builder[key] = "*****";
                    }
                }
                return builder.ConnectionString;
            }
            catch (Exception)
            {
                return string.Empty;
            }
        }

        /// <summary>
        /// Logger der Windows-Ereignisse. Schreibt je nach Art der Meldung(SystemInformation, Error, Warning) einen Eintrag in das Ereignisprotokoll mit der Quelle LogName.
        /// </summary>
        /// <param name="message">Logmeldung.</param>
        public static void LogMessageToEventLog(string message, string category, MessageCode mc = MessageCode.SYSTEMMELDUNG)
        {
            // Creation is retried on every call while the event log is null. If it stays null, the
            // file gets only the "_eventLog = null" note, not the message.
            if (_eventLog == null)
            {
                try
                {
                    InitEventLog();
                }
                catch (Exception ex)
                {
                    _eventLog = null;
                    LogMessageToFile(ex.ToString());
                }
            }
            if (_eventLog != null)
            {
                EventLogEntryType eventLogType = EventLogEntryType.Information;
                if (mc == MessageCode.SYSTEMMELDUNG)
                {
                    eventLogType = EventLogEntryType.Error;
                }
                else if (mc == MessageCode.WARNMELDUNG)
                {
                    eventLogType = EventLogEntryType.Warning;
                }
                try
                {
                    // Writes the category, a space and the message with event id 0; a write
                    // failure sends the message and the exception to the file.
                    _eventLog.WriteEntry(category + " " + message, eventLogType, 0);
                }
                catch (Exception ex)
                {
                    LogMessageToFile("event log not ready: " + message);
                    LogMessageToFile(ex.ToString());
                }
            }
            else
            {
                LogMessageToFile("_eventLog = null");
            }
        }

        /// <summary>
        /// Initialisiert das Ereignisprotokoll mit der Quelle LogName.
        /// </summary>
        private static void InitEventLog()
        {
            _eventLog = new EventLog(string.Empty, ".", LogName);
        }

        /// <summary>
        /// Always stores the string for later lazy use but builds the backend only once, so a later
        /// call with another string returns the existing instance.
        /// </summary>
        public static EidDbSqlServer StartSqlServerDb(string connString)
        {
            _connectionString = connString;
            if (_sqlServer == null)
            {
                _sqlServer = new EidDbSqlServer(_connectionString);
            }
            return _sqlServer;
        }

        /// <summary>
        /// Like StartSqlServerDb, except that a null argument clears the stored string, so a later
        /// lazy Oracle start rereads it from the configuration.
        /// </summary>
        public static EidDbOracle StartOracleGlobalDb(string connString = null)
        {
            _connectionString = connString;
            if (_oracle == null)
            {
                _oracle = new EidDbOracle(_connectionString);
            }
            return _oracle;
        }

        /// <summary>
        /// Closes the connection but keeps the instance, which StartOracleGlobalDb keeps returning.
        /// </summary>
        public static void CloseOracleGlobalDb()
        {
            if (_oracle?.DBConnection != null)
            {
                _oracle.DBConnection.Close();
            }
        }

        /// <summary>
        /// Logger der in die Datei LogName_JJJJ_MM_dd.txt schreibt.
        /// </summary>
        /// <param name="message">Logmeldung.</param>
        public static void LogMessageToFile(string message)
        {
            try
            {
                // The cached name is dropped when its file was created over a day ago. A missing
                // file reports the earliest file time, so it is dropped too. The next name uses
                // today's date.
                if (_fileName != null)
                {
                    FileInfo fi = new FileInfo(_fileName);
                    if (fi.CreationTime <= DateTime.Now.AddDays(-1))
                    {
                        _fileName = null;
                    }
                }
                if (_fileName == null)
                {
                    var logFile = string.Format("{0}_{1:yyyy_MM_dd}.txt", LogName, DateTime.Now);
                    // Uses the LogFileDir app setting, else the user's temp folder, and creates
                    // the directory when it is missing.
                    var logPath = ConfigurationManager.AppSettings[NameString.LogFileDir] ?? Path.GetTempPath();
                    if (!Directory.Exists(logPath))
                    {
                        Directory.CreateDirectory(logPath);
                    }
                    _fileName = Path.Combine(logPath, logFile);
                }
                string logLine = string.Format("{0:yyyy-MM-dd_hh:mm:ss.fff} {1}{2}", DateTime.Now, message, Environment.NewLine);
                File.AppendAllText(_fileName, logLine);
            }
            catch (Exception ex)
            {
                // The flag lets the file error reach the database once and stops a nested file
                // failure from coming back in here.
                if (!_inFileLogError)
                {
                    _inFileLogError = true;
                    try
                    {
                        LogExceptionToDatabase("Fehler im Logger", ex);
                    }
                    finally
                    {
                        _inFileLogError = false;
                    }
                }
            }
        }

        /// <summary>
        /// DbTyp.None keeps the base name without a suffix.
        /// </summary>
        private static string DefineLogName()
        {
            string name = "IdAustriaServiceLog";
            switch (EidDbBase.DbType)
            {
                case DbTyp.SqlServerLocal:
                    {
                        name += "_local";
                        break;
                    }
                case DbTyp.OracleGlobal:
                    {
                        name += "_global";
                        break;
                    }
            }
            return name;
        }
    }
}
