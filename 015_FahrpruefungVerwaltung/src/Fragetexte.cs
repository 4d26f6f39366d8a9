using System.Data;
using GARTELIX.Global;


namespace FahrpruefungVerwaltung
{
	#region Fragetexte

	/// <summary>
	/// Diese Klasse enthält alle Fragetexte in Abhängigkeit einer Spache
	/// </summary>
	public class Fragetexte
	{
		//internal variables
		#region local variables
		private int frageSprache_ID;
		private string antwort1;
		private string antwort2;
		private string antwort3;
		private string antwort4;
		private string frage;
		private long frageText_Audiodatei_ID;
		private long frageText_Videodatei_ID;
		private long antwort1_Audiodatei_ID;
		private long antwort1_Videodatei_ID;
		private long antwort2_Audiodatei_ID;
		private long antwort2_Videodatei_ID;
		private long antwort3_Audiodatei_ID;
		private long antwort3_Videodatei_ID;
		private long antwort4_Audiodatei_ID;
		private long antwort4_Videodatei_ID;
		#endregion
		
		#region constructors

		/// <summary>
		/// Text columns are cast directly, so a NULL in any of them throws InvalidCastException;
		/// the media ids below tolerate NULL instead.
		/// </summary>
		public Fragetexte(DataRow row)
		{
			this.frageSprache_ID = int.Parse(row[GlobalStatics.STR_FRAGE_SPRACHE_ID_FRAGETEXTE].ToString());
			this.frage = (string) row[GlobalStatics.STR_FRAGETEXT_FRAGESPRACHE];
			this.antwort1 = (string) row[GlobalStatics.STR_ANTWORTTEXT1_FRAGESPRACHE];
			this.antwort2 = (string) row[GlobalStatics.STR_ANTWORTTEXT2_FRAGESPRACHE];
			this.antwort3 = (string) row[GlobalStatics.STR_ANTWORTTEXT3_FRAGESPRACHE];
			this.antwort4 = (string) row[GlobalStatics.STR_ANTWORTTEXT4_FRAGESPRACHE];

			// An empty column (DB NULL) becomes -1 meaning "no file"; all nine audio and video ids
			// follow this rule.
			if (row[GlobalStatics.STR_FRAGETEXT_AUDIODATEI_ID_FRAGESPRACHE].ToString().Length>0)
				this.frageText_Audiodatei_ID = long.Parse(row[GlobalStatics.STR_FRAGETEXT_AUDIODATEI_ID_FRAGESPRACHE].ToString());
			else this.frageText_Audiodatei_ID = -1;

			if (row[GlobalStatics.STR_FRAGETEXT_VIDEODATEI_ID_FRAGESPRACHE].ToString().Length>0)
				this.frageText_Videodatei_ID = long.Parse(row[GlobalStatics.STR_FRAGETEXT_VIDEODATEI_ID_FRAGESPRACHE].ToString());
			else this.frageText_Videodatei_ID = -1;
			
			if (row[GlobalStatics.STR_ANTWORTTEXT1_AUDIODATEI_ID_FRAGESPRACHE].ToString().Length>0)
				this.antwort1_Audiodatei_ID = long.Parse(row[GlobalStatics.STR_ANTWORTTEXT1_AUDIODATEI_ID_FRAGESPRACHE].ToString());
			else this.antwort1_Audiodatei_ID = -1;

			if (row[GlobalStatics.STR_ANTWORTTEXT1_VIDEODATEI_ID_FRAGESPRACHE].ToString().Length>0)
				this.antwort1_Videodatei_ID = long.Parse(row[GlobalStatics.STR_ANTWORTTEXT1_VIDEODATEI_ID_FRAGESPRACHE].ToString());
			else this.antwort1_Videodatei_ID = -1;

			if (row[GlobalStatics.STR_ANTWORTTEXT2_AUDIODATEI_ID_FRAGESPRACHE].ToString().Length>0)
				this.antwort2_Audiodatei_ID = long.Parse(row[GlobalStatics.STR_ANTWORTTEXT2_AUDIODATEI_ID_FRAGESPRACHE].ToString());
			else this.antwort2_Audiodatei_ID = -1;
			
			if (row[GlobalStatics.STR_ANTWORTTEXT2_VIDEODATEI_ID_FRAGESPRACHE].ToString().Length>0)
				this.antwort2_Videodatei_ID = long.Parse(row[GlobalStatics.STR_ANTWORTTEXT2_VIDEODATEI_ID_FRAGESPRACHE].ToString());
			else this.antwort2_Videodatei_ID = -1;

			if (row[GlobalStatics.STR_ANTWORTTEXT3_AUDIODATEI_ID_FRAGESPRACHE].ToString().Length>0)
				this.antwort3_Audiodatei_ID = long.Parse(row[GlobalStatics.STR_ANTWORTTEXT3_AUDIODATEI_ID_FRAGESPRACHE].ToString());
			else this.antwort3_Audiodatei_ID = -1;
			
			if (row[GlobalStatics.STR_ANTWORTTEXT3_VIDEODATEI_ID_FRAGESPRACHE].ToString().Length>0)
				this.antwort3_Videodatei_ID = long.Parse(row[GlobalStatics.STR_ANTWORTTEXT3_VIDEODATEI_ID_FRAGESPRACHE].ToString());
			else this.antwort3_Videodatei_ID = -1;
			
			if (row[GlobalStatics.STR_ANTWORTTEXT4_AUDIODATEI_ID_FRAGESPRACHE].ToString().Length>0)
				this.antwort4_Audiodatei_ID = long.Parse(row[GlobalStatics.STR_ANTWORTTEXT4_AUDIODATEI_ID_FRAGESPRACHE].ToString());
			else this.antwort4_Audiodatei_ID = -1;
			
			if (row[GlobalStatics.STR_ANTWORTTEXT4_VIDEODATEI_ID_FRAGESPRACHE].ToString().Length>0)
				this.antwort4_Videodatei_ID = long.Parse(row[GlobalStatics.STR_ANTWORTTEXT4_VIDEODATEI_ID_FRAGESPRACHE].ToString());
			else this.antwort4_Videodatei_ID = -1;

		}

		#endregion

		#region properties
		/// <summary>
		/// FragenSprache_ID für von den Fragetexten
		/// </summary>
		public int Sprache_ID
		{
			// This comes from the text row and may differ from the Sprache_ID of the owning Frage.
			get{return frageSprache_ID;}
		}
		
		/// <summary>
		/// Fragetext
		/// </summary>
		public string Fragentext
		{
			get{return frage;}
		}

		/// <summary>
		/// Antworttext 1
		/// </summary>
		public string Antworttext1
		{
			get{ return antwort1;}
		}

		/// <summary>
		/// Antworttext 2
		/// </summary>
		public string Antworttext2
		{
			get{ return antwort2;}
		}

		/// <summary>
		/// Antworttext 3
		/// </summary>
		public string Antworttext3
		{
			get{ return antwort3;}
		}

		/// <summary>
		/// Antworttext 4
		/// </summary>
		public string Antworttext4
		{
			get{ return antwort4;}
		}

		/// <summary>
		/// Audiodatei_ID mit der AudioDatei zum Fragetext
		/// </summary>
		public long Fragentext_audiodatei_ID
		{
			get{return frageText_Audiodatei_ID;}
		}

		/// <summary>
		/// Videodatei_ID mit der Videodatei zum Fragetext
		/// </summary>
		public long Fragentext_videodatei_ID
		{
			get{return frageText_Videodatei_ID;}
		}

		/// <summary>
		/// Audiodatei_ID mit der AudioDatei für den Antworttext1
		/// </summary>
		public long Antwortentext1_audiodatei_ID
		{
			get{return antwort1_Audiodatei_ID;}
		}

		/// <summary>
		/// Videodatei_ID mit der VideoDatei für den Antworttext 1
		/// </summary>
		public long Antwortentext1_videodatei_ID
		{
			get{return antwort1_Videodatei_ID;}
		}

		/// <summary>
		/// Audiodatei_ID mit der AudioDatei für den Antworttext 2
		/// </summary>
		public long Antwortentext2_audiodatei_ID
		{
			get{return antwort2_Audiodatei_ID;}
		}

		/// <summary>
		/// Videodatei_ID mit der VideoDatei für den Antworttext 2
		/// </summary>
		public long Antwortentext2_videodatei_ID
		{
			get{return antwort2_Videodatei_ID;}
		}

		/// <summary>
		/// Audiodatei_ID mit der AudioDatei für den Antworttext 3
		/// </summary>
		public long Antwortentext3_audiodatei_ID
		{
			get{return antwort3_Audiodatei_ID;}
		}

		/// <summary>
		/// Videodatei_ID mit der VideoDatei für den Antworttext 3 
		/// </summary>
		public long Antwortentext3_videodatei_ID
		{
			get{return antwort3_Videodatei_ID;}
		}

		/// <summary>
		/// Audiodatei_ID mit der AudioDatei für den Antworttext 4
		/// </summary>
		public long Antwortentext4_audiodatei_ID
		{
			get{return antwort4_Audiodatei_ID;}
		}

		/// <summary>
		/// Videodatei_ID mit der VideoDatei für den Antworttext 4
		/// </summary>
		public long Antwortentext4_videodatei_ID
		{
			get{return antwort4_Videodatei_ID;}
		}

		#endregion
	}
	#endregion
}
