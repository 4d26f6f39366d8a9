// Stand-in for SQL Server Management Objects (a plain stand-in, not the product; see the README):
// the server connection, opened through System.Data.SqlClient.
using System.Collections.ObjectModel;
using System.Data.SqlClient;

namespace Microsoft.SqlServer.Management.Common
{
    public class ServerConnection
    {
        private SqlConnection connection;

        public string ServerInstance { get; set; }
        public bool LoginSecure { get; set; }
        public string Login { get; set; }
        public string Password { get; set; }

        public bool IsOpen
        {
            get { return connection != null && connection.State == System.Data.ConnectionState.Open; }
        }

        /// <summary>The connection to master; opened on first use, as SMO does.</summary>
        public SqlConnection SqlConnectionObject
        {
            get
            {
                if (!IsOpen) Connect();
                return connection;
            }
        }

        public void Connect()
        {
            var builder = new SqlConnectionStringBuilder { DataSource = ServerInstance, InitialCatalog = "master", Pooling = false };
            if (LoginSecure) builder.IntegratedSecurity = true;
            else { builder.UserID = Login; builder.Password = Password; }
            connection = new SqlConnection(builder.ConnectionString);
            connection.Open();
        }

        public void Disconnect()
        {
            if (connection != null) connection.Close();
        }

        public int ExecuteNonQuery(string sqlCommand)
        {
            using (var command = new SqlCommand(sqlCommand, SqlConnectionObject))
                return command.ExecuteNonQuery();
        }
    }
}

namespace Microsoft.SqlServer.Management.Sdk.Sfc
{
    /// <summary>Objects of a server by name (or position), as the management collections give them.</summary>
    public class NamedCollection<T> : KeyedCollection<string, T>
    {
        private readonly System.Func<T, string> nameOf;

        public NamedCollection(System.Func<T, string> nameOf) : base(System.StringComparer.OrdinalIgnoreCase) { this.nameOf = nameOf; }

        protected override string GetKeyForItem(T item) { return nameOf(item); }

        /// <summary>The object of that name, or null.</summary>
        public new T this[string name]
        {
            get { return Contains(name) ? base[name] : default(T); }
        }
    }
}
