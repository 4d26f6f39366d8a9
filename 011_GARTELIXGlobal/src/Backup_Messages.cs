namespace GARTELIX.Global
{
    /// <summary>
    /// Texts of the web service's backup results. BACKUP_ERROR_RUNTIME_FAILED is also the
    /// special-data key of the result's first part.
    /// </summary>
    public abstract class Backup_Messages
    {
        public const string BACKUP_ERROR_RUNTIME_FAILED = "BACKUP_ERROR_RUNTIME_FAILED";
        public const string BACKUP_ERROR_TRANSACTION = " Ungültiger Transaktionsschlüssel.";
        public const string BACKUP_ERROR_UNC_PATH = " Die Datenbank liegt auf einer Netzwerkfreigabe.";
        public const string BACKUP_ERROR_FILE_LOCAL_EXIST = " Die Sicherungsdatei existiert bereits.";
        public const string BACKUP_ERROR_RUNTIME_WAITFORBACKUP = " Die Sicherung wurde nicht rechtzeitig fertig.";
        public const string BACKUP_ERROR_ARGUMENTS = " Ungültige Argumente des Sicherungsprogramms.";
        public const string BACKUP_ERROR_INSUFFICIENT_DISKSPACE = " Zu wenig Speicherplatz.";
        public const string BACKUP_ERROR_INSUFFICIENT_MEMORY = " Zu wenig Arbeitsspeicher.";
        public const string BACKUP_ERROR_SQL = " Fehler beim Sichern der Datenbank.";
        public const string BACKUP_ERROR_FILE = " Fehler beim Schreiben der Sicherungsdatei.";
        public const string COMMON_ERROR_NA = " Unbekannter Fehler.";
    }

    /// <summary>
    /// Special-data keys of validation messages.
    /// </summary>
    public abstract class Validation_Messages
    {
        public const string VALIDATION_ERROR_DBINDEPENDENT_GENERAL_UNKNOWN = "VALIDATION_ERROR_DBINDEPENDENT_GENERAL_UNKNOWN";
        public const string VALIDATION_ERROR_EXAM_RESULT_NO_REASON_FOR_FALSE_EXAM = "VALIDATION_ERROR_EXAM_RESULT_NO_REASON_FOR_FALSE_EXAM";
    }

    /// <summary>
    /// Special-data keys of the transaction keys that the web service checks.
    /// </summary>
    public abstract class SPECIALDATA_ID
    {
        public const string Db_Backup_Key = "Db_Backup_Key";
        public const string MigrationPack_Key = "MigrationPack_Key";
    }
}
