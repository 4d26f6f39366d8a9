/*
 * Static logger with three sinks: system log rows written through IEidDb.InsertSystemlog, the
 * Windows event log, and a daily text file. Database logging creates its IEidDb lazily from the
 * shared EidDbBase.DbType and the last connection string given to StartSqlServerDb or
 * StartOracleGlobalDb. When one sink fails, the message moves on: database errors go to the event
 * log, event log errors go to the file, and file errors go back to the database once. LogName,
 * built from DbType on first use, prefixes entries and names both the event source and the log
 * file.
 */
using System;
using System.Collections;
using System.Diagnostics;
using EidCommon.Db;
using System.Data;
using System.Data.Common;
using System.Configuration;
using System.IO;

namespace EidCommon
{
    public class Logger
    {
        #region Attribute

        /// <summary>
        /// These numeric values are what InsertSystemlog stores as MSG_CODE.
        /// </summary>
        public enum MessageCode
        {
            SYSTEMMELDUNG = 10,
            DEBUGMELDUNG = 20,
            WARNMELDUNG = 30
        };
        static EventLog _LogEventLogger;

        static EidDbSqlServer dbSqlServer;
        static EidDbOracle dbOracle;
        static string connbString;

        static string _LogFileName;
        static string _LogInstanceName;
        /// <summary>
        /// Thread-static, so the guard that stops LogMessageToFile and LogExceptionToDatabase from
        /// calling each other endlessly applies per thread.
        /// </summary>
        [ThreadStatic]
        static bool _LogFileFallbackActive;
        #endregion Attribute

        #region Properties
        public static string LogName
        {
            get
            {
                // The name is cached on first read, so DbType must be set, for example by
                // constructing EidDbSqlServer, before anything logs. If it is read while DbType is
                // None, it stays "ESB" for the rest of the process.
                if (string.IsNullOrEmpty(_LogInstanceName))
                    _LogInstanceName = ConfNStrings();
                return _LogInstanceName;
            }
        }

        public static IEidDb EidDb { get; set; }
        #endregion Properties

        #region Log in Database
        public static void LogMessageToDatabase(string benutzer, string text)
        {
            WriteLogEntryToDatabase(MessageCode.WARNMELDUNG, $"{LogName} - {benutzer}", text);
        }

        public static void LogExceptionToDatabase(string benutzer, Exception ex)
        {
            WriteLogEntryToDatabase(MessageCode.SYSTEMMELDUNG, $"{LogName} - {benutzer}", ex.ToString());
        }

        private static void WriteLogEntryToDatabase(MessageCode _msgCode, string appMachine, string message)
        {
            // The caller's "LogName - benutzer" text goes in the appIp position; the machine and
            // user names fill the other two.
            WriteLogEntryToDatabase(_msgCode, Environment.MachineName, Environment.UserName, appMachine, message);
        }

        private static void WriteLogEntryToDatabase(MessageCode msgCode, string appMachine, string appUser, string appIp, string message)
        {
            try
            {
                if (EidDb == null)
                {
                    // SQL Server is set up only when StartSqlServerDb supplied a connection string
                    // earlier. With DbType None, EidDb stays null and the entry goes to the file.
                    if (EidDbBase.DbType == DbTyp.SqlServerLocal && connbString != null)
                    {
                        EidDb = StartSqlServerDb(connbString);
                    }
                    else if (EidDbBase.DbType == DbTyp.OracleGlobal)
                    {
                        if (string.IsNullOrEmpty(connbString))
                        {
                            connbString = ConfigurationManager.ConnectionStrings[NameString.DbOracleConnectionString].ConnectionString;
                        }
                        EidDb = StartOracleGlobalDb(connbString);
                    }
                }

                // Truncation happens before the LogName prefix is added, so a 2500-character
                // message is stored as 2000 characters plus the prefix.
                if (message.Length > 2000)
                {
                    message = message.Substring(0, 2000);
                }

                ArrayList arlParameter = new ArrayList() { DateTime.Now, appIp, (int)msgCode, $"{LogName} - {message}", appMachine, appUser };

                if (EidDb != null)
                {
                    // EidDbSqlServer.InsertSystemlog handles SqlException itself by exiting the
                    // process, so such failures never reach the catch below.
                    EidDb?.InsertSystemlog(arlParameter);
                }
                else
                {
                    LogMessageToFile("EidDb ist Null");
                    LogMessageToFile($"appUser:{appUser} appIp:{appIp} msgCode:{message} appMachine:{appMachine}");
                }
            }
            catch (Exception ex)
            {
                // Errors that mention "connect" also write the masked connection string to the
                // file.
                if (ex.ToString().Contains("connect"))
                {
                    LogMessageToFile("ConnString Fehler: " + MaskConnectionString(connbString));
                }
                LogMessageToEventLog($"LogEntryFail: {appUser} {appIp} {appMachine} {message} {ex.Message}", string.Empty, msgCode);
            }
        }

        public static void LogMessageToEventLog(string message, string category, MessageCode mc = MessageCode.SYSTEMMELDUNG)
        {
            // If StartEventLog throws, the logger stays null and is created again on the next
            // call.
            if (_LogEventLogger == null)
            {
                //Starten falls nicht vorhanden
                try
                {
                    StartEventLog();
                }
                catch (Exception ex )
                {
                    _LogEventLogger = null;
                    LogMessageToFile(ex.ToString());
                }
            }
            if (_LogEventLogger != null)
            {
                EventLogEntryType eventlogEntryType = EventLogEntryType.Information;
                // SYSTEMMELDUNG maps to Error, WARNMELDUNG to Warning, and DEBUGMELDUNG stays
                // Information.
                if (mc == MessageCode.SYSTEMMELDUNG)
                    eventlogEntryType = EventLogEntryType.Error;
                else if (mc == MessageCode.WARNMELDUNG)
                    eventlogEntryType = EventLogEntryType.Warning;
                try
                {
                    _LogEventLogger.WriteEntry(category + " --> " + message, eventlogEntryType);
                }
                catch (Exception ex)
                {
                    LogMessageToFile("Warning: " + message);
                    LogMessageToFile(ex.ToString());
                }
            }
            else
            {
                LogMessageToFile("EventLogger nicht definiert!");
            }

        }

        /// <summary>
        /// Logger Inizialisieren.
        /// </summary>
        private static void StartEventLog()
        {
            // Uses LogName as the event source on the local machine. If WriteEntry later throws,
            // the message goes to the file.
            _LogEventLogger = new EventLog("", ".", LogName);
        }

        /// <summary>
        /// startet die Datenbank
        /// OHNE eine verbindung wird alles über EventLog geschrieben
        /// </summary>
        public static EidDbSqlServer StartSqlServerDb(string connString)
        {
            // connbString is replaced on every call, but the instance is created only once. Later
            // calls return that first instance even with a different string, and EidDb is not set
            // here.
            connbString = connString;
            if (dbSqlServer == null)
            {
                dbSqlServer = new EidDbSqlServer(connbString);
            }
            return dbSqlServer;
        }

        /// <summary>
        /// startet die Datenbank
        /// </summary>
        public static EidDbOracle StartOracleGlobalDb(string connString = null)
        {
            connbString = connString;
            if (dbOracle == null)
            {
                dbOracle = new EidDbOracle(connbString);
            }
            return dbOracle;
        }

        public static void CloseOracleGlobalDb()
        {
            // Only the connection is closed; the cached instance remains, and StartOracleGlobalDb
            // returns it again.
            dbOracle?.DBConnection?.Close();
        }


        #endregion Log in Database

        /// <summary>
        /// Schreibt eine Logmessage in die LogDatei
        /// </summary>
        public static void LogMessageToFile(string message)
        {
            try
            {
                if (_LogFileName != null)
                {
                    // A file that no longer exists reports a very old creation time, so its name
                    // is recomputed as well.
                    FileInfo logFileInfo = new FileInfo(_LogFileName);
                    // wenn die LogDatei etwas älter als ein Tag ist, muss ein neuer Name gewählt werden
                    if (logFileInfo.CreationTime <= DateTime.Now.AddDays(-1))
                    {
                        _LogFileName = null;
                    }
                }
                if (_LogFileName == null)
                {
                    // A file created Monday at 09:00 is kept until Tuesday at 09:00; after that,
                    // the Tuesday-dated name is used.
                    var loggerName = $"{LogName}_Log_{DateTime.Now.ToString("MM-dd-yyyy")}.log";
                    var logDir = ConfigurationManager.AppSettings[NameString.LogFileDir];

                    // An absent LogFileDir setting gives null, CreateDirectory then throws, and
                    // the catch hands the error to the database logger.
                    if (!Directory.Exists(logDir))
                    {
                        Directory.CreateDirectory(logDir);
                    }
                    _LogFileName = Path.Combine(logDir, loggerName);
                }


                var logMessage = $"{DateTime.Now:dd.MM.yyyy hh:mm:ss}: {message}{Environment.NewLine}";
                File.AppendAllText(_LogFileName, logMessage);
            }
            catch (Exception ex)
            {
                // Stops a failing database fallback, which may itself write to this file, from
                // calling back into the database again. The finally block resets the flag even
                // when that logging throws.
                if (!_LogFileFallbackActive)
                {
                    _LogFileFallbackActive = true;
                    try
                    {
                        LogExceptionToDatabase("Logger_IOException_LogMessageToFile", ex);
                    }
                    finally
                    {
                        _LogFileFallbackActive = false;
                    }
                }
            }
        }

        /// <summary>
        /// Verbindungszeichenfolge ohne Passwort für die Protokollierung
        /// </summary>
        internal static string MaskConnectionString(string connString)
        {
            try
            {
                // DbConnectionStringBuilder matches keys case-insensitively, so "password" and
                // "PWD" are masked too, while other keys are kept. A string that cannot be parsed
                // gives an empty result.
                var builder = new DbConnectionStringBuilder { ConnectionString = connString };
                foreach (var key in new[] { "Password", "Pwd" })
                {
                    if (builder.ContainsKey(key))
                        builder[key] = "*****";
                }
                return builder.ConnectionString;
            }
            catch (Exception)
            {
                return string.Empty;
            }
        }

        private static string ConfNStrings()
        {
            // With a DbType of None, the name stays "ESB".
            var name = "ESB";
            switch (EidDbBase.DbType)
            {
                case DbTyp.SqlServerLocal:
                    name += "_AEDB";
                    break;
                case DbTyp.OracleGlobal:
                    name += "_MDKBAdmin";
                    break;
            }
            return name;
        }
    }
}
