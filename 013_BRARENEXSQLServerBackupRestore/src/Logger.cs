using System;
using log4net;

namespace BRARENEX.SQLServerBackupRestore
{
    /// <summary>
    /// Log of the backup and restore steps, written through log4net as the program's
    /// configuration says.
    /// </summary>
    public static class Logger
    {
        private static readonly ILog log = LogManager.GetLogger(typeof(SqlServerBackup));

        public static void LogException(Exception ex)
        {
            log.Error(ex.Message, ex);
        }

        public static void LogActivity(string message)
        {
            log.Info(message);
        }
    }
}
