using System;
using System.Data;
using GARTELIX.Global;
using System.Collections;
using FahrpruefungVerwaltung.business;


namespace FahrpruefungVerwaltung
{
	#region Frage

	/// <summary>
	/// Diese Klasse enthält die Fragendetails, sowie sämtliche Funktionalitäten
	/// </summary>
	public class Frage
	{
		//internal variables
		#region local variables
		private int frage_id;
		private int version;
		private int serienNummer;
		private string bezeichnung;
		private int themenID;
		private int schKlasse_ID;
		private int zivil;
		private int richtig1;
		private int richtig2;
		private int richtig3;
		private int richtig4;
		private int themagruppen_ID;
		private int frageAktiv;
		private long bildKlein_ID;
		private long bildKlein_animation_ID;
		private long bildGross_ID;
		private long bildGross_animation_ID;
		private long videoID;
		private Fragetexte frageText;
		private ArrayList zusatzFragen;
		private int sprache_ID;
		private int pruefungKlassen_ID;
		#endregion
				
		#region constructors
		/// <summary>
		/// Instanziert eine leere Fagen im Anwendungsbereich von Pruefungs
		/// </summary>
		public Frage(){}

		/// <summary>
		/// Only id, version, difficulty class, topic and language are set from the row; the other
		/// details need setDetails.
		/// </summary>
		public Frage(System.Data.DataRow row,int sprache_ID)
		{
			this.frage_id = int.Parse(row[GlobalStatics.STR_FRAGE_FRAGE_ID].ToString());
			this.version = int.Parse(row[GlobalStatics.STR_VERSION_INSIDE_FRAGE].ToString());
			this.schKlasse_ID = int.Parse(row[GlobalStatics.STR_SCH_KLASSE_ID].ToString());
			this.sprache_ID = sprache_ID;
			this.themenID = int.Parse( row[GlobalStatics.STR_THEMEN_ID].ToString());
		}

		/// <summary>
		/// Shell with key fields only; setFragetext and setDetails fill the rest.
		/// </summary>
		public Frage(int ID, int version, int sprache_ID)
		{
			this.frage_id = ID;
			this.version = version;
			this.sprache_ID = sprache_ID;
		}

		#endregion

		#region properties
		/// <summary>
		/// Fragen - ID
		/// </summary>
		public int Id
		{
			get{return frage_id;}
			set{frage_id =  value;}
		}

		/// <summary>
		/// Fragen - Version
		/// </summary>
		public int Version
		{
			get{return version;}
			set{version = value;}
		}

		/// <summary>
		/// Seriennummer der Frage
		/// </summary>
		public int Seriennummer
		{
			get{return serienNummer;}		
		}

		/// <summary>
		/// Bezeichnung der Frage
		/// </summary>
		public string Bezeichnung
		{
			get{return bezeichnung;}	
		}

		/// <summary>
		/// Themen_ID der Frage
		/// </summary>
		public int Themen_ID
		{
			get{return themenID;}
		
		}

		/// <summary>
		/// Schwierigkeitsklasse_ID der Frage
		/// </summary>
		public int Schwierigkeitsklasse_ID
		{
			get{return schKlasse_ID;}
		}

		/// <summary>
		/// Zivil der Frage
		/// </summary>
		public int Zivil
		{
			get{return zivil;}
		}

		/// <summary>
		/// Richtigkeit der ersten Antwort
		/// </summary>
		public bool Richtig1
		{
			// Any positive stored value counts as a correct answer; zero and negatives count as
			// wrong.
			get{if (richtig1 > 0) return true; else return false;}
		}

		/// <summary>
		/// Richtigkeit der zweiten Antwort
		/// </summary>
		public bool Richtig2
		{
			get{if (richtig2 > 0) return true; else return false;}
		}

		/// <summary>
		/// Richtigkeit der dritten Antwort
		/// </summary>
		public bool Richtig3
		{
			get{if (richtig3 > 0) return true; else return false;}
		}

		/// <summary>
		/// Richtigkeit der vierten Antwort
		/// </summary>
		public bool Richtig4
		{
			get{if (richtig4 > 0) return true; else return false;}
		}

		/// <summary>
		/// Themagruppe, welches die Frage eindeutig bezeichnet
		/// </summary>
		public int Themagruppen_ID
		{
			set{this.themagruppen_ID = value;}
			get{return themagruppen_ID;}
		}

		public int Aktiv
		{
			get{return this.frageAktiv;}
		}

		/// <summary>
		/// BildKlein_ID der Frage
		/// </summary>
		public long Bildklein_ID
		{
			get{return bildKlein_ID;}
		}

		/// <summary>
		/// Bildkl_Animation_ID der Frage
		/// </summary>
		public long Bildklein_animation_ID
		{
			get{return bildKlein_animation_ID;}
		}

		/// <summary>
		/// BildGross_ID der Frage
		/// </summary>
		public long Bildgross_ID
		{
			get{return bildGross_ID;}
		}

		/// <summary>
		/// BildGr_Animation_ID der Frage
		/// </summary>
		public long Bildgross_animation_ID
		{
			get{return bildGross_animation_ID;}
		}

		/// <summary>
		/// Video_ID der Frage 
		/// </summary>
		public long Video_ID
		{
			get{return videoID;}
		}

		/// <summary>
		/// Fragentext der Frage
		/// </summary>
		public Fragetexte Fragetext
		{
			get{return frageText;}
			set{frageText = value;}
		}

		/// <summary>
		/// FragenSprache der Frage
		/// </summary>
		public int Sprache_ID
		{
			get{return sprache_ID;}
		}

		/// <summary>
		/// um die Fragen zu lesen, falls zusaetzliche Fragen mit dieser Frage verknuepft sind
		/// </summary>
		public ArrayList Zusatzfragen
		{
			get { return zusatzFragen;}
		}

		public int Klassen_ID
		{
			get {return pruefungKlassen_ID;}
			set{pruefungKlassen_ID=value;}
		}
		#endregion
		#region methods
		/// <summary>
		/// returns true, if the question has an image
		/// </summary>
		public bool hasImage()
		{
			// Media ids are -1 when absent after setDetails and 0 before it, so "greater than
			// zero" covers both.
			if (bildKlein_ID > 0 || bildGross_ID > 0) return true;; 
			return false;
		}

		/// <summary>
		/// searches for frage details
		/// </summary>
		public void setDetails(bool onlyValidElements, DateTime pruefungsTermin)
		{

			PruefungBusiness business = new PruefungBusiness();
			// The version passed here is overwritten by the row read below, so after the call
			// Version is the one valid at pruefungsTermin.
			DataSet ds = business.getFrageDetails(Id,this.version,pruefungsTermin);

			// With several rows each one overwrites the fields, so the last row wins; with no rows
			// the object keeps its earlier values.
			foreach(DataRow row in ds.Tables[0].Rows)
			{
				version = int.Parse(row[GlobalStatics.STR_VERSION_INSIDE_FRAGE].ToString());
				bezeichnung = row[GlobalStatics.STR_BEZEICHNUNG_FRAGE].ToString();
				serienNummer = int.Parse(row[GlobalStatics.STR_SERIENNUMMER_FRAGE].ToString());
				themenID = int.Parse(row[GlobalStatics.STR_THEMEN_ID].ToString());
				zivil = int.Parse(row[GlobalStatics.STR_ZIVIL_FRAGE].ToString());
				richtig1 = int.Parse(row[GlobalStatics.STR_RICHTIG1_FRAGE].ToString());
				richtig2 = int.Parse(row[GlobalStatics.STR_RICHTIG2_FRAGE].ToString());
				richtig3 = int.Parse(row[GlobalStatics.STR_RICHTIG3_FRAGE].ToString());
				richtig4 = int.Parse(row[GlobalStatics.STR_RICHTIG4_FRAGE].ToString());
				frageAktiv = int.Parse(row[GlobalStatics.STR_ACTIVE_FRAGE].ToString());
				schKlasse_ID = int.Parse(row[GlobalStatics.STR_SCH_KLASSE_ID].ToString());

				// An empty column (DB NULL) is stored as -1 meaning "no media"; the same rule
				// holds for the four ids below.
				if ( row[GlobalStatics.STR_BILDKLEIN_ID_FRAGE].ToString().Length > 0)
					this.bildKlein_ID = long.Parse(row[GlobalStatics.STR_BILDKLEIN_ID_FRAGE].ToString());
				else this.bildKlein_ID = -1;

				if ( row[GlobalStatics.STR_BILDKLEIN_ANIMATION_ID_FRAGE].ToString().Length > 0)
					this.bildKlein_animation_ID = long.Parse(row[GlobalStatics.STR_BILDKLEIN_ANIMATION_ID_FRAGE].ToString());
				else this.bildKlein_animation_ID = -1;

				if ( row[GlobalStatics.STR_BILDGROSS_ID_FRAGE].ToString().Length > 0)
					this.bildGross_ID = long.Parse(row[GlobalStatics.STR_BILDGROSS_ID_FRAGE].ToString());
				else this.bildGross_ID = -1;

				if ( row[GlobalStatics.STR_BILDGROSS_ANIMATION_ID_FRAGE].ToString().Length > 0)
					this.bildGross_animation_ID = long.Parse(row[GlobalStatics.STR_BILDGROSS_ANIMATION_ID_FRAGE].ToString());
				else this.bildGross_animation_ID = -1;

				if ( row[GlobalStatics.STR_VIDEO_ID_FRAGE].ToString().Length > 0)
					this.videoID = long.Parse(row[GlobalStatics.STR_VIDEO_ID_FRAGE].ToString());
				else this.videoID = -1;

				themagruppen_ID = business.GetThemagruppenIDByThemenId(themenID,onlyValidElements,pruefungsTermin);

				// Reset so Zusatzfragen is only filled by an explicit setZusatzfragen call.
				zusatzFragen = null;
			}
		}

		/// <summary>
		/// liesst den Text der Frage aus der Datenbank aus
		/// </summary>
		public void setFragetext()
		{	
			Fragetexte text = null; 
			PruefungBusiness business  = new PruefungBusiness();
			DataSet ds = business.getFragetextByFrageSprache(this.Id ,this.Version,this.Sprache_ID);

			// If several texts exist, the last row wins; with none, Fragetext keeps its previous
			// value.
			foreach (DataRow row in ds.Tables[0].Rows)
			{
				text = new Fragetexte(row);
				Fragetext = text;
			}
		}

		/// <summary>
		/// Diese Funktion setzt die zusaetzlichen, verknueften Fragen 
		/// </summary>
		public void setZusatzfragen(bool onlyValidElements, DateTime pruefungsTermin)
		{
			Frage fr = null;
			PruefungBusiness business = new PruefungBusiness();

			DataSet ds = business.getZusatzfragen(this.Id, this.Version, pruefungsTermin);
			// The list is rebuilt on every call, so repeated calls do not accumulate entries.
			this.zusatzFragen = new ArrayList(); 
			int fr_id; int fr_vers;
			foreach (DataRow row in ds.Tables[0].Rows)		
			{
				fr_id = int.Parse(row[GlobalStatics.STR_FRAGE1_ID_VERKNUEPFUNG_ZF].ToString());
				fr_vers = int.Parse(row[GlobalStatics.STR_VERSION1_FRAGE_VERKNUEPFUNG_ZF].ToString());
				fr = new Frage(fr_id, fr_vers, this.sprache_ID);
				
				// Text is loaded before details because setDetails may replace the version used
				// for the text query.
				fr.setFragetext();
				fr.setDetails(onlyValidElements,pruefungsTermin);
				this.zusatzFragen.Add(fr);

				//falls, eine weitere Frage verknueft ist
				if (int.Parse(row[GlobalStatics.STR_FRAGE2_ID_VERKNUEPFUNG_ZF].ToString()) > 0)
				{
					fr_id = int.Parse(row[GlobalStatics.STR_FRAGE2_ID_VERKNUEPFUNG_ZF].ToString());
					// The second linked question is created with version 0, so its text is looked
					// up by that version while setDetails picks the version valid at the exam
					// date.
					fr = new Frage(fr_id, 0, this.sprache_ID);

					fr.setFragetext();
					fr.setDetails(onlyValidElements,pruefungsTermin);
					this.zusatzFragen.Add(fr);
				}
			}
		}


		/// <summary>
		/// fetches the orignal media file name for the file stored in the filetable...
		/// </summary>
		public string GetFilenameByID(long id)
		{
			// Ids of zero or below, which include -1 for "no media", return an empty name without
			// a database call.
			if (id > 0)
			{
				Business bs = new Business();
				DataSet ds = bs.GetFilenameByID(id);
				if (ds.Tables[0].Rows.Count > 0)
				{
					// Only the first matching row is used.
					return ds.Tables[0].Rows[0][GlobalStatics.STR_FILETABLE_ORIGINAL_FILENAME].ToString();
				}
			}
			return string.Empty ;
		}

        /// <summary>
        /// fetches the DGS video infos for the specified video type...
        /// </summary>
        public string GetDGSVideoInfosById(int frageId, string typ)
        {
            if(frageId> 0)
            {
                Business bs = new Business();
                DataSet ds = bs.GetDgsVideoInfosById(frageId, typ);
                if (ds.Tables[0].Rows.Count > 0)
                {
                    // The video id of the first row is returned as text; no row or frageId of zero
                    // or below gives an empty string.
                    return ds.Tables[0].Rows[0][GlobalStatics.STR_VIDEO_ID_FRAGE_DGS].ToString();
                }
            }
            return string.Empty;
        }

        /// <summary>
        /// Punkte, die diese Frage bei erhichtigen Antworten bringt
        /// </summary>
        public int getErreichbarePunkte()
		{
			Business business = new Business();

			DataSet ds = business.GetFrageAntwortenPunkteByFragenID(this.Id,this.Version);

			// The first row whose formula number is 0, 1 or 2 decides the points, each number
			// taking its value from a different column; rows with other numbers are skipped, and
			// if none match the result is 0.
			foreach (DataRow row in ds.Tables[0].Rows)
			{
				//alle korrekten
				if (int.Parse(row[GlobalStatics.STR_AFORMELNR_ANTWORT].ToString()) == 0)
				{
					return int.Parse(row[GlobalStatics.STR_BRUTTO_BEI_RICHTIG_ANTWORT].ToString());
				}
				//eine korrekte
				if (int.Parse(row[GlobalStatics.STR_AFORMELNR_ANTWORT].ToString()) == 1)
				{
					return int.Parse(row[GlobalStatics.STR_NETTO_BEI_RICHTIG_ANTWORT].ToString());
				}
				//zwei korrekte
				if (int.Parse(row[GlobalStatics.STR_AFORMELNR_ANTWORT].ToString()) == 2)
				{
					return int.Parse(row[GlobalStatics.STR_ZWEI_RICHTIG_ANTWORT].ToString());
				}
			}
			return 0;
		}

		#endregion
	}
	#endregion
}
