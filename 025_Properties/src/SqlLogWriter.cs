/*
 * Reads the database name, a load-limit flag and a maximum database size from the application
 * settings, then opens a SQL Server connection for queries against a settings table. The
 * constructor runs these steps in a fixed order. The name is read first because every connection
 * string is built from it. When the limit is enabled, reading the size queries the database, which
 * opens the shared connection as a side effect. Otherwise the connection is opened at the end of
 * the constructor, and the later query methods reuse that one connection.
 */
using System;
using System.Configuration;
using System.Data.SqlClient;
using GARTELIX.Global;

internal sealed class SqlLogWriter
{
    #region Membervariablen
    private string databaseName = default;
    private bool loadLimitEnabled = default;
    /// <summary>
    /// Stays 0 when the load limit is disabled, because it is set only in that branch of the
    /// constructor.
    /// </summary>
    private int maxSizeInMb = default;

    #endregion

    /// <summary>
    /// Created lazily by OpenConnection and replaced there when a fallback server is used.
    /// </summary>
    private SqlConnection connection = default;

    #region Konstruktor
    public SqlLogWriter()
    {
        // Must come before any connection is opened, since OpenConnection builds the connection
        // string from this name.
        SetDatabaseName(ReadDatabaseName());
        SetLoadLimitEnabled(LoadLimitEnabled());
        if (IsLoadLimitEnabled())
        {
            // Reading the size calls GetRecordCount, which goes through GetConnection and so opens
            // the connection here already.
            SetMaxSizeInMb(ReadMaxDatabaseSizeInMb());
        }

        // False when the size read above has already opened the connection, so it is not opened a
        // second time.
        if (connection is null)
        {
            OpenConnection();
        }
    }
    private string GetDatabaseName()
    {
        return databaseName;
    }

    #endregion

    private void SetDatabaseName(string value)
    {
        databaseName = value;
    }
    private bool IsLoadLimitEnabled()
    {
        return loadLimitEnabled;
    }
    private void SetLoadLimitEnabled(bool value)
    {
        loadLimitEnabled = value;
    }
    private int GetMaxSizeInMb()
    {
        return maxSizeInMb;
    }
    private void SetMaxSizeInMb(int value)
    {
        maxSizeInMb = value;
    }
    #region Public_Methods
    /// <summary>
    /// Verbindung erstellen auf dieser Datenbank
    /// </summary>
    private SqlConnection GetConnection()
    {
        return OpenConnection();
    }
    /// <summary>
    /// Reuses the existing connection and opens it only when it is Closed or Broken. If that open
    /// fails, it tries the entries from getSpecialDataList in order and keeps the first one that
    /// opens.
    /// </summary>
    private SqlConnection OpenConnection()
    {
        if (connection is null) 
            connection = new SqlConnection(GlobalStatics.getDefaultTemplate_GARTELIX(GetDatabaseName(), null));
        if (connection.State == System.Data.ConnectionState.Closed || connection.State == System.Data.ConnectionState.Broken)
        {
            try
            {
                connection.Open();
            }
            catch
            {
                // nachdem die angegebene Datenbank offenbar nicht angesprochen werden kann, 
                // versuchen wir die anderen Datenbanken (ohne Filter)
                foreach (var item in GlobalStatics.getSpecialDataList("Data Source=sqlserver.example;uid=<user>;pwd=<password>;"))
                {
                    try
                    {
                        connection = new SqlConnection(GlobalStatics.getDefaultTemplate_GARTELIX(GetDatabaseName(), item));
                        connection.Open();
                        break;
                    }
                    catch
                    {
                        // nicht erreichbare Server ignorieren
                    }
                }
            }
        }
        return connection;
    }

    /// <summary>
    /// A missing or unreadable key yields null.
    /// </summary>
    private string ReadDatabaseName()
    {
        string val;

        AppSettingsReader ap = new AppSettingsReader();
        try
        {
            val = (string)ap.GetValue("MyKey", typeof(string));
        }
        catch
        {
            val = default;
        }
        return val;
    }

    /// <summary>
    /// If the setting is missing or not a bool, this returns true, so the limit is on unless it is
    /// explicitly configured off.
    /// </summary>
    public static bool LoadLimitEnabled()
    {
        bool val;

        AppSettingsReader ap = new AppSettingsReader();
        try
        {
            val = (bool)ap.GetValue("KannMirAuchAlsDBServerDienen", typeof(bool));
        }
        catch
        {
            val = true;
        }
        return val;
    }

    #endregion

    private int ReadMaxDatabaseSizeInMb()
    {
        int val;

        AppSettingsReader ap = new AppSettingsReader();
        try
        {
            val = (int)ap.GetValue("MAXIMALE_DATENBANKGROESSE_IN_MB", typeof(int));

            // The smaller of the configured and stored limits is used, e.g. 50000 configured and
            // 20000 stored gives 20000. A missing or unreadable stored value (0) is ignored.
            int iH = GetRecordCount();
            if (iH > 0 && iH < val)
                val = iH;
        }
        catch
        {
            // Reached only when the configuration value cannot be read, because GetRecordCount
            // handles its own errors.
            val = 99000;
        }
        return val;
    }

    #region "Hilfsfunktionen"
    #region "Parameter in DB gespeichert"
    /// <summary>
    /// Returns 0 when the query fails, when no row matches (the null scalar makes ToString throw),
    /// or when the stored text is not an integer.
    /// </summary>
    public int GetRecordCount()
    {
        SqlCommand cmd = new SqlCommand("SELECT Einstellung FROM Sync_Globals_Settings_Sicherung " +
              " WHERE (VariableName=@variableName)", GetConnection());
        cmd.Parameters.AddWithValue("@variableName", GlobalStatics.SYSPARAM_maximum_database_size_in_MB);

        try
        {
            return int.Parse(cmd.ExecuteScalar().ToString());

        }
        catch
        {
            return 0;
        }
    }
    /// <summary>
    /// Uses the connection field directly rather than GetConnection, so it depends on the
    /// constructor having opened it. The proposal parameter is 0 when the limit is disabled. On
    /// failure, the SQL text is put in front of the error message, and the original exception is
    /// not attached.
    /// </summary>
    public void InsertLogEntry()
    {
        string strSql = "SELECT TOP 1 wert FROM Sync_Globals_Settings_Sicherung WHERE (VariableName=@variableName) AND wert<=@proposal" +
            " AND teilsystem=@teilsystem ORDER BY wert DESC";
        SqlCommand cmd = new SqlCommand(strSql, connection);
        cmd.Parameters.AddWithValue("@proposal", GetMaxSizeInMb().ToString());
        cmd.Parameters.AddWithValue("@variableName", GlobalStatics.SYSPARAM_maximum_database_size_in_MB);
        cmd.Parameters.AddWithValue("@teilsystem", GlobalStatics.SYSPARAM_TEILSYSTEME.undefiniertes_Teilsystem.ToString());

        try
        {
            _ = cmd.ExecuteNonQuery();
        }
        catch (Exception e)
        {
            throw new Exception(strSql + " AUSFÜHRUNGSFEHLER " + e.Message);
        }
    }
    #endregion
    #endregion
}
