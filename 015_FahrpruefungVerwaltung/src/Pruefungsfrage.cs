/*
 * Holds one theory-exam question loaded from a data row: four answer codes, a time limit in
 * seconds, a licence-class ID, a point value and the main Frage. The Antwort properties show the
 * stored integer codes as booleans. Dauer and GetDauerInSeconds show the same stored seconds as
 * text or as a non-negative count.
 */
using System;

namespace FahrpruefungVerwaltung
{
	public class Pruefungsfrage
	{
		public Pruefungsfrage()
		{
		}


		/// <summary>
		/// Every column is parsed with int.Parse, so an empty or non-numeric value throws a
		/// FormatException while the object is being built.
		/// </summary>
		public Pruefungsfrage(System.Data.DataRow row, bool onlyValidElements)
		{
			// get the 4 Answers
			this._antwort1 = int.Parse(row[GARTELIX.Properties.Resources.BusinessClass_Antrag_29].ToString());
			this._antwort2 = int.Parse(row[GARTELIX.Properties.Resources.BusinessClass_Antrag_30].ToString());
			this._antwort3 = int.Parse(row[GARTELIX.Properties.Resources.BusinessClass_Antrag_31].ToString());
			this._antwort4 = int.Parse(row[GARTELIX.Properties.Resources.BusinessClass_Antrag_32].ToString());
			this._frageZeit = int.Parse(row[GARTELIX.Properties.Resources.BusinessClass_Antrag_33].ToString());
			this._klassen_ID = int.Parse(row[GARTELIX.Properties.Resources.BusinessClass_Antrag_38].ToString());
			this._punkte = int.Parse(row[GARTELIX.Properties.Resources.BusinessClass_Antrag_39].ToString());
			// The Frage is built from two IDs read from the row plus the fixed third argument 66.
			// setDetails then loads its content, using onlyValidElements and DateTime.Now as the
			// reference time.
			this._hauptFrage = new Frage(int.Parse(row[GARTELIX.Properties.Resources.BusinessClass_Antrag_40].ToString()), int.Parse(row[GARTELIX.Properties.Resources.BusinessClass_Antrag_41].ToString()), 66);
			_hauptFrage.setDetails(onlyValidElements, System.DateTime.Now);
		}

		#region private fields

		private int _antwort1;

		private int _antwort2;

		private int _antwort3;

		private int _antwort4;

		private int _frageZeit;

		private int _klassen_ID;

		private FahrpruefungVerwaltung.Frage _hauptFrage;

		private int _punkte;
		#endregion


		/// <summary>
		/// Sign AntwortCode with True or False
		/// </summary>
		public bool Antwort1
		{
			get
			{
				// Any positive stored code reads as true, and zero or a negative code reads as
				// false; Antwort2 to Antwort4 follow the same rule.
				if (_antwort1 > 0)
					return true;
				else
					return false;
			}
			set
			{
				// Writing normalises the code to 1 or 0, so a code read from the row, such as 3,
				// is not kept once the property is set.
				if (value == true)
					this._antwort1 = 1;
				else
					this._antwort1 = 0;
			}
		}

		/// <summary>
		/// Sign AntwortCode with True or False
		/// </summary>
		public bool Antwort2
		{
			get
			{
				if (_antwort2 > 0)
					return true;
				else
					return false;
			}
			set
			{
				if (value == true)
					this._antwort2 = 1;
				else
					this._antwort2 = 0;
			}
		}

		/// <summary>
		/// Sign AntwortCode with True or False
		/// </summary>
		public bool Antwort3
		{
			get
			{
				if (_antwort3 > 0)
					return true;
				else
					return false;
			}
			set
			{
				if (value == true)
					this._antwort3 = 1;
				else
					this._antwort3 = 0;
			}
		}

		/// <summary>
		/// Sign AntwortCode with True or False
		/// </summary>
		public bool Antwort4
		{
			get
			{
				if (_antwort4 > 0)
					return true;
				else
					return false;
			}
			set
			{
				if (value == true)
					this._antwort4 = 1;
				else
					this._antwort4 = 0;
			}
		}

		public string Dauer
		{
			get
			{
				// Only the Minutes and Seconds parts are used, so hours drop out: 75 seconds gives
				// 01:15, while 3725 seconds (1 h 2 min 5 s) gives 02:05.
				System.TimeSpan frageDuration = new System.TimeSpan(0, 0, _frageZeit);

				string dauer = string.Empty;
                if (frageDuration.Minutes < 10)
					dauer = "0";
				dauer = dauer + frageDuration.Minutes.ToString() + ":";
                if (frageDuration.Seconds < 10)
					dauer = dauer + "0";

				dauer = dauer + frageDuration.Seconds.ToString();
				return dauer;
			}
			set
			{
				// The setter expects plain seconds such as 75, not the mm:ss text the getter
				// returns; passing 01:15 makes int.Parse throw.
				_frageZeit = int.Parse(value);
			}
		}

		/// <summary>
		/// ID der Führerscheinklasse für die diese Frage gültig ist
		/// </summary>
		public int Klassen_ID
		{
			get
			{
				return _klassen_ID;
			}
			set
			{
				_klassen_ID = value;
			}
		}


		/// <summary>
		/// Reference to the Main Frage
		/// </summary>
		public FahrpruefungVerwaltung.Frage HauptFrage
		{
			get
			{
				return _hauptFrage;
			}
			set
			{
				_hauptFrage = value;
			}
		}

		/// <summary>
		/// Punkte
		/// </summary>
		public int Punkte
		{
			get
			{
				return _punkte;
			}
			set
			{
				_punkte = value;
			}
		}

		public int GetDauerInSeconds()
		{
			// Negative stored times are reported as 0; Dauer formats the raw value without this
			// clamp.
			if (_frageZeit < 0)
				return 0;
            else
				return _frageZeit;
		}


	}
}
