// Stand-in for SQL Server (a plain stand-in, not the product; see the README): a small TDS server
// on 127.0.0.1 that keeps one SQLite file per database, with an SQL Browser (SSRP) reply so that
// 127.0.0.1\SQLEXPRESS resolves.
//   dotnet SqlServer.dll [--port 14330] [--browser-port 1434] [--instance SQLEXPRESS]
//                        [--data DIR] [--schema FILE] [--login NAME=PASSWORD]... [--database NAME]...
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Net.Sockets;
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
            var connection = new SqliteConnection(new SqliteConnectionStringBuilder { DataSource = PathOf(database), Mode = mode, Pooling = false }.ToString());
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

        public void SetLogin(string name, string password)
        {
            using (var master = Open("master"))
            using (var command = master.CreateCommand())
            {
                command.CommandText = "INSERT OR REPLACE INTO logins(name, password) VALUES (lower(@name), @password)";
                command.Parameters.AddWithValue("@name", name);
                command.Parameters.AddWithValue("@password", password);
                command.ExecuteNonQuery();
            }
        }

        public bool CheckLogin(string name, string password)
        {
            using (var master = Open("master"))
            using (var command = master.CreateCommand())
            {
                command.CommandText = "SELECT password FROM logins WHERE name = lower(@name)";
                command.Parameters.AddWithValue("@name", name);
                return password == command.ExecuteScalar() as string;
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
                command.CommandText = "CREATE TABLE IF NOT EXISTS logins(name TEXT PRIMARY KEY, password TEXT)";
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
