/*
 * Holds the private SQL texts and parameter names that the partial class Business uses for the
 * signing queue and Pruefung_Theorie. Each parameter name here matches a placeholder in one of the
 * statements, so renaming one means changing both.
 */
namespace FahrpruefungVerwaltung
{
    /// <summary>
    /// SQL and parameter names of Business.StoredExamQuery.cs.
    /// </summary>
    public partial class Business
    {
        private const string METHODE_NAME_TO_INDICATE = "Business";
        private const string PARAMETERNAME_PAT_NR = "@PatNr";
        private const string PARAMETERNAME_DOKUMENTENTYP = "@Dokumententyp";
        private const string PARAMETERNAME_PRUEFUNGSTHEORIE_ID = "@PruefungsTheorie_ID";
        private const string PARAMETERNAME_STATUS = "@Status";
        private const string PARAMETERNAME_PTHEORIE_ID = "@PTheorie_ID";
        private const string PARAMETERNAME_STORED_EXAM_QUERY = "@StoredExamQuery";
        private const string PARAMETERNAME_DT_FRAGENKATALOG = "@DtFragenkatalog";
        /// <summary>The item track of an exam's entry in the signing queue.</summary>
        private const string SIGNIERQUEUE_ITEM_TRACK_MASK = "EXAM_{0}";
        /// <summary>
        /// Gives at most one row: the Status of the entry with the highest ID for that item track.
        /// When there is no entry, it gives no row.
        /// </summary>
        private const string SELECT_COUNT_EXAM_FROM_ANTRAGS_NR = "SELECT TOP 1 Status FROM SignierQueue WHERE ItemTrack = @PatNr ORDER BY ID DESC";
        private const string SELECT_COUNT_PRUEFUNGERSTELLUNG = "SELECT COUNT(*) FROM Pruefungserstellung WHERE Antragsnummer = @Dokumententyp";
        private const string SELECT_COUNT_PRUEFUNGSTHEORIE_BY_STATUS = "SELECT COUNT(*) FROM Pruefung_Theorie WHERE PTheorie_ID = @PruefungsTheorie_ID AND Status = @Status";
        /// <summary>
        /// Overwrites ExamQuery of the one exam with that PTheorie_ID. When no row has that id,
        /// zero rows change.
        /// </summary>
        private const string INSERT_STORED_EXAM_QUERY = "UPDATE Pruefung_Theorie SET ExamQuery = @StoredExamQuery WHERE PTheorie_ID = @PTheorie_ID";
        private const string INSERT_FRAGENSTANDSDATUM = "UPDATE Pruefung_Theorie SET Fragenstandsdatum = @DtFragenkatalog WHERE PTheorie_ID = @PTheorie_ID";
        private const string SELECT_FRAGENSTANDSDATUM = "SELECT Fragenstandsdatum FROM Pruefung_Theorie WHERE PTheorie_ID = @PTheorie_ID";
        private const string SELECT_EXAM_QUERY = "SELECT ExamQuery FROM Pruefung_Theorie WHERE PTheorie_ID = @PTheorie_ID";
    }
}
