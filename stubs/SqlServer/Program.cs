// Stand-in for SQL Server (a plain stand-in, not the product; see the README): a small TDS server
// on 127.0.0.1 that keeps one SQLite file per database, with an SQL Browser (SSRP) reply so that
// 127.0.0.1\SQLEXPRESS resolves. Logins live in master's sql_logins table (sys.sql_logins).
//   dotnet SqlServer.dll [--port 14330] [--browser-port 1434] [--instance SQLEXPRESS]
//                        [--data DIR] [--schema FILE] [--login NAME=PASSWORD]... [--database NAME]...
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Security.Cryptography;
using System.Text;
using System.Threading;
using Microsoft.Data.Sqlite;

namespace SqlServerStandIn
{
    sealed class Server
    {
        public string Name = Environment.MachineName;
        public string DataDir;
        public string Schema;
        readonly object sync = new object();

        string PathOf(string database) { return Path.Combine(DataDir, database.ToLowerInvariant() + ".db"); }

        public bool Exists(string database) { return File.Exists(PathOf(database)); }

        public SqliteConnection Open(string database, SqliteOpenMode mode = SqliteOpenMode.ReadWrite)
        {
            return OpenFile(PathOf(database), mode);
        }

        static SqliteConnection OpenFile(string path, SqliteOpenMode mode)
        {
            var connection = new SqliteConnection(new SqliteConnectionStringBuilder { DataSource = path, Mode = mode, Pooling = false }.ToString());
            connection.Open();
            connection.CreateFunction("NEWID", () => Guid.NewGuid().ToString().ToUpperInvariant());
            return connection;
        }

        /// <summary>A new database; every database but master starts from the schema script.</summary>
        public void Create(string database)
        {
            lock (sync)
            {
                if (Exists(database)) throw new SqlError(1801, "Database '" + database + "' already exists. Choose a different database name.");
                using (var connection = Open(database, SqliteOpenMode.ReadWriteCreate))
                {
                    if (database.Equals("master", StringComparison.OrdinalIgnoreCase) || Schema == null) return;
                    foreach (string statement in TSql.Split(File.ReadAllText(Schema)))
                        using (var command = connection.CreateCommand())
                        {
                            command.CommandText = TSql.Rewrite(statement);
                            command.ExecuteNonQuery();
                        }
                }
            }
        }

        public void Drop(string database)
        {
            if (!Exists(database)) throw new SqlError(3701, "Cannot drop the database '" + database + "', because it does not exist or you do not have permission.");
            File.Delete(PathOf(database));
        }

        /// <summary>BACKUP DATABASE ... TO DISK: the backup file is a copy of the database's SQLite file.</summary>
        public void Backup(string database, string file)
        {
            if (!Exists(database)) throw new SqlError(911, "Database '" + database + "' does not exist. Make sure that the name is entered correctly.");
            lock (sync)
            {
                // An existing backup file is replaced on every BACKUP in this stub, unlike SQL
                // Server, which by default appends a new backup set to a file that already exists.
                File.Delete(file);
                using (var source = Open(database))
                using (var target = OpenFile(file, SqliteOpenMode.ReadWriteCreate))
                    source.BackupDatabase(target);
            }
        }

        /// <summary>RESTORE DATABASE ... FROM DISK: the database becomes the copy in the backup file.</summary>
        public void Restore(string database, string file)
        {
            if (!File.Exists(file)) throw new SqlError(3201, "Cannot open backup device '" + file + "'. Operating system error 2(The system cannot find the file specified.).");
            // Only the 16-byte SQLite header is checked here, so a backup file written by SQL
            // Server itself is rejected with error 3241 rather than restored.
            var header = new byte[16];
            using (var stream = File.OpenRead(file)) stream.Read(header, 0, header.Length);
            if (Encoding.ASCII.GetString(header) != "SQLite format 3\0")
                throw new SqlError(3241, "The media family on device '" + file + "' is incorrectly formed. SQL Server cannot process this media family.");
            lock (sync)
            {
                using (var source = OpenFile(file, SqliteOpenMode.ReadOnly))
                using (var target = Open(database, SqliteOpenMode.ReadWriteCreate))
                    source.BackupDatabase(target);
            }
        }

        static string Hash(string password)
        {
            return Convert.ToHexString(SHA256.HashData(Encoding.UTF8.GetBytes(password)));
        }

        int Logins(string sql, string name, string password = null, bool? disabled = null)
        {
            using (var master = Open("master"))
            using (var command = master.CreateCommand())
            {
                command.CommandText = sql;
                command.Parameters.AddWithValue("@name", name);
                command.Parameters.AddWithValue("@hash", password == null ? DBNull.Value : Hash(password));
                command.Parameters.AddWithValue("@disabled", disabled == null ? DBNull.Value : disabled.Value);
                return command.ExecuteNonQuery();
            }
        }

        public void SetLogin(string name, string password)
        {
            Logins("INSERT OR REPLACE INTO sql_logins(name, password_hash, is_disabled) VALUES (lower(@name), @hash, 0)", name, password);
        }

        public void CreateLogin(string name, string password)
        {
            if (Logins("INSERT OR IGNORE INTO sql_logins(name, password_hash, is_disabled) VALUES (lower(@name), @hash, 0)", name, password) == 0)
                throw new SqlError(15025, "The server principal '" + name + "' already exists.");
        }

        /// <summary>ALTER LOGIN: a new password, ENABLE or DISABLE (null leaves that part as it is).</summary>
        public void AlterLogin(string name, string password, bool? disabled)
        {
            if (Logins("UPDATE sql_logins SET password_hash = coalesce(@hash, password_hash), is_disabled = coalesce(@disabled, is_disabled) WHERE name = lower(@name)", name, password, disabled) == 0)
                throw new SqlError(15151, "Cannot alter the login '" + name + "', because it does not exist or you do not have permission.");
        }

        public void DropLogin(string name)
        {
            if (Logins("DELETE FROM sql_logins WHERE name = lower(@name)", name) == 0)
                throw new SqlError(15151, "Cannot drop the login '" + name + "', because it does not exist or you do not have permission.");
        }

        /// <summary>True for an enabled login with that password.</summary>
        public bool CheckLogin(string name, string password)
        {
            using (var master = Open("master"))
            using (var command = master.CreateCommand())
            {
                command.CommandText = "SELECT password_hash FROM sql_logins WHERE name = lower(@name) AND is_disabled = 0";
                command.Parameters.AddWithValue("@name", name);
                return Hash(password) == command.ExecuteScalar() as string;
            }
        }
    }

    static class Program
    {
        static int Main(string[] args)
        {
            Encoding.RegisterProvider(CodePagesEncodingProvider.Instance);
            var server = new Server { DataDir = Path.GetFullPath("sqldata") };
            int port = 14330, browserPort = 1434;
            string instance = "SQLEXPRESS";
            var logins = new List<string>();
            var databases = new List<string>();
            for (int i = 0; i + 1 < args.Length; i += 2)
            {
                string value = args[i + 1];
                switch (args[i])
                {
                    case "--port": port = int.Parse(value); break;
                    case "--browser-port": browserPort = int.Parse(value); break;
                    case "--instance": instance = value; break;
                    case "--data": server.DataDir = Path.GetFullPath(value); break;
                    case "--schema": server.Schema = Path.GetFullPath(value); break;
                    case "--login": logins.Add(value); break;
                    case "--database": databases.Add(value); break;
                    default: Console.Error.WriteLine("unknown option " + args[i]); return 2;
                }
            }
            Directory.CreateDirectory(server.DataDir);
            if (!server.Exists("master")) server.Create("master");
            using (var master = server.Open("master"))
            using (var command = master.CreateCommand())
            {
                command.CommandText = "CREATE TABLE IF NOT EXISTS sql_logins(name TEXT PRIMARY KEY, password_hash TEXT, is_disabled BIT NOT NULL DEFAULT 0)";
                command.ExecuteNonQuery();
            }
            foreach (string login in logins)
            {
                int eq = login.IndexOf('=');
                server.SetLogin(login.Substring(0, eq), login.Substring(eq + 1));
            }
            foreach (string database in databases)
                if (!server.Exists(database)) server.Create(database);

            var browser = new Thread(() => Browser(browserPort, instance, port)) { IsBackground = true };
            browser.Start();
            // Only the loopback address is listened on, so clients on other machines cannot
            // connect, unlike SQL Server, whose TCP listener can serve every interface.
            var listener = new TcpListener(IPAddress.Loopback, port);
            listener.Start();
            Console.WriteLine("SQL Server stand-in on 127.0.0.1:" + port + " (instance " + instance + "), data in " + server.DataDir);
            while (true)
            {
                var client = listener.AcceptTcpClient();
                client.NoDelay = true;
                new Thread(new Session(server, client).Run) { IsBackground = true }.Start();
            }
        }

        /// <summary>SQL Browser (SSRP): answers an instance query with the TCP port.</summary>
        static void Browser(int browserPort, string instance, int port)
        {
            try
            {
                // The browser also binds loopback only and always answers with the same fixed
                // version, unlike SQL Server Browser, which listens on every interface.
                using (var udp = new UdpClient(new IPEndPoint(IPAddress.Loopback, browserPort)))
                {
                    string answer = "ServerName;" + Environment.MachineName + ";InstanceName;" + instance + ";IsClustered;No;Version;15.0.2000.5;tcp;" + port + ";;";
                    byte[] text = Encoding.ASCII.GetBytes(answer);
                    var reply = new byte[text.Length + 3];
                    reply[0] = 0x05;
                    reply[1] = (byte)text.Length;
                    reply[2] = (byte)(text.Length >> 8);
                    Buffer.BlockCopy(text, 0, reply, 3, text.Length);
                    while (true)
                    {
                        var from = new IPEndPoint(IPAddress.Any, 0);
                        byte[] request = udp.Receive(ref from);
                        if (request.Length == 0 || request[0] < 2 || request[0] > 4) continue;
                        if (request[0] == 4 && !Encoding.ASCII.GetString(request, 1, request.Length - 1).TrimEnd('\0').Equals(instance, StringComparison.OrdinalIgnoreCase)) continue;
                        udp.Send(reply, reply.Length, from);
                    }
                }
            }
            catch (Exception e)
            {
                Console.Error.WriteLine("SQL Browser on UDP " + browserPort + " not started: " + e.Message);
            }
        }
    }
}
