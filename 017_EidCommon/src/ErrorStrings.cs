namespace EidCommon
{
    /// <summary>
    /// Texts of the database errors that go to the event log.
    /// </summary>
    public static class ErrorStrings
    {
        public static readonly string sqlServerConnectionFailed = "Die Verbindung zum SQL Server ist fehlgeschlagen: ";
        public static readonly string ErrorInsertingSystemLogParameters = "Fehler beim Schreiben in systemlog: Klasse {0}, Logger {1}, Meldung {2}, Applikationsserver {3}, Meldungscode {4}";
    }
}
