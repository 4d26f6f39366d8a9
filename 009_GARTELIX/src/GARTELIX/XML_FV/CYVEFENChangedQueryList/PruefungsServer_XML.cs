/*
 * These classes are XML-serializable data types for a topic-group change entry: an old and a new
 * snapshot, each wrapping one tFSThemenGruppe, a list of changed field names, and a question
 * record, tFSFrage. XmlSerializer reads and writes the public double-underscore fields, while the
 * XmlIgnore'd properties give code access and create a missing child object on first read.
 * MakeSchemaCompliant goes through those properties, so it fills in absent children before
 * recursing. DepthFirstTraversal reads only the fields, raises each type's static event before
 * visiting children, and creates nothing.
 */
namespace GARTELIX.XML_FV.CYVEFENChangedQueryList {
    /// <summary>
    /// Root of one change entry. Null child fields are left out of the XML because each element is
    /// declared with IsNullable=false, so null means the element is omitted rather than written
    /// with xsi:nil.
    /// </summary>
    [System.Serializable()]
    [System.Xml.Serialization.XmlType(TypeName="ThemenGruppenEntries")]
    public class ThemenGruppenEntries {
        
        /// <summary>
        /// The serializer binds to this field, not to the property below; code that only wants to
        /// test whether the old snapshot exists should read this field, because the property
        /// creates one.
        /// </summary>
        [System.Xml.Serialization.XmlElement(Type=typeof(ThemenGruppenEntryOld), ElementName="ThemenGruppenEntryOld", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Advanced)]
        public ThemenGruppenEntryOld __ThemenGruppenEntryOld;
        
        [System.Xml.Serialization.XmlElement(Type=typeof(ThemenGruppenEntryNew), ElementName="ThemenGruppenEntryNew", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Advanced)]
        public ThemenGruppenEntryNew __ThemenGruppenEntryNew;
        
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Advanced)]
        [System.Xml.Serialization.XmlElement(Type=typeof(ThemenGruppenEntriesAenderungsliste), ElementName="Aenderungsliste", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
        public ThemenGruppenEntriesAenderungsliste __Aenderungsliste;
        
        public ThemenGruppenEntries() {
            
        }
        
        /// <summary>
        /// Reading this property on an entry without an old snapshot stores a new empty
        /// ThemenGruppenEntryOld, so a mere read adds an element to the next serialized output.
        /// </summary>
        [System.Xml.Serialization.XmlIgnore()]
        public ThemenGruppenEntryOld ThemenGruppenEntryOld {
            get {
				if (__ThemenGruppenEntryOld == null) {
					__ThemenGruppenEntryOld = new ThemenGruppenEntryOld();				}
				return this.__ThemenGruppenEntryOld;
			}
            set {
				__ThemenGruppenEntryOld = value;
			}
        }
        
        /// <summary>
        /// Same lazy creation as ThemenGruppenEntryOld: reading it materialises an empty new
        /// snapshot.
        /// </summary>
        [System.Xml.Serialization.XmlIgnore()]
        public ThemenGruppenEntryNew ThemenGruppenEntryNew {
            get {
				if (__ThemenGruppenEntryNew == null) {
					__ThemenGruppenEntryNew = new ThemenGruppenEntryNew();				}
				return this.__ThemenGruppenEntryNew;
			}
            set {
				__ThemenGruppenEntryNew = value;
			}
        }
        
        /// <summary>
        /// Lazily creates an empty change list, which will then be serialized and, after
        /// MakeSchemaCompliant, will hold one default Feldname.
        /// </summary>
        [System.Xml.Serialization.XmlIgnore()]
        public ThemenGruppenEntriesAenderungsliste Aenderungsliste {
            get {
				if (__Aenderungsliste == null) {
					__Aenderungsliste = new ThemenGruppenEntriesAenderungsliste();				}
				return this.__Aenderungsliste;
			}
            set {
				__Aenderungsliste = value;
			}
        }
        
        /// <summary>
        /// Uses the properties rather than the fields, so all three children are created if missing
        /// and then made compliant in turn; on a freshly constructed instance this builds the whole
        /// nested default tree.
        /// </summary>
        public void MakeSchemaCompliant() {
			this.ThemenGruppenEntryOld.MakeSchemaCompliant();
			this.ThemenGruppenEntryNew.MakeSchemaCompliant();
			this.Aenderungsliste.MakeSchemaCompliant();
        }
        
        /// <summary>
        /// Static, so one subscriber list is shared by every ThemenGruppenEntries instance; a
        /// handler sees each such node visited in any traversal.
        /// </summary>
        public static event DepthFirstTraversalDelegate DepthFirstTraversalEvent;
        
        /// <summary>
        /// Pre-order walk: the event fires for this node first, then the non-null children are
        /// visited in the order old, new, change list, each receiving this node as parent and the
        /// same context object unchanged.
        /// </summary>
        public void DepthFirstTraversal(System.Object parent, System.Object context) {
			if (DepthFirstTraversalEvent != null) {
				DepthFirstTraversalEvent(this, parent, context);			}
			if (__ThemenGruppenEntryOld != null) {
				__ThemenGruppenEntryOld.DepthFirstTraversal(this, context);
			}
			if (__ThemenGruppenEntryNew != null) {
				__ThemenGruppenEntryNew.DepthFirstTraversal(this, context);
			}
			if (__Aenderungsliste != null) {
				__Aenderungsliste.DepthFirstTraversal(this, context);
			}
        }
	}
    
    /// <summary>
    /// Change list whose entries are serialized as repeated Feldname elements directly inside
    /// Aenderungsliste; XmlElement on a collection field produces no extra wrapper element around
    /// them.
    /// </summary>
    [System.Serializable()]
    [System.Xml.Serialization.XmlType(TypeName="ThemenGruppenEntriesAenderungsliste")]
    public class ThemenGruppenEntriesAenderungsliste {
        
        /// <summary>
        /// Holds the entries; may be null after deserializing an Aenderungsliste with no Feldname
        /// children, which is why the property below recreates it on demand.
        /// </summary>
        [System.Xml.Serialization.XmlElement(Type=typeof(FeldnameTypeThemenGruppe), ElementName="Feldname", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Advanced)]
        public FeldnameTypeThemenGruppeCollection __FeldnameCollection;
        
        public ThemenGruppenEntriesAenderungsliste() {
            
        }
        
        /// <summary>
        /// DispId -4 marks this as the COM new-enum member; the method also lets C# foreach run
        /// over the Aenderungsliste object itself, yielding its Feldname entries.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(-4)]
        public System.Collections.IEnumerator GetEnumerator() {
            return FeldnameCollection.GetEnumerator();
        }
        
        /// <summary>
        /// Goes through the property so the underlying collection is created on first use; returns
        /// the collection's Add result so calls can be chained.
        /// </summary>
        public FeldnameTypeThemenGruppe Add(FeldnameTypeThemenGruppe obj) {
            return FeldnameCollection.Add(obj);
        }
        
        [System.Xml.Serialization.XmlIgnore()]
        public FeldnameTypeThemenGruppe this[int index] {
            get {
                return FeldnameCollection[index];
            }
        }
        
        [System.Xml.Serialization.XmlIgnore()]
        public int Count {
            get {
                return FeldnameCollection.Count;
            }
        }
        
        public void Clear() {
            FeldnameCollection.Clear();
        }
        
        /// <summary>
        /// Fetches the entry first so it can be returned, then removes it by value through the
        /// collection's Remove rather than by position.
        /// </summary>
        public FeldnameTypeThemenGruppe Remove(int index) {
            FeldnameTypeThemenGruppe retVal = FeldnameCollection[index];
            FeldnameCollection.Remove(retVal);
            return retVal;
        }
        
        /// <summary>
        /// The cast to ArrayList selects the untyped Remove, so any object can be passed;
        /// ArrayList.Remove with an object that is not in the list leaves the list unchanged.
        /// </summary>
        public void Remove(System.Object obj) {
            ((System.Collections.ArrayList)FeldnameCollection).Remove(obj);
        }
        
        /// <summary>
        /// Reading this creates an empty collection when the field is null, so Count, Add and the
        /// indexer on a fresh list never see a null collection.
        /// </summary>
        [System.Xml.Serialization.XmlIgnore()]
        public FeldnameTypeThemenGruppeCollection FeldnameCollection {
            get {
				if (__FeldnameCollection == null) {
					__FeldnameCollection = new FeldnameTypeThemenGruppeCollection();				}
				return this.__FeldnameCollection;
			}
            set {
				__FeldnameCollection = value;
			}
        }
        
        /// <summary>
        /// When the list is empty, one default Feldname is added through the parameterless Add and
        /// made compliant, so the serialized list holds at least one Feldname element; e.g. Count 0
        /// becomes 1. A non-empty list keeps its count and each entry is made compliant.
        /// </summary>
        public void MakeSchemaCompliant() {
			if (FeldnameCollection.Count == 0) {
				FeldnameCollection.Add().MakeSchemaCompliant();
			}
			else {
				foreach (FeldnameTypeThemenGruppe child in FeldnameCollection) {
					child.MakeSchemaCompliant();
				}
			}
        }
        
        public static event DepthFirstTraversalDelegate DepthFirstTraversalEvent;
        
        /// <summary>
        /// Iterates the field, not the property, so a list that was never populated is skipped
        /// without creating a collection; each entry receives this Aenderungsliste as its parent,
        /// not the collection object.
        /// </summary>
        public void DepthFirstTraversal(System.Object parent, System.Object context) {
			if (DepthFirstTraversalEvent != null) {
				DepthFirstTraversalEvent(this, parent, context);			}
			if (__FeldnameCollection != null) {
				foreach (FeldnameTypeThemenGruppe parentCol in __FeldnameCollection) {
					parentCol.DepthFirstTraversal(this, context);
				}
			}
        }
	}
    
    /// <summary>
    /// Typed view over ArrayList for ThemenGruppenEntries; the base untyped methods remain
    /// callable, so nothing stops other object types from being stored through an ArrayList
    /// reference.
    /// </summary>
    [System.Serializable()]
    [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Advanced)]
    public class ThemenGruppenEntriesCollection : System.Collections.ArrayList {
        
        public ThemenGruppenEntriesCollection() {
            
        }
        
        /// <summary>
        /// Returns the argument itself so a caller can add and keep configuring the same instance.
        /// </summary>
        public ThemenGruppenEntries Add(ThemenGruppenEntries obj) {
            base.Add(obj);
			return obj;
        }
        
        /// <summary>
        /// Adds a new default-constructed entry and returns it for the caller to fill in.
        /// </summary>
        public ThemenGruppenEntries Add() {
            return this.Add(new ThemenGruppenEntries());
        }
        
        public void Insert(int index, ThemenGruppenEntries obj) {
            base.Insert(index, obj);
        }
        
        public void Remove(ThemenGruppenEntries obj) {
            base.Remove(obj);
        }
        
        /// <summary>
        /// Hides ArrayList's object indexer; the getter's cast throws InvalidCastException if the
        /// slot holds any other type. Code holding the list as ArrayList still gets the untyped
        /// indexer.
        /// </summary>
        public new ThemenGruppenEntries this[int index] {
            get {
                return ((ThemenGruppenEntries)(base[index]));
            }
            set {
                base[index] = value;
            }
        }
	}
    
    /// <summary>
    /// New-state snapshot wrapping one ThemenGruppe element; it has the same shape as
    /// ThemenGruppenEntryOld and differs only in XML type name.
    /// </summary>
    [System.Serializable()]
    [System.Xml.Serialization.XmlType(TypeName="ThemenGruppenEntryNew")]
    public class ThemenGruppenEntryNew {
        
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Advanced)]
        [System.Xml.Serialization.XmlElement(Type=typeof(tFSThemenGruppe), ElementName="ThemenGruppe", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
        public tFSThemenGruppe __ThemenGruppe;
        
        public ThemenGruppenEntryNew() {
            
        }
        
        /// <summary>
        /// Creates an empty tFSThemenGruppe when the field is null, so the getter never returns
        /// null.
        /// </summary>
        [System.Xml.Serialization.XmlIgnore()]
        public tFSThemenGruppe ThemenGruppe {
            get {
				if (__ThemenGruppe == null) {
					__ThemenGruppe = new tFSThemenGruppe();				}
				return this.__ThemenGruppe;
			}
            set {
				__ThemenGruppe = value;
			}
        }
        
        /// <summary>
        /// Forces the ThemenGruppe child into existence through the property, then delegates to it.
        /// </summary>
        public void MakeSchemaCompliant() {
			this.ThemenGruppe.MakeSchemaCompliant();
        }
        
        public static event DepthFirstTraversalDelegate DepthFirstTraversalEvent;
        
        /// <summary>
        /// Fires the event for this snapshot, then passes itself as parent to the ThemenGruppe only
        /// if one is stored.
        /// </summary>
        public void DepthFirstTraversal(System.Object parent, System.Object context) {
			if (DepthFirstTraversalEvent != null) {
				DepthFirstTraversalEvent(this, parent, context);			}
			if (__ThemenGruppe != null) {
				__ThemenGruppe.DepthFirstTraversal(this, context);
			}
        }
	}
    
    /// <summary>
    /// Old-state snapshot; mirrors ThemenGruppenEntryNew member for member, including lazy creation
    /// and traversal.
    /// </summary>
    [System.Serializable()]
    [System.Xml.Serialization.XmlType(TypeName="ThemenGruppenEntryOld")]
    public class ThemenGruppenEntryOld {
        
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Advanced)]
        [System.Xml.Serialization.XmlElement(Type=typeof(tFSThemenGruppe), ElementName="ThemenGruppe", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
        public tFSThemenGruppe __ThemenGruppe;
        
        public ThemenGruppenEntryOld() {
            
        }
        
        /// <summary>
        /// Reading this stores an empty tFSThemenGruppe if none exists, which will then be
        /// serialized.
        /// </summary>
        [System.Xml.Serialization.XmlIgnore()]
        public tFSThemenGruppe ThemenGruppe {
            get {
				if (__ThemenGruppe == null) {
					__ThemenGruppe = new tFSThemenGruppe();				}
				return this.__ThemenGruppe;
			}
            set {
				__ThemenGruppe = value;
			}
        }
        
        /// <summary>
        /// Creates the ThemenGruppe if absent, then makes it compliant.
        /// </summary>
        public void MakeSchemaCompliant() {
			this.ThemenGruppe.MakeSchemaCompliant();
        }
        
        public static event DepthFirstTraversalDelegate DepthFirstTraversalEvent;
        
        /// <summary>
        /// Visits the ThemenGruppe only when the field is set, so traversal never adds nodes.
        /// </summary>
        public void DepthFirstTraversal(System.Object parent, System.Object context) {
			if (DepthFirstTraversalEvent != null) {
				DepthFirstTraversalEvent(this, parent, context);			}
			if (__ThemenGruppe != null) {
				__ThemenGruppe.DepthFirstTraversal(this, context);
			}
        }
	}
    
    /// <summary>
    /// Question record: each value-type element is paired with a Specified flag, which
    /// XmlSerializer uses by naming convention (member name plus "Specified") to decide whether the
    /// element is written, and sets to true when the element is present on read.
    /// </summary>
    [System.Serializable()]
    [System.Xml.Serialization.XmlType(TypeName="tFSFrage")]
    [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Advanced)]
    public class tFSFrage {
        
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Advanced)]
        [System.Xml.Serialization.XmlElement(Type=typeof(tFSSerializedID), ElementName="IDSER", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
        public tFSSerializedID __IDSER;
        
        /// <summary>
        /// Written only when __AKTIVSpecified is true; a plain bool has no null to mark absence, so
        /// the flag carries that information.
        /// </summary>
        [System.Xml.Serialization.XmlElement(ElementName="AKTIV", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified, DataType="boolean")]
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Advanced)]
        public bool __AKTIV;
        
        /// <summary>
        /// Not serialized itself; set to true by the constructor and by the AKTIV setter, and by
        /// the serializer when it reads an AKTIV element.
        /// </summary>
        [System.Xml.Serialization.XmlIgnore()]
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Advanced)]
        public bool __AKTIVSpecified;
        
        [System.Xml.Serialization.XmlElement(ElementName="THEMAID", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified, DataType="long")]
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Advanced)]
        public long __THEMAID;
        
        [System.Xml.Serialization.XmlIgnore()]
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Advanced)]
        public bool __THEMAIDSpecified;
        
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Advanced)]
        [System.Xml.Serialization.XmlElement(ElementName="SCHWIERIGID", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified, DataType="long")]
        public long __SCHWIERIGID;
        
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Advanced)]
        [System.Xml.Serialization.XmlIgnore()]
        public bool __SCHWIERIGIDSpecified;
        
        /// <summary>
        /// Strings need no Specified flag: a null string is omitted, while an empty string is
        /// written as an empty element.
        /// </summary>
        [System.Xml.Serialization.XmlElement(ElementName="Nummer", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified, DataType="string")]
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Advanced)]
        public string __Nummer;
        
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Advanced)]
        [System.Xml.Serialization.XmlElement(Type=typeof(tFSGueltig), ElementName="Gueltig", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
        public tFSGueltig __Gueltig;
        
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Advanced)]
        [System.Xml.Serialization.XmlElement(ElementName="Zivil", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified, DataType="boolean")]
        public bool __Zivil;
        
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Advanced)]
        [System.Xml.Serialization.XmlIgnore()]
        public bool __ZivilSpecified;
        
        [System.Xml.Serialization.XmlElement(ElementName="Bezeichnung", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified, DataType="string")]
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Advanced)]
        public string __Bezeichnung;
        
        /// <summary>
        /// BildKlein and the other image and video fields start with their flags false, so they are
        /// left out of the XML until their property is assigned.
        /// </summary>
        [System.Xml.Serialization.XmlElement(ElementName="BildKlein", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified, DataType="long")]
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Advanced)]
        public long __BildKlein;
        
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Advanced)]
        [System.Xml.Serialization.XmlIgnore()]
        public bool __BildKleinSpecified;
        
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Advanced)]
        [System.Xml.Serialization.XmlElement(ElementName="BildKleinAnimation", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified, DataType="long")]
        public long __BildKleinAnimation;
        
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Advanced)]
        [System.Xml.Serialization.XmlIgnore()]
        public bool __BildKleinAnimationSpecified;
        
        [System.Xml.Serialization.XmlElement(ElementName="BildGross", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified, DataType="long")]
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Advanced)]
        public long __BildGross;
        
        [System.Xml.Serialization.XmlIgnore()]
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Advanced)]
        public bool __BildGrossSpecified;
        
        [System.Xml.Serialization.XmlElement(ElementName="BildGrossAnimation", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified, DataType="long")]
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Advanced)]
        public long __BildGrossAnimation;
        
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Advanced)]
        [System.Xml.Serialization.XmlIgnore()]
        public bool __BildGrossAnimationSpecified;
        
        [System.Xml.Serialization.XmlElement(ElementName="VideoDateien", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified, DataType="long")]
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Advanced)]
        public long __VideoDateien;
        
        [System.Xml.Serialization.XmlIgnore()]
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Advanced)]
        public bool __VideoDateienSpecified;
        
        [System.Xml.Serialization.XmlElement(Type=typeof(FrageTexte), ElementName="FrageTexte", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Advanced)]
        public FrageTexte __FrageTexte;
        
        [System.Xml.Serialization.XmlElement(Type=typeof(tFSRichtig), ElementName="AntwortRichtig", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Advanced)]
        public tFSRichtig __AntwortRichtig;
        
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Advanced)]
        [System.Xml.Serialization.XmlElement(Type=typeof(tFSZusatzFrage), ElementName="ZusatzFrage", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
        public tFSZusatzFrage __ZusatzFrage;
        
        /// <summary>
        /// Marks AKTIV, THEMAID, SCHWIERIGID and Zivil as specified, so a new question writes them
        /// even at their defaults false and 0. Nummer becomes empty so it is written as an empty
        /// element, while Bezeichnung stays null and is omitted. The Bild and Video fields remain
        /// unspecified.
        /// </summary>
        public tFSFrage() {
            this.__AKTIVSpecified = true;
            this.__THEMAIDSpecified = true;
            this.__SCHWIERIGIDSpecified = true;
            this.Nummer = System.String.Empty;
            this.__ZivilSpecified = true;
        }
        
        /// <summary>
        /// Lazily creates an empty serialized ID, so reading it adds an IDSER element to the
        /// output.
        /// </summary>
        [System.Xml.Serialization.XmlIgnore()]
        public tFSSerializedID IDSER {
            get {
				if (__IDSER == null) {
					__IDSER = new tFSSerializedID();				}
				return this.__IDSER;
			}
            set {
				__IDSER = value;
			}
        }
        
        /// <summary>
        /// The setter marks the value as present; assigning __AKTIV directly skips that, and the
        /// value is then written only if the flag was already true.
        /// </summary>
        [System.Xml.Serialization.XmlIgnore()]
        public bool AKTIV {
            get {
				return __AKTIV;
			}
            set {
				__AKTIV = value;
				__AKTIVSpecified = true;
			}
        }
        
        /// <summary>
        /// The flag, not the value, decides output: setting THEMAID to 0 still writes 0.
        /// </summary>
        [System.Xml.Serialization.XmlIgnore()]
        public long THEMAID {
            get {
				return __THEMAID;
			}
            set {
				__THEMAID = value;
				__THEMAIDSpecified = true;
			}
        }
        
        [System.Xml.Serialization.XmlIgnore()]
        public long SCHWIERIGID {
            get {
				return __SCHWIERIGID;
			}
            set {
				__SCHWIERIGID = value;
				__SCHWIERIGIDSpecified = true;
			}
        }
        
        /// <summary>
        /// No lazy default here; the getter can return null if null was assigned, which makes the
        /// element disappear from the output.
        /// </summary>
        [System.Xml.Serialization.XmlIgnore()]
        public string Nummer {
            get {
				return __Nummer;
			}
            set {
				__Nummer = value;
			}
        }
        
        [System.Xml.Serialization.XmlIgnore()]
        public tFSGueltig Gueltig {
            get {
				if (__Gueltig == null) {
					__Gueltig = new tFSGueltig();				}
				return this.__Gueltig;
			}
            set {
				__Gueltig = value;
			}
        }
        
        [System.Xml.Serialization.XmlIgnore()]
        public bool Zivil {
            get {
				return __Zivil;
			}
            set {
				__Zivil = value;
				__ZivilSpecified = true;
			}
        }
        
        [System.Xml.Serialization.XmlIgnore()]
        public string Bezeichnung {
            get {
				return __Bezeichnung;
			}
            set {
				__Bezeichnung = value;
			}
        }
        
        /// <summary>
        /// Example: on a new question BildKlein reads 0 and is not written; after BildKlein = 5 the
        /// flag turns true and the element is written with value 5, and assigning 0 afterwards
        /// still writes 0.
        /// </summary>
        [System.Xml.Serialization.XmlIgnore()]
        public long BildKlein {
            get {
				return __BildKlein;
			}
            set {
				__BildKlein = value;
				__BildKleinSpecified = true;
			}
        }
        
        [System.Xml.Serialization.XmlIgnore()]
        public long BildKleinAnimation {
            get {
				return __BildKleinAnimation;
			}
            set {
				__BildKleinAnimation = value;
				__BildKleinAnimationSpecified = true;
			}
        }
        
        [System.Xml.Serialization.XmlIgnore()]
        public long BildGross {
            get {
				return __BildGross;
			}
            set {
				__BildGross = value;
				__BildGrossSpecified = true;
			}
        }
        
        [System.Xml.Serialization.XmlIgnore()]
        public long BildGrossAnimation {
            get {
				return __BildGrossAnimation;
			}
            set {
				__BildGrossAnimation = value;
				__BildGrossAnimationSpecified = true;
			}
        }
        
        /// <summary>
        /// Same flag-setting rule as the image fields; only assignment through this property makes
        /// the element appear.
        /// </summary>
        [System.Xml.Serialization.XmlIgnore()]
        public long VideoDateien {
            get {
				return __VideoDateien;
			}
            set {
				__VideoDateien = value;
				__VideoDateienSpecified = true;
			}
        }
        
        /// <summary>
        /// Creates an empty FrageTexte on first read so callers can add texts without a null check.
        /// </summary>
        [System.Xml.Serialization.XmlIgnore()]
        public FrageTexte FrageTexte {
            get {
				if (__FrageTexte == null) {
					__FrageTexte = new FrageTexte();				}
				return this.__FrageTexte;
			}
            set {
				__FrageTexte = value;
			}
        }
        
        /// <summary>
        /// Lazily creates the correct-answer element; a read alone causes it to be serialized.
        /// </summary>
        [System.Xml.Serialization.XmlIgnore()]
        public tFSRichtig AntwortRichtig {
            get {
				if (__AntwortRichtig == null) {
					__AntwortRichtig = new tFSRichtig();				}
				return this.__AntwortRichtig;
			}
            set {
				__AntwortRichtig = value;
			}
        }
        
        /// <summary>
        /// Lazily creates the follow-up question element, with the same read-creates effect as the
        /// other object children.
        /// </summary>
        [System.Xml.Serialization.XmlIgnore()]
        public tFSZusatzFrage ZusatzFrage {
            get {
				if (__ZusatzFrage == null) {
					__ZusatzFrage = new tFSZusatzFrage();				}
				return this.__ZusatzFrage;
			}
            set {
				__ZusatzFrage = value;
			}
        }
        
        /// <summary>
        /// Only the five object-typed children are created and made compliant. Value fields and
        /// their flags are left as they are, and Bezeichnung is not filled in, so a null
        /// Bezeichnung is still omitted.
        /// </summary>
        public void MakeSchemaCompliant() {
			this.IDSER.MakeSchemaCompliant();
			this.Gueltig.MakeSchemaCompliant();
			this.FrageTexte.MakeSchemaCompliant();
			this.AntwortRichtig.MakeSchemaCompliant();
			this.ZusatzFrage.MakeSchemaCompliant();
        }
        
        /// <summary>
        /// Shared by all tFSFrage instances; subscribers receive the question, its parent and the
        /// context before any child is visited.
        /// </summary>
        public static event DepthFirstTraversalDelegate DepthFirstTraversalEvent;
        
        /// <summary>
        /// Visits IDSER, Gueltig, FrageTexte, AntwortRichtig and ZusatzFrage in that order,
        /// skipping null fields. Scalar and string members raise no events of their own.
        /// </summary>
        public void DepthFirstTraversal(System.Object parent, System.Object context) {
			if (DepthFirstTraversalEvent != null) {
				DepthFirstTraversalEvent(this, parent, context);			}
			if (__IDSER != null) {
				__IDSER.DepthFirstTraversal(this, context);
			}
			if (__Gueltig != null) {
				__Gueltig.DepthFirstTraversal(this, context);
			}
			if (__FrageTexte != null) {
				__FrageTexte.DepthFirstTraversal(this, context);
			}
			if (__AntwortRichtig != null) {
				__AntwortRichtig.DepthFirstTraversal(this, context);
			}
			if (__ZusatzFrage != null) {
				__ZusatzFrage.DepthFirstTraversal(this, context);
			}
        }
	}
}
