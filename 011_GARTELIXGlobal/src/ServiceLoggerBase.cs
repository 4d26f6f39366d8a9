/*
 * Writes messages to the Windows event log through one EventLog object shared by the class and
 * created on first use. The message type picks the entry type, and every failure, including a log
 * that cannot be created, is swallowed, so logging never throws to the caller.
 */
using System;
using System.Diagnostics;

namespace GARTELIX.Global
{
    public abstract class ServiceLoggerBase
    {

        #region private fields
        private static EventLog _eventLog;
        #endregion

        #region private methods
        private static void createEvenLogger()
        {
            // Local machine ('.') with the source FPVServerServiceLogger; the log name is left
            // empty.
            _eventLog = new EventLog(string.Empty, ".", "FPVServerServiceLogger");
        }

        /// <summary>
        /// Loggt einen Eintrag in den EventLog 
        /// </summary>
        /// <param name="erText"></param>
        /// <param name="sourcePath"></param>
        /// <param name="type"></param>
        private static void setEvent(string erText, string sourcePath, Messages_CONST.MESSAGE_CODES type)
        {
            try
            {
                // Created lazily; if creation throws, the field stays null and the next call tries
                // again.
                if (_eventLog == null)
                {
                    try
                    {
                        createEvenLogger();
                    }
                    catch (Exception)
                    {
                        _eventLog = null;
                    }
                }
                if (_eventLog != null)
                {
                    EventLogEntryType eventType = EventLogEntryType.Information;
                    // 10 (SYSTEMMELDUNG and its aliases ERR and ERROR) becomes Error, 30 becomes
                    // Warning, and every other code becomes Information.
                    if (type == Messages_CONST.MESSAGE_CODES.SYSTEMMELDUNG)
                    {
                        eventType = EventLogEntryType.Error;
                    }
                    else if (type == Messages_CONST.MESSAGE_CODES.WARNMELDUNG)
                    {
                        eventType = EventLogEntryType.Warning;
                    }
                    _eventLog.WriteEntry(sourcePath + " -> " + erText, eventType, 0);
                }
                else
                {
                    // Caught by the outer handler just below, so a logger that cannot be built
                    // loses the message but never throws.
                    throw new Exception("Event-Logger konnte nicht initialisiert werden");
                }
            }
            catch (Exception)
            {
            }
        }
        #endregion

    }
}
