/*
 * Holds one check record: Nummer, KlassenPruefung, StatusCode and StatusMessage are written as XML
 * attributes from the double-underscore fields, and the contained Nachweis items as repeated
 * Nachweis child elements with no wrapper element. Add, the indexer, Count, Clear, both Remove
 * overloads and GetEnumerator all go through NachweisCollection, whose getter creates an empty
 * list on first use, so none of them meets a null list. DepthFirstTraversal visits this record
 * first and then each Nachweis, passing this record as their parent.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Xml.Serialization;

namespace IXBELOR.XML_FPV.FSOFSRExchange
{
	#region Object Definitions
	[Serializable()]
	[XmlRoot(ElementName="NachweisPruefungDaten", Namespace="", IsNullable=false)]
	public class NachweisPruefungDaten {
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		[XmlAttribute(AttributeName="Nummer", Form=System.Xml.Schema.XmlSchemaForm.Unqualified, DataType="integer", Namespace="")]
		public string __Nummer;
		[XmlAttribute(AttributeName="KlassenPruefung", Form=System.Xml.Schema.XmlSchemaForm.Unqualified, DataType="string", Namespace="")]
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		public string __KlassenPruefung;
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		[XmlAttribute(AttributeName="StatusCode", Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Namespace="")]
		public Status __StatusCode;
		/// <summary>
		/// StatusCode is written only once this flag is true, which only the StatusCode setter
		/// does; the constructor leaves it false.
		/// </summary>
		[XmlIgnore()]
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		public bool __StatusCodeSpecified;
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		[XmlAttribute(AttributeName="StatusMessage", Form=System.Xml.Schema.XmlSchemaForm.Unqualified, DataType="string", Namespace="")]
		public string __StatusMessage;
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		[XmlElement(Type=typeof(Nachweis), ElementName="Nachweis", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified, Namespace="")]
		public NachweisCollection __NachweisCollection;
		public NachweisPruefungDaten() {
			this.Nummer = string.Empty;
			this.KlassenPruefung = string.Empty;
		}

		/// <summary>
		/// DispId -4 marks this as the enumerator COM clients use for For Each.
		/// </summary>
		[System.Runtime.InteropServices.DispIdAttribute(-4)]
		public IEnumerator GetEnumerator()
		{
			return this.NachweisCollection.GetEnumerator();
		}
		public Nachweis Add(Nachweis obj)
		{
			return this.NachweisCollection.Add(obj);
		}
		[XmlIgnore()] public Nachweis this[int index] {
			get {
				return this.NachweisCollection[index];
			}
		}
		[XmlIgnore()]
		public int Count
		{
			get {
				return this.NachweisCollection.Count;
			}
		}
		
		public void Clear()
		{
			this.NachweisCollection.Clear();
		}
		/// <summary>
		/// Looks up the element at index, then removes the first position holding that same object,
		/// which is an earlier one if the instance also appears before index; an index out of range
		/// throws before anything is removed.
		/// </summary>
		public Nachweis Remove(int index) {
			object obj = this.NachweisCollection[index];
			this.NachweisCollection.Remove(obj);
			return ((Nachweis)(obj));
		}
		public void Remove(object obj) {
			((ArrayList)this.NachweisCollection).Remove(obj);
		}
		[XmlIgnore()]public string Nummer
		{
			get
			{
				return this.__Nummer;
			}
			set
			{
				this.__Nummer = value;
			}
		}
		[XmlIgnore()]public string KlassenPruefung
		{
			get
			{
				return this.__KlassenPruefung;
			}
			set
			{
				this.__KlassenPruefung = value;
			}
		}
		[XmlIgnore()]public Status StatusCode
		{
			get
			{
				return this.__StatusCode;
			}
			set
			{
				this.__StatusCode = value;
				this.__StatusCodeSpecified = true;
			}
		}
		[XmlIgnore()]public string StatusMessage
		{
			get
			{
				return this.__StatusMessage;
			}
			set
			{
				this.__StatusMessage = value;
			}
		}
		/// <summary>
		/// Reading this property leaves a non-null list behind; an empty list still writes no
		/// Nachweis elements.
		/// </summary>
		[XmlIgnore()]public NachweisCollection NachweisCollection
		{
			get
			{
				if(this.__NachweisCollection == null)
				{
					this.__NachweisCollection = new NachweisCollection();
				}
				return this.__NachweisCollection;
			}
			set
			{
				this.__NachweisCollection = value;
			}
		}

		public void MakeSchemaCompliant()
		{
		}
		
		public static event DepthFirstTraversalDelegate DepthFirstTraversalEvent;
		public void DepthFirstTraversal(object parent, object context)
		{
			if (DepthFirstTraversalEvent != null)
			{
				DepthFirstTraversalEvent(this, parent, context);
			}
			// Checks the field instead of the property so a walk does not create an empty list.
			if (this.__NachweisCollection != null)
			{
				foreach (Nachweis obj in this.__NachweisCollection)
				{
					obj.DepthFirstTraversal(this, context);
				}
			}
		}
	}
	#endregion // NachweisPruefungDaten
}
