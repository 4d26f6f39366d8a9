/*
 * Keeps advisory row locks in the database and records this program's version in the subsystem
 * table. isDataRowLocked runs a lock command for a table, key column and ID under a per-machine
 * subsystem ID, then checks the result. When it cannot lock, it collects holder details into a
 * LockResult. freeDataRowLock releases one row, every lock of a subsystem, or every lock. Lock and
 * release work is serialised in-process by the static dbLocker and uses one shared Business
 * instance for connections.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Reflection;

namespace FahrpruefungVerwaltung
{
    /// <summary>
    /// klasse für das "informelle" Sperren von Datenzeilen
    /// außerdem gibt es die Teilsystem Tabelle, sie enthält den Namen des Teilsystems, die Kennung und die Versionsnummer
    /// danach kann festgestellt werden ob eine aktuelle Programmversion verwendet wird
    /// das System ist nur dann wirkungsvoll wenn alle Anwendungen die auf die Datenbank greifen dieses Konzept verwenden
    /// </summary>
    public abstract class TableLocking
    {
        /// <summary>
        /// Konstruktor
        /// </summary>        
        protected TableLocking() { }

        /// <summary>
        /// Datenbankverbindung
        /// </summary>
        private static Business clsBusiness = null;

        /// <summary>
        /// Datenbank lock
        /// </summary>
        private static object dbLocker = new object();

        /// <summary>
        /// The Business instance is created on the first call and reused, so every lock command
        /// gets its connection from the same object.
        /// </summary>
        private static Business getBusiness()
        {
            if (clsBusiness == null)
            {
                clsBusiness = new Business();
            }
            return clsBusiness;
        }

        private static SqlConnection getConnection()
        {
            return getBusiness().getConnection();
        }

        public static string getTeilSytemKennungForLocking()
        {
            // The machine name plus a fixed resource suffix, so all processes on one machine share
            // the same lock owner ID.
            return System.Environment.MachineName + GARTELIX.Properties.Resources.BusinessClass_Antrag_64_1;
        }

        public static bool isDataRowLocked(string table, string column, int id, out LockResult result)
        {
            // Always locks under this machine's subsystem ID. True means the lock was obtained or
            // the ID was not positive. False means it could not be obtained or an error occurred,
            // with details in result.
            return isDataRowLocked(table, column, id, getTeilSytemKennungForLocking(), out result);
        }

        /// <summary>
        /// Accepts only non-empty names made of letters, digits, underscores and dots: dbo.Antrag
        /// passes, while a name containing a space fails.
        /// </summary>
        private static bool isValidIdentifier(string name)
        {
            if (string.IsNullOrEmpty(name))
            {
                return false;
            }
            foreach (char c in name)
            {
                if (!char.IsLetterOrDigit(c) && c != '_' && c != '.')
                {
                    return false;
                }
            }
            return true;
        }

        //versucht Datenzeile zu Sperren. Im Erfolgsfall wird true returned ansonsten false.
        private static bool isDataRowLocked(string pTable, string pColumn, int pId, string pTeilSystemKennungForLock, out LockResult result)
        {
            try
            {
                // Monitor locks are re-entrant, so the freeDataRowLock calls made inside this
                // block by the same thread do not deadlock on dbLocker.
                lock (dbLocker)
                {
                    result = new LockResult();
                    // An ID of zero or below counts as locked successfully without touching the
                    // database, and result keeps its default state.
                    if (pId <= 0)
                    {
                        return true;
                    }
                       

                    // The lock command takes the table, ID, key column, current time, subsystem ID
                    // and Windows user name as parameters.
                    SqlCommand comm = new SqlCommand(GARTELIX.Properties.Resources.BusinessClass_Antrag_64_2, getConnection());

                    //initialisieren
                    comm.Parameters.Add(GARTELIX.Properties.Resources.BusinessClass_Antrag_64_3, System.Data.SqlDbType.VarChar).Value = pTable;
                    comm.Parameters.Add(GARTELIX.Properties.Resources.BusinessClass_Antrag_64_4, System.Data.SqlDbType.Int).Value = pId;
                    comm.Parameters.Add(GARTELIX.Properties.Resources.BusinessClass_Antrag_64_5, System.Data.SqlDbType.VarChar).Value = pColumn;
                    comm.Parameters.Add(GARTELIX.Properties.Resources.BusinessClass_Antrag_64_6, System.Data.SqlDbType.DateTime).Value = DateTime.Now;
                    comm.Parameters.Add(GARTELIX.Properties.Resources.BusinessClass_Antrag_64_7, System.Data.SqlDbType.VarChar).Value = pTeilSystemKennungForLock;
                    comm.Parameters.Add(GARTELIX.Properties.Resources.BusinessClass_Antrag_64_8, System.Data.SqlDbType.VarChar).Value = System.Environment.UserName;

                    try
                    {                       
                        // Any affected row counts as a taken lock. Zero rows are turned into an
                        // exception so that the outer catch collects holder details.
                        if (comm.ExecuteNonQuery() > 0)
                        {
                            //row locked fetch info to verify that
                            bool lockOwnedByOtherid = false;
                            try
                            {
                                // Table and column are spliced into SQL text, so both are checked
                                // first; a bad name goes to the catch, which releases the lock
                                // just taken.
                                if (!isValidIdentifier(pTable) || !isValidIdentifier(pColumn))
                                {
                                    throw new ArgumentException("Ungültiger Tabellen- oder Spaltenname");
                                }
                                string sql = GARTELIX.Properties.Resources.BusinessClass_Antrag_64_9 + pTable + GARTELIX.Properties.Resources.BusinessClass_Antrag_64_10 + pColumn + GARTELIX.Properties.Resources.BusinessClass_Antrag_64_11;
                                comm.Parameters.Clear();
                                comm.CommandText = sql;
                                comm.Parameters.Add(GARTELIX.Properties.Resources.BusinessClass_Antrag_64_4, System.Data.SqlDbType.Int).Value = pId;
                                // The cast needs the query to return an int; null or another type
                                // throws and goes to the catch. A value of zero or less sets
                                // lockOwnedByOtherid, which leads to release and false.
                                if ((int)comm.ExecuteScalar() <= 0)
                                {
                                    lockOwnedByOtherid = true;
                                }
                            }
                            catch (Exception exx)
                            {
                                // The error is returned in result, and the lock record just
                                // created is removed before returning false.
                                result = new LockResult(GARTELIX.Properties.Resources.BusinessClass_Antrag_0, exx);
                                freeDataRowLock(pTable, pId);
                                return false;
                            }

                            // Reached with lockOwnedByOtherid still false only when both commands
                            // succeeded and the check returned a positive value.
                            if (!lockOwnedByOtherid)
                            {
                                return true;
                            }
                            //try to get status about the lock
                            getLockStatusInfo(comm, pTable, pId, true, result);
                            // The status call before this line only sets a fixed message, because
                            // lockWasFree is true. The lock is then released so that no record
                            // stays behind.
                            freeDataRowLock(pTable, pId);
                            return false;
                        }
                        else
                        {
                            // Jumps to the catch below, which treats any failure of the lock
                            // command, including an exception from the database, as the row being
                            // held elsewhere.
                            throw new System.Exception(GARTELIX.Properties.Resources.BusinessClass_Antrag_64_12);
                        }
                    }
                    catch (Exception)
                    {
                        //row locked
                        getLockStatusInfo(comm, pTable, pId, false, result);
                        // getLockStatusInfo has already written the holder details of the existing
                        // lock into result.Message.
                        return false;
                    }
                }
            }
            catch (Exception ex)
            {
                // Reached only for failures outside the inner handlers, such as getConnection
                // throwing; the error is logged and also returned in result.
                result = new LockResult(GARTELIX.Properties.Resources.BusinessClass_Antrag_0, ex);
                ServiceLogger.writeInternalErrorMessage(ex, GARTELIX.Properties.Resources.BusinessClass_Antrag_64_13, GARTELIX.Properties.Resources.BusinessClass_Antrag_64_14);
            }
            return false;
        }

        /// <summary>
        /// fetches the current status of a record
        /// </summary>
        private static void getLockStatusInfo(SqlCommand comm, string pTable, int pId, bool lockWasFree, LockResult result)
        {
            if (result == null)
            {
                result = new LockResult();
            }
            
            // Called after a lock was obtained but failed its check: only a fixed message is set
            // and no query runs.
            if(lockWasFree)
            {
                result.Message = GARTELIX.Properties.Resources.BusinessClass_Antrag_64_15;
                return;
            }

            try
            {
                // The caller's command object is reused: its parameters are cleared and replaced
                // by table and ID for the holder query.
                string sql = GARTELIX.Properties.Resources.BusinessClass_Antrag_64_16;
                comm.Parameters.Clear();
                comm.CommandText = sql;
                comm.Parameters.Add(GARTELIX.Properties.Resources.BusinessClass_Antrag_64_3, System.Data.SqlDbType.VarChar).Value = pTable;
                comm.Parameters.Add(GARTELIX.Properties.Resources.BusinessClass_Antrag_64_4, System.Data.SqlDbType.Int).Value = pId;

                using (IDataReader rd = comm.ExecuteReader())
                {
                    if (rd.Read())
                    {
                        // Only the first row is used. The message is built from two string columns
                        // and the lock time, which is rendered once with each of two formats.
                        result.Message = string.Format(GARTELIX.Properties.Resources.BusinessClass_Antrag_64_17, rd.GetString(rd.GetOrdinal(GARTELIX.Properties.Resources.BusinessClass_Antrag_64_18)), rd.GetString(rd.GetOrdinal(GARTELIX.Properties.Resources.BusinessClass_Antrag_64_19)), rd.GetDateTime(rd.GetOrdinal(GARTELIX.Properties.Resources.BusinessClass_Antrag_64_20)).ToString(GARTELIX.Properties.Resources.BusinessClass_Antrag_64_21), rd.GetDateTime(rd.GetOrdinal(GARTELIX.Properties.Resources.BusinessClass_Antrag_64_20)).ToString(GARTELIX.Properties.Resources.BusinessClass_Antrag_64_22));
                    }
                    rd.Close();
                }
            }
            catch (Exception ex)
            {
                // Errors are logged rather than thrown, which leaves result.Message unchanged.
                ServiceLogger.writeInternalErrorMessage(ex, GARTELIX.Properties.Resources.BusinessClass_Antrag_64_23, GARTELIX.Properties.Resources.BusinessClass_Antrag_64_14);
            }
        }

        public static bool freeDataRowLock()
        {
            // An empty subsystem ID makes the full overload take its first branch, the command for
            // all locks.
            return freeDataRowLock(string.Empty);
        }

        public static bool freeDataRowLock(string teilsystemKennungForLock)
        {
            // The table is passed empty, so every lock of the given subsystem is released; an
            // empty subsystem ID releases every lock.
            return freeDataRowLock(string.Empty, 0, teilsystemKennungForLock);            
        }

        public static bool freeDataRowLock(string table, int id)
        {
            // Releases one row under this machine's subsystem ID, the same ID that isDataRowLocked
            // uses.
            return freeDataRowLock(table, id, getTeilSytemKennungForLocking());
        }

        //löst Sperren. table und id dienen als schlüssel der zu lösenden zeile
        /// <summary>
        /// Methode für das Freigeben von Zeilen
        /// </summary>
        public static bool freeDataRowLock(string table, int id, string teilsystemKennungForLock)
        {
            try
            {
                // Shares dbLocker with isDataRowLocked, so a release never interleaves with a lock
                // attempt in this process.
                lock (dbLocker)
                {

                    //alle Sperren lösen
                    if (string.IsNullOrEmpty(teilsystemKennungForLock))
                    {
                        SqlCommand comm = new SqlCommand(GARTELIX.Properties.Resources.BusinessClass_Antrag_64_24, getConnection());
                        comm.ExecuteNonQuery();
                    }
                    //alle Sperren des Teilsystems lösen
                    else if (string.IsNullOrEmpty(table))
                    {
                        // table and id are ignored in this branch; only the subsystem ID is
                        // passed.
                        SqlCommand comm = new SqlCommand(GARTELIX.Properties.Resources.BusinessClass_Antrag_64_25, getConnection());
                        comm.Parameters.Add(GARTELIX.Properties.Resources.BusinessClass_Antrag_64_7, System.Data.SqlDbType.VarChar).Value = teilsystemKennungForLock;
                        comm.ExecuteNonQuery();
                    }
                    //einzelne Zeile lösen
                    else
                    {
                        // Only this branch uses table and id, together with the subsystem ID.
                        SqlCommand comm = new SqlCommand(GARTELIX.Properties.Resources.BusinessClass_Antrag_64_26, getConnection());
                        comm.Parameters.Add(GARTELIX.Properties.Resources.BusinessClass_Antrag_64_3, System.Data.SqlDbType.VarChar).Value = table;
                        comm.Parameters.Add(GARTELIX.Properties.Resources.BusinessClass_Antrag_64_4, System.Data.SqlDbType.Int).Value = id;
                        comm.Parameters.Add(GARTELIX.Properties.Resources.BusinessClass_Antrag_64_7, System.Data.SqlDbType.VarChar).Value = teilsystemKennungForLock;
                        comm.ExecuteNonQuery();
                    }

                    // True only means the command ran without an exception, not that a matching
                    // lock row existed.
                    return true;
                }
            }
            catch (Exception ex)
            {
                ServiceLogger.writeInternalErrorMessage(ex, GARTELIX.Properties.Resources.BusinessClass_Antrag_64_27, GARTELIX.Properties.Resources.BusinessClass_Antrag_64_14);
            }
            return false;
        }

        public static void updateTeilsysteme()
        {
            DataRow[] findRows;
            // The four-part version of the assembly that contains this code, stored and compared
            // as a string.
            string version = Assembly.GetExecutingAssembly().GetName().Version.ToString();
            Business instance;
            string name = GARTELIX.Properties.Resources.BusinessClass_Antrag_64_28;
            string kennung = System.Environment.MachineName;

            instance = new Business();
            // All subsystem rows are loaded with an empty filter, then narrowed in memory by a
            // Select filter built from the machine name and the fixed name.
            findRows = instance.GetAllFromTeilSystemeByKennung(string.Empty).Tables[0].Select(GARTELIX.Properties.Resources.BusinessClass_Antrag_65 + kennung + GARTELIX.Properties.Resources.BusinessClass_Antrag_64_29 + name + GARTELIX.Properties.Resources.BusinessClass_Antrag_66);
            if (findRows.Length == 0)
            {
                // With no matching row, a new row is inserted with the machine name, current
                // version and fixed name.
                instance.InsertTeilSystem(System.Environment.MachineName, version, name, null);
            }
            else
            {
                // Only the first match is used. The third UpdateTeilSystem argument is true when
                // the stored version equals the running one, and false when it is empty or
                // differs.
                if (!string.IsNullOrEmpty(findRows[0][GARTELIX.Properties.Resources.BusinessClass_Teilsysteme_10].ToString()) && findRows[0][GARTELIX.Properties.Resources.BusinessClass_Teilsysteme_10].ToString().Equals(version))
                {
                    instance.UpdateTeilSystem(int.Parse(findRows[0][GARTELIX.Properties.Resources.BusinessClass_Frage_10].ToString()), version, true, null, true);
                }
                else
                {
                    instance.UpdateTeilSystem(int.Parse(findRows[0][GARTELIX.Properties.Resources.BusinessClass_Frage_10].ToString()), version, false, null, true);
                }
            }
        }

        //liefert eine Liste der von der Anwendung gesperrten Datenzeilen
        /// <summary>
        /// Diese Methode liefert eine Liste der von der Anwendung mit der Methode isDataRowLocked gesperrten Datenzeilen
        /// </summary>
        public static List<RowTag> getCurrentlyLockedRecords()
        {
            // Errors are logged, not thrown. Rows read before a failure stay in the list, so the
            // result can be partial.
            List<RowTag> results = new List<RowTag>();
            try
            {                
                SqlCommand comm = new SqlCommand(GARTELIX.Properties.Resources.BusinessClass_Antrag_64_30, getConnection());
                using (IDataReader rd = comm.ExecuteReader())
                {
                    while (rd.Read())
                    {
                        RowTag tag = new RowTag();
                        tag.LockTime = rd.GetDateTime(rd.GetOrdinal(GARTELIX.Properties.Resources.BusinessClass_Antrag_64_20));
                        tag.ID = rd.GetInt32(rd.GetOrdinal(GARTELIX.Properties.Resources.BusinessClass_Antrag_64_31));
                        tag.Table = rd.GetString(rd.GetOrdinal(GARTELIX.Properties.Resources.BusinessClass_Antrag_64_32));
                        tag.Teilsystem = rd.GetString(rd.GetOrdinal(GARTELIX.Properties.Resources.BusinessClass_Antrag_64_19));
                        tag.Username = rd.GetString(rd.GetOrdinal(GARTELIX.Properties.Resources.BusinessClass_Antrag_64_18));
                        results.Add(tag);
                    }
                    rd.Close();
                }
            }
            catch (Exception ex)
            {
                ServiceLogger.writeInternalErrorMessage(ex, GARTELIX.Properties.Resources.BusinessClass_Antrag_64_33, GARTELIX.Properties.Resources.BusinessClass_Antrag_64_14);
            }

            return results;
        }
	}
}
