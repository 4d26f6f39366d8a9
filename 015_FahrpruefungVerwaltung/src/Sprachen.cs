namespace FahrpruefungVerwaltung
{
	/// <summary>
	/// Only the row constructor sets the values; the parameterless one leaves ID at 0 and both
	/// texts null.
	/// </summary>
	public class Sprachen
	{
		/// <summary>
		/// Empty Constructor to initialize
		/// </summary>
		public Sprachen()
		{
		}

		public Sprachen(System.Data.DataRow row)
		{
			this._id = int.Parse(row[GARTELIX.Properties.Resources.BusinessClass_Frage_10].ToString());
			this._kuerzel = row[GARTELIX.Properties.Resources.BusinessClass_Frage_11].ToString();
			this._bezeichnung = row[GARTELIX.Properties.Resources.BusinessClass_Frage_12].ToString();
		}

		
		
		private int _id;

		private string _kuerzel;

		private string _bezeichnung;

		/// <summary>
		/// int ID of the Language
		/// </summary>
		public int ID
		{
			get
			{
				return _id;
			}
		}

		/// <summary>
		/// Letters used for export etc.
		/// </summary>
		public string KurzZeichen
		{
			get
			{
				return _kuerzel;
			}
		}

		/// <summary>
		/// The Description for the Language, like "German Deaf" or "English"
		/// </summary>
		public string Bezeichnung
		{
			get
			{
				return _bezeichnung;
			}
		}
	}
}
