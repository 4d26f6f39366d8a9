/*
 * Describes an exam model: ID, short code, name, total time, the minimum and maximum number of
 * picture questions, a programme code and an optional class text. The row constructor parses the
 * numeric columns with int.Parse, which throws on empty or non-numeric values.
 */
namespace FahrpruefungVerwaltung
{
	public class Pruefungsmodell
	{
		                       
		public Pruefungsmodell()
		{
		}

		/// <summary>
		/// ProgrammCode can only be set here, so an instance made with the parameterless
		/// constructor keeps 0 for it.
		/// </summary>
		public Pruefungsmodell(System.Data.DataRow row)
		{
			this.ID = int.Parse(row[GARTELIX.Properties.Resources.BusinessClass_Frage_10].ToString());
			this.Kurzzeichen = row[GARTELIX.Properties.Resources.BusinessClass_Frage_11].ToString();
			this.Bezeichnung = row[GARTELIX.Properties.Resources.BusinessClass_Frage_12].ToString();
			// The name of this column comes from ResourceStrings, not from the Properties
			// resources used for the other columns.
			this.Gesamtzeit = int.Parse(row[ResourceStrings.GetString(-2118763485)].ToString());
			this.MinBildFragen = int.Parse(row[GARTELIX.Properties.Resources.BusinessClass_Frage_13].ToString());
			this.MaxBildFragen = int.Parse(row[GARTELIX.Properties.Resources.BusinessClass_Frage_14].ToString());
			this._programmCode = int.Parse(row[GARTELIX.Properties.Resources.BusinessClass_Pruefungsmodell_12].ToString());
			// When the checked column is empty, KlassenText is not assigned and stays null rather
			// than empty.
			if (!string.IsNullOrEmpty(row[GARTELIX.Properties.Resources.BusinessClass_Pruefungsmodell_13].ToString()))
			{
				this.KlassenText = row[GARTELIX.Properties.Resources.BusinessClass_Pruefungsmodell_14].ToString();
			}
		}
		
		
		private int _id;

		private string _kuezel;

		private string _bezeichnung;

		private int _gesamtzeit;

		private int _minBildfragen;

		private int _maxBildfragen;

		private string _klassenText;
		int _programmCode;


		public int ID
		{
			get
			{
				return _id;
			}
			set
			{
				_id = value;
			}
		}

		public string Kurzzeichen
		{
			get
			{
				return _kuezel;
			}
			set
			{
				_kuezel = value;
			}
		}

		

		public string Bezeichnung
		{
			get
			{
				return _bezeichnung;
			}
			set
			{
				_bezeichnung = value;
			}
		}

		/// <summary>
		/// Maximale Zeit Pruefungsdauer in Minuten
		/// </summary>
		public int Gesamtzeit
		{
			get
			{
				return _gesamtzeit;
			}
			set
			{
				_gesamtzeit = value;
			}
		}

		/// <summary>
		/// Minimum number of Bildfragen  to show
		/// </summary>
		public int MinBildFragen
		{
			get
			{
				return _minBildfragen;
			}
			set
			{
				_minBildfragen = value;
			}
		}

		/// <summary>
		/// Max Number of 
		/// </summary>
		public int MaxBildFragen
		{
			get
			{
				return _maxBildfragen;
			}
			set
			{
				_maxBildfragen = value;
			}
		}

		public string KlassenText
		{
			get
			{
				return _klassenText;
			}
			set
			{
				_klassenText = value;
			}
		}

        public int ProgrammCode
        {
            get
            {
				return _programmCode;
            }
        }
    }
}
