/*
 * Collects one licence class's questions for a single exam and scores them. Each question goes
 * into the full list and into either the right or the wrong list, while reached and maximum points
 * are summed. Scores come either from stored result rows or from answers checked through
 * PruefungUtil.CheckAnswer. In both cases getMaximalePunkte supplies the points a wrong question
 * could have earned, and Prozent is derived from the two running totals.
 */
using System;
using System.Data;
using System.Collections;

namespace FahrpruefungVerwaltung
{
	/// <summary>
	/// Fahrerlaubnisklasse mit ihren Fragen und Punkten.
	/// </summary>
	public class Klasse
	{
		private int _klassen_id;
		private float _limit;
		private string _bezeichnung;
		private string _kurzzeichen;
		private int _maximalePunkte;
		private int _erreichtePunkte;
		/// <summary>
		/// All three lists start empty, and their properties hand out the list objects themselves,
		/// so callers can change them.
		/// </summary>
		private ArrayList _fragen = new ArrayList();
		private ArrayList _richtigeFragen = new ArrayList();
		private ArrayList _falscheFragen = new ArrayList();

		public Klasse()
		{
		}

		public Klasse(int Klassen_ID)
		{
			this._klassen_id = Klassen_ID;
		}

		/// <summary>
		/// Reads only the id, name and short code; the limit and the point totals stay zero until
		/// SetDetails or the setters fill them.
		/// </summary>
		public Klasse(DataRow row)
		{
			this._klassen_id = int.Parse(row["Klassen_ID"].ToString());
			this._bezeichnung = row["Bezeichnung"].ToString();
			this._kurzzeichen = row["Kurzzeichen"].ToString();
		}

		public Klasse(string Bezeichnung)
		{
			this._klassen_id = 0;
			this._bezeichnung = Bezeichnung;
			this._kurzzeichen = string.Empty;
		}

		public string Kurzzeichen
		{
			get
			{
				return this._kurzzeichen;
			}
		}

		public int AnzahlFragen
		{
			get
			{
				return this._fragen.Count;
			}
		}

		public int MaximalePunkte
		{
			get
			{
				return this._maximalePunkte;
			}
			set
			{
				this._maximalePunkte = value;
			}
		}

		public int ErreichtePunkte
		{
			get
			{
				return this._erreichtePunkte;
			}
			set
			{
				this._erreichtePunkte = value;
			}
		}

		public float Prozent
		{
			get
			{
				// Example: 18 of 24 points gives 75. With a maximum of 0 the float division yields
				// NaN or infinity instead of throwing.
				return 100f * ((float)this._erreichtePunkte / (float)this._maximalePunkte);
			}
		}

		public float Limit
		{
			get
			{
				return this._limit;
			}
			set
			{
				this._limit = value;
			}
		}

		public ArrayList Fragen
		{
			get
			{
				return this._fragen;
			}
		}

		public ArrayList RichtigeFragen
		{
			get
			{
				return this._richtigeFragen;
			}
		}

		public ArrayList FalscheFragen
		{
			get
			{
				return this._falscheFragen;
			}
		}

		public int ID
		{
			get
			{
				return this._klassen_id;
			}
		}

		public void setKurzzeichen(string kurzzeichen)
		{
			this._kurzzeichen = kurzzeichen;
		}

		/// <summary>
		/// Totals and lists are never reset, so each call adds onto earlier ones. A row with
		/// positive points counts as right and adds those points to both totals. Otherwise the
		/// question's possible points are looked up, and only the maximum grows.
		/// </summary>
		public void SetDetails(DataRow[] details, bool onlyValidElements)
		{
			Pruefungsfrage frage = null;
			foreach(DataRow row in details)
			{
				int punkte = int.Parse(row[ResourceStrings.GetString(-2118763217)].ToString());
				int frageId = int.Parse(row[ResourceStrings.GetString(-2118763236)].ToString());
				int version = int.Parse(row[ResourceStrings.GetString(-2118763252)].ToString());
				frage = new Pruefungsfrage(row, onlyValidElements);
				if(punkte > 0)
				{
					this._erreichtePunkte += punkte;
					this._maximalePunkte += punkte;
					this._richtigeFragen.Add(frage);
				}
				else
				{
					this._maximalePunkte += this.getMaximalePunkte(frageId, version);
					this._falscheFragen.Add(frage);
				}
				this._fragen.Add(frage);
			}
		}

		public void SetDetails(ArrayList arrFragen)
		{
			ArrayList antworten = null;
			foreach(Pruefungsfrage frage in arrFragen)
			{
				// Only questions whose Klassen_ID matches this class are scored; all others in the
				// list are ignored.
				if(frage.Klassen_ID == this._klassen_id)
				{
					antworten = new ArrayList();
					antworten.Add(frage.Antwort1);
					antworten.Add(frage.Antwort2);
					antworten.Add(frage.Antwort3);
					antworten.Add(frage.Antwort4);
					// The four answers are passed in order 1 to 4. A positive result counts the
					// question as right, and the result is added to reached points either way.
					int punkte = PruefungUtil.CheckAnswer(frage.HauptFrage.Id, frage.HauptFrage.Version, antworten);
					if(punkte > 0)
					{
						this._richtigeFragen.Add(frage);
					}
					else
					{
						this._falscheFragen.Add(frage);
					}
					this._fragen.Add(frage);
					this._erreichtePunkte += punkte;
					this._maximalePunkte += this.getMaximalePunkte(frage.HauptFrage.Id, frage.HauptFrage.Version);
				}
			}
		}

		/// <summary>
		/// Extends only the full list; the points and the right and wrong lists are not touched.
		/// </summary>
		public void AddFragen(ArrayList fragen)
		{
			this._fragen.AddRange(fragen);
		}

		/// <summary>
		/// Only the first returned row is read, since every switch branch returns. A value of 0, 1
		/// or 2 in one column picks which of three point columns is returned. Any other value, or
		/// no rows at all, gives 0.
		/// </summary>
		private int getMaximalePunkte(int frageId, int version)
		{
			Business business = new Business();
			foreach(DataRow row in business.GetFrageAntwortenPunkteByFragenID(frageId, version).Tables[0].Rows)
			{
				switch(int.Parse(row[ResourceStrings.GetString(-2118765043)].ToString()))
				{
					case 0:
						return int.Parse(row[ResourceStrings.GetString(-2118764816)].ToString());
					case 1:
						return int.Parse(row[ResourceStrings.GetString(-2118764826)].ToString());
					case 2:
						return int.Parse(row[ResourceStrings.GetString(-2118764850)].ToString());
					default:
						return 0;
				}
			}
			return 0;
		}
	}
}
