/*
 * Maps several record shapes to XML for XmlSerializer: tFSSerializedID carries its values as
 * attributes, while tFSSprache, tFSThema, tFSThemaGruppe, tFSThemenGruppe and tFSZusatzFrage carry
 * theirs as qualified child elements, and two ArrayList subclasses hold typed lists. Each
 * value-type member pairs a backing field with a Specified flag: the property setter raises the
 * flag, the constructor raises it up front for some members, and XmlSerializer writes the member
 * only while the flag is true. Nested objects are created lazily when their property is first
 * read. MakeSchemaCompliant forces nested objects into existence, and DepthFirstTraversal raises a
 * per-class static event for a node before visiting its non-null children, passing the node as
 * their parent.
 */
namespace GARTELIX.XML_FV.CYVEFENChangedQueryList {
    
    
    /// <summary>
    /// All three values of tFSSerializedID map to unqualified XML attributes rather than child
    /// elements, so one instance becomes a single element carrying ID, SN and VERSION attributes;
    /// tFSThema and tFSThemenGruppe embed it as their IDSER element.
    /// </summary>
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(TypeName="tFSSerializedID")]
    public class tFSSerializedID {
        /// <summary>
        /// Backing field that XmlSerializer reads and writes. Assigning it directly does not raise
        /// __IDSpecified, so use the ID property when the attribute must appear.
        /// </summary>
        [System.Xml.Serialization.XmlAttributeAttribute("ID", Form=System.Xml.Schema.XmlSchemaForm.Unqualified, DataType="long")]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public long __ID;
        
        /// <summary>
        /// XmlSerializer honours the Specified convention. While this flag is false the ID
        /// attribute is left out on write, and on read the flag is set to true when the attribute
        /// is present. XmlIgnore keeps the flag itself out of the XML.
        /// </summary>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public bool __IDSpecified;
        
        /// <summary>
        /// Mapped as unsignedLong, so the range is 0 to 18446744073709551615 and no negative serial
        /// can be written.
        /// </summary>
        [System.Xml.Serialization.XmlAttributeAttribute("SN", Form=System.Xml.Schema.XmlSchemaForm.Unqualified, DataType="unsignedLong")]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public ulong __SN;
        
        /// <summary>
        /// The constructor does not raise this flag, unlike the ID and VERSION flags. A fresh new
        /// tFSSerializedID() therefore serializes as ID="0" VERSION="0" with no SN. After SN = 5
        /// the output gains SN="5". Writing __SN = 5 directly leaves the flag false, and SN stays
        /// absent.
        /// </summary>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public bool __SNSpecified;
        
        /// <summary>
        /// Unsigned like SN, and written as the VERSION attribute whenever __VERSIONSpecified is
        /// true.
        /// </summary>
        [System.Xml.Serialization.XmlAttributeAttribute("VERSION", Form=System.Xml.Schema.XmlSchemaForm.Unqualified, DataType="unsignedLong")]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public ulong __VERSION;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public bool __VERSIONSpecified;
        /// <summary>
        /// Raises the flags for ID and VERSION so both attributes are written even while they still
        /// hold 0. SN is left unflagged.
        /// </summary>
        public tFSSerializedID() {
            this.__IDSpecified = true;
            this.__VERSIONSpecified = true;
        }
        
        /// <summary>
        /// The public properties are XmlIgnore'd so each value reaches XML only once, through its
        /// attributed backing field. Each setter also raises the matching Specified flag. Reading a
        /// value never changes the flag.
        /// </summary>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public long ID {
            get {
                return this.__ID;
            }
            set {
                this.__ID = value;
                this.__IDSpecified = true;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public ulong SN {
            get {
                return this.__SN;
            }
            set {
                this.__SN = value;
                this.__SNSpecified = true;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public ulong VERSION {
            get {
                return this.__VERSION;
            }
            set {
                this.__VERSION = value;
                this.__VERSIONSpecified = true;
            }
        }
        
        /// <summary>
        /// Does nothing, since there are no nested objects to create. tFSThema and tFSThemenGruppe
        /// reach it through their IDSER getter, which first creates the instance if it is missing.
        /// </summary>
        public void MakeSchemaCompliant() {
        }
        
        /// <summary>
        /// Static, so one handler list is shared by every tFSSerializedID. A single subscription
        /// sees every instance visited by any traversal, and a handler stays attached until it is
        /// removed.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public static event DepthFirstTraversalDelegate DepthFirstTraversalEvent;
        
        /// <summary>
        /// Leaf of the traversal: it raises the event with itself, the parent it was given and the
        /// context, then returns. With no subscriber it does nothing.
        /// </summary>
        public void DepthFirstTraversal(object parent, object context) {
            if ((DepthFirstTraversalEvent != null)) {
                DepthFirstTraversalEvent(this, parent, context);
            }
        }
    }
    
    /// <summary>
    /// Serialized as the qualified elements IDSER, AKTIV, Kurzzeichen and Bezeichnung. Its IDSER
    /// member is typed IDSER, not tFSSerializedID as in tFSThema and tFSThemenGruppe.
    /// </summary>
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(TypeName="tFSSprache")]
    public class tFSSprache {
        /// <summary>
        /// IsNullable=false means a null __IDSER produces no IDSER element at all, rather than a
        /// nil element. Any read through the IDSER property creates one.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Type=typeof(IDSER), ElementName="IDSER", Form=System.Xml.Schema.XmlSchemaForm.Qualified, IsNullable=false)]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public IDSER __IDSER;
        
        /// <summary>
        /// Written as a boolean element only while __AKTIVSpecified is true. The constructor raises
        /// that flag, so a default instance writes AKTIV as false.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute("AKTIV", Form=System.Xml.Schema.XmlSchemaForm.Qualified, DataType="boolean", IsNullable=false)]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public bool __AKTIV;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public bool __AKTIVSpecified;
        
        /// <summary>
        /// IsNullable=false means a null string is simply omitted. The constructor stores an empty
        /// string, so by default an empty Kurzzeichen element is written instead.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute("Kurzzeichen", Form=System.Xml.Schema.XmlSchemaForm.Qualified, DataType="string", IsNullable=false)]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public string __Kurzzeichen;
        
        [System.Xml.Serialization.XmlElementAttribute("Bezeichnung", Form=System.Xml.Schema.XmlSchemaForm.Qualified, DataType="string", IsNullable=false)]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public string __Bezeichnung;
        /// <summary>
        /// Leaves IDSER null, flags AKTIV, and routes the empty strings through the properties,
        /// which only assign the backing fields.
        /// </summary>
        public tFSSprache() {
            this.__AKTIVSpecified = true;
            this.Kurzzeichen = System.String.Empty;
            this.Bezeichnung = System.String.Empty;
        }
        
        /// <summary>
        /// Lazy getter: any read, including the one inside MakeSchemaCompliant, creates and keeps
        /// an IDSER, which is serialized from then on. Assigning null removes the element again
        /// until the next read.
        /// </summary>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public IDSER IDSER {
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
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool AKTIV {
            get {
                return this.__AKTIV;
            }
            set {
                this.__AKTIV = value;
                this.__AKTIVSpecified = true;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public string Kurzzeichen {
            get {
                return this.__Kurzzeichen;
            }
            set {
                this.__Kurzzeichen = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public string Bezeichnung {
            get {
                return this.__Bezeichnung;
            }
            set {
                this.__Bezeichnung = value;
            }
        }
        
        /// <summary>
        /// Reading IDSER through the property guarantees a non-null child before delegating to it.
        /// As a side effect, the next serialization always contains an IDSER element.
        /// </summary>
        public void MakeSchemaCompliant() {
            this.IDSER.MakeSchemaCompliant();
        }
        
        /// <summary>
        /// Each class declares its own static event. A handler attached here sees only tFSSprache
        /// nodes, not their IDSER children.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public static event DepthFirstTraversalDelegate DepthFirstTraversalEvent;
        
        /// <summary>
        /// Pre-order: this node's event fires before the child is visited. The child is read from
        /// the field rather than the property, so traversal never creates a missing IDSER. The
        /// child receives this node as its parent.
        /// </summary>
        public void DepthFirstTraversal(object parent, object context) {
            if ((DepthFirstTraversalEvent != null)) {
                DepthFirstTraversalEvent(this, parent, context);
            }
            if ((this.__IDSER != null)) {
                this.__IDSER.DepthFirstTraversal(this, context);
            }
        }
    }
    
    /// <summary>
    /// ArrayList with typed Add, Insert, Remove and indexer members for tFSSprache. The inherited
    /// object-typed ArrayList methods remain callable and accept values of any type.
    /// </summary>
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.SerializableAttribute()]
    public class tFSSpracheCollection : System.Collections.ArrayList {
        public tFSSpracheCollection() {
        }
        
        /// <summary>
        /// Stores the argument, null included, and returns the same reference so the caller can
        /// keep working on it.
        /// </summary>
        public tFSSprache Add(tFSSprache obj) {
            base.Add(obj);
            return obj;
        }
        
        /// <summary>
        /// Appends a fresh default tFSSprache (AKTIV false but flagged, empty strings, no IDSER)
        /// and returns it for filling in.
        /// </summary>
        public tFSSprache Add() {
            return this.Add(new tFSSprache());
        }
        
        /// <summary>
        /// ArrayList.Insert accepts an index from 0 to Count, where Count appends; any other index
        /// throws ArgumentOutOfRangeException.
        /// </summary>
        public void Insert(int index, tFSSprache obj) {
            base.Insert(index, obj);
        }
        
        /// <summary>
        /// ArrayList.Remove drops the first element that Equals obj and does nothing if there is
        /// none. tFSSprache does not override Equals, so the match is by reference.
        /// </summary>
        public void Remove(tFSSprache obj) {
            base.Remove(obj);
        }
        
        /// <summary>
        /// new hides ArrayList's object indexer. The getter casts, so a null element comes back as
        /// null. An element of another type stored through the base methods throws
        /// InvalidCastException here.
        /// </summary>
        public new tFSSprache this[int index] {
            get {
                return ((tFSSprache)(base[index]));
            }
            set {
                base[index] = value;
            }
        }
    }
    
    /// <summary>
    /// Serialized as the qualified elements IDSER (a tFSSerializedID), AKTIV, Bezeichnung, ZIVIL,
    /// THEMENGRUPPEID and Gueltig (a tFSGueltig). The two nested objects are created lazily.
    /// </summary>
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(TypeName="tFSThema")]
    public class tFSThema {
        /// <summary>
        /// Shares the tFSSerializedID shape with tFSThemenGruppe, so the identifier's ID, SN and
        /// VERSION appear as attributes on the IDSER element.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Type=typeof(tFSSerializedID), ElementName="IDSER", Form=System.Xml.Schema.XmlSchemaForm.Qualified, IsNullable=false)]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public tFSSerializedID __IDSER;
        
        [System.Xml.Serialization.XmlElementAttribute("AKTIV", Form=System.Xml.Schema.XmlSchemaForm.Qualified, DataType="boolean", IsNullable=false)]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public bool __AKTIV;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public bool __AKTIVSpecified;
        
        [System.Xml.Serialization.XmlElementAttribute("Bezeichnung", Form=System.Xml.Schema.XmlSchemaForm.Qualified, DataType="string", IsNullable=false)]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public string __Bezeichnung;
        
        /// <summary>
        /// ZIVIL follows the same flag pattern as AKTIV, and the constructor raises both flags.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute("ZIVIL", Form=System.Xml.Schema.XmlSchemaForm.Qualified, DataType="boolean", IsNullable=false)]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public bool __ZIVIL;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public bool __ZIVILSpecified;
        
        [System.Xml.Serialization.XmlElementAttribute("THEMENGRUPPEID", Form=System.Xml.Schema.XmlSchemaForm.Qualified, DataType="long", IsNullable=false)]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public long __THEMENGRUPPEID;
        
        /// <summary>
        /// Not raised by the constructor, so THEMENGRUPPEID is left out until it is set through the
        /// property or read from XML. For example, a default tFSThema has no THEMENGRUPPEID
        /// element, but after THEMENGRUPPEID = 3 the element holds 3.
        /// </summary>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public bool __THEMENGRUPPEIDSpecified;
        
        /// <summary>
        /// A null __Gueltig writes no Gueltig element. The Gueltig property and MakeSchemaCompliant
        /// create one.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Type=typeof(tFSGueltig), ElementName="Gueltig", Form=System.Xml.Schema.XmlSchemaForm.Qualified, IsNullable=false)]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public tFSGueltig __Gueltig;
        /// <summary>
        /// A default instance writes AKTIV and ZIVIL as false and Bezeichnung as empty, omits
        /// THEMENGRUPPEID, and has neither IDSER nor Gueltig until one is read or assigned.
        /// </summary>
        public tFSThema() {
            this.__AKTIVSpecified = true;
            this.Bezeichnung = System.String.Empty;
            this.__ZIVILSpecified = true;
        }
        
        /// <summary>
        /// Same lazy pattern as in tFSSprache: reading creates and keeps a tFSSerializedID, whose
        /// constructor flags ID and VERSION.
        /// </summary>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public tFSSerializedID IDSER {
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
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool AKTIV {
            get {
                return this.__AKTIV;
            }
            set {
                this.__AKTIV = value;
                this.__AKTIVSpecified = true;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public string Bezeichnung {
            get {
                return this.__Bezeichnung;
            }
            set {
                this.__Bezeichnung = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool ZIVIL {
            get {
                return this.__ZIVIL;
            }
            set {
                this.__ZIVIL = value;
                this.__ZIVILSpecified = true;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public long THEMENGRUPPEID {
            get {
                return this.__THEMENGRUPPEID;
            }
            set {
                this.__THEMENGRUPPEID = value;
                this.__THEMENGRUPPEIDSpecified = true;
            }
        }
        
        /// <summary>
        /// Lazy getter for the nested tFSGueltig. The first read makes the element appear in later
        /// serializations.
        /// </summary>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public tFSGueltig Gueltig {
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
        /// Creates IDSER and then Gueltig if missing, and lets each adjust itself. Afterwards a
        /// serialized tFSThema always carries both nested elements.
        /// </summary>
        public void MakeSchemaCompliant() {
            this.IDSER.MakeSchemaCompliant();
            this.Gueltig.MakeSchemaCompliant();
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public static event DepthFirstTraversalDelegate DepthFirstTraversalEvent;
        
        /// <summary>
        /// Visit order is this node, then IDSER, then Gueltig. Children are read from their fields,
        /// so absent ones are skipped and not created, and both receive this node as their parent.
        /// </summary>
        public void DepthFirstTraversal(object parent, object context) {
            if ((DepthFirstTraversalEvent != null)) {
                DepthFirstTraversalEvent(this, parent, context);
            }
            if ((this.__IDSER != null)) {
                this.__IDSER.DepthFirstTraversal(this, context);
            }
            if ((this.__Gueltig != null)) {
                this.__Gueltig.DepthFirstTraversal(this, context);
            }
        }
    }
    
    /// <summary>
    /// Holds no nested objects: two long references, THEMAID and THEMENGRUPPEID, plus the unsigned
    /// counters Anzahl and Position, all as qualified elements.
    /// </summary>
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(TypeName="tFSThemaGruppe")]
    public class tFSThemaGruppe {
        [System.Xml.Serialization.XmlElementAttribute("AKTIV", Form=System.Xml.Schema.XmlSchemaForm.Qualified, DataType="boolean", IsNullable=false)]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public bool __AKTIV;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public bool __AKTIVSpecified;
        
        [System.Xml.Serialization.XmlElementAttribute("THEMAID", Form=System.Xml.Schema.XmlSchemaForm.Qualified, DataType="long", IsNullable=false)]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public long __THEMAID;
        
        /// <summary>
        /// Left false by the constructor, so THEMAID appears only after it is set or read.
        /// </summary>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public bool __THEMAIDSpecified;
        
        [System.Xml.Serialization.XmlElementAttribute("THEMENGRUPPEID", Form=System.Xml.Schema.XmlSchemaForm.Qualified, DataType="long", IsNullable=false)]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public long __THEMENGRUPPEID;
        
        /// <summary>
        /// Also left false by the constructor. A default instance therefore names neither THEMAID
        /// nor THEMENGRUPPEID.
        /// </summary>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public bool __THEMENGRUPPEIDSpecified;
        
        /// <summary>
        /// Written as unsignedLong, so it cannot go below 0. The constructor flags it, so 0 is
        /// written by default.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute("Anzahl", Form=System.Xml.Schema.XmlSchemaForm.Qualified, DataType="unsignedLong", IsNullable=false)]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public ulong __Anzahl;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public bool __AnzahlSpecified;
        
        /// <summary>
        /// Like Anzahl, this is unsigned and flagged by the constructor.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute("Position", Form=System.Xml.Schema.XmlSchemaForm.Qualified, DataType="unsignedLong", IsNullable=false)]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public ulong __Position;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public bool __PositionSpecified;
        /// <summary>
        /// A default instance serializes AKTIV false, Anzahl 0 and Position 0 only. Setting THEMAID
        /// = 7 adds a THEMAID element holding 7, and THEMENGRUPPEID is handled the same way.
        /// </summary>
        public tFSThemaGruppe() {
            this.__AKTIVSpecified = true;
            this.__AnzahlSpecified = true;
            this.__PositionSpecified = true;
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool AKTIV {
            get {
                return this.__AKTIV;
            }
            set {
                this.__AKTIV = value;
                this.__AKTIVSpecified = true;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public long THEMAID {
            get {
                return this.__THEMAID;
            }
            set {
                this.__THEMAID = value;
                this.__THEMAIDSpecified = true;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public long THEMENGRUPPEID {
            get {
                return this.__THEMENGRUPPEID;
            }
            set {
                this.__THEMENGRUPPEID = value;
                this.__THEMENGRUPPEIDSpecified = true;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public ulong Anzahl {
            get {
                return this.__Anzahl;
            }
            set {
                this.__Anzahl = value;
                this.__AnzahlSpecified = true;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public ulong Position {
            get {
                return this.__Position;
            }
            set {
                this.__Position = value;
                this.__PositionSpecified = true;
            }
        }
        
        /// <summary>
        /// Does nothing, since there are no nested objects to create.
        /// </summary>
        public void MakeSchemaCompliant() {
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public static event DepthFirstTraversalDelegate DepthFirstTraversalEvent;
        
        /// <summary>
        /// Leaf node: it raises this class's static event with itself, parent and context, and has
        /// no children to visit.
        /// </summary>
        public void DepthFirstTraversal(object parent, object context) {
            if ((DepthFirstTraversalEvent != null)) {
                DepthFirstTraversalEvent(this, parent, context);
            }
        }
    }
    
    /// <summary>
    /// Typed ArrayList wrapper for tFSThemaGruppe with the same behaviour as tFSSpracheCollection.
    /// The object-typed base methods still accept any value.
    /// </summary>
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.SerializableAttribute()]
    public class tFSThemaGruppeCollection : System.Collections.ArrayList {
        public tFSThemaGruppeCollection() {
        }
        
        public tFSThemaGruppe Add(tFSThemaGruppe obj) {
            base.Add(obj);
            return obj;
        }
        
        /// <summary>
        /// Appends a default tFSThemaGruppe (AKTIV, Anzahl and Position flagged, both IDs
        /// unflagged) and returns it.
        /// </summary>
        public tFSThemaGruppe Add() {
            return this.Add(new tFSThemaGruppe());
        }
        
        /// <summary>
        /// Valid indexes run from 0 to Count inclusive; anything else throws
        /// ArgumentOutOfRangeException.
        /// </summary>
        public void Insert(int index, tFSThemaGruppe obj) {
            base.Insert(index, obj);
        }
        
        /// <summary>
        /// Removes the first element equal to obj by reference, since tFSThemaGruppe does not
        /// override Equals. It does nothing if there is no match.
        /// </summary>
        public void Remove(tFSThemaGruppe obj) {
            base.Remove(obj);
        }
        
        /// <summary>
        /// The getter casts each element, so an element of another type stored through the base API
        /// throws InvalidCastException on read.
        /// </summary>
        public new tFSThemaGruppe this[int index] {
            get {
                return ((tFSThemaGruppe)(base[index]));
            }
            set {
                base[index] = value;
            }
        }
    }
    
    /// <summary>
    /// Same shape as tFSThema, with KLASSEN_ID in place of THEMENGRUPPEID, and the same lazy IDSER
    /// and Gueltig children.
    /// </summary>
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(TypeName="tFSThemenGruppe")]
    public class tFSThemenGruppe {
        [System.Xml.Serialization.XmlElementAttribute(Type=typeof(tFSSerializedID), ElementName="IDSER", Form=System.Xml.Schema.XmlSchemaForm.Qualified, IsNullable=false)]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public tFSSerializedID __IDSER;
        
        [System.Xml.Serialization.XmlElementAttribute("AKTIV", Form=System.Xml.Schema.XmlSchemaForm.Qualified, DataType="boolean", IsNullable=false)]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public bool __AKTIV;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public bool __AKTIVSpecified;
        
        [System.Xml.Serialization.XmlElementAttribute("Bezeichnung", Form=System.Xml.Schema.XmlSchemaForm.Qualified, DataType="string", IsNullable=false)]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public string __Bezeichnung;
        
        [System.Xml.Serialization.XmlElementAttribute("ZIVIL", Form=System.Xml.Schema.XmlSchemaForm.Qualified, DataType="boolean", IsNullable=false)]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public bool __ZIVIL;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public bool __ZIVILSpecified;
        
        [System.Xml.Serialization.XmlElementAttribute("KLASSEN_ID", Form=System.Xml.Schema.XmlSchemaForm.Qualified, DataType="long", IsNullable=false)]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public long __KLASSEN_ID;
        
        /// <summary>
        /// Unlike THEMENGRUPPEID in tFSThema, this flag is raised by the constructor, so KLASSEN_ID
        /// is written as 0 by default.
        /// </summary>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public bool __KLASSEN_IDSpecified;
        
        [System.Xml.Serialization.XmlElementAttribute(Type=typeof(tFSGueltig), ElementName="Gueltig", Form=System.Xml.Schema.XmlSchemaForm.Qualified, IsNullable=false)]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public tFSGueltig __Gueltig;
        /// <summary>
        /// Flags AKTIV, ZIVIL and KLASSEN_ID, so all three value elements are written even at false
        /// or 0. IDSER and Gueltig stay null until read or assigned.
        /// </summary>
        public tFSThemenGruppe() {
            this.__AKTIVSpecified = true;
            this.Bezeichnung = System.String.Empty;
            this.__ZIVILSpecified = true;
            this.__KLASSEN_IDSpecified = true;
        }
        
        /// <summary>
        /// Lazy getter: the first read creates and keeps a tFSSerializedID, which is serialized
        /// from then on.
        /// </summary>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public tFSSerializedID IDSER {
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
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool AKTIV {
            get {
                return this.__AKTIV;
            }
            set {
                this.__AKTIV = value;
                this.__AKTIVSpecified = true;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public string Bezeichnung {
            get {
                return this.__Bezeichnung;
            }
            set {
                this.__Bezeichnung = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool ZIVIL {
            get {
                return this.__ZIVIL;
            }
            set {
                this.__ZIVIL = value;
                this.__ZIVILSpecified = true;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public long KLASSEN_ID {
            get {
                return this.__KLASSEN_ID;
            }
            set {
                this.__KLASSEN_ID = value;
                this.__KLASSEN_IDSpecified = true;
            }
        }
        
        /// <summary>
        /// Lazy getter for the nested tFSGueltig. Assigning null omits the element again.
        /// </summary>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public tFSGueltig Gueltig {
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
        /// Creates IDSER and Gueltig if missing, in that order, and delegates to each. Afterwards
        /// both are non-null.
        /// </summary>
        public void MakeSchemaCompliant() {
            this.IDSER.MakeSchemaCompliant();
            this.Gueltig.MakeSchemaCompliant();
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public static event DepthFirstTraversalDelegate DepthFirstTraversalEvent;
        
        /// <summary>
        /// Pre-order visit: self first, then IDSER, then Gueltig. Null children are skipped without
        /// being created.
        /// </summary>
        public void DepthFirstTraversal(object parent, object context) {
            if ((DepthFirstTraversalEvent != null)) {
                DepthFirstTraversalEvent(this, parent, context);
            }
            if ((this.__IDSER != null)) {
                this.__IDSER.DepthFirstTraversal(this, context);
            }
            if ((this.__Gueltig != null)) {
                this.__Gueltig.DepthFirstTraversal(this, context);
            }
        }
    }
    
    /// <summary>
    /// Three value elements (Fragen_Level, AKTIV and ZusatzFragen_Id) with no nested objects.
    /// </summary>
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(TypeName="tFSZusatzFrage")]
    public class tFSZusatzFrage {
        /// <summary>
        /// Unsigned, so the level cannot be negative. The constructor flags it, so 0 is written by
        /// default.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute("Fragen_Level", Form=System.Xml.Schema.XmlSchemaForm.Qualified, DataType="unsignedLong", IsNullable=false)]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public ulong __Fragen_Level;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public bool __Fragen_LevelSpecified;
        
        [System.Xml.Serialization.XmlElementAttribute("AKTIV", Form=System.Xml.Schema.XmlSchemaForm.Qualified, DataType="boolean", IsNullable=false)]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public bool __AKTIV;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public bool __AKTIVSpecified;
        
        [System.Xml.Serialization.XmlElementAttribute("ZusatzFragen_Id", Form=System.Xml.Schema.XmlSchemaForm.Qualified, DataType="long", IsNullable=false)]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public long __ZusatzFragen_Id;
        
        /// <summary>
        /// Not raised by the constructor. A default tFSZusatzFrage writes Fragen_Level 0 and AKTIV
        /// false but no ZusatzFragen_Id until one is set, for example ZusatzFragen_Id = 12.
        /// </summary>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public bool __ZusatzFragen_IdSpecified;
        /// <summary>
        /// Flags Fragen_Level and AKTIV only, leaving ZusatzFragen_Id out.
        /// </summary>
        public tFSZusatzFrage() {
            this.__Fragen_LevelSpecified = true;
            this.__AKTIVSpecified = true;
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public ulong Fragen_Level {
            get {
                return this.__Fragen_Level;
            }
            set {
                this.__Fragen_Level = value;
                this.__Fragen_LevelSpecified = true;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool AKTIV {
            get {
                return this.__AKTIV;
            }
            set {
                this.__AKTIV = value;
                this.__AKTIVSpecified = true;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public long ZusatzFragen_Id {
            get {
                return this.__ZusatzFragen_Id;
            }
            set {
                this.__ZusatzFragen_Id = value;
                this.__ZusatzFragen_IdSpecified = true;
            }
        }
        
        /// <summary>
        /// Does nothing, since there are no nested objects to create.
        /// </summary>
        public void MakeSchemaCompliant() {
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public static event DepthFirstTraversalDelegate DepthFirstTraversalEvent;
        
        /// <summary>
        /// Leaf node: it raises the class's static event and returns. With no subscriber it does
        /// nothing.
        /// </summary>
        public void DepthFirstTraversal(object parent, object context) {
            if ((DepthFirstTraversalEvent != null)) {
                DepthFirstTraversalEvent(this, parent, context);
            }
        }
    }
}
