/*
 * Represents one exam appointment: ID, date, number, type character, postal code, place, street,
 * FSR status and message, supervisor code, FSR list ID and module category. It can be filled
 * directly from a data row. Given an ID, it can instead query Business.getPruefungsterminWithID
 * and apply the same column mapping to the rows returned. Numbers and the type are parsed strictly
 * on both paths, so malformed columns throw during construction. The date, FSR list ID and module
 * category accept empty values.
 */
using System;
using GARTELIX.Global;
namespace FahrpruefungVerwaltung
{
	/// <summary>
	/// Summary description for Pruefungstermin.
	/// </summary>
	public class Pruefungstermin
	{
		public Pruefungstermin()
		{
		}
		public Pruefungstermin(System.Data.DataRow row)
		{
			// The ID is read under the same column key that Pruefung_Theorie uses for its PT_ID.
			this._pTermin_ID = int.Parse(row[GARTELIX.Properties.Resources.BusinessClass_Antrag_42].ToString());
			if (!string.IsNullOrEmpty(row[GARTELIX.Properties.Resources.BusinessClass_Pruefungstermin_10].ToString()))
			{
				// An empty date column leaves Datum at the field default, DateTime.MinValue.
				this._datum = System.DateTime.Parse(row[GARTELIX.Properties.Resources.BusinessClass_Pruefungstermin_10].ToString());
			}
			this._nr = int.Parse(row[GARTELIX.Properties.Resources.BusinessClass_Pruefungstermin_11].ToString());
			// char.Parse accepts exactly one character; an empty or longer value throws a
			// FormatException.
			this._typ = char.Parse(row[GARTELIX.Properties.Resources.BusinessClass_Pruefungstermin_12].ToString());
			this._plz = row[GARTELIX.Properties.Resources.BusinessClass_Pruefungstermin_13].ToString();
			this._ort = row[GARTELIX.Properties.Resources.BusinessClass_Pruefungstermin_14].ToString();
			this._strasse = row[GARTELIX.Properties.Resources.BusinessClass_Pruefungstermin_15].ToString();
			this._fsrStatus = row[GARTELIX.Properties.Resources.BusinessClass_Antrag_49].ToString();
			this._fsrMessage = row[GARTELIX.Properties.Resources.BusinessClass_Antrag_50].ToString();
			this._aufsichtspersonsCode = row[GARTELIX.Properties.Resources.BusinessClass_Pruefungstermin_16].ToString();
			if (!string.IsNullOrEmpty(row[GARTELIX.Properties.Resources.BusinessClass_Pruefungstermin_17].ToString()))
			{
				// Empty values are stored as string.Empty, so FSRPrueflisteID is never null after
				// this constructor.
				this._fsrPrueflistenID = row[GARTELIX.Properties.Resources.BusinessClass_Pruefungstermin_17].ToString();
			}
			else
				this._fsrPrueflistenID = string.Empty;
			if (!string.IsNullOrEmpty(row[GARTELIX.Properties.Resources.BusinessClass_Pruefungstermin_18].ToString()))
			{
				int moduleKategory = int.Parse(row[GARTELIX.Properties.Resources.BusinessClass_Pruefungstermin_18].ToString());
				// The integer is cast to the enum without a range check, so unlisted numbers are
				// kept as they are; an empty column leaves the enum at its zero value.
				this._modulKategorie = (GlobalStatics.MODUL_KATEGORIE) moduleKategory;
			}
		}

		
		/// <summary>
		/// Loads the appointment through a new Business instance. The ID is set first, so it stays
		/// even when no row matches.
		/// </summary>
		public Pruefungstermin(int pPT_ID)
		{
			this._pTermin_ID = pPT_ID;

			FahrpruefungVerwaltung.Business businessLayer = new Business();
			// Each row of the first table is applied in turn. With several rows the last one wins;
			// with none, every field except PT_ID keeps its default.
			foreach (System.Data.DataRow row in businessLayer.getPruefungsterminWithID(pPT_ID).Tables[0].Rows)
			{
				if (!string.IsNullOrEmpty(row[GARTELIX.Properties.Resources.BusinessClass_Pruefungstermin_10].ToString()))
				{
					this._datum = System.DateTime.Parse(row[GARTELIX.Properties.Resources.BusinessClass_Pruefungstermin_10].ToString());
				}
				this._nr = int.Parse(row[GARTELIX.Properties.Resources.BusinessClass_Pruefungstermin_11].ToString());
				this._typ = char.Parse(row[GARTELIX.Properties.Resources.BusinessClass_Pruefungstermin_12].ToString());
				this._plz = row[GARTELIX.Properties.Resources.BusinessClass_Pruefungstermin_13].ToString();
				this._ort = row[GARTELIX.Properties.Resources.BusinessClass_Pruefungstermin_14].ToString();
				this._strasse = row[GARTELIX.Properties.Resources.BusinessClass_Pruefungstermin_15].ToString();
				this._fsrStatus = row[GARTELIX.Properties.Resources.BusinessClass_Antrag_49].ToString();
				this._fsrMessage = row[GARTELIX.Properties.Resources.BusinessClass_Antrag_50].ToString();
				this._aufsichtspersonsCode = row[GARTELIX.Properties.Resources.BusinessClass_Pruefungstermin_16].ToString();
				if (!string.IsNullOrEmpty(row[GARTELIX.Properties.Resources.BusinessClass_Pruefungstermin_17].ToString()))
				{
					this._fsrPrueflistenID = row[GARTELIX.Properties.Resources.BusinessClass_Pruefungstermin_17].ToString();
				}
				else
					this._fsrPrueflistenID = string.Empty;
				if (!string.IsNullOrEmpty(row[GARTELIX.Properties.Resources.BusinessClass_Pruefungstermin_18].ToString()))
				{
					int moduleKategory = int.Parse(row[GARTELIX.Properties.Resources.BusinessClass_Pruefungstermin_18].ToString());
					this._modulKategorie = (GlobalStatics.MODUL_KATEGORIE) moduleKategory;
				}
			}
		}

		#region private fields
		private int _pTermin_ID;
		private System.DateTime _datum;
		private int _nr;
		private Char _typ;
		private string _plz;
		private string _ort;
		private string _strasse;
		private string _fsrStatus;
		private string _fsrMessage;
		private string _aufsichtspersonsCode;
		private string _fsrPrueflistenID;
		private GlobalStatics.MODUL_KATEGORIE _modulKategorie;
		#endregion


		public int PT_ID
		{
			get
			{
				return _pTermin_ID;
			}
			set
			{
				_pTermin_ID = value;
			}
		}

		public System.DateTime Datum
		{
			get
			{
				return _datum;
			}
			set
			{
				_datum = value;
			}
		}

		public int Nr
		{
			get
			{
				return _nr;
			}
			set
			{
				_nr = value;
			}
		}

		public char Typ
		{
			get
			{
				return _typ;
			}
			set
			{
				_typ = value;
			}
		}

		public string Plz
		{
			get
			{
				return _plz;
			}
			set
			{
				_plz = value;
			}
		}

		public string Ort
		{
			get
			{
				return _ort;
			}
			set
			{
				_ort = value;
			}
		}

		public string Strasse
		{
			get
			{
				return _strasse;
			}
			set
			{
				_strasse = value;
			}
		}

		public string FSRStatus
		{
			get
			{
				return _fsrStatus;
			}
			set
			{
				_fsrStatus = value;
			}
		}

		public string FSRMessage
		{
			get
			{
				return _fsrMessage;
			}
			set
			{
				_fsrMessage = value;
			}
		}

		public string AufsichtspersonCode
		{
			get
			{
				return _aufsichtspersonsCode;
			}
			set
			{
				_aufsichtspersonsCode = value;
			}
		}

		public string FSRPrueflisteID
		{
			get
			{
				return _fsrPrueflistenID;
			}
			set
			{
				_fsrPrueflistenID = value;
			}
		}
        /// <summary>
        /// Modul-Kategorie für welche dieser Termin stattfindet
        /// </summary>
        public GlobalStatics.MODUL_KATEGORIE Modul_kategorie
        {
            get
            {
				return _modulKategorie;
            }
            set
            {
				_modulKategorie = value;
            }
        }
    }
}
