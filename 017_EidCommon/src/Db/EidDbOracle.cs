using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Data.OracleClient;

namespace EidCommon.Db
{
    /// <summary>
    /// The global eID database (Oracle, through the framework's System.Data.OracleClient): the eID
    /// metadata and the system log. Only used when DbType is OracleGlobal.
    /// </summary>
    public class EidDbOracle : EidDbBase, IEidDb
    {
        public EidDbOracle(string connString)
        {
            // A blank argument leaves ConnectionString as it already is. DbType is set either way.
            if (!string.IsNullOrWhiteSpace(connString))
            {
                ConnectionString = connString;
            }
            DbType = DbTyp.OracleGlobal;
        }

        public OracleConnection DBConnection { get; private set; }

        /// <summary>
        /// One connection serves every command of this object. It is opened on first use and
        /// reopened whenever it is found closed or broken.
        /// </summary>
        private OracleConnection GetConnection()
        {
            if (DBConnection == null)
            {
                DBConnection = new OracleConnection(ConnectionString);
            }
            if (DBConnection.State == ConnectionState.Closed || DBConnection.State == ConnectionState.Broken)
            {
                DBConnection.Open();
            }
            return DBConnection;
        }

        /// <summary>The eID metadata (name → value); empty when the database cannot be read.</summary>
        public Dictionary<string, string> GetDictMetadata()
        {
            var dict = new Dictionary<string, string>();
            try
            {
                using (var command = new OracleCommand("SELECT name, wert FROM eid_metadata", GetConnection()))
                using (var reader = command.ExecuteReader())
                {
                    while (reader.Read())
                    {
                        // A repeated name keeps the last row's value, and a NULL value is stored
                        // as an empty string.
                        dict[reader.GetString(0)] = reader.IsDBNull(1) ? string.Empty : reader.GetString(1);
                    }
                }
            }
            catch (Exception ex)
            {
                // Any failure, including one while opening, is only logged, and the rows read
                // before it are returned.
                Logger.LogMessageToFile("[EidDbOracle]: " + ex.Message);
            }
            return dict;
        }

        /// <summary>
        /// Entries 0 to 5 go to meldungszeitpunkt (parsed as a date), klasse, logger (parsed as an
        /// int), meldung, applserver and meldungscode. A null entry or a failed parse throws, and
        /// unlike GetDictMetadata, errors reach the caller.
        /// </summary>
        public void InsertSystemlog(ArrayList parameters)
        {
            const string sql = "INSERT INTO systemlog (meldungszeitpunkt, klasse, thread, logger, meldung, applserver, meldungscode) VALUES (:p0, :p1, '-', :p2, :p3, :p4, :p5)";
            using (var command = new OracleCommand(sql, GetConnection()))
            {
                command.Parameters.AddWithValue("p0", DateTime.Parse(parameters[0].ToString()));
                command.Parameters.AddWithValue("p1", LimitByteLenght(parameters[1].ToString().Trim(), 255));
                command.Parameters.AddWithValue("p2", int.Parse(parameters[2].ToString()));
                command.Parameters.AddWithValue("p3", LimitByteLenght(parameters[3].ToString().Trim(), 2000));
                command.Parameters.AddWithValue("p4", LimitByteLenght(parameters[4].ToString().Trim(), 50));
                command.Parameters.AddWithValue("p5", LimitByteLenght(parameters[5].ToString().Trim(), 50));
                command.ExecuteNonQuery();
            }
        }
    }
}
