// Stand-in for SQL Server (a plain stand-in, not the product): one client connection: pre-login,
// login, SQL batches, sp_executesql RPCs and transaction requests, run against SQLite.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Net.Sockets;
using System.Text;
using System.Text.RegularExpressions;
using Microsoft.Data.Sqlite;

namespace SqlServerStandIn
{
    /// <summary>An error that reaches the client as an ERROR token (and so as SqlException).</summary>
    sealed class SqlError : Exception
    {
        public readonly int Number;
        public readonly byte Severity;
        public SqlError(int number, string message, byte severity = 16) : base(message) { Number = number; Severity = severity; }
    }

    sealed class Session
    {
        const RegexOptions I = RegexOptions.IgnoreCase | RegexOptions.Singleline;
        const byte DONE = 0xFD, DONEPROC = 0xFE, DONEINPROC = 0xFF;
        const int MORE = 0x01, ERROR = 0x02, COUNT = 0x10;

        readonly Server server;
        readonly TcpClient client;
        TdsStream tds;
        SqliteConnection db;
        string database;
        bool symmetricKeyOpen;
        long transactionId;

        public Session(Server server, TcpClient client) { this.server = server; this.client = client; }

        public void Run()
        {
            try
            {
                using (client)
                {
                    tds = new TdsStream(client.GetStream());
                    if (PreLogin() && Login()) Serve();
                }
            }
            catch (IOException) { }
            catch (Exception e) { Console.Error.WriteLine(e); }
            finally { db?.Dispose(); }
        }

        bool PreLogin()
        {
            if (tds.ReadMessage(out _) != 0x12) return false;
            // The reply always refuses encryption, so a client that requires an encrypted
            // connection fails before login, unlike SQL Server, which can encrypt.
            var options = new (byte, byte[])[]
            {
                (0, new byte[] { 15, 0, 0x07, 0xD0, 0, 0 }), // version 15.0.2000
                (1, new byte[] { 2 }),                        // encryption not supported
                (2, new byte[] { 0 }),                        // instance ok
                (4, new byte[] { 0 }),                        // no MARS
            };
            var w = new TdsWriter();
            int offset = options.Length * 5 + 1;
            foreach (var (token, data) in options)
            {
                w.Byte(token);
                w.Byte((byte)(offset >> 8)); w.Byte((byte)offset);
                w.Byte((byte)(data.Length >> 8)); w.Byte((byte)data.Length);
                offset += data.Length;
            }
            w.Byte(0xFF);
            foreach (var (_, data) in options) w.Bytes(data);
            tds.WriteMessage(0x04, w.ToArray());
            return true;
        }

        bool Login()
        {
            if (tds.ReadMessage(out byte[] data) != 0x10) return false;
            string Field(int at) => Encoding.Unicode.GetString(data, BitConverter.ToUInt16(data, at), BitConverter.ToUInt16(data, at + 2) * 2);
            uint version = BitConverter.ToUInt32(data, 4);
            int packetSize = BitConverter.ToInt32(data, 8);
            string user = Field(40);
            int pwAt = BitConverter.ToUInt16(data, 44), pwLen = BitConverter.ToUInt16(data, 46) * 2;
            var pw = new byte[pwLen];
            for (int i = 0; i < pwLen; i++)
            {
                int b = data[pwAt + i] ^ 0xA5;
                pw[i] = (byte)(((b >> 4) | (b << 4)) & 0xFF);
            }
            string requested = Field(68);
            if (requested.Length == 0) requested = "master";

            var w = new TdsWriter();
            try
            {
                // A login that asks for integrated security is always refused here, unlike SQL
                // Server with Windows authentication, which accepts it without a SQL login.
                if ((data[25] & 0x80) != 0 || !server.CheckLogin(user, Encoding.Unicode.GetString(pw)))
                    throw new SqlError(18456, "Login failed for user '" + user + "'.", 14);
                if (!server.Exists(requested))
                    throw new SqlError(4060, "Cannot open database \"" + requested + "\" requested by the login. The login failed.", 11);
            }
            catch (SqlError e)
            {
                w.Error(e.Number, 1, e.Severity, e.Message, server.Name);
                w.Done(DONE, ERROR, 0, 0);
                tds.WriteMessage(0x04, w.ToArray());
                return false;
            }
            db = server.Open(requested);
            database = requested;
            w.EnvChange(1, requested, "master");
            w.EnvChange(7, TdsType.Collation, new byte[0]);
            const string program = "Microsoft SQL Server";
            w.Byte(0xAD);
            w.UShort(1 + 4 + 1 + 2 * program.Length + 4);
            w.Byte(1);
            w.Byte((byte)(version >> 24)); w.Byte((byte)(version >> 16)); w.Byte((byte)(version >> 8)); w.Byte((byte)version);
            w.BVarChar(program);
            w.Bytes(new byte[] { 15, 0, 0x07, 0xD0 });
            packetSize = Math.Max(512, Math.Min(32767, packetSize == 0 ? 4096 : packetSize));
            w.EnvChange(4, packetSize.ToString(CultureInfo.InvariantCulture), "4096");
            // Every feature extension the client asks for is left unacknowledged, because
            // FEATUREEXTACK carries only its terminator, while SQL Server acknowledges the ones it
            // supports.
            if ((data[27] & 0x10) != 0) { w.Byte(0xAE); w.Byte(0xFF); } // no feature extensions
            w.Done(DONE, 0, 0, 0);
            tds.WriteMessage(0x04, w.ToArray());
            tds.PacketSize = packetSize;
            return true;
        }

        void Serve()
        {
            while (true)
            {
                int type = tds.ReadMessage(out byte[] data);
                if (type < 0) return;
                var w = new TdsWriter();
                switch (type)
                {
                    case 0x01: Batch(w, data); break;
                    case 0x03: Rpc(w, data); break;
                    case 0x0E: TransactionRequest(w, data); break;
                    // An attention is answered with DONE_ATTN without cancelling anything, because
                    // each request here has already run to its end before the next message is
                    // read.
                    case 0x06: w.Done(DONE, 0x20, 0, 0); break;
                    default:
                        w.Error(50000, 1, 16, "Request type " + type + " is not supported.", server.Name);
                        w.Done(DONE, ERROR, 0, 0);
                        break;
                }
                tds.WriteMessage(0x04, w.ToArray());
            }
        }

        void Batch(TdsWriter w, byte[] data)
        {
            int at = BitConverter.ToInt32(data, 0); // ALL_HEADERS
            string sql = Encoding.Unicode.GetString(data, at, data.Length - at);
            bool ok = Execute(w, sql, new Dictionary<string, object>(), DONE);
            w.Done(DONE, ok ? 0 : ERROR, 0, 0);
        }

        void Rpc(TdsWriter w, byte[] data)
        {
            var r = new TdsReader(data, BitConverter.ToInt32(data, 0));
            int nameLength = r.UShort();
            // Only sp_executesql, named or given as procedure id 10, is run; any other procedure,
            // such as sp_prepare or a user procedure, fails with error 2812 here.
            string procedure = nameLength == 0xFFFF ? (r.UShort() == 10 ? "sp_executesql" : "") : r.Unicode(nameLength);
            r.UShort(); // option flags
            var parameters = new List<(string Name, byte Status, TdsType Type, object Value)>();
            // Reading stops at the first batch separator, so only the first RPC of a batched
            // request is run and answered, unlike SQL Server, which runs each of them.
            while (!r.AtEnd && data[r.Position] != 0x80 && data[r.Position] != 0xFF)
            {
                string name = r.BVarChar();
                byte status = r.Byte();
                var type = TdsType.Read(r);
                parameters.Add((name.TrimStart('@').ToLowerInvariant(), status, type, type.ReadValue(r)));
            }
            if (!procedure.Equals("sp_executesql", StringComparison.OrdinalIgnoreCase) || parameters.Count == 0)
            {
                w.Error(2812, 1, 16, "Could not find stored procedure '" + procedure + "'.", server.Name);
                w.Done(DONEPROC, ERROR, 0, 0);
                return;
            }
            var vars = new Dictionary<string, object>();
            foreach (var p in parameters.Skip(2)) vars[p.Name] = p.Value;
            bool ok = Execute(w, (string)parameters[0].Value, vars, DONEINPROC);
            if (ok)
            {
                w.Byte(0x79); w.Int(0); // return status
                for (int i = 2; i < parameters.Count; i++)
                {
                    var p = parameters[i];
                    if ((p.Status & 1) == 0) continue;
                    w.Byte(0xAC);
                    w.UShort(i);
                    w.BVarChar("@" + p.Name);
                    w.Byte(1);
                    w.Int(0);
                    w.UShort(0);
                    p.Type.Write(w);
                    p.Type.WriteValue(w, vars[p.Name]);
                }
            }
            w.Done(DONEPROC, ok ? 0 : ERROR, 0, 0);
        }

        void TransactionRequest(TdsWriter w, byte[] data)
        {
            int request = BitConverter.ToUInt16(data, BitConverter.ToInt32(data, 0));
            var descriptor = BitConverter.GetBytes(transactionId);
            try
            {
                // Requests other than begin, commit and rollback, such as save points or DTC
                // enlistment, get a plain DONE here and do nothing.
                switch (request)
                {
                    case 5:
                        NonQuery("BEGIN");
                        descriptor = BitConverter.GetBytes(++transactionId);
                        w.EnvChange(8, descriptor, new byte[0]);
                        break;
                    case 7:
                        NonQuery("COMMIT");
                        w.EnvChange(9, new byte[0], descriptor);
                        break;
                    case 8:
                        NonQuery("ROLLBACK");
                        w.EnvChange(10, new byte[0], descriptor);
                        break;
                }
                w.Done(DONE, 0, 0, 0);
            }
            catch (Exception e)
            {
                Fail(w, e, DONE);
            }
        }

        void Fail(TdsWriter w, Exception e, byte doneToken)
        {
            var error = e as SqlError ?? Translate(e);
            w.Error(error.Number, 1, error.Severity, error.Message, server.Name);
            w.Done(doneToken, ERROR, 0, 0);
        }

        static SqlError Translate(Exception e)
        {
            string message = e is SqliteException se ? se.Message.Replace("SQLite Error " + se.SqliteErrorCode + ": ", "").Trim('\'') : e.Message;
            var table = Regex.Match(message, "no such table: ([^\\s']+)");
            if (table.Success) return new SqlError(208, "Invalid object name '" + table.Groups[1].Value + "'.");
            if (message.Contains("UNIQUE constraint failed")) return new SqlError(2627, "Violation of PRIMARY KEY or UNIQUE constraint: " + message);
            if (message.Contains("syntax error")) return new SqlError(102, "Incorrect syntax: " + message, 15);
            return new SqlError(50000, message);
        }

        /// <summary>Runs a batch statement by statement; false after an error (sent as ERROR and DONE).</summary>
        bool Execute(TdsWriter w, string sql, Dictionary<string, object> vars, byte doneToken)
        {
            foreach (string statement in TSql.Split(sql))
            {
                try
                {
                    Statement(w, statement, vars, doneToken);
                }
                catch (Exception e)
                {
                    Fail(w, e, doneToken);
                    return false;
                }
            }
            return true;
        }

        void Statement(TdsWriter w, string statement, Dictionary<string, object> vars, byte doneToken)
        {
            Match m;
            if ((m = Regex.Match(statement, @"^USE\s+(.+)$", I)).Success)
            {
                string name = Name(m.Groups[1].Value);
                if (!server.Exists(name)) throw new SqlError(911, "Database '" + name + "' does not exist. Make sure that the name is entered correctly.");
                db.Dispose();
                db = server.Open(name);
                w.EnvChange(1, name, database);
                database = name;
            }
            else if ((m = Regex.Match(statement, @"^CREATE\s+DATABASE\s+(\S+)", I)).Success)
                server.Create(Name(m.Groups[1].Value));
            else if ((m = Regex.Match(statement, @"^DROP\s+DATABASE\s+(\S+)", I)).Success)
                server.Drop(Name(m.Groups[1].Value));
            else if ((m = Regex.Match(statement, @"^CREATE\s+LOGIN\s+(\S+)\s+WITH\s+PASSWORD\s*=\s*N?'((?:[^']|'')*)'", I)).Success)
                server.CreateLogin(Name(m.Groups[1].Value), m.Groups[2].Value.Replace("''", "'"));
            else if ((m = Regex.Match(statement, @"^ALTER\s+LOGIN\s+(\S+)\s+(?:(ENABLE|DISABLE)|WITH\s+PASSWORD\s*=\s*N?'((?:[^']|'')*)')", I)).Success)
                server.AlterLogin(Name(m.Groups[1].Value), m.Groups[3].Success ? m.Groups[3].Value.Replace("''", "'") : null,
                    m.Groups[2].Success ? m.Groups[2].Value.Equals("DISABLE", StringComparison.OrdinalIgnoreCase) : (bool?)null);
            else if ((m = Regex.Match(statement, @"^DROP\s+LOGIN\s+(\S+)", I)).Success)
                server.DropLogin(Name(m.Groups[1].Value));
            else if ((m = Regex.Match(statement, @"^ALTER\s+SERVER\s+ROLE\s+\S+\s+ADD\s+MEMBER\s+(\S+)", I)).Success)
                server.AlterLogin(Name(m.Groups[1].Value), null, null); // roles are not kept: every login may do everything
            else if ((m = Regex.Match(statement, @"^(BACKUP|RESTORE)\s+DATABASE\s+(\S+)\s+(?:TO|FROM)\s+DISK\s*=\s*N?'((?:[^']|'')*)'", I)).Success)
            {
                // As on Windows, '\' separates the folders of the backup file's path.
                string name = Name(m.Groups[2].Value), file = m.Groups[3].Value.Replace("''", "'").Replace('\\', '/');
                if (m.Groups[1].Value.Equals("BACKUP", StringComparison.OrdinalIgnoreCase)) server.Backup(name, file);
                else server.Restore(name, file);
            }
            else if (Regex.IsMatch(statement, @"^DBCC\s+SHRINK(FILE|DATABASE)\b", I))
                NonQuery("VACUUM");
            else if (Regex.IsMatch(statement, @"^OPEN\s+SYMMETRIC\s+KEY\b", I))
                symmetricKeyOpen = true;
            else if (Regex.IsMatch(statement, @"^CLOSE\s+(ALL\s+)?SYMMETRIC\s+KEYS?\b", I))
                symmetricKeyOpen = false;
            else if (Regex.IsMatch(statement, @"^(SET\s+(?!@)|PRINT\b)", I))
            {
                // session options and messages: nothing to do here
            }
            else if ((m = Regex.Match(statement, @"^DECLARE\s+(.+)$", I)).Success)
            {
                foreach (string declaration in TSql.SplitCommas(m.Groups[1].Value))
                {
                    var d = Regex.Match(declaration.Trim(), @"^@(\w+)\s+(?:AS\s+)?\w+(?:\s*\([^)]*\))?(?:\s*=\s*(.+))?$", I);
                    if (!d.Success) throw new SqlError(102, "Incorrect syntax near '" + declaration.Trim() + "'.", 15);
                    vars[d.Groups[1].Value.ToLowerInvariant()] = d.Groups[2].Success ? Scalar("SELECT " + d.Groups[2].Value, vars) : null;
                }
            }
            else if ((m = Regex.Match(statement, @"^SET\s+@(\w+)\s*=\s*(.+)$", I)).Success)
                vars[m.Groups[1].Value.ToLowerInvariant()] = Scalar("SELECT " + m.Groups[2].Value, vars);
            else if (Regex.IsMatch(statement, @"^SELECT\s+(TOP\s*\(?\s*\w+\s*\)?\s+)?@\w+\s*=(?!=)", I))
                AssignFromSelect(statement, vars);
            else
            {
                Query(w, statement, vars, doneToken);
                return;
            }
            w.Done(doneToken, MORE, 0, 0);
        }

        static string Name(string name)
        {
            return name.Trim().Trim(';').Trim('[', ']', '"');
        }

        /// <summary>SELECT @a = x, @b = y FROM ...: the variables take the last row's values.</summary>
        void AssignFromSelect(string statement, Dictionary<string, object> vars)
        {
            var targets = new List<string>();
            string query = Regex.Replace(statement, @"(?<=^\s*SELECT\s+(TOP\s*\(?\s*\w+\s*\)?\s+)?|,\s*)@(\w+)\s*=(?!=)", mm =>
            {
                targets.Add(mm.Groups[2].Value.ToLowerInvariant());
                return "";
            }, I);
            using (var reader = Command(query, vars).ExecuteReader())
                while (reader.Read())
                    for (int i = 0; i < targets.Count && i < reader.FieldCount; i++)
                        vars[targets[i]] = reader.IsDBNull(i) ? null : reader.GetValue(i);
        }

        object Scalar(string query, Dictionary<string, object> vars)
        {
            object value = Command(query, vars).ExecuteScalar();
            return value is DBNull ? null : value;
        }

        void NonQuery(string sql)
        {
            using (var command = db.CreateCommand())
            {
                command.CommandText = sql;
                command.ExecuteNonQuery();
            }
        }

        SqliteCommand Command(string statement, Dictionary<string, object> vars)
        {
            var command = db.CreateCommand();
            command.CommandText = TSql.Rewrite(statement);
            foreach (Match p in Regex.Matches(command.CommandText, @"@(\w+)"))
            {
                string name = p.Groups[1].Value;
                if (vars.TryGetValue(name, out object value) && !command.Parameters.Contains("@" + name))
                    command.Parameters.AddWithValue("@" + name, value ?? DBNull.Value);
            }
            return command;
        }

        /// <summary>Runs a statement in SQLite; rows go out as COLMETADATA and ROW tokens.</summary>
        void Query(TdsWriter w, string statement, Dictionary<string, object> vars, byte doneToken)
        {
            string verb = Regex.Match(statement, @"^\s*(\w+)").Groups[1].Value.ToUpperInvariant();
            int command = verb == "SELECT" ? 0xC1 : verb == "INSERT" ? 0xC3 : verb == "DELETE" ? 0xC4 : verb == "UPDATE" ? 0xC5 : 0;
            using (var sqlite = Command(statement, vars))
            using (var reader = sqlite.ExecuteReader())
            {
                if (reader.FieldCount == 0)
                {
                    bool counted = command > 0xC1 && reader.RecordsAffected >= 0;
                    w.Done(doneToken, MORE | (counted ? COUNT : 0), command, counted ? reader.RecordsAffected : 0);
                    return;
                }
                var names = new List<string>();
                var declared = new string[reader.FieldCount];
                var rows = new List<object[]>();
                for (int i = 0; i < reader.FieldCount; i++) names.Add(reader.GetName(i));
                while (reader.Read())
                {
                    var row = new object[reader.FieldCount];
                    reader.GetValues(row);
                    if (rows.Count == 0)
                        for (int i = 0; i < row.Length; i++) declared[i] = reader.GetDataTypeName(i);
                    rows.Add(row);
                }
                var types = names.Select((_, i) => ColumnType(declared[i], rows, i)).ToList();
                w.ColumnMetadata(names, types);
                foreach (var row in rows)
                {
                    w.Byte(0xD1);
                    for (int i = 0; i < row.Length; i++) types[i].WriteValue(w, row[i]);
                }
                w.Done(doneToken, MORE | COUNT, 0xC1, rows.Count);
            }
        }

        /// <summary>The TDS type of a result column, from the declared SQL type, else from its values.</summary>
        static TdsType ColumnType(string declared, List<object[]> rows, int column)
        {
            var values = rows.Select(r => r[column]).Where(v => v != null && !(v is DBNull)).ToList();
            bool wide = values.OfType<long>().Any(v => v < int.MinValue || v > int.MaxValue);
            switch ((declared ?? "").ToUpperInvariant())
            {
                case "BIGINT": return TdsType.Int(8);
                case "SMALLINT": return TdsType.Int(2);
                case "TINYINT": return TdsType.Int(1);
                case "INT": case "INTEGER": return TdsType.Int(wide ? 8 : 4);
                case "BIT": return TdsType.Bit;
                case "FLOAT": case "REAL": case "DOUBLE": return TdsType.Float;
                // DATE, SMALLDATETIME and DATETIME2 columns all go out as DATETIME here, so
                // clients see them as datetime rather than as their declared types.
                case "DATETIME": case "DATE": case "SMALLDATETIME": case "DATETIME2": return TdsType.DateTime;
                case "UNIQUEIDENTIFIER": return TdsType.Guid;
                case "MONEY": case "SMALLMONEY": return TdsType.Decimal(4);
                case "DECIMAL": case "NUMERIC":
                    // The scale comes from the most digits after the point among the values,
                    // capped at 10, rather than from the column's declared scale as in SQL Server.
                    return TdsType.Decimal((byte)Math.Min(10, values.Select(v => Convert.ToString(v, CultureInfo.InvariantCulture))
                        .Select(s => s.Contains('.') ? s.Length - s.IndexOf('.') - 1 : 0).DefaultIfEmpty(0).Max()));
                case "VARBINARY": case "BINARY": case "IMAGE": case "BLOB": case "TIMESTAMP": return TdsType.VarBinaryMax;
            }
            object first = values.FirstOrDefault();
            if (first is long) return TdsType.Int(wide ? 8 : 4);
            if (first is double) return TdsType.Float;
            if (first is byte[]) return TdsType.VarBinaryMax;
            return TdsType.NVarCharMax;
        }
    }
}
