/*
 * Holds the German texts of the business layer's logged errors, a notice for the administrator and
 * the three states of signing-queue items. All texts are const, so their values are compiled into
 * each caller.
 */
namespace FahrpruefungVerwaltung
{
    /// <summary>
    /// Texts of the business layer's logged errors.
    /// </summary>
    public abstract class ErrorCodes
    {
        public const string NO_QUERY_FOR_KANDIDAT_FOUND = "Keine gespeicherte Prüfung zum Kandidaten gefunden";
        public const string NO_EXAM_FOR_KANDIDAT_FOUND = "Keine Prüfung zum Kandidaten gefunden";
        public const string ANZAHL_NICHT_DEMETERMINIERBAR = "Anzahl der Prüfungserstellungen nicht bestimmbar";
        public const string MODIFY_NOT_POSSIBLE = "Änderung nicht möglich";
        /// <summary>
        /// Used as first part, then id, then second part. With id 17 the text reads "Prüfung nicht
        /// gespeichert: PTheorie_ID 17 (keine Zeile geändert)"; the spaces at the part ends
        /// separate the id.
        /// </summary>
        public const string SERIAL_NOT_COPIED1 = "Prüfung nicht gespeichert: PTheorie_ID ";
        public const string SERIAL_NOT_COPIED2 = " (keine Zeile geändert)";
        public const string SERIAL_NOT_WRITTEN1 = "Fragenstandsdatum nicht gespeichert: PTheorie_ID ";
        public const string QUERY_NOT_GETTING = "Prüfung nicht lesbar: PTheorie_ID ";
        /// <summary>
        /// Placed around an answer, as in "Antwort 3 ist nicht Teil der Prüfung".
        /// </summary>
        public const string SERIAL_FROM_RESULT_NOT_AVAILABLE1 = "Antwort ";
        public const string SERIAL_FROM_RESULT_NOT_AVAILABLE2 = " ist nicht Teil der Prüfung";
        public const string QUERY_SERIAL_COMPARING_FAILED = "Vergleich von Prüfung und Ergebnis";
        public const string INVALID_DATA = "Ungültige Daten";
        public const string CYVEFEN_EXAM_RESULT_VALIDATION_FAILED = "Prüfungsergebnis ungültig";
        public const string PTHEORIE_NOT_DEMETERMINIERABLE = "Prüfungsmodell nicht bestimmbar";
    }

    /// <summary>
    /// Who a logged error is meant for.
    /// </summary>
    public abstract class BMCA_Message
    {
        public const string NOTIFY_PRV_ADMIN_MESSAGE = "Bitte den Administrator verständigen.";
    }

    /// <summary>
    /// States of the signing queue's items.
    /// </summary>
    public enum ObjectStates
    {
        /// <summary>
        /// Without explicit values these are 0, 1 and 2 in order, so inserting or reordering
        /// members changes every stored number.
        /// </summary>
        OBJSTATE_NEW,
        OBJSTATE_INPROGRESS,
        OBJSTATE_DONE
    }
}
