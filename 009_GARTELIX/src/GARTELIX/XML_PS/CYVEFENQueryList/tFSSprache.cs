/*
 * Holds one XML-serialized record and an ArrayList subclass that gives typed access to such
 * records. The record has an IDSER child, an AKTIV flag, and Kurzzeichen and Bezeichnung strings.
 * Its child is of type IDSER rather than tFSSerializedID as in the other record types, and the
 * IDSER property creates it lazily. MakeSchemaCompliant completes that child. DepthFirstTraversal
 * raises the type-wide event for the record before visiting the child with the record as parent.
 */
namespace GARTELIX.XML_PS.CYVEFENQueryList
{
	using System;
	using System.Collections;
	using System.ComponentModel;
	using System.Xml.Serialization;

	
	[System.Xml.Serialization.XmlTypeAttribute(TypeName="tFSSprache")][System.Serializable][EditorBrowsableAttribute(EditorBrowsableState.Advanced)]public class tFSSprache {
		
		[System.Xml.Serialization.XmlElementAttribute(ElementName="IDSER", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified, Type=typeof(IDSER))][EditorBrowsableAttribute(EditorBrowsableState.Advanced)]public IDSER __IDSER;
		
		[System.Xml.Serialization.XmlElementAttribute(ElementName="AKTIV", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified, DataType="boolean")][EditorBrowsableAttribute(EditorBrowsableState.Advanced)]public bool __AKTIV;
		
		[System.Xml.Serialization.XmlIgnoreAttribute()][EditorBrowsableAttribute(EditorBrowsableState.Advanced)]public bool __AKTIVSpecified;
		
		[System.Xml.Serialization.XmlElementAttribute(ElementName="Kurzzeichen", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified, DataType="string")][EditorBrowsableAttribute(EditorBrowsableState.Advanced)]public string __Kurzzeichen;
		
		[System.Xml.Serialization.XmlElementAttribute(ElementName="Bezeichnung", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified, DataType="string")][EditorBrowsableAttribute(EditorBrowsableState.Advanced)]public string __Bezeichnung;

		/// <summary>
		/// AKTIV is marked as specified, so it is always written and is false by default. Both
		/// strings start empty, so their elements appear even when unset.
		/// </summary>
		public tFSSprache() {
			this.__AKTIVSpecified = true;
			this.Kurzzeichen = string.Empty;
			this.Bezeichnung = string.Empty;
		}

		/// <summary>
		/// The getter is lazy: reading it on a fresh record creates and stores an empty IDSER, so
		/// it never returns null.
		/// </summary>
		[XmlIgnoreAttribute()]public IDSER IDSER {
			get {
				if ((this.__IDSER == null)) {
					this.__IDSER = new IDSER();
				}
				return this.__IDSER;
			}
			set {
				this.__IDSER = value;
			}
		}
		
		[XmlIgnoreAttribute()]public bool AKTIV {
			get {
				return this.__AKTIV;
			}
			set {
				this.__AKTIV = value;
				this.__AKTIVSpecified = true;
			}
		}
		
		[XmlIgnoreAttribute()]public string Kurzzeichen {
			get {
				return this.__Kurzzeichen;
			}
			set {
				this.__Kurzzeichen = value;
			}
		}
		
		[XmlIgnoreAttribute()]public string Bezeichnung {
			get {
				return this.__Bezeichnung;
			}
			set {
				this.__Bezeichnung = value;
			}
		}

		public void MakeSchemaCompliant() {
			this.IDSER.MakeSchemaCompliant();
		}

		public static event DepthFirstTraversalDelegate DepthFirstTraversalEvent;

		/// <summary>
		/// Checks the field rather than the property, so traversal never creates a missing IDSER.
		/// </summary>
		public void DepthFirstTraversal(object parent, object context)
		{
			if (DepthFirstTraversalEvent != null) DepthFirstTraversalEvent(this, parent, context);
			if (this.__IDSER != null) this.__IDSER.DepthFirstTraversal(this, context);

		}
	}

	[EditorBrowsableAttribute(EditorBrowsableState.Advanced)][Serializable()]public class tFSSpracheCollection: ArrayList {

		public tFSSpracheCollection(): base() {
		}

		public new tFSSprache Add(tFSSprache obj) {
			base.Add(obj);
			return obj;
		}

		/// <summary>
		/// Appends a new default record and returns it so that it can be filled in place.
		/// </summary>
		public new tFSSprache Add() {
			return this.Add(new tFSSprache());
		}

		public new void Insert(int index, tFSSprache obj) {
			base.Insert(index, obj);
		}

		/// <summary>
		/// Overloads rather than hides ArrayList.Remove(object). It removes the first element equal
		/// to obj and does nothing if there is none.
		/// </summary>
		public void Remove(tFSSprache obj) {
			base.Remove(obj);
		}
        
		public new tFSSprache this[int index] {
			get {
				return (tFSSprache)base[index];
			}
			set {
				base[index] = value;
			}
		}
	}
}
