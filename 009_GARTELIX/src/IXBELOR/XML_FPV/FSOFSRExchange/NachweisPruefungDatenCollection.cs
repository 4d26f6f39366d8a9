/*
 * Typed ArrayList of NachweisPruefungDaten records, used as the repeated NachweisPruefungDaten
 * element list of both the request and the response; the parameterless Add appends a record whose
 * Nummer and KlassenPruefung start empty.
 */
using System;
using System.ComponentModel;
using System.Xml.Serialization;
using System.Collections;

namespace IXBELOR.XML_FPV.FSOFSRExchange
{
	#region Object Definitions
	[Serializable()]
	[EditorBrowsable(EditorBrowsableState.Advanced)]
	public class NachweisPruefungDatenCollection : ArrayList {
		
		public NachweisPruefungDatenCollection()
		{
		}

		public new NachweisPruefungDaten this[int index]{
			get
			{
				return (NachweisPruefungDaten)base[index];
			}
			set
			{
				base[index]=value;
			}
		}
		public NachweisPruefungDaten Add(NachweisPruefungDaten obj)
		{
			base.Add(obj);
			return obj;
		}
		
		public NachweisPruefungDaten Add()
		{
			return this.Add(new NachweisPruefungDaten());
		}
		
		public void Insert(int index,NachweisPruefungDaten obj)
		{
			base.Insert(index,obj);
		}
		/// <summary>
		/// Removes only the first occurrence and does nothing if the record is absent.
		/// </summary>
		public void Remove(NachweisPruefungDaten obj)
		{
			base.Remove(obj);
		}
	}
	#endregion // NachweisPruefungDatenCollection
}
