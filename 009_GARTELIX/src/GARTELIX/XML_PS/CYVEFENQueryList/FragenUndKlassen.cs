/*
 * Defines XML-serializable data classes for a question record, its per-language texts, a validity
 * period and a class record, plus ArrayList-based typed collections for three of them. Each record
 * keeps its values in public double-underscore fields that carry the XML mapping. XmlIgnore'd
 * properties wrap those fields, create child objects on first read and raise the matching
 * Specified flag on write. MakeSchemaCompliant walks down through the property getters, so calling
 * it first creates every child object a record owns. DepthFirstTraversal then walks the same tree
 * through the fields, raising each type's static event for a node before visiting that node's
 * children.
 */
using System;
using System.Xml.Serialization;
using System.Collections;
using System.Xml.Schema;
using System.ComponentModel;
using FrageTexte = GARTELIX.XML_FV.CYVEFENChangedQueryList.FrageTexte;
namespace GARTELIX.XML_PS.CYVEFENQueryList {

    
    /// <summary>
    /// XML type tFSFrage: one question with identity, activity flag, topic and difficulty ids,
    /// number, validity period, name, image and video ids, texts, correct answer and an additional
    /// question. Value-type elements are paired with Specified flags, while reference-type elements
    /// are omitted when null.
    /// </summary>
    [Serializable()]
    [EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
    [XmlTypeAttribute(TypeName="tFSFrage")]
    public class tFSFrage {
        
        /// <summary>
        /// Written as the IDSER element only when non-null. Reading the IDSER property creates an
        /// empty instance on first access.
        /// </summary>
        [EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
        [XmlElementAttribute(typeof(tFSSerializedID), ElementName="IDSER", IsNullable=false, Form=XmlSchemaForm.Qualified)]
        public tFSSerializedID __IDSER;
        
        [XmlElementAttribute(ElementName="AKTIV", IsNullable=false, Form=XmlSchemaForm.Qualified, DataType="boolean")]
        [EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
        public bool __AKTIV;
        
        /// <summary>
        /// XmlSerializer pairs this flag with __AKTIV by name. When it is false the AKTIV element
        /// is not written, and on deserialization it is set when the element is present. The
        /// constructor starts it at true.
        /// </summary>
        [XmlIgnore()]
        [EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
        public bool __AKTIVSpecified;
        
        [EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
        [XmlElementAttribute(ElementName="THEMAID", IsNullable=false, Form=XmlSchemaForm.Qualified, DataType="long")]
        public long __THEMAID;
        
        [XmlIgnore()]
        [EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
        public bool __THEMAIDSpecified;
        
        [XmlElementAttribute(ElementName="SCHWIERIGID", IsNullable=false, Form=XmlSchemaForm.Qualified, DataType="long")]
        [EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
        public long __SCHWIERIGID;

        [XmlIgnore()]
        [EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
        public bool __SCHWIERIGIDSpecified;
        
        /// <summary>
        /// Strings have no Specified flag, so a null value is simply omitted. The constructor sets
        /// Nummer to empty, so an empty Nummer element is written, while Bezeichnung stays null and
        /// is omitted until it is assigned.
        /// </summary>
        [XmlElementAttribute(ElementName="Nummer", IsNullable=false, Form=XmlSchemaForm.Qualified, DataType="string")]
        [EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
        public string __Nummer;
        
        /// <summary>
        /// A null field omits the Gueltig element, and reading the property fills it.
        /// </summary>
        [XmlElementAttribute(typeof(tFSGueltig), ElementName="Gueltig", IsNullable=false, Form=XmlSchemaForm.Qualified)]
        [EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
        public tFSGueltig __Gueltig;
        
        [EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
        [XmlElementAttribute(ElementName="Zivil", IsNullable=false, Form=XmlSchemaForm.Qualified, DataType="boolean")]
        public bool __Zivil;
        
        [XmlIgnore()]
        [EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
        public bool __ZivilSpecified;
        
        [EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
        [XmlElementAttribute(ElementName="Bezeichnung", IsNullable=false, Form=XmlSchemaForm.Qualified, DataType="string")]
        public string __Bezeichnung;
        
        /// <summary>
        /// Unlike AKTIV, THEMAID, SCHWIERIGID and Zivil, this and the other image and video ids
        /// keep their Specified flag false after construction. A fresh object therefore writes none
        /// of them until a value is assigned through the property.
        /// </summary>
        [XmlElementAttribute(ElementName="BildKlein", IsNullable=false, Form=XmlSchemaForm.Qualified, DataType="long")]
        [EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
        public long __BildKlein;
        
        [EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
        [XmlIgnore()]
        public bool __BildKleinSpecified;
        
        [XmlElementAttribute(ElementName="BildKleinAnimation", IsNullable=false, Form=XmlSchemaForm.Qualified, DataType="long")]
        [EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
        public long __BildKleinAnimation;
        
        [EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
        [XmlIgnore()]
        public bool __BildKleinAnimationSpecified;
        
        [XmlElementAttribute(ElementName="BildGross", IsNullable=false, Form=XmlSchemaForm.Qualified, DataType="long")]
        [EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
        public long __BildGross;
        
        [EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
        [XmlIgnore()]
        public bool __BildGrossSpecified;
        
        [EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
        [XmlElementAttribute(ElementName="BildGrossAnimation", IsNullable=false, Form=XmlSchemaForm.Qualified, DataType="long")]
        public long __BildGrossAnimation;
        
        [XmlIgnore()]
        [EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
        public bool __BildGrossAnimationSpecified;
        
        [EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
        [XmlElementAttribute(ElementName="VideoDateien", IsNullable=false, Form=XmlSchemaForm.Qualified, DataType="long")]
        public long __VideoDateien;
        
        [XmlIgnore()]
        [EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
        public bool __VideoDateienSpecified;
        
        /// <summary>
        /// Typed by the FrageTexte alias from the using directives, so this element uses that
        /// namespace's type rather than tFSFrageTexte.
        /// </summary>
        [XmlElementAttribute(typeof(FrageTexte), ElementName="FrageTexte", IsNullable=false, Form=XmlSchemaForm.Qualified)]
        [EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
        public FrageTexte __FrageTexte;
        
        [EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
        [XmlElementAttribute(typeof(tFSRichtig), ElementName="AntwortRichtig", IsNullable=false, Form=XmlSchemaForm.Qualified)]
        public tFSRichtig __AntwortRichtig;
        
        [EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
        [XmlElementAttribute(typeof(tFSZusatzFrage), ElementName="ZusatzFrage", IsNullable=false, Form=XmlSchemaForm.Qualified)]
        public tFSZusatzFrage __ZusatzFrage;
        
        /// <summary>
        /// Sets the Specified flags of four value elements without touching their values. As a
        /// result AKTIV false, THEMAID 0, SCHWIERIGID 0 and Zivil false are written unless they are
        /// changed. Nummer goes through its property, which has no flag to set.
        /// </summary>
        public tFSFrage() {
            this.__AKTIVSpecified = true;
            this.__THEMAIDSpecified = true;
            this.__SCHWIERIGIDSpecified = true;
            this.Nummer = System.String.Empty;
            this.__ZivilSpecified = true;
        }
        
        /// <summary>
        /// The getter creates and stores an empty tFSSerializedID when the field is null, so merely
        /// reading this property makes the IDSER element appear in later serialization. Setting
        /// null drops the element again, but only until the next read.
        /// </summary>
        [XmlIgnore()]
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
        
        [XmlIgnore()]
        public bool AKTIV {
            get {
                return this.__AKTIV;
            }
            set {
                this.__AKTIV = value;
                this.__AKTIVSpecified = true;
            }
        }
        
        [XmlIgnore()]
        public long THEMAID {
            get {
                return this.__THEMAID;
            }
            set {
                this.__THEMAID = value;
                this.__THEMAIDSpecified = true;
            }
        }
        
        [XmlIgnore()]
        public long SCHWIERIGID {
            get {
                return this.__SCHWIERIGID;
            }
            set {
                this.__SCHWIERIGID = value;
                this.__SCHWIERIGIDSpecified = true;
            }
        }
        
        [XmlIgnore()]
        public string Nummer {
            get {
                return this.__Nummer;
            }
            set {
                this.__Nummer = value;
            }
        }
        
        /// <summary>
        /// A Gueltig created here carries the current local time in both Von and Bis, set by its
        /// constructor.
        /// </summary>
        [XmlIgnore()]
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
        
        [XmlIgnore()]
        public bool Zivil {
            get {
                return this.__Zivil;
            }
            set {
                this.__Zivil = value;
                this.__ZivilSpecified = true;
            }
        }
        
        [XmlIgnore()]
        public string Bezeichnung {
            get {
                return this.__Bezeichnung;
            }
            set {
                this.__Bezeichnung = value;
            }
        }
        
        /// <summary>
        /// Assigning any value, including 0, marks the element for output. The property offers no
        /// way back; only clearing __BildKleinSpecified omits it again.
        /// </summary>
        [XmlIgnore()]
        public long BildKlein {
            get {
                return this.__BildKlein;
            }
            set {
                this.__BildKlein = value;
                this.__BildKleinSpecified = true;
            }
        }
        
        [XmlIgnore()]
        public long BildKleinAnimation {
            get {
                return this.__BildKleinAnimation;
            }
            set {
                this.__BildKleinAnimation = value;
                this.__BildKleinAnimationSpecified = true;
            }
        }
        
        [XmlIgnore()]
        public long BildGross {
            get {
                return this.__BildGross;
            }
            set {
                this.__BildGross = value;
                this.__BildGrossSpecified = true;
            }
        }
        
        [XmlIgnore()]
        public long BildGrossAnimation {
            get {
                return this.__BildGrossAnimation;
            }
            set {
                this.__BildGrossAnimation = value;
                this.__BildGrossAnimationSpecified = true;
            }
        }
        
        [XmlIgnore()]
        public long VideoDateien {
            get {
                return this.__VideoDateien;
            }
            set {
                this.__VideoDateien = value;
                this.__VideoDateienSpecified = true;
            }
        }
        
        /// <summary>
        /// Lazily creates the aliased FrageTexte object, so a read makes the FrageTexte element
        /// appear on output.
        /// </summary>
        [XmlIgnore()]
        public FrageTexte FrageTexte {
            get {
                if ((this.__FrageTexte == null)) {
                    this.__FrageTexte = new FrageTexte();
                }
                return this.__FrageTexte;
            }
            set {
                this.__FrageTexte = value;
            }
        }
        
        /// <summary>
        /// Same lazy creation as the other child properties, so reading AntwortRichtig is enough to
        /// make its element serialized.
        /// </summary>
        [XmlIgnore()]
        public tFSRichtig AntwortRichtig {
            get {
                if ((this.__AntwortRichtig == null)) {
                    this.__AntwortRichtig = new tFSRichtig();
                }
                return this.__AntwortRichtig;
            }
            set {
                this.__AntwortRichtig = value;
            }
        }
        
        /// <summary>
        /// Creates an empty tFSZusatzFrage on first read, after which the ZusatzFrage element is
        /// always written.
        /// </summary>
        [XmlIgnore()]
        public tFSZusatzFrage ZusatzFrage {
            get {
                if ((this.__ZusatzFrage == null)) {
                    this.__ZusatzFrage = new tFSZusatzFrage();
                }
                return this.__ZusatzFrage;
            }
            set {
                this.__ZusatzFrage = value;
            }
        }
        
        /// <summary>
        /// Reads each child through its property, so any null child is created first, then asks
        /// each child to fill its own required parts. Afterwards all five child elements will be
        /// serialized. Value elements and strings of this object are left unchanged.
        /// </summary>
        public void MakeSchemaCompliant() {
            this.IDSER.MakeSchemaCompliant();
            this.Gueltig.MakeSchemaCompliant();
            this.FrageTexte.MakeSchemaCompliant();
            this.AntwortRichtig.MakeSchemaCompliant();
            this.ZusatzFrage.MakeSchemaCompliant();
        }
        /// <summary>
        /// Shared by all tFSFrage instances; holds the combined handlers of
        /// DepthFirstTraversalEvent, or null when none are attached.
        /// </summary>
        private static DepthFirstTraversalDelegate depthFirstTraversalHandlers;
        /// <summary>
        /// Custom accessors update the static handler list without a lock. Each loop builds a new
        /// combined delegate from the value it read and stores it only if the field still holds
        /// that value, retrying otherwise. Example: two threads both read null and combine their
        /// own handlers; the first swap succeeds, and the second sees a changed field and repeats
        /// with the first handler included.
        /// </summary>
        public static event DepthFirstTraversalDelegate DepthFirstTraversalEvent {
            add {
                GARTELIX.XML_PS.CYVEFENQueryList.DepthFirstTraversalDelegate expected;
                DepthFirstTraversalDelegate current = depthFirstTraversalHandlers;
                do {
                    expected = current;
                    GARTELIX.XML_PS.CYVEFENQueryList.DepthFirstTraversalDelegate updated = ((GARTELIX.XML_PS.CYVEFENQueryList.DepthFirstTraversalDelegate)(System.Delegate.Combine(expected, value)));
                    current = System.Threading.Interlocked.CompareExchange(ref depthFirstTraversalHandlers, updated, expected);
                } while ((current != expected));
            }
            // Same retry loop using Delegate.Remove. Removing a handler that was never added
            // leaves the list unchanged.
            remove {
                GARTELIX.XML_PS.CYVEFENQueryList.DepthFirstTraversalDelegate expected;
                DepthFirstTraversalDelegate current = depthFirstTraversalHandlers;
                do {
                    expected = current;
                    GARTELIX.XML_PS.CYVEFENQueryList.DepthFirstTraversalDelegate updated = ((GARTELIX.XML_PS.CYVEFENQueryList.DepthFirstTraversalDelegate)(System.Delegate.Remove(expected, value)));
                    current = System.Threading.Interlocked.CompareExchange(ref depthFirstTraversalHandlers, updated, expected);
                } while ((current != expected));
            }
        }
        /// <summary>
        /// Pre-order walk. Handlers for this type run with this node, its parent and the caller's
        /// context before any child is visited, and each child receives this node as its parent.
        /// Children are reached through the fields, not the properties, so missing children are
        /// skipped rather than created. The order is IDSER, Gueltig, FrageTexte, AntwortRichtig,
        /// ZusatzFrage.
        /// </summary>
        public void DepthFirstTraversal(Object parent, Object context) {
            if ((depthFirstTraversalHandlers != null)) {
                depthFirstTraversalHandlers(this, parent, context);
            }
            if ((this.__IDSER != null)) {
                this.__IDSER.DepthFirstTraversal(this, context);
            }
            if ((this.__Gueltig != null)) {
                this.__Gueltig.DepthFirstTraversal(this, context);
            }
            if ((this.__FrageTexte != null)) {
                this.__FrageTexte.DepthFirstTraversal(this, context);
            }
            if ((this.__AntwortRichtig != null)) {
                this.__AntwortRichtig.DepthFirstTraversal(this, context);
            }
            if ((this.__ZusatzFrage != null)) {
                this.__ZusatzFrage.DepthFirstTraversal(this, context);
            }
        }
    }
    
    /// <summary>
    /// Typed facade over ArrayList for tFSFrage items. The untyped ArrayList members stay public,
    /// so only the typed overloads keep the element type consistent.
    /// </summary>
    [Serializable()]
    [EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
    public class tFSFrageCollection : ArrayList {
        
        public tFSFrageCollection() {
        }
        
        /// <summary>
        /// The cast to object makes the call bind to ArrayList.Add instead of recursing into this
        /// overload. The same instance is returned, so callers can keep filling it in after adding.
        /// </summary>
        public tFSFrage Add(tFSFrage obj) {
            this.Add(((object)(obj)));
            return obj;
        }
        
        /// <summary>
        /// Appends a new question carrying its constructor defaults and returns it for filling in.
        /// </summary>
        public tFSFrage Add() {
            return this.Add(new tFSFrage());
        }
        
        /// <summary>
        /// The cast to object binds to ArrayList.Insert rather than to this method.
        /// </summary>
        public void Insert(int index, tFSFrage obj) {
            this.Insert(index, ((object)(obj)));
        }
        
        /// <summary>
        /// The cast to object binds to ArrayList.Remove, which removes the first element equal to
        /// obj.
        /// </summary>
        public void Remove(tFSFrage obj) {
            this.Remove(((object)(obj)));
        }
        
        /// <summary>
        /// Hides the object indexer. The getter casts, so an element of another type added through
        /// the ArrayList members makes it throw InvalidCastException. The setter accepts only
        /// tFSFrage at compile time.
        /// </summary>
        public new tFSFrage this[int index] {
            get {
                return ((tFSFrage)(base[index]));
            }
            set {
                base[index] = value;
            }
        }
    }

    
    /// <summary>
    /// XML type for one language's question text and its list of answer texts. Besides its own
    /// properties it acts as a collection of the answer texts by forwarding calls to
    /// AntwortTextCollection.
    /// </summary>
    [Serializable()]
    [XmlTypeAttribute(TypeName="tFSFrageTexte")]
    [EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
    public class tFSFrageTexte {
        
        [EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
        [XmlElementAttribute(ElementName="Sprache", IsNullable=false, Form=XmlSchemaForm.Qualified, DataType="long")]
        public long __Sprache;
        
        [XmlIgnore()]
        [EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
        public bool __SpracheSpecified;
        
        [XmlElementAttribute(ElementName="AKTIV", IsNullable=false, Form=XmlSchemaForm.Qualified, DataType="boolean")]
        [EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
        public bool __AKTIV;
        
        [XmlIgnore()]
        [EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
        public bool __AKTIVSpecified;
        
        [XmlElementAttribute(typeof(tFSMultimediaText), ElementName="FrageText", IsNullable=false, Form=XmlSchemaForm.Qualified)]
        [EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
        public tFSMultimediaText __FrageText;
        
        /// <summary>
        /// XmlElement on a collection field writes each item as its own AntwortText element
        /// directly inside this type, with no wrapping element. A null or empty collection writes
        /// no AntwortText element at all.
        /// </summary>
        [EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
        [XmlElementAttribute(typeof(tFSMultimediaText), ElementName="AntwortText", IsNullable=false, Form=XmlSchemaForm.Qualified)]
        public tFSMultimediaTextCollection __AntwortTextCollection;
        
        /// <summary>
        /// Sprache 0 and AKTIV false are therefore written unless they are changed.
        /// </summary>
        public tFSFrageTexte() {
            this.__SpracheSpecified = true;
            this.__AKTIVSpecified = true;
        }
        
        /// <summary>
        /// DispId -4 is the COM id for the standard enumerator, so COM clients can enumerate the
        /// answer texts, and C# foreach over this object binds to this method too. Like every
        /// forwarding member below, it goes through the AntwortTextCollection property and creates
        /// an empty list if none exists.
        /// </summary>
        [System.Runtime.InteropServices.DispId(-4)]
        public System.Collections.IEnumerator GetEnumerator() {
            return this.AntwortTextCollection.GetEnumerator();
        }
        
        /// <summary>
        /// Forwards to the answer list, creating that list first if it is missing.
        /// </summary>
        public tFSMultimediaText Add(tFSMultimediaText obj) {
            return this.AntwortTextCollection.Add(obj);
        }
        
        [XmlIgnore()]
        public tFSMultimediaText this[int index] {
            get {
                return this.AntwortTextCollection[index];
            }
        }
        
        /// <summary>
        /// Reading the count also creates the list when it is null, so the result is 0 rather than
        /// an exception.
        /// </summary>
        [XmlIgnore()]
        public int Count {
            get {
                return this.AntwortTextCollection.Count;
            }
        }
        
        /// <summary>
        /// Empties the list but keeps the collection object. No AntwortText element is written
        /// afterwards until MakeSchemaCompliant adds one.
        /// </summary>
        public void Clear() {
            this.AntwortTextCollection.Clear();
        }
        
        /// <summary>
        /// Reads the item at index first so it can be returned, then removes that item by
        /// reference.
        /// </summary>
        public tFSMultimediaText Remove(int index) {
            tFSMultimediaText result = this.AntwortTextCollection[index];
            this.AntwortTextCollection.Remove(result);
            return result;
        }
        
        public void Remove(object obj) {
            this.AntwortTextCollection.Remove(obj);
        }
        
        [XmlIgnore()]
        public long Sprache {
            get {
                return this.__Sprache;
            }
            set {
                this.__Sprache = value;
                this.__SpracheSpecified = true;
            }
        }
        
        [XmlIgnore()]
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
        /// Lazily created, so reading FrageText makes the element serialized.
        /// </summary>
        [XmlIgnore()]
        public tFSMultimediaText FrageText {
            get {
                if ((this.__FrageText == null)) {
                    this.__FrageText = new tFSMultimediaText();
                }
                return this.__FrageText;
            }
            set {
                this.__FrageText = value;
            }
        }
        
        /// <summary>
        /// Creates the answer list on first read. Every collection-style member of this class
        /// depends on that.
        /// </summary>
        [XmlIgnore()]
        public tFSMultimediaTextCollection AntwortTextCollection {
            get {
                if ((this.__AntwortTextCollection == null)) {
                    this.__AntwortTextCollection = new tFSMultimediaTextCollection();
                }
                return this.__AntwortTextCollection;
            }
            set {
                this.__AntwortTextCollection = value;
            }
        }
        
        /// <summary>
        /// Creates FrageText if it is missing and completes it. An empty answer list gets one new
        /// default item, which is completed, and the method returns. Otherwise each existing item
        /// is completed and nothing is added. Example: Count 0 becomes Count 1, while Count 3 stays
        /// 3.
        /// </summary>
        public void MakeSchemaCompliant() {
            this.FrageText.MakeSchemaCompliant();
            if ((this.AntwortTextCollection.Count == 0)) {
                this.AntwortTextCollection.Add().MakeSchemaCompliant();
                return;
            }
            foreach (GARTELIX.XML_PS.CYVEFENQueryList.tFSMultimediaText item in this.AntwortTextCollection) {
                item.MakeSchemaCompliant();
            }
        }
        /// <summary>
        /// Handler list for this type only, shared by all its instances.
        /// </summary>
        private static DepthFirstTraversalDelegate depthFirstTraversalHandlers;
        public static event DepthFirstTraversalDelegate DepthFirstTraversalEvent {
            add {
                GARTELIX.XML_PS.CYVEFENQueryList.DepthFirstTraversalDelegate expected;
                DepthFirstTraversalDelegate current = depthFirstTraversalHandlers;
                do {
                    expected = current;
                    GARTELIX.XML_PS.CYVEFENQueryList.DepthFirstTraversalDelegate updated = ((GARTELIX.XML_PS.CYVEFENQueryList.DepthFirstTraversalDelegate)(System.Delegate.Combine(expected, value)));
                    current = System.Threading.Interlocked.CompareExchange(ref depthFirstTraversalHandlers, updated, expected);
                } while ((current != expected));
            }
            remove {
                GARTELIX.XML_PS.CYVEFENQueryList.DepthFirstTraversalDelegate expected;
                DepthFirstTraversalDelegate current = depthFirstTraversalHandlers;
                do {
                    expected = current;
                    GARTELIX.XML_PS.CYVEFENQueryList.DepthFirstTraversalDelegate updated = ((GARTELIX.XML_PS.CYVEFENQueryList.DepthFirstTraversalDelegate)(System.Delegate.Remove(expected, value)));
                    current = System.Threading.Interlocked.CompareExchange(ref depthFirstTraversalHandlers, updated, expected);
                } while ((current != expected));
            }
        }
        /// <summary>
        /// Visits FrageText and then each answer text in list order, passing this object as the
        /// parent. Uses the fields, so nothing is created.
        /// </summary>
        public void DepthFirstTraversal(Object parent, Object context) {
            if ((depthFirstTraversalHandlers != null)) {
                depthFirstTraversalHandlers(this, parent, context);
            }
            if ((this.__FrageText != null)) {
                this.__FrageText.DepthFirstTraversal(this, context);
            }
            if ((this.__AntwortTextCollection != null)) {
                foreach (GARTELIX.XML_PS.CYVEFENQueryList.tFSMultimediaText item in this.__AntwortTextCollection) {
                    item.DepthFirstTraversal(this, context);
                }
            }
        }
    }
    
    /// <summary>
    /// Typed ArrayList facade for tFSFrageTexte, built like tFSFrageCollection, with casts to
    /// object selecting the base members.
    /// </summary>
    [Serializable()]
    [EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
    public class tFSFrageTexteCollection : ArrayList {
        
        public tFSFrageTexteCollection() {
        }
        
        public tFSFrageTexte Add(tFSFrageTexte obj) {
            this.Add(((object)(obj)));
            return obj;
        }
        
        public tFSFrageTexte Add() {
            return this.Add(new tFSFrageTexte());
        }
        
        public void Insert(int index, tFSFrageTexte obj) {
            this.Insert(index, ((object)(obj)));
        }
        
        public void Remove(tFSFrageTexte obj) {
            this.Remove(((object)(obj)));
        }
        
        public new tFSFrageTexte this[int index] {
            get {
                return ((tFSFrageTexte)(base[index]));
            }
            set {
                base[index] = value;
            }
        }
    }

    
    /// <summary>
    /// XML type for a validity period made of two date elements, Von and Bis.
    /// </summary>
    [Serializable()]
    [XmlTypeAttribute(TypeName="tFSGueltig")]
    [EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
    public class tFSGueltig {
        
        /// <summary>
        /// DataType date makes XmlSerializer write only the calendar date, so the time of day is
        /// dropped on output and comes back as midnight.
        /// </summary>
        [XmlElementAttribute(ElementName="Von", IsNullable=false, Form=XmlSchemaForm.Qualified, DataType="date")]
        [EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
        public System.DateTime __Von;
        
        [XmlIgnore()]
        [EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
        public bool __VonSpecified;
        
        [XmlElementAttribute(ElementName="Bis", IsNullable=false, Form=XmlSchemaForm.Qualified, DataType="date")]
        [EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
        public System.DateTime __Bis;
        
        [XmlIgnore()]
        [EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
        public bool __BisSpecified;
        
        /// <summary>
        /// Sets both ends to the current local time through the properties, so both Specified flags
        /// become true and a new period runs from today to today.
        /// </summary>
        public tFSGueltig() {
            this.Von = System.DateTime.Now;
            this.Bis = System.DateTime.Now;
        }
        
        [XmlIgnore()]
        public System.DateTime Von {
            get {
                return this.__Von;
            }
            set {
                this.__Von = value;
                this.__VonSpecified = true;
            }
        }
        
        /// <summary>
        /// View of Von in UTC. The getter converts the stored value with ToUniversalTime. The
        /// setter converts its argument to local time and stores it through Von, which also marks
        /// the element specified. A DateTime whose Kind is Unspecified is treated as local by
        /// ToUniversalTime and as UTC by ToLocalTime.
        /// </summary>
        [XmlIgnore()]
        public System.DateTime VonUtc {
            get {
                return this.__Von.ToUniversalTime();
            }
            set {
                this.Von = value.ToLocalTime();
            }
        }
        
        [XmlIgnore()]
        public System.DateTime Bis {
            get {
                return this.__Bis;
            }
            set {
                this.__Bis = value;
                this.__BisSpecified = true;
            }
        }
        
        /// <summary>
        /// Same UTC conversion as VonUtc, applied to Bis.
        /// </summary>
        [XmlIgnore()]
        public System.DateTime BisUtc {
            get {
                return this.__Bis.ToUniversalTime();
            }
            set {
                this.Bis = value.ToLocalTime();
            }
        }
        
        /// <summary>
        /// Does nothing, so the dates keep whatever values and flags they have.
        /// </summary>
        public void MakeSchemaCompliant() {
        }
        /// <summary>
        /// Handler list shared by all tFSGueltig instances.
        /// </summary>
        private static DepthFirstTraversalDelegate depthFirstTraversalHandlers;
        public static event DepthFirstTraversalDelegate DepthFirstTraversalEvent {
            add {
                GARTELIX.XML_PS.CYVEFENQueryList.DepthFirstTraversalDelegate expected;
                DepthFirstTraversalDelegate current = depthFirstTraversalHandlers;
                do {
                    expected = current;
                    GARTELIX.XML_PS.CYVEFENQueryList.DepthFirstTraversalDelegate updated = ((GARTELIX.XML_PS.CYVEFENQueryList.DepthFirstTraversalDelegate)(System.Delegate.Combine(expected, value)));
                    current = System.Threading.Interlocked.CompareExchange(ref depthFirstTraversalHandlers, updated, expected);
                } while ((current != expected));
            }
            remove {
                GARTELIX.XML_PS.CYVEFENQueryList.DepthFirstTraversalDelegate expected;
                DepthFirstTraversalDelegate current = depthFirstTraversalHandlers;
                do {
                    expected = current;
                    GARTELIX.XML_PS.CYVEFENQueryList.DepthFirstTraversalDelegate updated = ((GARTELIX.XML_PS.CYVEFENQueryList.DepthFirstTraversalDelegate)(System.Delegate.Remove(expected, value)));
                    current = System.Threading.Interlocked.CompareExchange(ref depthFirstTraversalHandlers, updated, expected);
                } while ((current != expected));
            }
        }
        /// <summary>
        /// A leaf in the walk: raises this type's event and visits no children.
        /// </summary>
        public void DepthFirstTraversal(Object parent, Object context) {
            if ((depthFirstTraversalHandlers != null)) {
                depthFirstTraversalHandlers(this, parent, context);
            }
        }
    }

    
    /// <summary>
    /// XML type for a class record holding identity, activity flag, short code, name, ZIVIL flag
    /// and validity period.
    /// </summary>
    [Serializable()]
    [XmlTypeAttribute(TypeName="tFSKlasse")]
    [EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
    public class tFSKlasse {
        
        [EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
        [XmlElementAttribute(typeof(tFSSerializedID), ElementName="IDSER", IsNullable=false, Form=XmlSchemaForm.Qualified)]
        public tFSSerializedID __IDSER;
        
        [EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
        [XmlElementAttribute(ElementName="AKTIV", IsNullable=false, Form=XmlSchemaForm.Qualified, DataType="boolean")]
        public bool __AKTIV;
        
        [XmlIgnore()]
        [EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
        public bool __AKTIVSpecified;
        
        [EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
        [XmlElementAttribute(ElementName="Kurzzeichen", IsNullable=false, Form=XmlSchemaForm.Qualified, DataType="string")]
        public string __Kurzzeichen;
        
        [XmlElementAttribute(ElementName="Bezeichnung", IsNullable=false, Form=XmlSchemaForm.Qualified, DataType="string")]
        [EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
        public string __Bezeichnung;
        
        /// <summary>
        /// The element name here is ZIVIL in upper case, whereas tFSFrage writes Zivil. XML names
        /// are case-sensitive, so the two are different elements.
        /// </summary>
        [EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
        [XmlElementAttribute(ElementName="ZIVIL", IsNullable=false, Form=XmlSchemaForm.Qualified, DataType="boolean")]
        public bool __ZIVIL;
        
        [XmlIgnore()]
        [EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
        public bool __ZIVILSpecified;
        
        [EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
        [XmlElementAttribute(typeof(tFSGueltig), ElementName="Gueltig", IsNullable=false, Form=XmlSchemaForm.Qualified)]
        public tFSGueltig __Gueltig;
        
        /// <summary>
        /// Both strings start empty, so the Kurzzeichen and Bezeichnung elements are written even
        /// before they are assigned. AKTIV and ZIVIL are written as false unless set.
        /// </summary>
        public tFSKlasse() {
            this.__AKTIVSpecified = true;
            this.Kurzzeichen = System.String.Empty;
            this.Bezeichnung = System.String.Empty;
            this.__ZIVILSpecified = true;
        }
        
        /// <summary>
        /// Reading IDSER creates it, after which the element is always serialized.
        /// </summary>
        [XmlIgnore()]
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
        
        [XmlIgnore()]
        public bool AKTIV {
            get {
                return this.__AKTIV;
            }
            set {
                this.__AKTIV = value;
                this.__AKTIVSpecified = true;
            }
        }
        
        [XmlIgnore()]
        public string Kurzzeichen {
            get {
                return this.__Kurzzeichen;
            }
            set {
                this.__Kurzzeichen = value;
            }
        }
        
        [XmlIgnore()]
        public string Bezeichnung {
            get {
                return this.__Bezeichnung;
            }
            set {
                this.__Bezeichnung = value;
            }
        }
        
        /// <summary>
        /// The setter marks ZIVIL specified, even for false.
        /// </summary>
        [XmlIgnore()]
        public bool ZIVIL {
            get {
                return this.__ZIVIL;
            }
            set {
                this.__ZIVIL = value;
                this.__ZIVILSpecified = true;
            }
        }
        
        /// <summary>
        /// A Gueltig created here starts with both dates set to the current time.
        /// </summary>
        [XmlIgnore()]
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
        /// Creates IDSER and Gueltig when missing and completes both. A new Gueltig starts with
        /// both dates set to the current time.
        /// </summary>
        public void MakeSchemaCompliant() {
            this.IDSER.MakeSchemaCompliant();
            this.Gueltig.MakeSchemaCompliant();
        }
        /// <summary>
        /// Handler list for tFSKlasse events, shared by all its instances.
        /// </summary>
        private static DepthFirstTraversalDelegate depthFirstTraversalHandlers;
        public static event DepthFirstTraversalDelegate DepthFirstTraversalEvent {
            add {
                GARTELIX.XML_PS.CYVEFENQueryList.DepthFirstTraversalDelegate expected;
                DepthFirstTraversalDelegate current = depthFirstTraversalHandlers;
                do {
                    expected = current;
                    GARTELIX.XML_PS.CYVEFENQueryList.DepthFirstTraversalDelegate updated = ((GARTELIX.XML_PS.CYVEFENQueryList.DepthFirstTraversalDelegate)(System.Delegate.Combine(expected, value)));
                    current = System.Threading.Interlocked.CompareExchange(ref depthFirstTraversalHandlers, updated, expected);
                } while ((current != expected));
            }
            remove {
                GARTELIX.XML_PS.CYVEFENQueryList.DepthFirstTraversalDelegate expected;
                DepthFirstTraversalDelegate current = depthFirstTraversalHandlers;
                do {
                    expected = current;
                    GARTELIX.XML_PS.CYVEFENQueryList.DepthFirstTraversalDelegate updated = ((GARTELIX.XML_PS.CYVEFENQueryList.DepthFirstTraversalDelegate)(System.Delegate.Remove(expected, value)));
                    current = System.Threading.Interlocked.CompareExchange(ref depthFirstTraversalHandlers, updated, expected);
                } while ((current != expected));
            }
        }
        /// <summary>
        /// Raises this type's event, then visits IDSER and Gueltig in that order when they exist,
        /// passing this object as the parent.
        /// </summary>
        public void DepthFirstTraversal(Object parent, Object context) {
            if ((depthFirstTraversalHandlers != null)) {
                depthFirstTraversalHandlers(this, parent, context);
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
    /// Typed ArrayList facade for tFSKlasse with the same binding through object casts and the same
    /// cast in the indexer getter.
    /// </summary>
    [Serializable()]
    [EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
    public class tFSKlasseCollection : ArrayList {
        
        public tFSKlasseCollection() {
        }
        
        public tFSKlasse Add(tFSKlasse obj) {
            this.Add(((object)(obj)));
            return obj;
        }
        
        public tFSKlasse Add() {
            return this.Add(new tFSKlasse());
        }
        
        public void Insert(int index, tFSKlasse obj) {
            this.Insert(index, ((object)(obj)));
        }
        
        public void Remove(tFSKlasse obj) {
            this.Remove(((object)(obj)));
        }
        
        public new tFSKlasse this[int index] {
            get {
                return ((tFSKlasse)(base[index]));
            }
            set {
                base[index] = value;
            }
        }
    }
}
