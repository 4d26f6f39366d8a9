/*
 * Message-type codes, message texts, and the business layer's SQL text with its parameter names,
 * all as constants. Several SQL strings are fragments that have to be concatenated in a set order.
 * Parameter names in the SQL have matching constants in SQL_QUERIES, except the @var parameters of
 * PM_KLASSE_CHECK. ServiceLoggerBase maps the message codes onto event-log entry types.
 */
namespace GARTELIX.Global
{
    /// <summary>
    /// Konstantenenklasse für Messages_CONST
    /// </summary>
    public abstract class Messages_CONST
    {
        /// <summary>
        /// Stellt die unterstützen Nachrichten - Typen dar
        /// </summary>
        public enum MESSAGE_CODES
        {
            /// <summary>
            /// The aliases below share these numbers, so code comparing by value treats ERR, ERROR
            /// and SYSTEMMELDUNG alike, and ToString() of 10 may return any of those names.
            /// </summary>
            SYSTEMMELDUNG = 10,
            DEBUGMELDUNG = 20,
            WARNMELDUNG = 30,
            // The names the web service and its business layer use.
            ERR = SYSTEMMELDUNG,
            ERROR = SYSTEMMELDUNG,
            DEBUG = DEBUGMELDUNG,
            WARNING = WARNMELDUNG,
            CODE_30 = WARNMELDUNG,
            /// <summary>
            /// Values 40 and 50 have no older name; ServiceLoggerBase writes them, like
            /// DEBUGMELDUNG, as Information entries.
            /// </summary>
            CRITICAL_ERROR = 40,
            STACKDUMP = 50
        }

        public const string ERROR_CODE_SEPERATOR = " : ";
        /// <summary>
        /// Holds the same text as ExceptionStackTracePartition on the next line, so either name
        /// produces the same output.
        /// </summary>
        public const string ERROR_CALLSTACK_PARTITION = " | Stack: ";
        public const string ExceptionStackTracePartition = " | Stack: ";
        /// <summary>Special-data key of the phrase that encodes image file names.</summary>
        public const string XML_KEY_WORD = "XML_KEY_WORD";
        /// <summary>The exam status (lower case) that adds the scoring to UPDATE_PRUEFUNG_THEORIE.</summary>
        public const string CLOSED = "closed";
        /// <summary>
        /// Plain strings; they are not tied to the methods they name, so renaming a method leaves
        /// them unchanged.
        /// </summary>
        public const string METHOD_SAVE_EXAM_RESULT_IN_DATABASE = "Business.SaveExamResultInDatabase";
        public const string METHOD_UPDATE_PRUEFUNG_THEORIE = "Business.updatePruefung_Theorie";
        public const string DATA_SET_THEORIE_QUESTION_RESULT = "Theorie_Fragen_Auswertung";
        public const string ERROR_UPDATE_SAVE_EXAM_RESULT = "Die Antwort wurde nicht geändert.";
        public const string ERROR_INSERT_SAVE_EXAM_RESULT = "Die Antwort wurde nicht gespeichert.";
        /// <summary>
        /// These three end in ': ' so that detail text can be appended directly.
        /// </summary>
        public const string SQL_DEADLOCK_MESSAGE = "SQL-Fehler: ";
        public const string EXCEPTION_UPDATE_PRUEFUNG_THEORIE = "Fehler beim Speichern der Prüfung: ";
        public const string ERROR_UPDATE_PRUEFUNG_THEORIE = "Die Prüfung wurde nicht gespeichert: ";

        /// <summary>
        /// SQL of the business layer and its parameter names.
        /// </summary>
        public abstract class SQL_QUERIES
        {
            /// <summary>
            /// Names include the @ and must equal those written in the SQL text below, since
            /// SqlClient binds parameters by name.
            /// </summary>
            public const string ID_THEORIE = "@idTheorie";
            public const string ID_FRAGETEXT = "@idFragetext";
            public const string DGS_DELLTA_TIME_MS = "@deltaTimeMs";
            public const string VIDEO_MP4_NAME = "@mp4Name";
            public const string VIDEO_WEBM_NAME = "@webmName";
            public const string VIDEO_MP4_CHECKSUM = "@mp4Checksum";
            public const string VIDEO_WEBM_CHECKSUM = "@webmChecksum";
            public const string FRAGE_TEIL_IDENTIFIER = "@frageTeil";
            /// <summary>The table whose Fragetext_ID and DeltaTimeMs identify a DGS video.</summary>
            public const string VIDEO_INFO_CHECK = "DgsVideoInfo";
            /// <summary>
            /// INSERT and UPDATE take the same eight parameters; the UPDATE finds its row by
            /// Fragetext_ID and DeltaTimeMs and changes every other column, PTheorie_ID included.
            /// </summary>
            public const string INSERT_DGS_VIDEO_INFOS = "INSERT INTO DgsVideoInfo (PTheorie_ID, Fragetext_ID, DeltaTimeMs, Mp4Name, WebmName, Mp4Checksum, WebmChecksum, FrageTeil) VALUES (@idTheorie, @idFragetext, @deltaTimeMs, @mp4Name, @webmName, @mp4Checksum, @webmChecksum, @frageTeil)";
            public const string UPDATE_DGS_VIDEO_INFOS = "UPDATE DgsVideoInfo SET PTheorie_ID = @idTheorie, Mp4Name = @mp4Name, WebmName = @webmName, Mp4Checksum = @mp4Checksum, WebmChecksum = @webmChecksum, FrageTeil = @frageTeil WHERE Fragetext_ID = @idFragetext AND DeltaTimeMs = @deltaTimeMs";
            /// <summary>QueryReturnsTrue binds @var1.. = model id, topic group id, model version.</summary>
            public const string PM_KLASSE_CHECK = "SELECT 1 FROM PM_Klasse WHERE Pruefungsmodell_ID = @var1 AND Themagruppe_ID = @var2 AND Pruefungsmodell_Version = @var3";

            public const string ZEITPUNKT = "@zeitpunkt";
            public const string METHODE = "@methode";
            public const string MESSAGE_TYP = "@messageTyp";
            public const string DATENSATZ = "@datensatz";
            public const string FEHLER_BESCHREIBUNG = "@fehlerBeschreibung";
            public const string FEHLER_STACKTRACE = "@fehlerStacktrace";
            public const string INSERT_SYSTEMLOG = "INSERT INTO systemlog (meldungszeitpunkt, klasse, thread, logger, meldung, applserver, meldungscode) VALUES (@zeitpunkt, @methode, '-', @messageTyp, @datensatz, @fehlerBeschreibung, @fehlerStacktrace)";

            public const string VORNAME = "@vorname";
            public const string ZUNAME = "@zuname";
            public const string ID_KANDIDAT = "@idKandidat";
            public const string BPK = "@bpk";
            /// <summary>
            /// Both ID and BPK must match; with a differing BPK no row changes and no error is
            /// raised.
            /// </summary>
            public const string UPDATE_FPVBENUTZER = "UPDATE FPV_Benutzer SET Vorname = @vorname, Zuname = @zuname WHERE ID = @idKandidat AND BPK = @bpk";

            public const string ANTRAGSNACHWEISE = "@antragsnachweise";
            public const string ANMELDEDATUM = "@anmeldedatum";
            public const string ANTRAGSNUMMER = "@antragsnummer";
            public const string UPDATE_ANTRAG = "UPDATE Antrag SET Nachweise = @antragsnachweise, Anmeldedatum = @anmeldedatum WHERE Antragsnummer = @antragsnummer";

            public const string ID_FRAGE = "@idFrage";
            public const string ID_FRAGE_ANTWORT = "@idFrageAntwort";
            public const string FRAGE_ID = "@frageId";
            public const string FRAGE_VERSION = "@frageVersion";
            public const string FRAGEN_VERSION = "@fragenVersion";
            public const string FRAGEN_DAUER = "@fragenDauer";
            public const string MAXPUNKTE = "@maxPunkte";
            public const string PERSON_ANTWORT_A = "@personAntwortA";
            public const string PERSON_ANTWORT_B = "@personAntwortB";
            public const string PERSON_ANTWORT_C = "@personAntwortC";
            public const string PERSON_ANTWORT_D = "@personAntwortD";
            /// <summary>0 when the exam already holds an answer to the question, else no row.</summary>
            public const string SELECT_THEORIE_FRAGEN_AUSWERTUNG = "SELECT 0 FROM Theorie_Fragen_Auswertung WHERE Frage_ID = @idFrage AND PTheorie_ID = @idTheorie";
            public const string UPDATE_THEORIE_FRAGEN_AUSWERTUNG = "UPDATE Theorie_Fragen_Auswertung SET ";
            public const string UPDATE_SET_ANTWORT_A = "AntwortA = @personAntwortA, ";
            public const string UPDATE_SET_ANTWORT_B = "AntwortB = @personAntwortB, ";
            public const string UPDATE_SET_ANTWORT_C = "AntwortC = @personAntwortC, ";
            public const string UPDATE_SET_ANTWORT_D = "AntwortD = @personAntwortD, ";
            public const string UPDATE_SET_FRAGEN_DAUER = "Dauer = @fragenDauer, ";
            public const string UPDATE_SET_MAX_PUNKTE = "MaxPunkte = @maxPunkte, ";
            public const string UPDATE_SET_DAUER_ANTWORT = "Antwortzeitpunkt = GETDATE() WHERE Frage_ID = @idFrage AND PTheorie_ID = @idTheorie";
            public const string GET_ID_FRAGE_ANTWORT = "SELECT ID FROM Frage_Antwort WHERE Frage_ID = @frageId AND Version = @frageVersion";
            /// <summary>
            /// Ends in a space so INSERT_THEORIE_FRAGEN_AUSWERTUNG_VALUES can be appended directly;
            /// the eleven columns pair with the eleven values by position, and Antwortzeitpunkt
            /// gets GETDATE().
            /// </summary>
            public const string INSERT_THEORIE_FRAGEN_AUSWERTUNG = "INSERT INTO Theorie_Fragen_Auswertung (PTheorie_ID, Frage_ID, Frage_Version, FrageAntwort_ID, AntwortA, AntwortB, AntwortC, AntwortD, Dauer, MaxPunkte, Antwortzeitpunkt) ";
            public const string INSERT_THEORIE_FRAGEN_AUSWERTUNG_VALUES = "VALUES (@idTheorie, @idFrage, @fragenVersion, @idFrageAntwort, @personAntwortA, @personAntwortB, @personAntwortC, @personAntwortD, @fragenDauer, @maxPunkte, GETDATE())";

            public const string BEGINN = "@beginn";
            public const string ENDE = "@ende";
            public const string STATUS = "@status";
            public const string XML_FULLTEXT = "@xmlFulltext";
            public const string UPDATE_PRUEFUNG_THEORIE = "UPDATE Pruefung_Theorie SET PTBegin = @beginn, PTEnde = @ende, Dauer = @fragenDauer, FKStatus = @status, pruefungXML = @xmlFulltext";
            public const string UPDATE_WERTUNG = ", Wertungsdatum = GETDATE()";
            public const string UPDATE_WHERE_PRUEFUNG_THEORIE = " WHERE PTheorie_ID = @idTheorie";
        }
    }
}
