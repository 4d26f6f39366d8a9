/*
 * Represents one rule of an exam model: draw a given number of questions from a pool chosen by
 * Themen_ID, or by Schwierigkeitsklasse_ID when no Themen_ID is set. Empty Themen_ID or
 * Schwierigkeitsklasse_ID columns are stored as -1. Each GetFragenFromEntry call loads the pool
 * from the database and then picks distinct questions at random.
 */
using System;
using System.Data;
using System.Collections;

namespace FahrpruefungVerwaltung
{
	/// <summary>
	/// Zusammenfassung für PM_Klasse_Entry.
	/// </summary>
	public class PM_Klasse_Entry
	{
		private int _klassen_id;
		private int _pm_id;
		private int _pm_klasse_id;
		private int _themengruppen_id;
		private int _schwierigkeitsklasse_id;
		private int _themen_id;
		private int _anzahl;
		private int _sprache_id;
		private ArrayList _frages;

		public PM_Klasse_Entry(DataRow row, int sprache_id)
		{
			this._klassen_id = int.Parse(row["Klassen_ID"].ToString());
			this._pm_id = int.Parse(row["PM_ID"].ToString());
			this._pm_klasse_id = int.Parse(row["PM_Klassen_ID"].ToString());
			this._themengruppen_id = int.Parse(row["Themengruppen_ID"].ToString());
			if(row["Schwierigkeitsklasse_ID"].ToString().Length > 0){
				this._schwierigkeitsklasse_id = int.Parse(row["Schwierigkeitsklasse_ID"].ToString());
			}else{
				this._schwierigkeitsklasse_id = -1;
			}
			
			if(row["Themen_ID"].ToString().Length > 0){
				this._themen_id = int.Parse(row["Themen_ID"].ToString());
			}else{
				this._themen_id = -1;
			}
			this._anzahl = int.Parse(row["Anzahl"].ToString());
			this._sprache_id = sprache_id;

			this._frages = new ArrayList();
		}

		/// <summary>
		/// Picks this entry's count of distinct random questions from its pool. With fewer distinct
		/// questions in the pool than the count, only as many as the pool holds are returned.
		/// </summary>
		public ArrayList GetFragenFromEntry(DateTime pruefungsTermin, bool isDgsPruefung)
		{
			ArrayList arr = new ArrayList();
			int counter;
			Frage temp = null;
			arr = new ArrayList();
			// getDBFragen appends to _frages without clearing it, so repeated calls grow the pool
			// with further copies. Distinct Ids are counted so that the limit still goes by Id.
			this.getDBFragen(pruefungsTermin, isDgsPruefung);

			bool gefunden;
			Random rnd = new Random((int)DateTime.Now.Ticks);
			ArrayList distinctIds = new ArrayList();
			foreach(Frage poolFrage in this._frages)
			{
				if(!distinctIds.Contains(poolFrage.Id))
				{
					distinctIds.Add(poolFrage.Id);
				}
			}
			
			for(counter=0;counter<this._anzahl && counter<distinctIds.Count;counter++)
			{
				// Picks with replacement and rejects repeats by stepping counter back. Example:
				// Anzahl 3 and pool Ids 5, 5, 7 give 2 distinct Ids, so the loop stops after two
				// different picks and the count mismatch is written to the console.
				temp	= (Frage)this._frages[rnd.Next(0, this._frages.Count)];
				gefunden = false;
				
				if(arr.Count > 0)
				{
					foreach(Frage tempFrage in arr)
					{
						if(temp.Id == tempFrage.Id)
						{
							gefunden = true;
						}
					}
					if(!gefunden)
					{
						arr.Add(temp);
					}
					else
					{
						counter --;
					}
				}
				else
				{
					arr.Add(temp);
				}
			}

			if(arr.Count != this._anzahl){
				Console.Out.Write(ResourceStrings.GetString(-2118763124));
			}

			return arr;
		}

		private void getDBFragen(DateTime pruefungsTermin, bool isDgsPruefung)
		{
			DataSet frages;
			Frage temp			= null;
			FahrpruefungVerwaltung.business.PruefungBusiness data = new FahrpruefungVerwaltung.business.PruefungBusiness();
			// A positive Themen_ID wins; otherwise the Schwierigkeitsklasse_ID, possibly -1,
			// selects the pool.
			if(this._themen_id > 0)
			{	
				frages			= data.getFrageByThemenId(this._pm_id, this._themen_id, pruefungsTermin, isDgsPruefung);
			}
			else
			{
				frages			= data.getFrageByThemengruppe(this._pm_id, this._schwierigkeitsklasse_id, pruefungsTermin, isDgsPruefung);
			}
			foreach(DataRow row in frages.Tables[0].Rows)
			{
				temp			= new Frage(row, this._sprache_id);
				this._frages.Add(temp);
			}
		}
	}
}
