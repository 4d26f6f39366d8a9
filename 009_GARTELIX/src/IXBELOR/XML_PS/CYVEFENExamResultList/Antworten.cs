/*
 * Wraps a list of tFSAntwort answers that XmlSerializer writes as repeated FragenAntwort elements,
 * with no wrapping list element. Each list-like member goes through FragenAntwortCollection, which
 * creates an empty list on first use. MakeSchemaCompliant and DepthFirstTraversal hand each answer
 * the same call, and traversal raises this node's static event before it visits the children.
 */
using System;
using System.Xml.Serialization;
using System.Runtime.InteropServices;
using System.ComponentModel;
using System.Collections;
using System.Xml.Schema;

namespace IXBELOR.XML_PS.CYVEFENExamResultList
{
	[Serializable()]
	[XmlType(TypeName = "Antworten")]
	public class Antworten
	{
		#region Fields
		[XmlElement(Type = typeof(tFSAntwort), ElementName = "FragenAntwort", Form = XmlSchemaForm.Qualified, IsNullable = false)]
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		public tFSAntwortCollection __FragenAntwortCollection;
		#endregion
		#region Properties
		#region Interface
		/// <summary>
		/// DispId -4 marks this as the enumerator that COM clients use to iterate the answers.
		/// </summary>
		[DispId(-4)]
		public IEnumerator GetEnumerator()
		{
			return this.FragenAntwortCollection.GetEnumerator();
		}

		public tFSAntwort Add(tFSAntwort obj)
		{
			return this.FragenAntwortCollection.Add(obj);
		}

		[XmlIgnore()]
		public tFSAntwort this[int index]
		{
			get
			{
				return this.FragenAntwortCollection[index];
			}
		}

		[XmlIgnore()]
		public int Count
		{
			get
			{
				return this.FragenAntwortCollection.Count;
			}
		}

		public void Clear()
		{
			this.FragenAntwortCollection.Clear();
		}

		public tFSAntwort Remove(int index)
		{
			// An index outside 0..Count-1 throws from the list indexer before anything is removed.
			tFSAntwort tmp = this.FragenAntwortCollection[index];
			this.FragenAntwortCollection.Remove(tmp);
			return tmp;
		}

		public void Remove(object obj)
		{
			this.FragenAntwortCollection.Remove(obj);
		}

		[XmlIgnore()]
		public tFSAntwortCollection FragenAntwortCollection
		{
			get
			{
				if (this.__FragenAntwortCollection == null)
				{
					this.__FragenAntwortCollection = new tFSAntwortCollection();
				}
				return this.__FragenAntwortCollection;
			}
			set
			{
				this.__FragenAntwortCollection = value;
			}
		}
		#endregion
		#endregion
		#region Interface
		public void MakeSchemaCompliant()
		{
			if (this.FragenAntwortCollection.Count == 0)
			{
				// An empty list gets one default answer, which is made compliant in turn, so at
				// least one FragenAntwort element is written.
				this.FragenAntwortCollection.Add().MakeSchemaCompliant();
			}
			else
			{
				foreach (tFSAntwort tmp in this.FragenAntwortCollection)
				{
					tmp.MakeSchemaCompliant();
				}
			}
		}
		#endregion
		#region DepthFirstTraversal
		public static event DepthFirstTraversalDelegate DepthFirstTraversalEvent;
		public void DepthFirstTraversal(object parent, object context)
		{
			if (DepthFirstTraversalEvent != null)
			{
				DepthFirstTraversalEvent(this, parent, context);
			}
			// Reads the field directly so that a traversal does not create an empty list.
			if (this.__FragenAntwortCollection != null)
			{
				foreach (tFSAntwort tmp in this.__FragenAntwortCollection)
				{
					tmp.DepthFirstTraversal(this, context);
				}
			}
		}
		#endregion

		public Antworten()
		{
		}
	}
}
