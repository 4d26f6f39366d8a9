using System;
using System.Data;
using GARTELIX.Global;


namespace FahrpruefungVerwaltung
{

	#region Kandidat

	/// <summary>
	/// Diese Klasse enthält alle zum enm Kandidat publically zugänglichen Daten
	/// </summary>
	public class Kandidat
	{
		//internal variables
		#region local variables
		private int kandidat_id;
		private int stammDaten_id;
		private string nachname;
		private string vorname;
		private string strasse;
		private string plz;
		private string ort;
		private DateTime gebDatum;
		private string akad_Pred;
		private string akad_Post;
		
		private string geschlecht;
		private string bl_Code;
		private string rp_Code;
		private string staat;
		private string staatsBuergerschaft;
		private string gebOrt;
		private string gebName;
		private string nameVorher;
		private string nachweisIdentitaet;
		private string blutgruppe;
		private string vornameVater;
		private string vornameMutter;
		#endregion
		
		#region constructors
		/// <summary>
		/// Basiskontruktor des Kandidaten
		/// </summary>
	public Kandidat()
		{
		}

		/// <summary>
		/// Konstruktor des Kandidaten auf Basis der Kandidatendaten o
		/// der Stammdaten
		/// </summary>
		public Kandidat(System.Data.DataRow row)
		{
			// Both ids are parsed strictly; a NULL or non-numeric value throws and no Kandidat is
			// built.
			this.kandidat_id = int.Parse(row[GlobalStatics.STR_KANDIDAT_ID_KANDIDAT].ToString());
			this.stammDaten_id = int.Parse(row[GlobalStatics.STR_STAMMDATEN_ID_KANDIDAT].ToString());
			// String columns use ToString, so a DB NULL becomes an empty string rather than null.
			this.geschlecht = row[GlobalStatics.STR_GESCHLECHT_STAMMDATEN].ToString();
			this.akad_Pred = row[GlobalStatics.STR_AKAD_PRED_STAMMDATEN].ToString();
			this.akad_Post = row[GlobalStatics.STR_AKAD_POST_STAMMDATEN].ToString();
			
			this.vorname = row[GlobalStatics.STR_VORNAME_STAMMDATEN].ToString();
			this.nachname = row[GlobalStatics.STR_NACHNAME_STAMMDATEN].ToString();
			this.ort = row[GlobalStatics.STR_ORT_WOHNSITZ].ToString();
			this.plz = row[GlobalStatics.STR_PLZ_WOHNSITZ].ToString();
			this.strasse = row[GlobalStatics.STR_STRASSE_WOHNSITZ].ToString();
			
			// Parsed with the current culture; a NULL or empty birth date throws FormatException.
			this.gebDatum = System.DateTime.Parse(row[GlobalStatics.STR_DT_GEBURT_STAMMDATEN].ToString());
			this.staat = row[GlobalStatics.STR_STAAT_GEBURT].ToString();
			this.gebOrt = row[GlobalStatics.STR_ORT_GEBURT].ToString();
			
			this.staatsBuergerschaft = row[GlobalStatics.STR_STAATSBUERGERSCHAFT_STAMMDATEN].ToString();
			this.gebName = row[GlobalStatics.STR_GEBNAME_STAMMDATEN].ToString();
			this.nameVorher = row[GlobalStatics.STR_NAMEVORHER_STAMMDATEN].ToString();
			// Identity proof, blood group and parents' first names are personal data also covered
			// by the anonymisation routine in Business.
			this.nachweisIdentitaet = row[GlobalStatics.STR_NACHWEISIDENTITAET_STAMMDATEN].ToString();
			this.blutgruppe = row[GlobalStatics.STR_BLUTGRUPPE_STAMMDATEN].ToString();
			this.vornameVater = row[GlobalStatics.STR_VORNAMEVATER_STAMMDATEN].ToString();
			this.vornameMutter = row[GlobalStatics.STR_VORNAMEMUTTER_STAMMDATEN].ToString();
		}

		#endregion

		#region properties
		#region getter

        /// <summary>
        /// the id of the kandidat
        /// </summary>
		public int Kandidat_ID
		{
			get{return this.kandidat_id;}
		}

        /// <summary>
        /// the id of the stammdaten
        /// </summary>
		public int Stammdaten_ID
		{
			get{return this.stammDaten_id;}
		}

        /// <summary>
        /// the adad prefix of the kandidat
        /// </summary>
        public string AkadPred
        {
            get { return this.akad_Pred; }
        }

        /// <summary>
        /// Unlike most fields here, this one is settable, so callers can overwrite the loaded
        /// value.
        /// </summary>
        public string NachweisIdentitaet
        {
            get { return this.nachweisIdentitaet; }
            set { this.nachweisIdentitaet = value; }
        }

        public string Blutgruppe
        {
            get { return this.blutgruppe; }
            set { this.blutgruppe = value; }
        }

        public string VornameVater
        {
            get { return this.vornameVater; }
            set { this.vornameVater = value; }
        }

        public string VornameMutter
        {
            get { return this.vornameMutter; }
            set { this.vornameMutter = value; }
        }


        /// <summary>
        /// the adad postfix of the kandidat
        /// </summary>
        public string AkadPost
		{
			get{return this.akad_Post;}
		}

        /// <summary>
        /// the vorname of the kandidat
        /// </summary>
 		public string Vorname
		{
			get{return this.vorname;}
            set { this.vorname = value; }
        }

        /// <summary>
        /// the nachname of the kandidat
        /// </summary>
		public string Nachname
		{
			get{return this.nachname;}
            set { this.nachname = value; }
        }

        /// <summary>
        /// the geschlecht of the kandidat
        /// </summary>
		public string Geschlecht
		{
			get{return this.geschlecht;}
		}

        /// <summary>
        /// the gebname of the kandidat
        /// </summary>
        public string GebName
        {
            get { return this.gebName; }
            set { this.gebName = value; }
        }

        /// <summary>
        /// the name vorher of the kandidat
        /// </summary>
        public string NameVorher
        {
            get { return this.nameVorher; }
            set { this.nameVorher = value; }
        }

        /// <summary>
        /// the ort of the kandidat
        /// </summary>
		public string Ort
		{
			get{return this.ort;}
            set { this.ort = value; }
		}

        /// <summary>
        /// the plz of the kandidat
        /// </summary>
		public string PLZ
		{
			get{return this.plz;}
            set { this.plz = value; }
		}

        /// <summary>
        /// the strasse of the kandidat
        /// </summary>
		public string Strasse
		{
			get{return this.strasse;}
            set { this.strasse = value; }
        }

        /// <summary>
        /// the staatsbuergerschaft of the kandidat
        /// </summary>
        public string Staatsbuergerschaft
        {
            get { return this.staatsBuergerschaft; }
            set { this.staatsBuergerschaft = value; }
        }

        /// <summary>
        /// the geburtsort of the kandidat
        /// </summary>
        public string GebOrt
        {
            get { return this.gebOrt; }
            set { this.gebOrt = value; }
        }

        /// <summary>
        /// the staat of the kandidat
        /// </summary>
        public string Staat
        {
            get { return this.staat; }
            set { this.staat = value; }
        }

        /// <summary>
        /// the geburtsdatum of the kandidat
        /// </summary>
		public DateTime GebDatum
		{
			get{return this.gebDatum;}
			set{this.gebDatum = value;}
		}

		#endregion
		#region setter
		#endregion
		#endregion

	}

	#endregion
}
