namespace FahrpruefungVerwaltung
{
	/// <summary>
	/// Prüfungsinformationen
	/// </summary>
	public class Pruefung_Theorie
	{
		/// <summary>
		/// The parameterless constructor still creates the model list, so Pruefungsmodell is never
		/// null on a new instance.
		/// </summary>
		public Pruefung_Theorie()
		{
			this._pruefungsmodelle = new System.Collections.Generic.List<Pruefungsmodell>();
		}

		/// <summary>
		/// Konstruktor zum initialisieren
		/// </summary>
		public Pruefung_Theorie(System.Data.DataRow row)
		{
			// Column names come from resource strings, so a renamed resource entry makes the row
			// indexer throw for that column.
			this._pruefungsmodelle = new System.Collections.Generic.List<Pruefungsmodell>();
			// The id, language, attempt number, PT_ID and PS_Upload columns are parsed with
			// int.Parse and must never be empty or DBNull, or construction fails with a
			// FormatException.
			this._pTheorie_ID = int.Parse(row[GARTELIX.Properties.Resources.Business_Antrag_Antrag_Id].ToString());
			// An empty Beginn or Ende column leaves the field at DateTime.MinValue instead of
			// failing; callers should treat that value as "not set".
			if (!string.IsNullOrEmpty(row[GARTELIX.Properties.Resources.BusinessClass_Antrag_47].ToString()))
			{
				this._beginn = System.DateTime.Parse(row[GARTELIX.Properties.Resources.BusinessClass_Antrag_47].ToString());
			}
			if (!string.IsNullOrEmpty(row[GARTELIX.Properties.Resources.BusinessClass_Antrag_48].ToString()))
			{
				this._ende = System.DateTime.Parse(row[GARTELIX.Properties.Resources.BusinessClass_Antrag_48].ToString());
			}
			this._fsrStatus = row[GARTELIX.Properties.Resources.BusinessClass_Antrag_49].ToString();
			// The Antrag is built from the same row, so the row must also carry every column the
			// Antrag constructor reads.
			this._antrag = new Antrag(row);
			this._theorieModule = row[GARTELIX.Properties.Resources.BusinessClass_Antrag_51].ToString();
			this._sprachenID = int.Parse(row[GARTELIX.Properties.Resources.BusinessClass_Antrag_52].ToString());
			this._antrittNr = int.Parse(row[GARTELIX.Properties.Resources.BusinessClass_Antrag_53].ToString());
			// bool.Parse accepts only "True" or "False" (case-insensitive), which is how a bit
			// column formats through ToString; any other text throws.
			this._sprachhelfer = bool.Parse(row[GARTELIX.Properties.Resources.BusinessClass_Antrag_54].ToString());
			this._pT_ID = int.Parse(row[GARTELIX.Properties.Resources.BusinessClass_Antrag_42].ToString());
			this._fsrCode = row[GARTELIX.Properties.Resources.BusinessClass_Antrag_55].ToString();
			// An empty column gives 0 here, so 0 also means "no signature information".
			if (!string.IsNullOrEmpty(row[GARTELIX.Properties.Resources.BusinessClass_Antrag_56].ToString()))
			{
				this._signaturBekannt = int.Parse(row[GARTELIX.Properties.Resources.BusinessClass_Antrag_56].ToString());
			}
			else this._signaturBekannt = 0;
			// Empty becomes string.Empty, never null, so callers can compare without a null check.
			if (!string.IsNullOrEmpty(row[GARTELIX.Properties.Resources.BusinessClass_Antrag_57].ToString()))
			{
				this._signaturFingerprint = row[GARTELIX.Properties.Resources.BusinessClass_Antrag_57].ToString();
			}
			else _signaturFingerprint = string.Empty;
			if (!string.IsNullOrEmpty(row[ResourceStrings.GetString(-2118740319)].ToString()))
			{
				this._ppc = row[ResourceStrings.GetString(-2118740319)].ToString();
			}
			// Unlike the signature fields, PPC and the class lists stay null when their column is
			// empty.
			if (!string.IsNullOrEmpty(row[GARTELIX.Properties.Resources.BusinessClass_Antrag_58].ToString()))
			{
				this._praxisKlassen = row[GARTELIX.Properties.Resources.BusinessClass_Antrag_58].ToString();
			}
			if (!string.IsNullOrEmpty(row[GARTELIX.Properties.Resources.BusinessClass_Antrag_59].ToString()))
			{
				this._theorieKlassen = row[GARTELIX.Properties.Resources.BusinessClass_Antrag_59].ToString();
			}
			this._PS_Upload = int.Parse(row[GARTELIX.Properties.Resources.BusinessClass_Antrag_60].ToString());

			this._aufsichtsPerson = row[GARTELIX.Properties.Resources.BusinessClass_Antrag_61].ToString();

			this._status = row[GARTELIX.Properties.Resources.BusinessClass_Antrag_46].ToString();
			_teilsystemKennung = row[GARTELIX.Properties.Resources.BusinessClass_Antrag_62].ToString();

			// Reading this column may fail when the row has no such column; the exception is
			// swallowed and IntId stays null.
			try
			{
				if (row[GARTELIX.Properties.Resources.BusinessClass_Antrag_63] != null)
				{
					_interneId = row[GARTELIX.Properties.Resources.BusinessClass_Antrag_63].ToString();
				}
			}
			catch
			{ }
            // Missing column, DBNull or unparsable text all leave DgsPruefung false; no error
            // reaches the caller.
            try
            {
				if (row[GARTELIX.Properties.Resources.BusinessClass_Antrag_64] != System.DBNull.Value)
                {
					_dgsPruefung = bool.Parse(row[GARTELIX.Properties.Resources.BusinessClass_Antrag_64].ToString());
				}
			}
			catch
			{ }
        }

		#region fields
		private int _pTheorie_ID;
		private string _status;
		private System.DateTime _beginn;
		private System.DateTime _ende;
		private string _aufsichtsPerson;
		private string _fsrStatus;
		private Antrag _antrag;
		private string _theorieModule;
		private System.Collections.Generic.List<Pruefungsmodell> _pruefungsmodelle;
		private int _sprachenID;
		private Sprachen _sprachen;
		private int _antrittNr;
		private bool _sprachhelfer;
		private int _pT_ID;
		private Pruefungstermin _pruefungsTermin;
		private string _fsrCode;
		private int _signaturBekannt;
		private string _signaturFingerprint;
		private string _ppc;
		private string _praxisKlassen;
		private string _theorieKlassen;
		private int _PS_Upload;
		private string _teilsystemKennung;
		private string _interneId;
		/// <summary>
		/// VideoPruefung is never read from the row and is only set through its property.
		/// </summary>
		private bool _videoPruefung;
		private bool _dgsPruefung;

		#endregion


		public int PTheorie_ID
		{
			get
			{
				return _pTheorie_ID;
			}
		}

		/// <summary>
		/// Status der Prüfung
		/// </summary>
		public string Status
		{
			get
			{
				return _status;
			}
			set
			{
				_status = value;
			}
		}

		/// <summary>
		/// Beginn
		/// </summary>
		public System.DateTime Beginn
		{
			get
			{
				return _beginn;
			}
			set
			{
				_beginn = value;
			}
		}
		/// <summary>
			/// Ende
			/// </summary>
		public System.DateTime Ende
		{
			get
			{
				return _ende;
			}
			set
			{
				_ende = value;
			}
		}

		public string Aufsichtsperson
		{
			get
			{
				return _aufsichtsPerson;
			}
			set
			{
				_aufsichtsPerson = value;
			}
		}

		public string FSR_Status
		{
			get
			{
				return _fsrStatus;
			}
			set
			{
				_fsrStatus = value;
			}
		}
		/// <summary>
		/// Reference to the Antrag associated with this Pruefung
		/// </summary>
		public FahrpruefungVerwaltung.Antrag Antrag
		{
			get
			{
				return _antrag;
			}
			set
			{
				_antrag = value;
			}
		}

		/// <summary>
		/// String zum Speichern von Führerscheinklassen, falls die Prüfung Module enthält die  Klassen sind betroffen
		/// </summary>
		public string Theorie_Module
		{
			get
			{
				return _theorieModule;
			}
			set
			{
				_theorieModule = value;
			}
		}


		/// <summary>
		/// Collection to store all the Pruefungsmodells related to the Pruefung
		/// </summary>
		public System.Collections.Generic.List<Pruefungsmodell> Pruefungsmodell
		{
			get
			{
				return _pruefungsmodelle;
			}
			set
			{
				_pruefungsmodelle = value;
			}
		}


		/// <summary>
		/// ID of Sprachen in case of fremdsprachliche Prüfung
		/// </summary>
		public int Sprachen_ID
		{
			get
			{
				return _sprachenID;
			}
			set
			{
				_sprachenID = value;
			}
		}


		/// <summary>
		/// Sprachen reference
		/// </summary>
		public FahrpruefungVerwaltung.Sprachen Sprache
		{
			get
			{
				return _sprachen;
			}
			set
			{
				_sprachen = value;
			}
		}


		/// <summary>
		/// Number of Antritt
		/// </summary>
		public int AntrittNr
		{
			get
			{
				return _antrittNr;
			}
			set
			{
				_antrittNr = value;
			}
		}


		/// <summary>
		/// True if person requested Sprachhelfer
		/// </summary>
		public bool Sprachhelfer
		{
			get
			{
				return _sprachhelfer;
			}
			set
			{
				_sprachhelfer = value;
			}
		}


		/// <summary>
		/// ID of the Prüfungstermin
		/// </summary>
		public int PT_ID
		{
			get
			{
				return _pT_ID;
			}
			set
			{
				_pT_ID = value;
			}
		}


		/// <summary>
		/// Reference to the Prüfungstermin
		/// </summary>
		public FahrpruefungVerwaltung.Pruefungstermin PruefungsTermin
		{
			get
			{
				return _pruefungsTermin;
			}
			set
			{
				_pruefungsTermin = value;
			}
		}


		/// <summary>
		/// The FSR Code that should be sent to the FSR Server
		/// </summary>
		public string FSRCode
		{
			get
			{
				return _fsrCode;
			}
			set
			{
				_fsrCode = value;
			}
		}
		/// <summary>
		/// State, if the person has been verified by erweiterteLogin
		/// </summary>
		public int SignaturBekannt
		{
			get
			{
				return _signaturBekannt;
			}
			set
			{
				_signaturBekannt = value;
			}
		}
		/// <summary>
		/// Signatur FingerPrint from current session
		/// </summary>
		public string SignaturFingerprint
		{
			get
			{
				return _signaturFingerprint;
			}
			set
			{
				_signaturFingerprint = value;
			}
		}
		/// <summary>
		/// PPC
		/// </summary>
		public string PPC
		{
			get
			{
				return _ppc;
			}
			set
			{
				_ppc = value;
			}
		}


		/// <summary>
		/// Klassen, die Betroffen sind in Kuerzeln getrennt mit ;
		/// </summary>
		public string PraxisKlassen
		{
			get
			{
				return _praxisKlassen;
			}
			set
			{
				_praxisKlassen = value;
			}
		}
		/// <summary>
		/// Kuerzel der Führerscheinklassen, die evtl noch gebraucht werden
		/// </summary>
		public string TheorieKlassen
		{
			get
			{
				return _theorieKlassen;
			}
			set
			{
				_theorieKlassen = value;
			}
		}
		/// <summary>
		/// PS_Upload has no setter and comes only from the row constructor.
		/// </summary>
		public int PS_Upload
		{
			get
			{
				return _PS_Upload;
			}
		}

		/// <summary>
		/// Kennung des Teilsystems
		/// </summary>
		public string Teilsystemkennung { get => _teilsystemKennung; set => _teilsystemKennung = value; }

		/// <summary>
		/// Interne ID des Antrags
		/// </summary>
		public string IntId { get => _interneId; set => _interneId = value; }

		/// <summary>
		/// Legt fest ob die Prüfung eine Videoprüfung ist oder nicht!
		/// </summary>
		public bool VideoPruefung { get => _videoPruefung; set => _videoPruefung = value; }

		/// <summary>
		/// Markiert die Prüfung als DGS-Prüfung
		/// </summary>
		public bool DgsPruefung { get => _dgsPruefung; set => _dgsPruefung = value; }
	}
}
