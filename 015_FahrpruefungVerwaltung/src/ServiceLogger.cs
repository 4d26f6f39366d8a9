/*
 * Writes messages into the system log table through Business.InsertSystemlog, and falls back to
 * the Windows event log when that insert fails. The public write methods choose a message code and
 * the user fields, then pass everything to the six-argument writeLogMessageToDataBase. The
 * writeInternal methods and writeXSDValidationMessage go through writeToDatabaseLog, which also
 * swallows any error from the fallback. The event log object is created on first use and shared in
 * a static field.
 */
using System;
using System.Data;
using System.Collections;

namespace FahrpruefungVerwaltung
{
	/// <summary>
	/// ServiceLogger ist eine zentrale Logging Klasse.
	/// 
	/// Die Logmeldungen werden in die Tabelle SystemLog der Datenbank geschrieben.
	/// Schlägt das fehl, wird die Meldung ins EventLog geschrieben.
	/// </summary>
	public abstract class ServiceLogger
    {
		/// <summary>
		/// Contructor zum Initialisieren
		/// </summary>
		protected ServiceLogger() { }

		/// <summary>
		/// Stays null while creation keeps failing, so each fallback attempt tries to create it
		/// again.
		/// </summary>
		private static System.Diagnostics.EventLog _myEventLog;

		private static void initEventLog()
		{
			_myEventLog = new System.Diagnostics.EventLog(string.Empty, ResourceStrings.GetString(-2118766922), GARTELIX.Properties.Resources.BusinessClass_ServiceLogger_10);
		}

		private static void writeToEventLog(string message, string category, GARTELIX.Global.Messages_CONST.MESSAGE_CODES messageCode)
        {
			if(_myEventLog ==  null)
            {
                try
                {
					initEventLog();
				}
				catch (Exception)
                {
					_myEventLog = null;						
				}
			}

			if (_myEventLog != null)
            {
				// ERROR and WARNING map to their event log types; every other code, DEBUG
				// included, is written as Information. All entries use event ID 0.
				switch (messageCode)
				{
					case GARTELIX.Global.Messages_CONST.MESSAGE_CODES.ERROR:
						_myEventLog.WriteEntry(category + GARTELIX.Properties.Resources.BusinessClass_ServiceLogger_11 + message, System.Diagnostics.EventLogEntryType.Error, 0);
						break;
					case GARTELIX.Global.Messages_CONST.MESSAGE_CODES.WARNING:
						_myEventLog.WriteEntry(category + GARTELIX.Properties.Resources.BusinessClass_ServiceLogger_11 + message, System.Diagnostics.EventLogEntryType.Warning, 0);
						break;
					default:
						_myEventLog.WriteEntry(category + GARTELIX.Properties.Resources.BusinessClass_ServiceLogger_11 + message, System.Diagnostics.EventLogEntryType.Information, 0);
						break;
				}
			}
			else
            {
				// Throwing here means that when both the database insert and the event log fail,
				// the caller of the six-argument writeLogMessageToDataBase gets an exception.
				System.Exception ex = new Exception(GARTELIX.Properties.Resources.BusinessClass_ServiceLogger_12);
				throw ex;
			}

		}
		private static void writeToDatabaseLog(string message, string category, GARTELIX.Global.Messages_CONST.MESSAGE_CODES messageCode)
		{           
            try
            {
				// The machine name goes into the subsystem field and the Windows user name into
				// the user field, with the user ID left empty. Any exception, including one from
				// the event log fallback, is swallowed here.
				writeLogMessageToDataBase(messageCode, System.Environment.MachineName, string.Empty, System.Environment.UserName, category + GARTELIX.Properties.Resources.BusinessClass_ServiceLogger_11 + message);
			}
			catch
            {                                     
            }
		}

		/// <summary>
		/// Hilfsmethode für das Loggen in die Datenbank, bei Fehlern wird ins EventLog geschrieben
		/// </summary>
		public static void writeLogMessageToDataBase(GARTELIX.Global.Messages_CONST.MESSAGE_CODES mc, string teilSystem, string userId, string benutzer, string text)
		{
			try
			{
                // The list is positional: time, user, numeric message code, text, subsystem, user
                // ID. This order has to match what InsertSystemlog reads.
                ArrayList arrList = new ArrayList();
				arrList.Add(DateTime.Now);
				arrList.Add(benutzer);
				arrList.Add((int)mc);

				// Text longer than 2000 characters is cut to its first 2000; a 2500-character
				// message loses its last 500.
				if (text.Length > 2000)
				{
					text = text.Substring(0, 2000);
				}
				arrList.Add(text);
				arrList.Add(teilSystem);
				arrList.Add(userId);

				FahrpruefungVerwaltung.Business baa = new Business();
				baa.InsertSystemlog(arrList);
			}
			catch (Exception ex)
			{
				// The fallback entry carries all the fields and the exception message in a
				// resource template, with an empty category.
				writeToEventLog(String.Format(GARTELIX.Properties.Resources.BusinessClass_ServiceLogger_13, teilSystem, userId, benutzer, text, ex.Message ), string.Empty, mc);
			}
		}
		/// <summary>
		/// Loggen in die SystemLog Datenbank
		/// </summary>
		/// <param name="mc">Fehlerwert</param>
		public static void writeLogMessageToDataBase(GARTELIX.Global.Messages_CONST.MESSAGE_CODES mc, string benutzer, string text)
		{
			// The subsystem is set to the machine name and the user ID to the Windows user name;
			// the caller's benutzer goes into the user field.
			writeLogMessageToDataBase(mc, System.Environment.MachineName, System.Environment.UserName, benutzer, text);            
		}

		/// <summary>
		/// Aufruf ohne arg. default message code System_Error
		/// </summary>
		public static void WriteSystemLogToDatabase(string benutzer, string text)
		{
			writeLogMessageToDataBase(GARTELIX.Global.Messages_CONST.MESSAGE_CODES.ERROR, benutzer, text);
		}

		public static void WriteDebugLogToDatabase(string benutzer, string text)
		{
			writeLogMessageToDataBase(GARTELIX.Global.Messages_CONST.MESSAGE_CODES.DEBUG, benutzer, text);
		}

		public static void WriteSystemExeptionToDataBase(string benutzer,  string text, System.Exception ex )
		{
			// Only ex.Message is appended, not the stack trace, and the entry is logged at ERROR
			// level.
			WriteSystemLogToDatabase(benutzer, text + GARTELIX.Properties.Resources.BusinessClass_ServiceLogger_14 + ex.Message);
		}

		public static void WriteWarnMsgToDatabase(string benutzer, string text)
		{
			writeLogMessageToDataBase(GARTELIX.Global.Messages_CONST.MESSAGE_CODES.WARNING, benutzer, text);
		}
		/// <summary>help method for warning messages with detail info (XML-String) - the text message will be cut after the marker character</summary>
		/// <param name="method">Name of the method where the exception occured</param>
		/// <param name="text">standard message text</param>
		/// <param name="detailInfo">detail info (XML-String)</param>
		public static void WriteWarnMsgToDatabaseDetailInfo(string method, string text, string detailInfo)
		{
			WriteWarnMsgToDatabase(method, text);
			// Two entries are written: the full text first, then a shortened text with the detail
			// info attached.
			int iStrShortLen = text.IndexOf(GARTELIX.Properties.Resources.BusinessClass_ServiceLogger_15);
			// If the marker is found after the first character, the text is kept up to and
			// including the marker's first character; a marker at index 12 keeps 13 characters. If
			// the marker is missing or at index 0, a resource suffix is appended to the whole text
			// instead.
			text = iStrShortLen > 0 ? text.Substring(0, iStrShortLen + 1) : text + GARTELIX.Properties.Resources.BusinessClass_ServiceLogger_16;
			detailInfo = GARTELIX.Global.GlobalStatics.RemoveUnprintableCharacters(detailInfo);
			WriteWarnMsgToDatabase(method, text + GARTELIX.Properties.Resources.BusinessClass_ServiceLogger_17 + detailInfo);
		}

		public static void writeInternalErrorMessage(string message, string category)
		{
			// Logs at WARNING, the same level writeInternalWarningMessage uses.
			writeToDatabaseLog(message, category, GARTELIX.Global.Messages_CONST.MESSAGE_CODES.WARNING);
		}

		public static void writeInternalErrorMessage(System.Exception ex, string message, string category)
		{
			writeToDatabaseLog(message + GARTELIX.Properties.Resources.BusinessClass_ServiceLogger_18 + ex.ToString(), category, GARTELIX.Global.Messages_CONST.MESSAGE_CODES.ERROR);
		}

		public static void writeInternalWarningMessage(string message, string category)
		{
			writeToDatabaseLog(message, category, GARTELIX.Global.Messages_CONST.MESSAGE_CODES.WARNING);
		}

		public static void writeInternalDebugMessage(string message, string category)
		{
			writeToDatabaseLog(message, category, GARTELIX.Global.Messages_CONST.MESSAGE_CODES.DEBUG);
		}

		public static void writeXSDValidationMessage(TelleRix.XML.XMLValidationResult validationResult, string quelle, string details)
		{
			// One result can produce two entries, one for schema errors and one for signature
			// errors. ExceptionMessage is read without a null check, so an invalid result must
			// carry one.
			if(!validationResult.IsValid)
			{
				string message = GARTELIX.Properties.Resources.BusinessClass_ServiceLogger_19 + validationResult.ExceptionMessage.Message + GARTELIX.Properties.Resources.BusinessClass_ServiceLogger_20;
				if (details != null)
				{
					message = message + details;
				}
				// The cap of 1950 leaves room for the category and separator that
				// writeToDatabaseLog prepends before the 2000-character cut.
				if (message.Length > 1950)
				{
					message = message.Substring(0,1950);
				}
				writeToDatabaseLog(message, quelle, GARTELIX.Global.Messages_CONST.MESSAGE_CODES.ERROR);
			}
			
			// Hier gehts um die Fälle das die XML-Datei mit der Signatur bzw. Signatur nicht valide ist
			if (!validationResult.IsSignatureValid)
			{
				if (validationResult.ExceptionMessageSignature != null)
				{
					string signatureMessage = GARTELIX.Properties.Resources.BusinessClass_ServiceLogger_21 + validationResult.ExceptionMessageSignature.Message + GARTELIX.Properties.Resources.BusinessClass_ServiceLogger_20;
					if (details != null)
					{
						signatureMessage = signatureMessage + details;
					}
					if (signatureMessage.Length > 1950)
					{
						signatureMessage = signatureMessage.Substring(0,1950);
					}
					writeToDatabaseLog(signatureMessage, quelle, GARTELIX.Global.Messages_CONST.MESSAGE_CODES.ERROR);
				}
				else
				{
					// When there is no signature exception, a fixed resource message is logged,
					// still with the details appended.
					string signatureMessage = GARTELIX.Properties.Resources.BusinessClass_ServiceLogger_22;
					if (details != null)
					{
						signatureMessage = signatureMessage + details;
					}
					if (signatureMessage.Length > 1950)
					{
						signatureMessage = signatureMessage.Substring(0,1950);
					}
					writeToDatabaseLog(signatureMessage, quelle, GARTELIX.Global.Messages_CONST.MESSAGE_CODES.ERROR);
				}
			}
		}
	}
}
