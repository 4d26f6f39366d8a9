/*
 * Holds one application record read from a database row. The row constructor parses each column
 * into a field and then loads the matching Kandidat through Business.getKandidatByID. Fields
 * without setters, such as Art and Klassen, are filled only by that constructor. The parameterless
 * constructor leaves every field at its default value.
 */
using System;
using System.Data;
namespace FahrpruefungVerwaltung
{
	public class Antrag
	{
		private long antrag_ID;

		private string antragsnummer;

		private Kandidat kandidat;

		private string art;

		private DateTime eingangsdatum;

		private bool berufskraftfahrer;

		private string klassen;

		private string klassenGrundQualifikation;

		private string klassenInBesitz;

		/// <summary>
		/// Set only from the row and used by gatKandidat to look up the candidate; it is not
		/// exposed as a property.
		/// </summary>
		private int kandidat_ID;

		private string checksum;

		private int behoerdeID;

		private string behoerdeBezeichnung;

		private DateTime satzErstellung;

		private DateTime satzAenderung;

		public long Antrag_ID
		{
			get
			{
				return this.antrag_ID;
			}
		}

		public int BehoerdeID
		{
			get
			{
				return this.behoerdeID;
			}
			set
			{
				this.behoerdeID = value;
			}
		}

		public string BehoerdeBezeichnung
		{
			get
			{
				return this.behoerdeBezeichnung;
			}
			set
			{
				this.behoerdeBezeichnung = value;
			}
		}

		public string Antragsnummer
		{
			get
			{
				return this.antragsnummer;
			}
			set
			{
				this.antragsnummer = value;
			}
		}

		public string Art
		{
			get
			{
				return this.art;
			}
		}

		public string Checksum
		{
			get
			{
				return this.checksum;
			}
			set
			{
				this.checksum = value;
			}
		}

		public bool Berufskraftfahrer
		{
			get
			{
				return this.berufskraftfahrer;
			}
		}

		public string Klassen
		{
			get
			{
				return this.klassen;
			}
		}

		public string KlassenGrundQualifikation
		{
			get
			{
				return this.klassenGrundQualifikation;
			}
		}

		public string KlassenInBesitz
		{
			get
			{
				return this.klassenInBesitz;
			}
		}

		public Kandidat Kandidat
		{
			get
			{
				return this.kandidat;
			}
			set
			{
				// Null assignments are ignored, so the property can never be set back to null once
				// it holds a candidate.
				if (value != null)
				{
					this.kandidat = value;
				}
			}
		}

		public DateTime Eingangsdatum
		{
			get
			{
				return this.eingangsdatum;
			}
		}

		public DateTime SatzErstellung
		{
			get
			{
				return this.satzErstellung;
			}
			set
			{
				this.satzErstellung = value;
			}
		}

		public DateTime SatzAenderung
		{
			get
			{
				return this.satzAenderung;
			}
			set
			{
				this.satzAenderung = value;
			}
		}

		/// <summary>
		/// Leaves every field at its default, so Kandidat is null and the read-only values stay
		/// empty or zero.
		/// </summary>
		public Antrag()
		{
		}

		public Antrag(DataRow row)
		{
			// The Parse calls throw if a column is missing or holds a database null, since that
			// null turns into an empty string.
			this.antrag_ID = long.Parse(row["antrag_ID"].ToString());
			this.antragsnummer = row["antragnr"].ToString();
			this.kandidat_ID = int.Parse(row["kandidat_ID"].ToString());
			this.kandidat = null;
			this.art = row["art"].ToString();
			this.eingangsdatum = DateTime.Parse(row["erstellungsdatum"].ToString());
			// bool.Parse accepts only "True" or "False" in any letter case, so a value such as 1
			// throws.
			this.berufskraftfahrer = bool.Parse(row["bkf"].ToString());
			this.klassen = row["FZKlasse"].ToString();
			this.klassenGrundQualifikation = row["fzKGQ"].ToString();
			this.klassenInBesitz = row["fzIOG"].ToString();
			this.checksum = row["CHECKSUM"].ToString();
			this.behoerdeID = int.Parse(row["behoerdeID"].ToString());
			this.behoerdeBezeichnung = row["behName"].ToString();
			DateTime dateTime = new DateTime();
			// An empty timestamp column leaves DateTime.MinValue instead of failing to parse.
			if (!string.IsNullOrEmpty(row["sat_erstellung"].ToString()))
			{
				dateTime = DateTime.Parse(row["sat_erstellung"].ToString());
			}
			DateTime dateTime1 = new DateTime();
			if (!string.IsNullOrEmpty(row["sat_aenderung"].ToString()))
			{
				dateTime1 = DateTime.Parse(row["sat_aenderung"].ToString());
			}
			this.satzErstellung = dateTime;
			this.satzAenderung = dateTime1;
			// This must run after kandidat_ID is set, because gatKandidat uses it for the lookup.
			this.gatKandidat();
		}

		private void gatKandidat()
		{
			Business business = new Business();
			// If several rows match, the last one wins; if none match, kandidat stays null.
			foreach (DataRow row in business.getKandidatByID(this.kandidat_ID).Tables[0].Rows)
			{
				Kandidat kandidat = new Kandidat(row);
				this.kandidat = kandidat;
			}
		}
	}
}
