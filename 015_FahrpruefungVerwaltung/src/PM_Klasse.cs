/*
 * Draws the questions for one licence class of an exam model. Construction reads the class row and
 * loads its PM_Klasse_Entry rows from the database at once. GetFragenFromPMKlasse then asks each
 * entry in turn for questions, rejecting draws that repeat an Id already taken, and redraws until
 * the total equals the easy, medium and hard target counts. After that, SchwierigkeitenKorrigieren
 * shifts questions between difficulty levels. All steps work on the shared _frages list, which
 * PruefungUtil.FragenTauschen receives by reference, and redraws and correction rounds share one
 * limit of 500 attempts.
 */
using System;
using System.Data;
using System.Collections;

namespace FahrpruefungVerwaltung
{
	/// <summary>
	/// Zusammenfassung für PM_Klasse.
	/// </summary>
	public class PM_Klasse
	{
		private int _pm_id = 0;
		private int _pm_klasse_id = 0;
		private int _klassen_id = 0;			
		/// <summary>
		/// _gruppe22, _gruppe23 and _gruppe27 are the target counts of easy, medium and hard
		/// questions that the draw and SchwierigkeitenKorrigieren compare against.
		/// </summary>
		private int _gruppe22 = 0;
		private int _gruppe23 = 0;
		private int _gruppe27 = 0;
		private int _gruppe29 = 0;
		private int _gesamtanzahlfragen = 0;
		private int _sprache_id = 0;
		private ArrayList _arrPM_Klasse_Entries;

		/// <summary>
		/// Null until GetFragenFromPMKlasse runs; it then holds the current draw and is cleared
		/// before every redraw.
		/// </summary>
		private ArrayList _frages;

		
		/// <summary>
		/// Values 1 to 3 match the Schwierigkeitsklasse_ID values that getFragenBySchwierigkeit
		/// filters on: Easy is 1, Medium 2 and Hard 3.
		/// </summary>
		private enum Schwierigkeitsstufen{
			Easy=1,Medium,Hard
		}

		public PM_Klasse(DataRow row, int sprache_id)
		{
			this._pm_id = int.Parse(row["PM_ID"].ToString());
			this._pm_klasse_id = int.Parse(row["PM_Klassen_ID"].ToString());
			this._klassen_id = int.Parse(row["Klassen_ID"].ToString());
			this._gruppe22 = int.Parse(row["Gruppe22_Anzahl_L1"].ToString());
			this._gruppe23 = int.Parse(row["Gruppe23_Anzahl_L2"].ToString());
			this._gruppe27 = int.Parse(row["Gruppe27_Anzahl_L3"].ToString());
			this._gruppe29 = int.Parse(row["Gruppe29_Anzahl_L4"].ToString());
			this._gesamtanzahlfragen = int.Parse(row["Gesamtanzahl_Fragen"].ToString());
			// The language must be set before setPMKlassenEntries, which passes it to every entry
			// it builds.
			this._sprache_id = sprache_id;
			this._frages = null;

			this.setPMKlassenEntries();
		}

		private void setPMKlassenEntries(){
			PM_Klasse_Entry temp = null;
			FahrpruefungVerwaltung.business.PruefungBusiness data = new FahrpruefungVerwaltung.business.PruefungBusiness();
			DataSet set = data.getPMKlassenEntries(this._pm_id, this._pm_klasse_id, this._klassen_id);
			this._arrPM_Klasse_Entries = new ArrayList();
			foreach(DataRow row in set.Tables[0].Rows)
			{
				temp = new PM_Klasse_Entry(row, this._sprache_id);
				this._arrPM_Klasse_Entries.Add(temp);
			}
		}

		/// <summary>
		/// Returns the same list object it keeps in _frages, with Klassen_ID stamped on every
		/// question. Throws once more than 500 draws and correction rounds have been needed in
		/// total.
		/// </summary>
		public ArrayList GetFragenFromPMKlasse(DateTime pruefungsTermin, bool isDgsPruefung)
		{
			this._frages = new ArrayList();
			int numOfLoops = 0;
			do{
				this._frages.Clear();
				this.getDBFragen(pruefungsTermin, isDgsPruefung);

				// The draw must yield exactly easy + medium + hard questions. Each redraw here
				// counts against the same limit of 500 attempts.
				while(this._frages.Count != (this._gruppe22+this._gruppe23+this._gruppe27))
				{
					numOfLoops++;
					if(numOfLoops > 500){
						throw new Exception("Nach 500 Versuchen noch keine gültige Prüfung gefunden.");
					}
					this._frages.Clear();
					this.getDBFragen(pruefungsTermin, isDgsPruefung);
				}
				// A draw with the right count also uses up one attempt, so a correction that keeps
				// failing still reaches the limit. Example: after two count redraws and three
				// failed correction rounds, numOfLoops is 5.
				numOfLoops++;
				if(numOfLoops > 500){
					throw new Exception("Nach 500 Versuchen noch keine gültige Prüfung gefunden.");
				}
			}while(!SchwierigkeitenKorrigieren(pruefungsTermin));
			ArrayList l = this.getFragenBySchwierigkeit(1);
			ArrayList m = this.getFragenBySchwierigkeit(2);
			ArrayList s = this.getFragenBySchwierigkeit(3);

			// Counts still off after a successful correction are only written to the console; the
			// questions are returned anyway.
			if(l.Count != this._gruppe22){
				Console.Out.Write(ResourceStrings.GetString(-2118763124));
			}
			if(m.Count != this._gruppe23){
				Console.Out.Write(ResourceStrings.GetString(-2118763124));
			}
			if(s.Count != this._gruppe27){
				Console.Out.Write(ResourceStrings.GetString(-2118763124));
			}

			foreach(Frage temp in this._frages)
			{
				temp.Klassen_ID = this._klassen_id;
			}
			return this._frages;
		}

		/// <summary>
		/// Appends to _frages without clearing it, so callers clear first. Each entry is asked
		/// again until its whole draw shares no Id with questions already collected from earlier
		/// entries, and the loop ends only then. Entries are handled in list order, so earlier
		/// entries get first pick.
		/// </summary>
		private void getDBFragen(DateTime pruefungsTermin, bool isDgsPruefung){
			bool gefunden = false;
			foreach(PM_Klasse_Entry temp in this._arrPM_Klasse_Entries){
				ArrayList arrTemp = new ArrayList();
				gefunden = false;

				while(!gefunden){
					gefunden = true;
					arrTemp = temp.GetFragenFromEntry(pruefungsTermin, isDgsPruefung);
					foreach(Frage temp1 in arrTemp){
						foreach(Frage temp2 in this._frages){
							if(temp1.Id == temp2.Id){
								gefunden = false;
							}
						}
					}
				}
				this._frages.AddRange(arrTemp);
			}
		}

		/// <summary>
		/// Builds a new list on each call, so the results are snapshots that must be rebuilt after
		/// _frages changes.
		/// </summary>
		private ArrayList getFragenBySchwierigkeit(int schwierigkeitsId){
			ArrayList arr = new ArrayList();
			foreach(Frage temp in this._frages){
				if(temp.Schwierigkeitsklasse_ID == schwierigkeitsId){
					arr.Add(temp);
				}
			}
			return arr;
		}
		
		/// <summary>
		/// For each level with a surplus, passes the smaller of surplus and shortfall to an
		/// under-filled level. Easy goes first to medium and then to hard, medium to easy and then
		/// hard, and hard to easy and then medium. Counts are rebuilt after each exchange so later
		/// checks see current numbers. Returns false at once when FragenTauschen reports false;
		/// otherwise it returns the last result, or true when nothing needed exchanging.
		/// </summary>
		public bool SchwierigkeitenKorrigieren(DateTime pruefungsTermin)
		{
			int anzTauschen;
			bool bo_sucheBesser = true; 
			ArrayList arrL = new ArrayList();
			ArrayList arrM = new ArrayList();
			ArrayList arrS = new ArrayList();

			arrL = this.getFragenBySchwierigkeit((int)Schwierigkeitsstufen.Easy);
			arrM = this.getFragenBySchwierigkeit((int)Schwierigkeitsstufen.Medium);
			arrS = this.getFragenBySchwierigkeit((int)Schwierigkeitsstufen.Hard);


			bo_sucheBesser = true;
			if(arrL.Count > this._gruppe22)
			{
				// Example: targets 10/8/4 and a draw of 13/6/3 give an easy surplus of 3. Medium
				// lacks 2, so 2 go to medium and 1 remains for hard, which lacks 1.
				anzTauschen = arrL.Count - this._gruppe22;
				int tausch = arrM.Count - this._gruppe23;
				if(tausch < 0)
				{
					if(Math.Abs(tausch) >= anzTauschen)
					{
						// Here the medium shortfall covers the whole surplus, so nothing is left
						// for the hard step.
						bo_sucheBesser = PruefungUtil.FragenTauschen(anzTauschen, arrL, ref this._frages, (int)Schwierigkeitsstufen.Medium, pruefungsTermin);
						anzTauschen = 0;
					}
					else
					{
						bo_sucheBesser = PruefungUtil.FragenTauschen(Math.Abs(tausch), arrL, ref this._frages, (int)Schwierigkeitsstufen.Medium, pruefungsTermin);
						anzTauschen -= Math.Abs(tausch);
					}

					if(bo_sucheBesser == false)return bo_sucheBesser;
					arrL = this.getFragenBySchwierigkeit((int)Schwierigkeitsstufen.Easy);
					arrM = this.getFragenBySchwierigkeit((int)Schwierigkeitsstufen.Medium);
				}
				if(anzTauschen > 0)
				{
					tausch = arrS.Count - this._gruppe27;
					if(tausch < 0)
					{
						if(Math.Abs(tausch) >= anzTauschen)
						{
							bo_sucheBesser = PruefungUtil.FragenTauschen(anzTauschen, arrL, ref this._frages, (int)Schwierigkeitsstufen.Hard, pruefungsTermin);
							anzTauschen = 0;
						}
						else
						{
							bo_sucheBesser = PruefungUtil.FragenTauschen(Math.Abs(tausch), arrL, ref this._frages, (int)Schwierigkeitsstufen.Hard, pruefungsTermin);
							anzTauschen -= Math.Abs(tausch);
						}
						if(bo_sucheBesser == false)return bo_sucheBesser;
						arrL = this.getFragenBySchwierigkeit((int)Schwierigkeitsstufen.Easy);
						arrS = this.getFragenBySchwierigkeit((int)Schwierigkeitsstufen.Hard);
					}
				}
			}
			// Uses the counts refreshed by the easy step, so a medium level just filled from easy
			// is compared at its current size.
			if(arrM.Count > this._gruppe23)
			{
				anzTauschen = arrM.Count - this._gruppe23;
				int tausch = arrL.Count - this._gruppe22;
				if(tausch < 0)
				{
					if(Math.Abs(tausch) >= anzTauschen)
					{
						bo_sucheBesser = PruefungUtil.FragenTauschen(anzTauschen, arrM, ref this._frages, (int)Schwierigkeitsstufen.Easy, pruefungsTermin);
						anzTauschen = 0;
					}
					else
					{
						bo_sucheBesser = PruefungUtil.FragenTauschen(Math.Abs(tausch), arrM, ref this._frages, (int)Schwierigkeitsstufen.Easy, pruefungsTermin);
						anzTauschen -= Math.Abs(tausch);
					}
					if(bo_sucheBesser == false)return bo_sucheBesser;
					arrL = this.getFragenBySchwierigkeit((int)Schwierigkeitsstufen.Easy);
					arrM = this.getFragenBySchwierigkeit((int)Schwierigkeitsstufen.Medium);
				}
				if(anzTauschen > 0)
				{
					tausch = arrS.Count - this._gruppe27;
					if(tausch < 0)
					{
						if(Math.Abs(tausch) >= anzTauschen)
						{
							bo_sucheBesser = PruefungUtil.FragenTauschen(anzTauschen, arrM, ref this._frages, (int)Schwierigkeitsstufen.Hard, pruefungsTermin);
							anzTauschen = 0;
						}
						else
						{
							bo_sucheBesser = PruefungUtil.FragenTauschen(Math.Abs(tausch), arrM, ref this._frages, (int)Schwierigkeitsstufen.Hard, pruefungsTermin);
							anzTauschen -= Math.Abs(tausch);
						}
						if(bo_sucheBesser == false)return bo_sucheBesser;
						arrM = this.getFragenBySchwierigkeit((int)Schwierigkeitsstufen.Medium);
						arrS = this.getFragenBySchwierigkeit((int)Schwierigkeitsstufen.Hard);
					}
				}
			}
			if(arrS.Count > this._gruppe27)
			{
				anzTauschen = arrS.Count - this._gruppe27;
				int tausch = arrL.Count - this._gruppe22;
				if(tausch < 0)
				{
					if(Math.Abs(tausch) >= anzTauschen)
					{
						bo_sucheBesser = PruefungUtil.FragenTauschen(anzTauschen, arrS, ref this._frages, (int)Schwierigkeitsstufen.Easy, pruefungsTermin);
						anzTauschen = 0;
					}
					else
					{
						bo_sucheBesser = PruefungUtil.FragenTauschen(Math.Abs(tausch), arrS, ref this._frages, (int)Schwierigkeitsstufen.Easy, pruefungsTermin);
						anzTauschen -= Math.Abs(tausch);
					}
					if(bo_sucheBesser == false)return bo_sucheBesser;
					arrS = this.getFragenBySchwierigkeit((int)Schwierigkeitsstufen.Hard);
					arrL = this.getFragenBySchwierigkeit((int)Schwierigkeitsstufen.Easy);
				}
				if(anzTauschen > 0)
				{
					tausch = arrM.Count - this._gruppe23;
					if(tausch < 0)
					{
						if(Math.Abs(tausch) >= anzTauschen)
						{
							bo_sucheBesser = PruefungUtil.FragenTauschen(anzTauschen, arrS, ref this._frages, (int)Schwierigkeitsstufen.Medium, pruefungsTermin);
							anzTauschen = 0;
						}
						else
						{
							bo_sucheBesser = PruefungUtil.FragenTauschen(Math.Abs(tausch), arrS, ref this._frages, (int)Schwierigkeitsstufen.Medium, pruefungsTermin);
							anzTauschen -= Math.Abs(tausch);
						}
						if(bo_sucheBesser == false)return bo_sucheBesser;
						arrM = this.getFragenBySchwierigkeit((int)Schwierigkeitsstufen.Medium);
						arrS = this.getFragenBySchwierigkeit((int)Schwierigkeitsstufen.Hard);
					}
				}
			}
			return bo_sucheBesser;
		}
	}
}
