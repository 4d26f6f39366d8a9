/*
 * Keeps tFSAntwort objects in an ArrayList behind typed Add, Insert, Remove and indexer wrappers.
 */
using System;
using System.Xml.Serialization;
using System.ComponentModel;
using System.Collections;

namespace IXBELOR.XML_PS.CYVEFENExamResultList
{
	[Serializable()]
	[EditorBrowsable(EditorBrowsableState.Advanced)]
	public class tFSAntwortCollection
		: System.Collections.ArrayList
	{
		public tFSAntwortCollection()
		{
		}

		public tFSAntwort Add(tFSAntwort obj)
		{
			base.Add(obj);
			return obj;
		}

		public tFSAntwort Add()
		{
			// Returns the new default answer so that callers can chain on it, as
			// Antworten.MakeSchemaCompliant does.
			return this.Add(new tFSAntwort());
		}

		public void Insert(int index, tFSAntwort obj)
		{
			base.Insert(index, obj);
		}

		public void Remove(tFSAntwort obj)
		{
			base.Remove(obj);
		}

		public tFSAntwort this[int index]
		{
			get
			{
				return (tFSAntwort)(base[index]);
			}
			set
			{
				base[index] = value;
			}
		}
	}
}
