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
            /// Explicit values. ServiceLoggerBase maps them to event log entry types.
            /// </summary>
            SYSTEMMELDUNG = 10,
            DEBUGMELDUNG = 20,
            WARNMELDUNG = 30
        }
    }
}
