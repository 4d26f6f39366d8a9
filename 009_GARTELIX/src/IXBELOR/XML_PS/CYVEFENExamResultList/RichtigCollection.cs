/*
 * Keeps boxed bool values in an ArrayList behind typed Add, Insert, Remove and indexer wrappers.
 */
using System;
using System.Xml.Serialization;
using System.ComponentModel;
using System.Collections;

namespace IXBELOR.XML_PS.CYVEFENExamResultList
{
	[Serializable()]
	[EditorBrowsable(EditorBrowsableState.Advanced)]
	public class RichtigCollection
		: System.Collections.ArrayList
	{
		public RichtigCollection()
		{
		}

		public bool Add(bool obj)
		{
			base.Add(obj);
			return obj;
		}

		public bool Add()
		{
			// Appends false and returns that value; tFSRichtig uses this to fill an empty list.
			return this.Add(false);
		}

		public void Insert(int index, bool obj)
		{
			base.Insert(index, obj);
		}

		public void Remove(bool obj)
		{
			base.Remove(obj);
		}

		public bool this[int index]
		{
			get
			{
				return (bool)(base[index]);
			}
			set
			{
				base[index] = value;
			}
		}
	}
}
