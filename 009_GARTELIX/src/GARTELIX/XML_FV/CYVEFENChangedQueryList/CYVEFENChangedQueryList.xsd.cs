/*
 * Defines classes that XmlSerializer reads and writes for the schema types tFSPMKlasse,
 * tFSPruefungsmodell, tFSRichtig and tFSSchwierigkeit, plus a typed list of tFSPMKlasse. Each
 * element is stored in a public double-underscore field that the serializer uses. The same-named
 * public properties are hidden from the serializer; they give callers lazy creation of child
 * objects and set the matching Specified flag on assignment. MakeSchemaCompliant goes down through
 * those properties, so it creates every missing child and asks it to fill its own required parts,
 * which makes it a step to run before writing a document built in code. DepthFirstTraversal walks
 * the same tree through the fields only, raising each class's static event for a node before its
 * children, so it never adds objects that were not already there.
 */
namespace GARTELIX.XML_FV.CYVEFENChangedQueryList {
    using System.Xml.Serialization;
    
    
    /// <summary>
    /// Holds one tFSPMKlasse element: a long id, an AKTIV flag, four unsigned counts and a nested
    /// ThemaGruppen child. AnonymousType=false makes it a named schema type rather than an inline
    /// one.
    /// </summary>
    [System.SerializableAttribute()]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.Xml.Serialization.XmlTypeAttribute(TypeName="tFSPMKlasse", AnonymousType=false)]
    public class tFSPMKlasse {
        
        /// <summary>
        /// Backing field for the KLASSENID element. It must be public because XmlSerializer only
        /// maps public members. EditorBrowsable Advanced keeps it out of ordinary code completion,
        /// steering callers to the KLASSENID property.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        [System.Xml.Serialization.XmlElementAttribute(ElementName="KLASSENID", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified, DataType="long")]
        public long __KLASSENID;
        
        /// <summary>
        /// XmlSerializer pairs this flag with __KLASSENID through its Specified naming convention.
        /// When the flag is false the KLASSENID element is left out on write, and reading the
        /// element sets it true. XmlIgnore keeps the flag itself from becoming an element.
        /// </summary>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public bool __KLASSENIDSpecified;
        
        [System.Xml.Serialization.XmlElementAttribute(ElementName="AKTIV", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified, DataType="boolean")]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public bool __AKTIV;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public bool __AKTIVSpecified;
        
        /// <summary>
        /// unsignedLong maps to ulong, so the element holds 0 up to 18446744073709551615, and a
        /// negative value in the XML cannot be read into it.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(ElementName="AnzLeicht", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified, DataType="unsignedLong")]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public ulong __AnzLeicht;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public bool __AnzLeichtSpecified;
        
        [System.Xml.Serialization.XmlElementAttribute(ElementName="AnzMittel", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified, DataType="unsignedLong")]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public ulong __AnzMittel;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public bool __AnzMittelSpecified;
        
        [System.Xml.Serialization.XmlElementAttribute(ElementName="AnzSchwer", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified, DataType="unsignedLong")]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public ulong __AnzSchwer;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public bool __AnzSchwerSpecified;
        
        [System.Xml.Serialization.XmlElementAttribute(ElementName="Limit", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified, DataType="unsignedLong")]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public ulong __Limit;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public bool __LimitSpecified;
        
        /// <summary>
        /// Reference-typed child, so it needs no Specified flag. A null reference is simply not
        /// written, and IsNullable=false rules out an xsi:nil element in its place.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Type=typeof(ThemaGruppen), ElementName="ThemaGruppen", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public ThemaGruppen __ThemaGruppen;
        
        /// <summary>
        /// Turns on all six Specified flags, so a new instance writes every value element even when
        /// no property was set. For example, new tFSPMKlasse() serialized at once gives KLASSENID
        /// 0, AKTIV false and the three counts and Limit as 0. ThemaGruppen stays null and appears
        /// only after its property is read or MakeSchemaCompliant runs.
        /// </summary>
        public  tFSPMKlasse() {
            this.__KLASSENIDSpecified = true;
            this.__AKTIVSpecified = true;
            this.__AnzLeichtSpecified = true;
            this.__AnzMittelSpecified = true;
            this.__AnzSchwerSpecified = true;
            this.__LimitSpecified = true;
        }
        
        /// <summary>
        /// The serializer ignores this property and goes through __KLASSENID. The setter also
        /// raises the Specified flag, so assigning a value after a caller cleared the flag puts the
        /// element back into the output. The other value properties of these classes work the same
        /// way.
        /// </summary>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public long KLASSENID {
            get {
                    return this.__KLASSENID;
            }
            set {
                    this.__KLASSENID = value;
                this.__KLASSENIDSpecified = true;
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
        public ulong AnzLeicht {
            get {
                    return this.__AnzLeicht;
            }
            set {
                    this.__AnzLeicht = value;
                this.__AnzLeichtSpecified = true;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public ulong AnzMittel {
            get {
                    return this.__AnzMittel;
            }
            set {
                    this.__AnzMittel = value;
                this.__AnzMittelSpecified = true;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public ulong AnzSchwer {
            get {
                    return this.__AnzSchwer;
            }
            set {
                    this.__AnzSchwer = value;
                this.__AnzSchwerSpecified = true;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public ulong Limit {
            get {
                    return this.__Limit;
            }
            set {
                    this.__Limit = value;
                this.__LimitSpecified = true;
            }
        }
        
        /// <summary>
        /// The getter attaches an empty ThemaGruppen when the field is null, so merely reading this
        /// property adds a child that will then be serialized. Code that only inspects the tree
        /// should test __ThemaGruppen instead, as DepthFirstTraversal does. Setting null drops the
        /// element until the next read recreates it.
        /// </summary>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public ThemaGruppen ThemaGruppen {
            get {
                if ((this.__ThemaGruppen == null)) {
                    this.__ThemaGruppen = new ThemaGruppen();
                }
                return this.__ThemaGruppen;
            }
            set {
                    this.__ThemaGruppen = value;
            }
        }
        
        /// <summary>
        /// Reaches the child through the property, so a missing ThemaGruppen is created first and
        /// then made compliant itself. The value fields need no work here because the constructor
        /// already marked them Specified.
        /// </summary>
        public void MakeSchemaCompliant() {
            this.ThemaGruppen.MakeSchemaCompliant();
        }
        
        /// <summary>
        /// Static, so one handler list is shared by every tFSPMKlasse instance and stays attached
        /// until removed. Handlers receive the visited node, its parent and the caller's context
        /// object.
        /// </summary>
        public static event DepthFirstTraversalDelegate DepthFirstTraversalEvent;
        /// <summary>
        /// Pre-order walk: the event fires for this node before ThemaGruppen is visited. The child
        /// receives this object as its parent, and the context passes through unchanged. Testing
        /// the field rather than the property means the walk never creates a child. Example: a
        /// tFSPMKlasse whose __ThemaGruppen is null raises one event and returns.
        /// </summary>
        public void DepthFirstTraversal(object parent, object context) {
            if ((DepthFirstTraversalEvent != null)) {
                DepthFirstTraversalEvent(this, parent, context);
            }
            if ((this.__ThemaGruppen != null)) {
                this.__ThemaGruppen.DepthFirstTraversal(this, context);
            }
        }
    }
    
    
    /// <summary>
    /// Typed front over ArrayList for tFSPMKlasse entries; ArrayList still does the storage,
    /// counting and enumeration.
    /// </summary>
    [System.SerializableAttribute()]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    public class tFSPMKlasseCollection : System.Collections.ArrayList {
        
        public  tFSPMKlasseCollection() {
        }
        
        /// <summary>
        /// Returns the very object it stored, so a caller can add an item and fill it in one
        /// expression. A null argument is stored as a null entry.
        /// </summary>
        public tFSPMKlasse Add(tFSPMKlasse obj) {
            base.Add(obj);
            return obj;
        }
        
        /// <summary>
        /// Builds the entry with the tFSPMKlasse constructor, so it starts with all its Specified
        /// flags set and no ThemaGruppen child.
        /// </summary>
        public tFSPMKlasse Add() {
            return this.Add(new tFSPMKlasse());
        }
        
        /// <summary>
        /// ArrayList.Insert accepts an index from 0 to Count inclusive. Count appends at the end,
        /// and anything outside that range throws ArgumentOutOfRangeException.
        /// </summary>
        public void Insert(int index, tFSPMKlasse obj) {
            base.Insert(index, obj);
        }
        
        /// <summary>
        /// Removes only the first entry that Equals obj. Because tFSPMKlasse defines no Equals of
        /// its own, that is reference equality. Nothing happens when obj is not in the list.
        /// </summary>
        public void Remove(tFSPMKlasse obj) {
            base.Remove(obj);
        }
        
        /// <summary>
        /// The getter casts each element back to tFSPMKlasse, so it relies on every stored entry
        /// being a tFSPMKlasse or null. An index outside 0 to Count-1 throws
        /// ArgumentOutOfRangeException from ArrayList.
        /// </summary>
        public tFSPMKlasse this[int index] {
            get {
                return ((tFSPMKlasse)(base[index]));
            }
            set {
                base[index] = value;
            }
        }
    }
    
    /// <summary>
    /// Holds one tFSPruefungsmodell element: an IDSER child, an AKTIV flag, three strings, six
    /// unsigned values, and Gueltig and PMKlassen children.
    /// </summary>
    [System.SerializableAttribute()]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.Xml.Serialization.XmlTypeAttribute(TypeName="tFSPruefungsmodell", AnonymousType=false)]
    public class tFSPruefungsmodell {
        
        /// <summary>
        /// Reference-typed child with no Specified flag; it is written only while the field is
        /// non-null.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        [System.Xml.Serialization.XmlElementAttribute(Type=typeof(tFSSerializedID), ElementName="IDSER", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
        public tFSSerializedID __IDSER;
        
        [System.Xml.Serialization.XmlElementAttribute(ElementName="AKTIV", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified, DataType="boolean")]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public bool __AKTIV;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public bool __AKTIVSpecified;
        
        /// <summary>
        /// String elements carry no Specified flag. A null string is left out of the output, while
        /// an empty string is written as an empty element.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(ElementName="Kurzzeichen", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified, DataType="string")]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public string __Kurzzeichen;
        
        [System.Xml.Serialization.XmlElementAttribute(ElementName="Bezeichnung", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified, DataType="string")]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public string __Bezeichnung;
        
        [System.Xml.Serialization.XmlElementAttribute(ElementName="Gesamtzeit", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified, DataType="unsignedLong")]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public ulong __Gesamtzeit;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public bool __GesamtzeitSpecified;
        
        [System.Xml.Serialization.XmlElementAttribute(ElementName="MinBildFragen", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified, DataType="unsignedLong")]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public ulong __MinBildFragen;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public bool __MinBildFragenSpecified;
        
        [System.Xml.Serialization.XmlElementAttribute(ElementName="MaxBildFragen", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified, DataType="unsignedLong")]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public ulong __MaxBildFragen;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public bool __MaxBildFragenSpecified;
        
        /// <summary>
        /// The constructor does not set this field, so unlike Kurzzeichen and Bezeichnung it stays
        /// null and is not written until assigned.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(ElementName="PV_KlassenText", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified, DataType="string")]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public string __PV_KlassenText;
        
        /// <summary>
        /// This flag and the two PV_UBVERW flags below are not set by the constructor. On a new
        /// object these three elements are omitted until their properties are assigned, unlike
        /// Gesamtzeit, MinBildFragen and MaxBildFragen.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(ElementName="PV_Programm_Code", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified, DataType="unsignedLong")]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public ulong __PV_Programm_Code;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public bool __PV_Programm_CodeSpecified;
        
        [System.Xml.Serialization.XmlElementAttribute(ElementName="PV_UBVERW_Klassen", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified, DataType="unsignedLong")]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public ulong __PV_UBVERW_Klassen;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public bool __PV_UBVERW_KlassenSpecified;
        
        [System.Xml.Serialization.XmlElementAttribute(ElementName="PV_UBVERW_Besitzt", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified, DataType="unsignedLong")]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public ulong __PV_UBVERW_Besitzt;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public bool __PV_UBVERW_BesitztSpecified;
        
        [System.Xml.Serialization.XmlElementAttribute(Type=typeof(tFSGueltig), ElementName="Gueltig", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public tFSGueltig __Gueltig;
        
        [System.Xml.Serialization.XmlElementAttribute(Type=typeof(PMKlassen), ElementName="PMKlassen", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public PMKlassen __PMKlassen;
        
        /// <summary>
        /// Kurzzeichen and Bezeichnung start as empty strings, so they are written even if never
        /// set. AKTIV, Gesamtzeit, MinBildFragen and MaxBildFragen start marked Specified, while
        /// the three PV numeric flags keep their default of false. Example: new
        /// tFSPruefungsmodell() serialized at once writes AKTIV false, two empty strings and three
        /// zeros. It writes no PV element, IDSER, Gueltig or PMKlassen.
        /// </summary>
        public  tFSPruefungsmodell() {
            this.__AKTIVSpecified = true;
            this.Kurzzeichen = string.Empty;
            this.Bezeichnung = string.Empty;
            this.__GesamtzeitSpecified = true;
            this.__MinBildFragenSpecified = true;
            this.__MaxBildFragenSpecified = true;
        }
        
        /// <summary>
        /// Creates an empty tFSSerializedID on first read, so reading IDSER is enough to make the
        /// element appear in the output.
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
        
        /// <summary>
        /// Plain pass-through with no flag; assigning null removes the Kurzzeichen element from the
        /// output.
        /// </summary>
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
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public ulong Gesamtzeit {
            get {
                    return this.__Gesamtzeit;
            }
            set {
                    this.__Gesamtzeit = value;
                this.__GesamtzeitSpecified = true;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public ulong MinBildFragen {
            get {
                    return this.__MinBildFragen;
            }
            set {
                    this.__MinBildFragen = value;
                this.__MinBildFragenSpecified = true;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public ulong MaxBildFragen {
            get {
                    return this.__MaxBildFragen;
            }
            set {
                    this.__MaxBildFragen = value;
                this.__MaxBildFragenSpecified = true;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public string PV_KlassenText {
            get {
                    return this.__PV_KlassenText;
            }
            set {
                    this.__PV_KlassenText = value;
            }
        }
        
        /// <summary>
        /// Assigning any value, even 0, is what makes PV_Programm_Code appear, because this setter
        /// is the only place in the class that turns its Specified flag on.
        /// </summary>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public ulong PV_Programm_Code {
            get {
                    return this.__PV_Programm_Code;
            }
            set {
                    this.__PV_Programm_Code = value;
                this.__PV_Programm_CodeSpecified = true;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public ulong PV_UBVERW_Klassen {
            get {
                    return this.__PV_UBVERW_Klassen;
            }
            set {
                    this.__PV_UBVERW_Klassen = value;
                this.__PV_UBVERW_KlassenSpecified = true;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public ulong PV_UBVERW_Besitzt {
            get {
                    return this.__PV_UBVERW_Besitzt;
            }
            set {
                    this.__PV_UBVERW_Besitzt = value;
                this.__PV_UBVERW_BesitztSpecified = true;
            }
        }
        
        /// <summary>
        /// Like IDSER, the getter creates an empty tFSGueltig when the field is null, so a read
        /// alone adds the Gueltig element.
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
        /// The lazy getter means PMKlassen.MakeSchemaCompliant below always has an object to work
        /// on.
        /// </summary>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public PMKlassen PMKlassen {
            get {
                if ((this.__PMKlassen == null)) {
                    this.__PMKlassen = new PMKlassen();
                }
                return this.__PMKlassen;
            }
            set {
                    this.__PMKlassen = value;
            }
        }
        
        /// <summary>
        /// Reaches IDSER, Gueltig and PMKlassen through their properties in that order, creating
        /// any missing child before calling its own MakeSchemaCompliant. After this call none of
        /// the three fields is null. The string and numeric fields are left as they are.
        /// </summary>
        public void MakeSchemaCompliant() {
            this.IDSER.MakeSchemaCompliant();
            this.Gueltig.MakeSchemaCompliant();
            this.PMKlassen.MakeSchemaCompliant();
        }
        
        /// <summary>
        /// One handler list shared by all tFSPruefungsmodell instances, separate from the events of
        /// the child classes.
        /// </summary>
        public static event DepthFirstTraversalDelegate DepthFirstTraversalEvent;
        /// <summary>
        /// Raises the event for this node, then visits IDSER, Gueltig and PMKlassen in that order,
        /// skipping any that are null. Each child is passed this object as its parent, so handlers
        /// can rebuild the tree path.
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
            if ((this.__PMKlassen != null)) {
                this.__PMKlassen.DepthFirstTraversal(this, context);
            }
        }
    }
    
    /// <summary>
    /// Wraps a list of boolean values that is written as a sequence of Richtig elements, with a
    /// small list-like API that forwards to RichtigCollection.
    /// </summary>
    [System.SerializableAttribute()]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.Xml.Serialization.XmlTypeAttribute(TypeName="tFSRichtig", AnonymousType=false)]
    public class tFSRichtig {
        
        /// <summary>
        /// XmlElement on a collection field makes the serializer write each item as its own Richtig
        /// element directly inside the parent, with no wrapping element. Type=typeof(bool) gives
        /// the item type.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        [System.Xml.Serialization.XmlElementAttribute(Type=typeof(bool), ElementName="Richtig", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified, DataType="boolean")]
        public RichtigCollection __RichtigCollection;
        
        public  tFSRichtig() {
        }
        /// <summary>
        /// DispId -4 is the COM identifier for an enumerator, so COM clients can iterate this
        /// object. The public GetEnumerator also lets C# foreach run over it. It goes through the
        /// property, so enumerating a fresh object first creates the empty collection.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(-4)]
        public System.Collections.IEnumerator GetEnumerator() {
            return this.RichtigCollection.GetEnumerator();
        }
        
        /// <summary>
        /// Returns whatever RichtigCollection.Add reports for the stored value.
        /// </summary>
        public bool Add(bool obj) {
            return this.RichtigCollection.Add(obj);
        }
        
        /// <summary>
        /// Read-only: values can be appended or removed through this class, but changing one in
        /// place means going through RichtigCollection.
        /// </summary>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool this[int index] {
            get {
                return this.RichtigCollection[index];
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public int Count {
            get {
                return this.RichtigCollection.Count;
            }
        }
        
        public void Clear() {
            this.RichtigCollection.Clear();
        }
        
        /// <summary>
        /// Reads the value before removing it so the removed boolean can be returned. If that read
        /// throws, RemoveAt never runs and the list is unchanged.
        /// </summary>
        public bool Remove(int index) {
        bool obj = this.RichtigCollection[index];
            this.RichtigCollection.RemoveAt(index);
            return obj;
        }
        
        /// <summary>
        /// Takes object rather than bool and hands it straight to RichtigCollection.Remove.
        /// </summary>
        public void Remove(object obj) {
            this.RichtigCollection.Remove(obj);
        }
        
        /// <summary>
        /// Lazy getter, so Count, the indexer and the other members above never see a null
        /// collection.
        /// </summary>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public RichtigCollection RichtigCollection {
            get {
                if ((this.__RichtigCollection == null)) {
                    this.__RichtigCollection = new RichtigCollection();
                }
                return this.__RichtigCollection;
            }
            set {
                    this.__RichtigCollection = value;
            }
        }
        
        /// <summary>
        /// Only an empty list is changed: it is passed to the parameterless RichtigCollection.Add.
        /// A list that already has entries, for example Count 3, is left untouched.
        /// </summary>
        public void MakeSchemaCompliant() {
            if ((this.RichtigCollection.Count == 0)) {
                this.RichtigCollection.Add();
            }
        }
        
        public static event DepthFirstTraversalDelegate DepthFirstTraversalEvent;
        /// <summary>
        /// Only raises the event; the boolean items have no traversal of their own and are not
        /// visited.
        /// </summary>
        public void DepthFirstTraversal(object parent, object context) {
            if ((DepthFirstTraversalEvent != null)) {
                DepthFirstTraversalEvent(this, parent, context);
            }
        }
    }
    
    /// <summary>
    /// Holds one tFSSchwierigkeit element: IDSER, AKTIV, Kurzzeichen, Bezeichnung, three unsigned
    /// Bewert values and a Gueltig child. Its fields and properties follow the same patterns as
    /// tFSPruefungsmodell.
    /// </summary>
    [System.SerializableAttribute()]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.Xml.Serialization.XmlTypeAttribute(TypeName="tFSSchwierigkeit", AnonymousType=false)]
    public class tFSSchwierigkeit {
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        [System.Xml.Serialization.XmlElementAttribute(Type=typeof(tFSSerializedID), ElementName="IDSER", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
        public tFSSerializedID __IDSER;
        
        [System.Xml.Serialization.XmlElementAttribute(ElementName="AKTIV", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified, DataType="boolean")]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public bool __AKTIV;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public bool __AKTIVSpecified;
        
        [System.Xml.Serialization.XmlElementAttribute(ElementName="Kurzzeichen", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified, DataType="string")]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public string __Kurzzeichen;
        
        [System.Xml.Serialization.XmlElementAttribute(ElementName="Bezeichnung", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified, DataType="string")]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public string __Bezeichnung;
        
        /// <summary>
        /// This Specified flag and the two for BewertZusatz1 and BewertZusatz2 are all turned on by
        /// the constructor, so these elements are written by default.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(ElementName="BewertHaupt", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified, DataType="unsignedLong")]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public ulong __BewertHaupt;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public bool __BewertHauptSpecified;
        
        [System.Xml.Serialization.XmlElementAttribute(ElementName="BewertZusatz1", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified, DataType="unsignedLong")]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public ulong __BewertZusatz1;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public bool __BewertZusatz1Specified;
        
        [System.Xml.Serialization.XmlElementAttribute(ElementName="BewertZusatz2", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified, DataType="unsignedLong")]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public ulong __BewertZusatz2;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public bool __BewertZusatz2Specified;
        
        [System.Xml.Serialization.XmlElementAttribute(Type=typeof(tFSGueltig), ElementName="Gueltig", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public tFSGueltig __Gueltig;
        
        /// <summary>
        /// All four value flags start true and both strings start empty. A new instance therefore
        /// writes AKTIV false, two empty strings and BewertHaupt, BewertZusatz1 and BewertZusatz2
        /// as 0. IDSER and Gueltig stay absent until read or made compliant.
        /// </summary>
        public  tFSSchwierigkeit() {
            this.__AKTIVSpecified = true;
            this.Kurzzeichen = string.Empty;
            this.Bezeichnung = string.Empty;
            this.__BewertHauptSpecified = true;
            this.__BewertZusatz1Specified = true;
            this.__BewertZusatz2Specified = true;
        }
        
        /// <summary>
        /// Reading IDSER creates the child if it is missing, so the element is then written.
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
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public ulong BewertHaupt {
            get {
                    return this.__BewertHaupt;
            }
            set {
                    this.__BewertHaupt = value;
                this.__BewertHauptSpecified = true;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public ulong BewertZusatz1 {
            get {
                    return this.__BewertZusatz1;
            }
            set {
                    this.__BewertZusatz1 = value;
                this.__BewertZusatz1Specified = true;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public ulong BewertZusatz2 {
            get {
                    return this.__BewertZusatz2;
            }
            set {
                    this.__BewertZusatz2 = value;
                this.__BewertZusatz2Specified = true;
            }
        }
        
        /// <summary>
        /// Same lazy creation as IDSER; a read attaches an empty tFSGueltig.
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
        /// Creates IDSER and Gueltig if missing, then calls their own MakeSchemaCompliant in that
        /// order. This is the same sequence as tFSPruefungsmodell without the PMKlassen step.
        /// </summary>
        public void MakeSchemaCompliant() {
            this.IDSER.MakeSchemaCompliant();
            this.Gueltig.MakeSchemaCompliant();
        }
        
        public static event DepthFirstTraversalDelegate DepthFirstTraversalEvent;
        /// <summary>
        /// Event first, then IDSER and Gueltig when their fields are non-null, each passed this
        /// object as its parent and the unchanged context.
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
}
