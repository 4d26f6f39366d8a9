/*
 * Models one ExamResultList XML document: a root record of scalar fields plus an Antworten child,
 * together with tFSAntwort, tFSRichtig, their typed ArrayList collections and a tFSSerializedID
 * attribute holder. Public double-underscore fields carry the XmlSerializer mapping, and XmlIgnore
 * properties wrap them. Value-type fields that may be left out have a __XSpecified flag that their
 * setter raises. MakeSchemaCompliant creates missing nested objects and minimum counts.
 * DepthFirstTraversal raises each type's own static event, then descends into non-null children in
 * pre-order, passing itself as parent.
 */
namespace ZENTELIX.XML_PS.CYVEFENExamResultList {
    [System.Xml.Serialization.XmlRootAttribute(ElementName="ExamResultList", IsNullable=false)]
    [System.SerializableAttribute()]
    public class ExamResultList {

        // NOTE: Instance field
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        [System.Xml.Serialization.XmlElementAttribute(Type=typeof(Antworten), ElementName="Antworten", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
        public Antworten __Antworten;

        /// <summary>
        /// Like each string field here, IsNullable false means null leaves the element out of the
        /// output instead of writing it as nil.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute("AntragsNummer", DataType="string", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public string __AntragsNummer;

        /// <summary>
        /// Written as xs:dateTime only while __TerminSpecified is true. Termin and TerminUtc both
        /// read and write this one field.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        [System.Xml.Serialization.XmlElementAttribute(ElementName="Termin", DataType="dateTime", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
        public System.DateTime __Termin;

        /// <summary>
        /// XmlSerializer pairs this flag with __Termin by name: false drops the Termin element. The
        /// constructor already sets it, so after reading it stays true even if the input had no
        /// Termin.
        /// </summary>
        [System.Xml.Serialization.XmlIgnore()]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public bool __TerminSpecified;

        [System.Xml.Serialization.XmlElementAttribute("Name", DataType="string", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public string __Name;

        /// <summary>
        /// A long value; zero is a valid value and is written unless its flag is cleared.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(ElementName="SprachenId", DataType="long", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public long __SprachenId;

        /// <summary>
        /// Set true in the constructor, so SprachenId is written as 0 until a value is assigned.
        /// Clearing it drops the element.
        /// </summary>
        [System.Xml.Serialization.XmlIgnore()]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public bool __SprachenIdSpecified;

        [System.Xml.Serialization.XmlElementAttribute("Geschlecht", DataType="string", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public string __Geschlecht;

        /// <summary>
        /// Mapped to xs:unsignedLong, so a negative number in the input cannot be read into this
        /// field.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute("Alter", DataType="unsignedLong", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public ulong __Alter;

        /// <summary>
        /// Starts true from the constructor, so Alter is written as 0 when never set.
        /// </summary>
        [System.Xml.Serialization.XmlIgnore()]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public bool __AlterSpecified;

        [System.Xml.Serialization.XmlElementAttribute("Klasse", DataType="string", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public string __Klasse;

        /// <summary>
        /// Uses the named ElementName form, yet maps the same way as the other string elements.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(ElementName="Teilsystemkennung", DataType="string", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public string __Teilsystemkennung;

        /// <summary>
        /// Unlike the other string fields, the constructor does not set this one. It stays null,
        /// and the Teilsystemkennung_PPC element is absent from output until a value is assigned.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute("Teilsystemkennung_PPC", DataType="string", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public string __Teilsystemkennung_PPC;

        [System.Xml.Serialization.XmlElementAttribute("BundeslandID", DataType="int", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public int __BundeslandID;

        /// <summary>
        /// Set in the constructor like the other flags, so BundeslandID is written as 0 by default.
        /// </summary>
        [System.Xml.Serialization.XmlIgnore()]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public bool __BundeslandIDSpecified;

        /// <summary>
        /// Stored as a plain int; this code gives its values no meaning.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute("PruefungsTyp", DataType="int", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public int __PruefungsTyp;

        /// <summary>
        /// Starts true, so PruefungsTyp is written even when 0.
        /// </summary>
        [System.Xml.Serialization.XmlIgnore()]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public bool __PruefungsTypSpecified;

        /// <summary>
        /// An int, not a bool, so it can carry values other than 0 and 1.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute("Bestanden", DataType="int", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public int __Bestanden;

        /// <summary>
        /// Starts true, so Bestanden 0 is written for a new record.
        /// </summary>
        [System.Xml.Serialization.XmlIgnore()]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public bool __BestandenSpecified;

        /// <summary>
        /// A bool that, unlike Aktiv in Benutzer, has a Specified flag, so it can be left out of
        /// output.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute("SignaturBekannt", DataType="boolean", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public bool __SignaturBekannt;

        /// <summary>
        /// Starts true, so SignaturBekannt false is written by default.
        /// </summary>
        [System.Xml.Serialization.XmlIgnore()]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public bool __SignaturBekanntSpecified;

        [System.Xml.Serialization.XmlElementAttribute("SignaturFingerprint", DataType="string", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public string __SignaturFingerprint;

        [System.Xml.Serialization.XmlElementAttribute("TheorieModule", DataType="string", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public string __TheorieModule;

        /// <summary>
        /// Plain string with no checks on its content.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute("DetailBestanden", DataType="string", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public string __DetailBestanden;

        /// <summary>
        /// XmlSerializer calls this before reading, so any value set here survives for elements
        /// missing from the input.
        /// </summary>
        public ExamResultList() {
            this.AntragsNummer = string.Empty;
            // Assigned through the property, which also raises __TerminSpecified. Each new record
            // is stamped with the current local time, and a Termin element in the input overwrites
            // it.
            this.Termin = System.DateTime.Now;
            this.Name = string.Empty;
            // The flags are set directly without touching the values. So SprachenId, Alter,
            // BundeslandID, PruefungsTyp, Bestanden and SignaturBekannt are written as 0 or false
            // until assigned.
            this.__SprachenIdSpecified = true;
            this.Geschlecht = string.Empty;
            this.__AlterSpecified = true;
            this.Klasse = string.Empty;
            this.Teilsystemkennung = string.Empty;
            this.__BundeslandIDSpecified = true;
            this.__PruefungsTypSpecified = true;
            this.__BestandenSpecified = true;
            this.__SignaturBekanntSpecified = true;
            // These empty strings make SignaturFingerprint, TheorieModule and DetailBestanden
            // appear as empty elements, not be left out.
            this.SignaturFingerprint = string.Empty;
            this.TheorieModule = string.Empty;
            this.DetailBestanden = string.Empty;
        }
        [System.Xml.Serialization.XmlIgnore()]
        public Antworten Antworten {
            get {
                // Created on first read so callers can fill it directly. After that read, an
                // Antworten element is written even if it was never filled.
                if ((this.__Antworten == null)) {
                    this.__Antworten = new Antworten();
                }
                return this.__Antworten;
            }
            set {
                // Null is accepted; the next get replaces it with a new instance, and until then
                // the element is omitted.
                this.__Antworten = value;
            }
        }
        [System.Xml.Serialization.XmlIgnore()]
        public string AntragsNummer {
            get {
                return this.__AntragsNummer;
            }
            set {
                this.__AntragsNummer = value;
            }
        }
        [System.Xml.Serialization.XmlIgnore()]
        public System.DateTime Termin {
            get {
                return this.__Termin;
            }
            set {
                this.__Termin = value;
                // Raising the flag here means assigning even the default DateTime keeps the Termin
                // element in the output.
                this.__TerminSpecified = true;
            }
        }
        /// <summary>
        /// A UTC view of the same field: reading converts out of local time and writing converts
        /// back in, so Termin and TerminUtc never disagree.
        /// </summary>
        [System.Xml.Serialization.XmlIgnore()]
        public System.DateTime TerminUtc {
            get {
                // ToUniversalTime treats an Unspecified kind as local time. A value that is
                // already of UTC kind comes back unchanged.
                return this.__Termin.ToUniversalTime();
            }
            set {
                // ToLocalTime treats an Unspecified kind as UTC and leaves a Local kind unchanged.
                // For example, on a machine at UTC+2, assigning 08:00 UTC stores 10:00 local, and
                // TerminUtc then reads back 08:00.
                this.__Termin = value.ToLocalTime();
                this.__TerminSpecified = true;
            }
        }
        [System.Xml.Serialization.XmlIgnore()]
        public string Name {
            get {
                return this.__Name;
            }
            set {
                this.__Name = value;
            }
        }
        [System.Xml.Serialization.XmlIgnore()]
        public long SprachenId {
            get {
                return this.__SprachenId;
            }
            set {
                this.__SprachenId = value;
                // Every setter of an optional value field raises its flag like this one, so once a
                // value is assigned it is always written.
                this.__SprachenIdSpecified = true;
            }
        }
        [System.Xml.Serialization.XmlIgnore()]
        public string Geschlecht {
            get {
                return this.__Geschlecht;
            }
            set {
                this.__Geschlecht = value;
            }
        }
        [System.Xml.Serialization.XmlIgnore()]
        public ulong Alter {
            get {
                return this.__Alter;
            }
            set {
                this.__Alter = value;
                // A ulong, so assigning a negative number needs an explicit cast and would wrap to
                // a large value.
                this.__AlterSpecified = true;
            }
        }
        [System.Xml.Serialization.XmlIgnore()]
        public string Klasse {
            get {
                return this.__Klasse;
            }
            set {
                this.__Klasse = value;
            }
        }
        [System.Xml.Serialization.XmlIgnore()]
        public string Teilsystemkennung {
            get {
                return this.__Teilsystemkennung;
            }
            set {
                this.__Teilsystemkennung = value;
            }
        }
        [System.Xml.Serialization.XmlIgnore()]
        public string Teilsystemkennung_PPC {
            get {
                return this.__Teilsystemkennung_PPC;
            }
            set {
                this.__Teilsystemkennung_PPC = value;
            }
        }
        [System.Xml.Serialization.XmlIgnore()]
        public int BundeslandID {
            get {
                return this.__BundeslandID;
            }
            set {
                this.__BundeslandID = value;
                this.__BundeslandIDSpecified = true;
            }
        }
        [System.Xml.Serialization.XmlIgnore()]
        public int PruefungsTyp {
            get {
                return this.__PruefungsTyp;
            }
            set {
                this.__PruefungsTyp = value;
                this.__PruefungsTypSpecified = true;
            }
        }
        [System.Xml.Serialization.XmlIgnore()]
        public int Bestanden {
            get {
                return this.__Bestanden;
            }
            set {
                this.__Bestanden = value;
                this.__BestandenSpecified = true;
            }
        }
        [System.Xml.Serialization.XmlIgnore()]
        public bool SignaturBekannt {
            get {
                return this.__SignaturBekannt;
            }
            set {
                this.__SignaturBekannt = value;
                this.__SignaturBekanntSpecified = true;
            }
        }
        [System.Xml.Serialization.XmlIgnore()]
        public string SignaturFingerprint {
            get {
                return this.__SignaturFingerprint;
            }
            set {
                // No flag to raise, since a string field is omitted by being null rather than by a
                // flag.
                this.__SignaturFingerprint = value;
            }
        }
        [System.Xml.Serialization.XmlIgnore()]
        public string TheorieModule {
            get {
                return this.__TheorieModule;
            }
            set {
                this.__TheorieModule = value;
            }
        }
        [System.Xml.Serialization.XmlIgnore()]
        public string DetailBestanden {
            get {
                return this.__DetailBestanden;
            }
            set {
                this.__DetailBestanden = value;
            }
        }
        /// <summary>
        /// Has an empty body: __Antworten is left as it is, null or not.
        /// </summary>
        public void MakeSchemaCompliant() {
        }

        // NOTE: Events

        private static DepthFirstTraversalDelegate Event_DepthFirstTraversal;

        /// <summary>
        /// Static event with one handler list shared by every ExamResultList. add and remove never
        /// lock. They read the list, build a new delegate and swap it in only if no other thread
        /// changed it in the meantime.
        /// </summary>
        public static event DepthFirstTraversalDelegate DepthFirstTraversalEvent {
            add {
                DepthFirstTraversalDelegate expected;
                // Snapshot of the current handler list; Combine builds a new delegate and leaves
                // the snapshot untouched.
                DepthFirstTraversalDelegate observed = Event_DepthFirstTraversal;
                do {
                    expected = observed;
                    DepthFirstTraversalDelegate newVal = ((DepthFirstTraversalDelegate)(System.Delegate.Combine(expected, value)));
                    // CompareExchange publishes newVal only if the field still holds expected, and
                    // returns what it found. A mismatch means another thread subscribed or
                    // unsubscribed in between, so the loop retries from that value.
                    observed = System.Threading.Interlocked.CompareExchange(ref  Event_DepthFirstTraversal, newVal, expected);
                }
                while ((object)(observed) != (object)(expected));
            }
            // Delegate.Remove takes out the last occurrence of the handler. A handler added twice
            // therefore needs two removals. Removing one that was never added leaves the list
            // unchanged, and removing the only one leaves null.
            remove {
                DepthFirstTraversalDelegate expected;
                DepthFirstTraversalDelegate observed = Event_DepthFirstTraversal;
                do {
                    expected = observed;
                    DepthFirstTraversalDelegate newVal = ((DepthFirstTraversalDelegate)(System.Delegate.Remove(expected, value)));
                    observed = System.Threading.Interlocked.CompareExchange(ref  Event_DepthFirstTraversal, newVal, expected);
                }
                while ((object)(observed) != (object)(expected));
            }
        }

        public void DepthFirstTraversal(object parent, object context) {
            if ((Event_DepthFirstTraversal != null)) {
                // Handlers receive this record first, then the caller's parent and context
                // unchanged.
                Event_DepthFirstTraversal(this, parent, context);
            }

            // NOTE: Process child classes
            if ((this.__Antworten != null)) {
                // The field is read instead of the getter, so a traversal does not create an
                // Antworten that did not exist.
                this.__Antworten.DepthFirstTraversal(this, context);
            }
        }
    }
    #pragma warning restore 1591
}

#pragma warning disable 1591

namespace ZENTELIX.XML_PS.CYVEFENExamResultList {
    /// <summary>
    /// Typed ArrayList of bools: each value is boxed on Add and unboxed by the indexer.
    /// </summary>
    [System.SerializableAttribute()]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    public class RichtigCollection : System.Collections.ArrayList {

        public RichtigCollection() {
        }
        public bool Add(bool obj) {
            base.Add(obj);
            return obj;
        }
        /// <summary>
        /// Appends false, which tFSRichtig.MakeSchemaCompliant uses to reach its minimum of one
        /// entry.
        /// </summary>
        public bool Add() {
            return this.Add(false);
        }
        public void Insert(int index, bool obj) {
            base.Insert(index, obj);
        }
        public void Remove(bool obj) {
            // ArrayList.Remove compares boxed bools with Equals, so Remove(true) drops the first
            // true: [true, false, true] becomes [false, true].
            base.Remove(obj);
        }
        public new bool this[int index] {
            get {
                // Unboxing throws InvalidCastException for an entry that is not a bool and
                // NullReferenceException for a null entry.
                return ((bool)(base[index]));
            }
            set {
                base[index] = value;
            }
        }
    }
    #pragma warning restore 1591
}

namespace ZENTELIX.XML_PS.CYVEFENExamResultList {
    /// <summary>
    /// One tFSAntwort entry: a LfdNr value, an IDSER attribute holder and an Antwort holding
    /// Richtig values, written under the XML type name tFSAntwort.
    /// </summary>
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute("tFSAntwort")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    public class tFSAntwort {

        // NOTE: Instance field
        [System.Xml.Serialization.XmlElementAttribute("LfdNr", DataType="unsignedLong", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public ulong __LfdNr;

        [System.Xml.Serialization.XmlIgnore()]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public bool __LfdNrSpecified;

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        [System.Xml.Serialization.XmlElementAttribute(Type=typeof(tFSSerializedID), ElementName="IDSER", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
        public tFSSerializedID __IDSER;

        [System.Xml.Serialization.XmlElementAttribute(Type=typeof(tFSRichtig), ElementName="Antwort", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public tFSRichtig __Antwort;

        public tFSAntwort() {
            // LfdNr keeps its default 0 but is flagged, so it is written as 0 until assigned.
            this.__LfdNrSpecified = true;
        }
        [System.Xml.Serialization.XmlIgnore()]
        public ulong LfdNr {
            get {
                return this.__LfdNr;
            }
            set {
                this.__LfdNr = value;
                this.__LfdNrSpecified = true;
            }
        }
        [System.Xml.Serialization.XmlIgnore()]
        public tFSSerializedID IDSER {
            get {
                // Created on first read, like the other nested holders. Reading it also makes the
                // IDSER element appear on the next write.
                if ((this.__IDSER == null)) {
                    this.__IDSER = new tFSSerializedID();
                }
                return this.__IDSER;
            }
            set {
                this.__IDSER = value;
            }
        }
        [System.Xml.Serialization.XmlIgnore()]
        public tFSRichtig Antwort {
            get {
                // Created on first read. A fresh tFSRichtig is empty, so it writes no Richtig
                // elements until filled or made compliant.
                if ((this.__Antwort == null)) {
                    this.__Antwort = new tFSRichtig();
                }
                return this.__Antwort;
            }
            set {
                this.__Antwort = value;
            }
        }
        /// <summary>
        /// Both getters run, so IDSER and Antwort exist afterward, and Antwort then gets one false
        /// if it is empty. For example, a fresh tFSAntwort ends with IDSER at ID=0, SN=0, VERSION=0
        /// and an Antwort holding [false].
        /// </summary>
        public void MakeSchemaCompliant() {
            this.IDSER.MakeSchemaCompliant();
            this.Antwort.MakeSchemaCompliant();
        }

        // NOTE: Events

        private static DepthFirstTraversalDelegate Event_DepthFirstTraversal;

        /// <summary>
        /// Same lock-free subscription as ExamResultList, but on a separate static field, so
        /// handlers here see only tFSAntwort nodes.
        /// </summary>
        public static event DepthFirstTraversalDelegate DepthFirstTraversalEvent {
            add {
                DepthFirstTraversalDelegate expected;
                DepthFirstTraversalDelegate observed = Event_DepthFirstTraversal;
                do {
                    expected = observed;
                    DepthFirstTraversalDelegate newVal = ((DepthFirstTraversalDelegate)(System.Delegate.Combine(expected, value)));
                    observed = System.Threading.Interlocked.CompareExchange(ref  Event_DepthFirstTraversal, newVal, expected);
                }
                while ((object)(observed) != (object)(expected));
            }
            remove {
                DepthFirstTraversalDelegate expected;
                DepthFirstTraversalDelegate observed = Event_DepthFirstTraversal;
                do {
                    expected = observed;
                    DepthFirstTraversalDelegate newVal = ((DepthFirstTraversalDelegate)(System.Delegate.Remove(expected, value)));
                    observed = System.Threading.Interlocked.CompareExchange(ref  Event_DepthFirstTraversal, newVal, expected);
                }
                while ((object)(observed) != (object)(expected));
            }
        }

        /// <summary>
        /// Visits itself, then IDSER, then Antwort, each with this entry as parent. A child that is
        /// still null is skipped, not created.
        /// </summary>
        public void DepthFirstTraversal(object parent, object context) {
            if ((Event_DepthFirstTraversal != null)) {
                Event_DepthFirstTraversal(this, parent, context);
            }

            // NOTE: Process child classes
            if ((this.__IDSER != null)) {
                this.__IDSER.DepthFirstTraversal(this, context);
            }
            if ((this.__Antwort != null)) {
                this.__Antwort.DepthFirstTraversal(this, context);
            }
        }
    }
    #pragma warning restore 1591
}

namespace ZENTELIX.XML_PS.CYVEFENExamResultList {
    /// <summary>
    /// Typed ArrayList of tFSAntwort entries, with the same add, insert, remove and indexer shape
    /// as the other typed lists.
    /// </summary>
    [System.SerializableAttribute()]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    public class tFSAntwortCollection : System.Collections.ArrayList {

        public tFSAntwortCollection() {
        }
        public tFSAntwort Add(tFSAntwort obj) {
            base.Add(obj);
            return obj;
        }
        public tFSAntwort Add() {
            // Creates an entry whose LfdNr is already flagged, so it serializes as 0 until given a
            // value.
            return this.Add(new tFSAntwort());
        }
        public void Insert(int index, tFSAntwort obj) {
            base.Insert(index, obj);
        }
        public void Remove(tFSAntwort obj) {
            base.Remove(obj);
        }
        public new tFSAntwort this[int index] {
            get {
                // The cast throws InvalidCastException for an entry that is not a tFSAntwort.
                return ((tFSAntwort)(base[index]));
            }
            set {
                base[index] = value;
            }
        }
    }
    #pragma warning restore 1591
}

namespace ZENTELIX.XML_PS.CYVEFENExamResultList {
    /// <summary>
    /// Wraps a RichtigCollection so each value is written as a repeated Richtig boolean element
    /// directly inside the enclosing element, with no extra wrapper.
    /// </summary>
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute("tFSRichtig")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    public class tFSRichtig {

        // NOTE: Instance field
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        [System.Xml.Serialization.XmlElementAttribute(Type=typeof(bool), ElementName="Richtig", DataType="boolean", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
        public RichtigCollection __RichtigCollection;

        public tFSRichtig() {
        }
        /// <summary>
        /// DispId -4 marks the COM enumerator, and the method also lets foreach run over tFSRichtig
        /// directly.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(-4)]
        public System.Collections.IEnumerator GetEnumerator() {
            return this.RichtigCollection.GetEnumerator();
        }
        public bool Add(bool obj) {
            return this.RichtigCollection.Add(obj);
        }
        [System.Xml.Serialization.XmlIgnore()]
        public bool this[int index] {
            get {
                return this.RichtigCollection[index];
            }
        }
        [System.Xml.Serialization.XmlIgnore()]
        public int Count {
            get {
                return this.RichtigCollection.Count;
            }
        }
        public void Clear() {
            this.RichtigCollection.Clear();
        }
        /// <summary>
        /// Removes by position with RemoveAt, unlike Remove(object), which removes by value. For
        /// example, on [true, false, true], Remove(2) returns true and leaves [true, false].
        /// </summary>
        public bool Remove(int index) {
            bool obj = this.RichtigCollection[index];
            this.RichtigCollection.RemoveAt(index);
            return obj;
        }
        public void Remove(object obj) {
            // A bool argument such as Remove(true) binds here, because bool has no implicit
            // conversion to int. It removes the first true, not an index.
            this.RichtigCollection.Remove(obj);
        }
        [System.Xml.Serialization.XmlIgnore()]
        public RichtigCollection RichtigCollection {
            get {
                // Created on first read, so each wrapper member above works on a fresh empty list.
                if ((this.__RichtigCollection == null)) {
                    this.__RichtigCollection = new RichtigCollection();
                }
                return this.__RichtigCollection;
            }
            set {
                this.__RichtigCollection = value;
            }
        }
        public void MakeSchemaCompliant() {
            // Guarantees at least one Richtig element: an empty list gets a single false, and a
            // non-empty list is left as it is.
            if ((this.RichtigCollection.Count == 0)) {
                this.RichtigCollection.Add();
            }
        }

        // NOTE: Events

        private static DepthFirstTraversalDelegate Event_DepthFirstTraversal;

        public static event DepthFirstTraversalDelegate DepthFirstTraversalEvent {
            add {
                DepthFirstTraversalDelegate expected;
                DepthFirstTraversalDelegate observed = Event_DepthFirstTraversal;
                do {
                    expected = observed;
                    DepthFirstTraversalDelegate newVal = ((DepthFirstTraversalDelegate)(System.Delegate.Combine(expected, value)));
                    observed = System.Threading.Interlocked.CompareExchange(ref  Event_DepthFirstTraversal, newVal, expected);
                }
                while ((object)(observed) != (object)(expected));
            }
            remove {
                DepthFirstTraversalDelegate expected;
                DepthFirstTraversalDelegate observed = Event_DepthFirstTraversal;
                do {
                    expected = observed;
                    DepthFirstTraversalDelegate newVal = ((DepthFirstTraversalDelegate)(System.Delegate.Remove(expected, value)));
                    observed = System.Threading.Interlocked.CompareExchange(ref  Event_DepthFirstTraversal, newVal, expected);
                }
                while ((object)(observed) != (object)(expected));
            }
        }

        /// <summary>
        /// A leaf in the traversal: the Richtig values themselves are not visited.
        /// </summary>
        public void DepthFirstTraversal(object parent, object context) {
            if ((Event_DepthFirstTraversal != null)) {
                Event_DepthFirstTraversal(this, parent, context);
            }
        }
    }
    #pragma warning restore 1591
}

namespace ZENTELIX.XML_PS.CYVEFENExamResultList {
    /// <summary>
    /// Same attribute layout as the tFSSerializedID in the PRIVATRO namespace, but a distinct type
    /// with its own static event, so handlers on one do not fire for the other.
    /// </summary>
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute("tFSSerializedID")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    public class tFSSerializedID {

        // NOTE: Instance field
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        [System.Xml.Serialization.XmlAttributeAttribute(AttributeName="ID", DataType="unsignedLong", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public ulong __ID;

        [System.Xml.Serialization.XmlIgnore()]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public bool __IDSpecified;

        [System.Xml.Serialization.XmlAttributeAttribute(AttributeName="SN", DataType="unsignedLong", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public ulong __SN;

        [System.Xml.Serialization.XmlIgnore()]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public bool __SNSpecified;

        [System.Xml.Serialization.XmlAttributeAttribute(AttributeName="VERSION", DataType="unsignedLong", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public ulong __VERSION;

        [System.Xml.Serialization.XmlIgnore()]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public bool __VERSIONSpecified;

        /// <summary>
        /// All three flags start true, so ID, SN and VERSION are written as attributes even while
        /// 0.
        /// </summary>
        public tFSSerializedID() {
            this.__IDSpecified = true;
            this.__SNSpecified = true;
            this.__VERSIONSpecified = true;
        }
        [System.Xml.Serialization.XmlIgnore()]
        public ulong ID {
            get {
                return this.__ID;
            }
            set {
                this.__ID = value;
                this.__IDSpecified = true;
            }
        }
        [System.Xml.Serialization.XmlIgnore()]
        public ulong SN {
            get {
                return this.__SN;
            }
            set {
                this.__SN = value;
                this.__SNSpecified = true;
            }
        }
        [System.Xml.Serialization.XmlIgnore()]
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
        /// Nothing to fill: the three values are value types whose flags are already set.
        /// </summary>
        public void MakeSchemaCompliant() {
        }

        // NOTE: Events

        private static DepthFirstTraversalDelegate Event_DepthFirstTraversal;

        /// <summary>
        /// Same lock-free add and remove loop as the other types, on this type's own static field.
        /// </summary>
        public static event DepthFirstTraversalDelegate DepthFirstTraversalEvent {
            add {
                DepthFirstTraversalDelegate expected;
                DepthFirstTraversalDelegate observed = Event_DepthFirstTraversal;
                do {
                    expected = observed;
                    DepthFirstTraversalDelegate newVal = ((DepthFirstTraversalDelegate)(System.Delegate.Combine(expected, value)));
                    observed = System.Threading.Interlocked.CompareExchange(ref  Event_DepthFirstTraversal, newVal, expected);
                }
                while ((object)(observed) != (object)(expected));
            }
            remove {
                DepthFirstTraversalDelegate expected;
                DepthFirstTraversalDelegate observed = Event_DepthFirstTraversal;
                do {
                    expected = observed;
                    DepthFirstTraversalDelegate newVal = ((DepthFirstTraversalDelegate)(System.Delegate.Remove(expected, value)));
                    observed = System.Threading.Interlocked.CompareExchange(ref  Event_DepthFirstTraversal, newVal, expected);
                }
                while ((object)(observed) != (object)(expected));
            }
        }

        /// <summary>
        /// A leaf: it raises its event and has no children to visit.
        /// </summary>
        public void DepthFirstTraversal(object parent, object context) {
            if ((Event_DepthFirstTraversal != null)) {
                Event_DepthFirstTraversal(this, parent, context);
            }
        }
    }
    #pragma warning restore 1591
}
