/*
 * Extends the candidate type tFSKandidat with three in-memory values (theory exam id, test list
 * number and status) and a display text that joins name, birth date, appointment, list number and
 * application number for lists.
 */
using System;
using GARTELIX.XML_FPV.CYVEFENExamCandidates;

namespace FahrpruefungVerwaltung
{
	/// <summary>
	/// holds all kandidats i prv_db
	/// </summary>
	public class KandidatInternalAllocation:tFSKandidat
	{
		#region variables
		
		private ulong uPTheorieID;
		private string strPrueflistenNr;
		private string strStatus;
		
		#endregion
				
		#region creating		
		
		/// <summary>
		/// Normalen Konstruktor der Klasse
		/// </summary>
		public KandidatInternalAllocation()
		{
		}

		
		#endregion

		#region misc
				
		#region properties
		public ulong PTheorieID
		{
			get{return uPTheorieID;}
			set{uPTheorieID = value;}
		}
		public string PrueflistenNr
		{
			get{return strPrueflistenNr;}
			set{strPrueflistenNr = value;}
		}
		public string Status
		{
			get{return strStatus;}
			set{strStatus = value;}
		}
		public string displayValue
		{
			get
			{
				try
				{
                    // If formatting throws, only the name is shown. The empty setter ignores
                    // writes, so a binding that assigns to it changes nothing.
                    return String.Format("{0}  - {1} - {2} - {3} - {4}", Name, GebDatum, Termin, PrueflistenNr, Antragsnummer, Pruefungsmodell_Kurz);
				}
				catch
				{
					return this.Name;
				}
			}
			set{}
		}
		#endregion

		#endregion
	}
}
