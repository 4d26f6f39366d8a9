/*
 * Wraps a RichtigCollection of bool values, which XmlSerializer writes as repeated Richtig
 * elements of XML boolean type directly inside the tFSRichtig element. Every list operation goes
 * through RichtigCollection, which creates an empty list on first use. MakeSchemaCompliant adds
 * one false value to an empty list. Traversal raises only this node's event, since the bool items
 * have no traversal of their own.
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
	[XmlType(TypeName = "tFSRichtig")]
	[EditorBrowsable(EditorBrowsableState.Advanced)]
	public class tFSRichtig
	{
		#region Fields
		/// <summary>
		/// Type = typeof(bool) tells XmlSerializer the item type of the untyped ArrayList, so each
		/// entry becomes one Richtig element.
		/// </summary>
		[XmlElement(Type = typeof(bool), ElementName = "Richtig", Form = XmlSchemaForm.Qualified, IsNullable = false, DataType = "boolean")]
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		public RichtigCollection __RichtigCollection;
		#endregion
		#region Properties
		#region Interface
		[DispId(-4)]
		public IEnumerator GetEnumerator()
		{
			return this.RichtigCollection.GetEnumerator();
		}

		public bool Add(bool obj)
		{
			return this.RichtigCollection.Add(obj);
		}

		[XmlIgnore()]
		public bool this[int index]
		{
			get
			{
				return this.RichtigCollection[index];
			}
		}

		[XmlIgnore()]
		public int Count
		{
			get
			{
				return this.RichtigCollection.Count;
			}
		}

		public void Clear()
		{
			this.RichtigCollection.Clear();
		}

		public bool Remove(int index)
		{
			bool tmp = this.RichtigCollection[index];
			// Removes by position, whereas Remove(object) below drops the first entry equal to the
			// given boxed value.
			this.RichtigCollection.RemoveAt(index);
			return tmp;
		}

		public void Remove(object obj)
		{
			this.RichtigCollection.Remove(obj);
		}

		[XmlIgnore()]
		public RichtigCollection RichtigCollection
		{
			get
			{
				if (this.__RichtigCollection == null)
				{
					this.__RichtigCollection = new RichtigCollection();
				}
				return this.__RichtigCollection;
			}
			set
			{
				this.__RichtigCollection = value;
			}
		}
		#endregion
		#endregion
		#region Interface
		public void MakeSchemaCompliant()
		{
			if (this.RichtigCollection.Count == 0)
			{
				this.RichtigCollection.Add();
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
		}
		#endregion

		public tFSRichtig()
		{
		}
	}
}
