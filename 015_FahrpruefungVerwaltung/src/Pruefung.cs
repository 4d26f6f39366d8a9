/*
 * Assembles a complete exam for one exam model and date. The constructor loads the model row, the
 * language and one PM_Klasse per class part. GetPruefungsfragen then draws questions from each
 * part and loads their details, text and Zusatzfragen. Finally, checkImages passes surplus or
 * missing picture questions to PruefungUtil.FragenTauschen against the model's minimum and
 * maximum.
 */
using System;
using System.Data;
using System.Collections;


namespace FahrpruefungVerwaltung
{
	/// <summary>
	/// Zusammenfassung für Pruefung.
	/// </summary>
	public class Pruefung
	{
		private int _pm_id;
		private int _fahrerlaubnisklassen_id;
		private ArrayList _arr_pruefungsfrage;

		private string _kurzzeichen;
		private string _Bezeichnung;

		private int _minAnzahlFragenMitBild;
		private int _maxAnzahlFragenMitBild;

		private ArrayList _arr_pm_klasse;

		private Sprachen _sprachen;
		private int _gesamtzeit;
		private bool _sprachhelfer;

		private bool _dgsPruefung = false;

		private Antrag _antrag = null;

		private DateTime _termin;
		
		public  Pruefung(int pm_id, int sprache_id, bool sprachhelfer, bool dgsPruefung, DateTime termin)
		{
			this._termin = termin;
			FahrpruefungVerwaltung.business.PruefungBusiness b = new FahrpruefungVerwaltung.business.PruefungBusiness();
			// Every returned row overwrites the fields and rebuilds the class parts, so the last
			// row wins. With no row, nothing is set and _arr_pm_klasse stays null, which makes the
			// foreach in GetPruefungsfragen throw.
			foreach(DataRow row in b.getPruefungsmodell(pm_id, this._termin).Tables[0].Rows)
			{
				this._pm_id				= pm_id;
				this._fahrerlaubnisklassen_id	= int.Parse(row["Fahrerlaubnisklasse_ID"].ToString());
				this._maxAnzahlFragenMitBild	= int.Parse(row["max_Fragen_Bild"].ToString());
				this._minAnzahlFragenMitBild	= int.Parse(row["min_Fragen_Bild"].ToString());
				this._kurzzeichen			= row["Kurzzeichen"].ToString();
				this._Bezeichnung			= row["Bezeichnung"].ToString();
				
				this._arr_pruefungsfrage	= null;
				this._arr_pm_klasse			= null;
				
				this._gesamtzeit			= int.Parse(row["Gesamtzeitpruefung"].ToString());
				
				this._sprachhelfer = sprachhelfer;
				
				this._dgsPruefung = dgsPruefung;
				
				// Must come before SetPMKlassen, which reads _sprachen.ID. With no matching
				// language, _sprachen stays null and that read throws.
				setSprachen(sprache_id);
				
				this.SetPMKlassen(termin);
			}
		}

		public ArrayList Pruefungsfragen
		{
			get
			{
				return this._arr_pruefungsfrage;
			}
		}

		public int Gesamtzeit{
			get{
				return this._gesamtzeit;
			}
		}

		public Antrag Antrag
		{
			get
			{
				return this._antrag;
			}
			set
			{
				// Null assignments are ignored, so once set, the Antrag cannot be cleared.
				if(value != null)
				{
					this._antrag		= value;
				}
			}
		}

		public bool Sprachhelfer
		{
			get
			{
				return this._sprachhelfer;
			}
		}

		public bool DgsPruefung{
			get{
				return this._dgsPruefung;
			}
		}

		public Sprachen Sprache{
			get
			{
				return this._sprachen;
			}
		}

		public string Bezeichnung
		{
			get
			{
				return _Bezeichnung;
			}
		}

		public string Kurzzeichen
		{
			get
			{
				return _kurzzeichen;
			}
		}

		private bool checkImages()
		{
			ArrayList arrMitBild		= new ArrayList();
			ArrayList arrOhneBild		= new ArrayList();


			bool boolSucheWeiter		= true;
			
			foreach(Frage f in this._arr_pruefungsfrage)
			{
				if(f.hasImage())
				{
					arrMitBild.Add(f);
				}
				else
				{
					arrOhneBild.Add(f);
				}
			}

			// Example: a maximum of 5 and 7 picture questions passes 2 along with the picture
			// list. A shortfall passes the missing count with the list of questions without
			// pictures. Returns the last exchange result, or true when none was needed.
			if(arrMitBild.Count > this._maxAnzahlFragenMitBild)
			{
				boolSucheWeiter = PruefungUtil.FragenTauschen(arrMitBild.Count - this._maxAnzahlFragenMitBild, arrMitBild, ref this._arr_pruefungsfrage, this._termin);
			}
			if(arrMitBild.Count < this._minAnzahlFragenMitBild)
			{
				boolSucheWeiter = PruefungUtil.FragenTauschen(this._minAnzahlFragenMitBild - arrMitBild.Count, arrOhneBild, ref this._arr_pruefungsfrage, this._termin);
			}
			return boolSucheWeiter;
		}

		public bool GetPruefungsfragen(bool onlyValidElements)
		{
			this._arr_pruefungsfrage			= new ArrayList();

			foreach(PM_Klasse temp in this._arr_pm_klasse)
			{
				// Parts are drawn in list order before any details load; a part that fails after
				// 500 attempts throws out of this method.
				ArrayList temp2		= temp.GetFragenFromPMKlasse(this._termin, this._dgsPruefung);

				this._arr_pruefungsfrage.AddRange(temp2);
			}
			
			//get detail information
			foreach(Frage frage in this._arr_pruefungsfrage)
			{
				frage.setDetails(onlyValidElements, this._termin);
				frage.setFragetext();

				frage.setZusatzfragen(onlyValidElements, this._termin);

				// Zusatzfragen exist only after setZusatzfragen, so the class id is copied to them
				// afterwards.
				foreach(Frage zFrage in frage.Zusatzfragen)
				{
					zFrage.Klassen_ID = frage.Klassen_ID;
				}
			}

			return this.checkImages();
		}

		private void SetPMKlassen(DateTime termin)
		{
			PM_Klasse temp			= null;
			FahrpruefungVerwaltung.business.PruefungBusiness data = new FahrpruefungVerwaltung.business.PruefungBusiness();
			DataSet set				= data.GetPMKlassenByPMID(this._pm_id, termin);

			this._arr_pm_klasse		= new ArrayList();
			foreach(DataRow row in set.Tables[0].Rows)
			{
				temp				= new PM_Klasse(row, this._sprachen.ID);
				this._arr_pm_klasse.Add(temp);
			}
		}

		private void setSprachen(int sprache_id)
		{
		Business business			= new Business();
		foreach(DataRow row in business.GetAllFromSprachen().Tables[0].Rows)
		{
			if(int.Parse(row["Sprache_ID"].ToString()) == sprache_id)
				this._sprachen = new Sprachen(row);
		}
		}
	}
}
