/*
 * Holds one XML-serialized record and an ArrayList subclass for typed lists of such records. The
 * record has a tFSSerializedID identifier, AKTIV and ZIVIL flags, a Bezeichnung string, a
 * THEMENGRUPPEID number and a Gueltig child. Callers use the XmlIgnore properties, which create
 * child objects on first read and set the matching Specified flags. XmlSerializer works on the
 * double-underscore fields. MakeSchemaCompliant creates and completes both children.
 * DepthFirstTraversal raises the type-wide event and then descends into whichever children already
 * exist.
 */
namespace GARTELIX.XML_PS.CYVEFENQueryList
{
	using System;
	using System.Collections;
	using System.ComponentModel;
	using System.Xml.Serialization;

	
	[System.Xml.Serialization.XmlTypeAttribute(TypeName="tFSThema")][System.Serializable][EditorBrowsableAttribute(EditorBrowsableState.Advanced)]public class tFSThema {
		
		[System.Xml.Serialization.XmlElementAttribute(ElementName="IDSER", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified, Type=typeof(tFSSerializedID))][EditorBrowsableAttribute(EditorBrowsableState.Advanced)]public tFSSerializedID __IDSER;
		
		[System.Xml.Serialization.XmlElementAttribute(ElementName="AKTIV", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified, DataType="boolean")][EditorBrowsableAttribute(EditorBrowsableState.Advanced)]public bool __AKTIV;
		
		[System.Xml.Serialization.XmlIgnoreAttribute()][EditorBrowsableAttribute(EditorBrowsableState.Advanced)]public bool __AKTIVSpecified;
		
		[System.Xml.Serialization.XmlElementAttribute(ElementName="Bezeichnung", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified, DataType="string")][EditorBrowsableAttribute(EditorBrowsableState.Advanced)]public string __Bezeichnung;
		
		[System.Xml.Serialization.XmlElementAttribute(ElementName="ZIVIL", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified, DataType="boolean")][EditorBrowsableAttribute(EditorBrowsableState.Advanced)]public bool __ZIVIL;
		
		[System.Xml.Serialization.XmlIgnoreAttribute()][EditorBrowsableAttribute(EditorBrowsableState.Advanced)]public bool __ZIVILSpecified;
		
		/// <summary>
		/// Unlike the flags for the other values, THEMENGRUPPEIDSpecified is not set by the
		/// constructor. This element is therefore left out of the XML until THEMENGRUPPEID is
		/// assigned or read from input.
		/// </summary>
		[System.Xml.Serialization.XmlElementAttribute(ElementName="THEMENGRUPPEID", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified, DataType="long")][EditorBrowsableAttribute(EditorBrowsableState.Advanced)]public long __THEMENGRUPPEID;
		
		[EditorBrowsableAttribute(EditorBrowsableState.Advanced)][System.Xml.Serialization.XmlIgnoreAttribute()]public bool __THEMENGRUPPEIDSpecified;
		
		[System.Xml.Serialization.XmlElementAttribute(ElementName="Gueltig", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified, Type=typeof(tFSGueltig))][EditorBrowsableAttribute(EditorBrowsableState.Advanced)]public tFSGueltig __Gueltig;

		/// <summary>
		/// AKTIV and ZIVIL start as specified, so both are written as false by default. Bezeichnung
		/// starts empty, so its element is present.
		/// </summary>
		public tFSThema() {
			this.__AKTIVSpecified = true;
			this.Bezeichnung = string.Empty;
			this.__ZIVILSpecified = true;
		}

		[XmlIgnoreAttribute()]public tFSSerializedID IDSER {
			get {
				if ((this.__IDSER == null)) {
					this.__IDSER = new tFSSerializedID();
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
		
		[XmlIgnoreAttribute()]public string Bezeichnung {
			get {
				return this.__Bezeichnung;
			}
			set {
				this.__Bezeichnung = value;
			}
		}
		
		[XmlIgnoreAttribute()]public bool ZIVIL {
			get {
				return this.__ZIVIL;
			}
			set {
				this.__ZIVIL = value;
				this.__ZIVILSpecified = true;
			}
		}
		
		/// <summary>
		/// Setting any value, including 0, marks the element for output.
		/// </summary>
		[XmlIgnoreAttribute()]public long THEMENGRUPPEID {
			get {
				return this.__THEMENGRUPPEID;
			}
			set {
				this.__THEMENGRUPPEID = value;
				this.__THEMENGRUPPEIDSpecified = true;
			}
		}
		
		[XmlIgnoreAttribute()]public tFSGueltig Gueltig {
			get {
				if ((this.__Gueltig == null)) {
					this.__Gueltig = new tFSGueltig();
				}
				return this.__Gueltig;
			}
			set {
				this.__Gueltig = value;
			}
		}

		/// <summary>
		/// Calls through the properties, so IDSER and Gueltig are created here if absent before
		/// being completed. Calling this before serializing ensures both child elements are
		/// written.
		/// </summary>
		public void MakeSchemaCompliant() {
			this.IDSER.MakeSchemaCompliant();
			this.Gueltig.MakeSchemaCompliant();
		}

		public static event DepthFirstTraversalDelegate DepthFirstTraversalEvent;

		/// <summary>
		/// Traversal is pre-order: handlers see this record before its children, and each child
		/// receives this record as its parent.
		/// </summary>
		public void DepthFirstTraversal(object parent, object context)
		{
			if (DepthFirstTraversalEvent != null) DepthFirstTraversalEvent(this, parent, context);
			if (this.__IDSER != null) this.__IDSER.DepthFirstTraversal(this, context);
			if (this.__Gueltig != null) this.__Gueltig.DepthFirstTraversal(this, context);

		}
	}

	/// <summary>
	/// The typed members hide the ArrayList members with new, so code holding the list as an
	/// ArrayList can add other objects. The indexer getter then throws InvalidCastException for
	/// those objects.
	/// </summary>
	[EditorBrowsableAttribute(EditorBrowsableState.Advanced)][Serializable()]public class tFSThemaCollection: ArrayList {

		public tFSThemaCollection(): base() {
		}
		public new tFSThema Add(tFSThema obj) {
			base.Add(obj);
			return obj;
		}

		public new tFSThema Add() {
			return this.Add(new tFSThema());
		}

		public new void Insert(int index, tFSThema obj) {
			base.Insert(index, obj);
		}

		public void Remove(tFSThema obj) {
			base.Remove(obj);
		}
		
		public new tFSThema this[int index] {
			get {
				return (tFSThema)base[index];
			}
			set {
				base[index] = value;
			}
		}
	}
}
