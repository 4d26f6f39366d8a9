namespace FahrpruefungVerwaltung.Global
{
    /// <summary>
    /// SQL of the business layer's exam and subsystem queries; the callers append their WHERE
    /// clauses and parameters.
    /// </summary>
    public abstract class Globals
    {
        /// <summary>The subsystem name of a mobile exam PC, and the mark an inactive one's key gets.</summary>
        public const string MOBIL_PPC_WORKSTATION = "MOBIL_PPC";
        public const string PPC_INAKTIV = "_INAKTIV";

        public const string SELECT_STRING_PTEILSYSTEM = "SELECT PT_ID, PT_ID AS ID, Name, TeilSystem_Kennung, Komponenten_Version, InstalledSince, Abgleich, Online, PCKontakt FROM TeilSysteme";
        public const string UPDATE_STRING_TEILSYSTEM = "UPDATE TeilSysteme SET Komponenten_Version = @strversnr";
        public const string UPDATE_STRING_TEILSYSTEMONLINE = "UPDATE TeilSysteme SET Komponenten_Version = @strversnr, Online = @prisonline, PCKontakt = @pckontakt";
        public const string INSERT_STRING_PTEILSYSTEM = "INSERT INTO TeilSysteme (Name, TeilSystem_Kennung, Komponenten_Version, InstalledSince, Online, PCKontakt) VALUES (@vchPCName, @vchkennung, @strversnr, GETDATE(), @prisonline, @pckontakt)";

        public const string UPDATE_STRING_PPRUEFUNGTHEORIE = "UPDATE Pruefung_Theorie";
        public const string UPDATE_STRING_PRUEFUNGTHEORIE = "UPDATE Pruefung_Theorie";
        public const string SELECT_STRING_PPRUEFUNGTHEORIE_FINGERPRINT = "SELECT PruefPcGUID FROM Pruefung_Theorie WHERE PTheorie_ID = @iptid";
        /// <summary>Exams with their applicant (alias pfs) and their exam date.</summary>
        public const string SELECT_STRING_PRUEFUNG_THEORIE = "SELECT pt.*, pfs.Vorname, pfs.Nachname FROM Pruefung_Theorie pt JOIN Antrag_Kandidat_Personenstammdaten pfs ON pfs.Antragsnummer = pt.Antragsnummer";
        public const string SELECT_STRING_PRUEFUNG_THEORIE_FORPEXPORT_DATE = "SELECT pt.* FROM Pruefung_Theorie pt JOIN Pruefungstermin t ON t.PT_ID = pt.PT_ID WHERE t.PTDatum >= @pptdatumvon AND t.PTDatum <= @pptdatumbis";
        public const string SELECT_STRING_PPRUEFUNG = "SELECT * FROM Pruefung_Theorie";
        public const string SELECT_STRING_PVERKEHRSKLASSE = "SELECT * FROM Klassen";
        public const string SELECT_STRING_PRUEFUNGTERMIN = "SELECT * FROM Pruefungstermin";
        public const string SELECT_STRING_PRUEFUNGTERMIN_CURRENT = "SELECT * FROM Pruefungstermin WHERE CAST(PTDatum AS DATE) = CAST(GETDATE() AS DATE)";
        public const string SELECT_STRING_PRUEFUNGSSTELLE = "SELECT * FROM Pruefstelle";

        /// <summary>The upload of the system log is done: its rows are marked uploaded.</summary>
        public const string UPDATE_STRING_SYSTEM_LOG = "UPDATE systemlog SET PSUpload = 1 WHERE PSUpload = 0";

        public const string SELECT_STRING_STANDORT = "SELECT Typ, Standort FROM Standort";
        public const string DELETE_STRING_STANDORT = "DELETE FROM Standort";
        /// <summary>The caller appends one "(@typ, @value)" row per location.</summary>
        public const string INSERT_STRING_STANDORT = "INSERT INTO Standort (Typ, Standort) VALUES ";
    }
}
