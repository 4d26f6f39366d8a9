/*
 * Wraps ArrayList so items come back typed as Nachweis; the typed Add returns its argument, and
 * the parameterless Add appends a new Nachweis with that class's default values.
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
	public class NachweisCollection : ArrayList {
		
		public NachweisCollection()
		{
		}

		/// <summary>
		/// The cast throws InvalidCastException for an element of another type put in through the
		/// inherited ArrayList members.
		/// </summary>
		public new Nachweis this[int index]{
			get
			{
				return (Nachweis)base[index];
			}
			set
			{
				base[index]=value;
			}
		}
		public Nachweis Add(Nachweis obj)
		{
			base.Add(obj);
			return obj;
		}
		
		public Nachweis Add()
		{
			return this.Add(new Nachweis());
		}
		
		public void Insert(int index,Nachweis obj)
		{
			base.Insert(index,obj);
		}
		public void Remove(Nachweis obj)
		{
			base.Remove(obj);
		}
	}
	#endregion // NachweisCollection
}
