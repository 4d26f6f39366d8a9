/*
 * Holds one XML-serialized record and an ArrayList subclass that stores such records with typed
 * access. The record has an IDSER identifier, an AKTIV flag, Kurzzeichen and Bezeichnung strings,
 * three unsigned Bewert values and a Gueltig child. XmlSerializer reads and writes the public
 * double-underscore fields. The XmlIgnore properties create child objects lazily and keep each
 * Specified flag in step with its value. MakeSchemaCompliant forces both child objects into
 * existence and has them complete themselves. DepthFirstTraversal visits the record first and then
 * whichever children already exist.
 */
namespace GARTELIX.XML_PS.CYVEFENQueryList
{
	using System;
	using System.Collections;
	using System.ComponentModel;
	using System.Xml.Serialization;

	
	[System.Xml.Serialization.XmlTypeAttribute(TypeName="tFSSchwierigkeit")][System.Serializable][EditorBrowsableAttribute(EditorBrowsableState.Advanced)]public class tFSSchwierigkeit {
		
		[System.Xml.Serialization.XmlElementAttribute(ElementName="IDSER", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified, Type=typeof(tFSSerializedID))][EditorBrowsableAttribute(EditorBrowsableState.Advanced)]public tFSSerializedID __IDSER;
		
		[System.Xml.Serialization.XmlElementAttribute(ElementName="AKTIV", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified, DataType="boolean")][EditorBrowsableAttribute(EditorBrowsableState.Advanced)]public bool __AKTIV;
		
		/// <summary>
		/// XmlSerializer's Specified pattern applies here: when this is false, AKTIV is left out of
		/// the output, and on reading it becomes true only if the element was present.
		/// </summary>
		[System.Xml.Serialization.XmlIgnoreAttribute()][EditorBrowsableAttribute(EditorBrowsableState.Advanced)]public bool __AKTIVSpecified;
		
		[System.Xml.Serialization.XmlElementAttribute(ElementName="Kurzzeichen", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified, DataType="string")][EditorBrowsableAttribute(EditorBrowsableState.Advanced)]public string __Kurzzeichen;
		
		[System.Xml.Serialization.XmlElementAttribute(ElementName="Bezeichnung", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified, DataType="string")][EditorBrowsableAttribute(EditorBrowsableState.Advanced)]public string __Bezeichnung;
		
		[System.Xml.Serialization.XmlElementAttribute(ElementName="BewertHaupt", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified, DataType="unsignedLong")][EditorBrowsableAttribute(EditorBrowsableState.Advanced)]public ulong __BewertHaupt;
		
		[System.Xml.Serialization.XmlIgnoreAttribute()][EditorBrowsableAttribute(EditorBrowsableState.Advanced)]public bool __BewertHauptSpecified;
		
		[System.Xml.Serialization.XmlElementAttribute(ElementName="BewertZusatz1", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified, DataType="unsignedLong")][EditorBrowsableAttribute(EditorBrowsableState.Advanced)]public ulong __BewertZusatz1;
		
		[System.Xml.Serialization.XmlIgnoreAttribute()][EditorBrowsableAttribute(EditorBrowsableState.Advanced)]public bool __BewertZusatz1Specified;
		
		[System.Xml.Serialization.XmlElementAttribute(ElementName="BewertZusatz2", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified, DataType="unsignedLong")][EditorBrowsableAttribute(EditorBrowsableState.Advanced)]public ulong __BewertZusatz2;
		
		[System.Xml.Serialization.XmlIgnoreAttribute()][EditorBrowsableAttribute(EditorBrowsableState.Advanced)]public bool __BewertZusatz2Specified;
		
		[System.Xml.Serialization.XmlElementAttribute(ElementName="Gueltig", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified, Type=typeof(tFSGueltig))][EditorBrowsableAttribute(EditorBrowsableState.Advanced)]public tFSGueltig __Gueltig;

		/// <summary>
		/// Every Specified flag starts true, so a new record writes AKTIV and all three Bewert
		/// values even at their defaults of false and 0. The strings start empty rather than null,
		/// because with IsNullable=false a null string would drop the element.
		/// </summary>
		public tFSSchwierigkeit() {
			this.__AKTIVSpecified = true;
			this.Kurzzeichen = string.Empty;
			this.Bezeichnung = string.Empty;
			this.__BewertHauptSpecified = true;
			this.__BewertZusatz1Specified = true;
			this.__BewertZusatz2Specified = true;
		}

		/// <summary>
		/// The getter creates an empty tFSSerializedID when none is set, so it never returns null.
		/// Assigning null is allowed, and the next read replaces it with a new instance.
		/// </summary>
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
		
		[XmlIgnoreAttribute()]public ulong BewertHaupt {
			get {
				return this.__BewertHaupt;
			}
			set {
				this.__BewertHaupt = value;
				this.__BewertHauptSpecified = true;
			}
		}
		
		[XmlIgnoreAttribute()]public ulong BewertZusatz1 {
			get {
				return this.__BewertZusatz1;
			}
			set {
				this.__BewertZusatz1 = value;
				this.__BewertZusatz1Specified = true;
			}
		}
		
		[XmlIgnoreAttribute()]public ulong BewertZusatz2 {
			get {
				return this.__BewertZusatz2;
			}
			set {
				this.__BewertZusatz2 = value;
				this.__BewertZusatz2Specified = true;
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
		/// Works through the properties rather than the fields, so missing IDSER and Gueltig
		/// children are created here before they are completed.
		/// </summary>
		public void MakeSchemaCompliant() {
			this.IDSER.MakeSchemaCompliant();
			this.Gueltig.MakeSchemaCompliant();
		}

		/// <summary>
		/// The event is static, so one handler list is shared by every tFSSchwierigkeit instance.
		/// </summary>
		public static event DepthFirstTraversalDelegate DepthFirstTraversalEvent;

		/// <summary>
		/// Raises the event for this record first, then passes this record as parent to each child.
		/// It reads the backing fields, so unlike MakeSchemaCompliant it never creates absent
		/// children.
		/// </summary>
		public void DepthFirstTraversal(object parent, object context)
		{
			if (DepthFirstTraversalEvent != null) DepthFirstTraversalEvent(this, parent, context);
			if (this.__IDSER != null) this.__IDSER.DepthFirstTraversal(this, context);
			if (this.__Gueltig != null) this.__Gueltig.DepthFirstTraversal(this, context);

		}

	}

	/// <summary>
	/// Add, Insert and the indexer hide the ArrayList members with new. Calls made through an
	/// ArrayList reference bypass the typed versions and can store other objects, which the
	/// indexer's cast then rejects with InvalidCastException.
	/// </summary>
	[EditorBrowsableAttribute(EditorBrowsableState.Advanced)][Serializable()]public class tFSSchwierigkeitCollection: ArrayList {

		public tFSSchwierigkeitCollection(): base() {
		}

		public new tFSSchwierigkeit Add(tFSSchwierigkeit obj) {
			base.Add(obj);
			return obj;
		}

		/// <summary>
		/// Creates a default record, appends it and returns it so that the caller can fill it in
		/// place.
		/// </summary>
		public new tFSSchwierigkeit Add() {
			return this.Add(new tFSSchwierigkeit());
		}

		public new void Insert(int index, tFSSchwierigkeit obj) {
			base.Insert(index, obj);
		}

		public void Remove(tFSSchwierigkeit obj) {
			base.Remove(obj);
		}

		public new tFSSchwierigkeit this[int index] {
			get {
				return (tFSSchwierigkeit)base[index];
			}
			set {
				base[index] = value;
			}
		}
	}
}
