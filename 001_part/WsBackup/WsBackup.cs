using System;
using System.Data.SqlClient;
using System.IO;
using BRARENEX.SQLServerBackupRestore;
using GARTELIX.Global;
using VELVANOR.Utility;

/// <summary>
/// The web service's backup program: -backupdevice "FILE" -sqlinstancename INSTANCE -rawdbname
/// DATABASE backs the database up into FILE; the exit code is a GlobalStatics.WsBackupExitCode.
/// </summary>
static class WsBackup
{
    static int Main(string[] args)
    {
        VELVANORCommandLineArgParser parameters = new VELVANORCommandLineArgParser(args, true);
        string backupDevice = parameters["backupdevice"], instanceName = parameters["sqlinstancename"], databaseName = parameters["rawdbname"];
        if (string.IsNullOrEmpty(backupDevice) || string.IsNullOrEmpty(instanceName) || string.IsNullOrEmpty(databaseName))
            return (int)GlobalStatics.WsBackupExitCode.ERROR_INVALID_PARAM;
        if (File.Exists(backupDevice))
            return (int)GlobalStatics.WsBackupExitCode.ERROR_FILE_EXIST;

        // Signs in as the backup program does: the admin login with the first "ServerName" password that connects.
        string serverName = @"(local)\" + instanceName, adminUser = GlobalStatics.getSpecialData("AdminSQL");
        foreach (string password in GlobalStatics.getSpecialDataList("ServerName"))
        {
            try
            {
                using (SqlConnection connection = new SqlConnection(string.Format("Data Source={0}; User Id={1}; Password={2}; Connect Timeout=3;", serverName, adminUser, password)))
                    connection.Open();
            }
            catch
            {
                continue;
            }
            return new SqlServerBackup().CreateBackupToFile(serverName, false, adminUser, password, databaseName, backupDevice)
                ? (int)GlobalStatics.WsBackupExitCode.SUCCESS : (int)GlobalStatics.WsBackupExitCode.ERROR_SQL_COMMAND;
        }
        return (int)GlobalStatics.WsBackupExitCode.ERROR_SQL_COMMAND;
    }
}
