using System;

namespace FahrpruefungVerwaltung
{
    /// <summary>
    /// Tag für Zeilen für Sperren
    /// </summary>
    public class RowTag
    {
        /// <summary>
        /// Plain data holder with one lock entry per row, filled by getCurrentlyLockedRecords.
        /// </summary>
        public string Table;

        public int ID;

        public string Teilsystem;

        public string Username;

        public DateTime LockTime;
    }
}
