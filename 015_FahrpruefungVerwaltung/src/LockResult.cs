/*
 * Holds the outcome of a request as a message plus an optional exception, both replaceable through
 * their setters.
 */
using System;

namespace FahrpruefungVerwaltung
{
	/// <summary>
	/// Ergebnis einer Sperranfrage.
	/// </summary>
	public class LockResult
	{
		private Exception _exception;
		/// <summary>
		/// Starts empty rather than null when the parameterless constructor is used.
		/// </summary>
		private string _message = string.Empty;

		public LockResult()
		{
		}

		public LockResult(string message, Exception ex)
		{
			this._message = message;
			this._exception = ex;
		}

		public string Message
		{
			get
			{
				return this._message;
			}
			set
			{
				this._message = value;
			}
		}

		public Exception Exception
		{
			get
			{
				return this._exception;
			}
			set
			{
				this._exception = value;
			}
		}
	}
}
