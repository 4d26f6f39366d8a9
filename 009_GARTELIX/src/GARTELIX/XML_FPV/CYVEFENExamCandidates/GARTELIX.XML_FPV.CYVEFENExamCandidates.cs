/*
 * Maps an ExamCandidates XML document onto objects for XmlSerializer. The root holds an ErrorCode
 * string and one Kandidaten element, which keeps its tFSKandidat entries in a
 * tFSKandidatCollection. Each serialized member is a public double-underscore field that carries
 * the XML attributes, while the matching property is marked XmlIgnore and only reads or writes
 * that field, so the fields alone fix the wire format. MakeSchemaCompliant walks down through the
 * properties and creates missing children on the way. DepthFirstTraversal walks only the fields
 * that already exist, raising each class's static event for a node before it visits that node's
 * children.
 */
namespace GARTELIX.XML_FPV.CYVEFENExamCandidates {

    [System.Serializable]
    [System.Xml.Serialization.XmlRoot(ElementName="ExamCandidates", IsNullable=false)]
    public class ExamCandidates {
        
        /// <summary>
        /// Backing field for Kandidaten and the member the serializer actually reads and writes.
        /// The constructor never sets it, so it stays null until the property is read, or after
        /// deserializing a document without a Kandidaten element.
        /// </summary>
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Advanced)]
        [System.Xml.Serialization.XmlElement(Type=typeof(Kandidaten), ElementName="Kandidaten", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
        public Kandidaten __Kandidaten;
        
        /// <summary>
        /// Written as the ErrorCode element. With IsNullable=false, a null value is left out of the
        /// output rather than written as an xsi:nil element.
        /// </summary>
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Advanced)]
        [System.Xml.Serialization.XmlElement(ElementName="ErrorCode", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified, DataType="string")]
        public string __ErrorCode;
        
        /// <summary>
        /// Initializes a new instance of the <see
        /// cref="ExamCandidates" /> class.
        /// </summary>
        public ExamCandidates() {
            // Set through the property so that a new root writes an empty ErrorCode element
            // instead of omitting it.
            this.ErrorCode = string.Empty;
        }
        
        /// <summary>
        /// Gets or sets the child element.
        /// </summary>
        [System.Xml.Serialization.XmlIgnore()]
        public Kandidaten Kandidaten {
            // Lazy creation: reading this on a root without a child stores a new empty Kandidaten.
            // Even a plain read therefore changes the output, because an empty Kandidaten element
            // now gets written.
            get {
                if ((this.__Kandidaten == null)) {
                    this.__Kandidaten = new Kandidaten();
                }
                return this.__Kandidaten;
            }
            // Null is accepted here; the next get replaces it with a fresh empty instance.
            set {
                this.__Kandidaten = value;
            }
        }
        
        /// <summary>
        /// Gets or sets the characters.
        /// </summary>
        [System.Xml.Serialization.XmlIgnore()]
        public string ErrorCode {
            get {
                return this.__ErrorCode;
            }
            set {
                this.__ErrorCode = value;
            }
        }
        
        /// <summary>
        /// MakeSchemaCompliant() - ensures all non-optional content
        /// is available.
        /// </summary>
        public void MakeSchemaCompliant() {
            // Uses the property, not the field, so a missing Kandidaten is created first and then
            // receives at least one default candidate.
            this.Kandidaten.MakeSchemaCompliant();
        }
        /// <summary>
        /// A single handler list shared by every ExamCandidates instance, not one per object. It is
        /// written only through the add and remove accessors below.
        /// </summary>
        private static DepthFirstTraversalDelegate __DepthFirstTraversalEvent;
        
        /// <summary>
        /// DepthFirstTraversalEvent - fires for each node in a document's object model.
        /// </summary>
        public static event DepthFirstTraversalDelegate DepthFirstTraversalEvent {
            // Lock-free subscribe: build the combined list from a snapshot and publish it with
            // CompareExchange only if the field still holds that snapshot, otherwise retry.
            // Example: thread A reads list L while thread B installs L+h2. A's exchange then
            // returns L+h2 rather than L, so A loops and publishes L+h2+h1, and neither handler is
            // lost.
            add {
                DepthFirstTraversalDelegate oldEventHandler;
                DepthFirstTraversalDelegate newEventHandler;
                do {
                    oldEventHandler = __DepthFirstTraversalEvent;
                    DepthFirstTraversalDelegate combinedEventHandler = ((DepthFirstTraversalDelegate)(System.Delegate.Combine(oldEventHandler, value)));
                    newEventHandler = System.Threading.Interlocked.CompareExchange(ref __DepthFirstTraversalEvent, combinedEventHandler, oldEventHandler);
                }
                while ((oldEventHandler != newEventHandler));
            }
            // Same retry loop for unsubscribing. Delegate.Remove drops the last occurrence of
            // value and returns the list unchanged if value was never added, so removing an
            // unknown handler has no effect.
            remove {
                DepthFirstTraversalDelegate oldEventHandler;
                DepthFirstTraversalDelegate newEventHandler;
                do {
                    oldEventHandler = __DepthFirstTraversalEvent;
                    DepthFirstTraversalDelegate removedEventHandler = ((DepthFirstTraversalDelegate)(System.Delegate.Remove(oldEventHandler, value)));
                    newEventHandler = System.Threading.Interlocked.CompareExchange(ref __DepthFirstTraversalEvent, removedEventHandler, oldEventHandler);
                }
                while ((oldEventHandler != newEventHandler));
            }
        }
        
        /// <summary>
        /// DepthFirstTraversal() - base implementation
        /// </summary>
        public void DepthFirstTraversal(object parent, object context) {
            // Pre-order step: handlers see this node, with the parent the caller passed, before
            // any child is visited.
            if ((__DepthFirstTraversalEvent != null)) {
                __DepthFirstTraversalEvent(this, parent, context);
            }
            // Reads the field rather than the property so a traversal never creates a missing
            // child. The root passes itself as the parent and forwards context unchanged.
            if ((this.__Kandidaten != null)) {
                this.__Kandidaten.DepthFirstTraversal(this, context);
            }
        }
    }

    /// <summary>
    /// Every list-style member here forwards to KandidatCollection, so the first call to any of
    /// them creates the list.
    /// </summary>
    [System.Serializable]
    [System.Xml.Serialization.XmlType(TypeName="Kandidaten")]
    public class Kandidaten {
        
        /// <summary>
        /// XmlElement on a collection field writes each item as its own Kandidat element directly
        /// under Kandidaten, with no wrapper element for the list. Type=typeof(tFSKandidat) tells
        /// the serializer what the ArrayList items are.
        /// </summary>
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Advanced)]
        [System.Xml.Serialization.XmlElement(Type=typeof(tFSKandidat), ElementName="Kandidat", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
        public tFSKandidatCollection __KandidatCollection;
        
        /// <summary>
        /// Initializes a new instance of the <see
        /// cref="Kandidaten" />
        /// class.
        /// </summary>
        public Kandidaten() {
        }

        /// <summary>
        /// DispId -4 is the COM enumerator id, so COM clients can enumerate the candidates. C#
        /// foreach also binds to this public GetEnumerator by pattern.
        /// </summary>
        [System.Runtime.InteropServices.DispId(-4)]
        public System.Collections.IEnumerator GetEnumerator() {
            return this.KandidatCollection.GetEnumerator();
        }
        /// <summary>
        /// Returns the object it was given, so a caller can add an entry and keep configuring it in
        /// one expression.
        /// </summary>
        public tFSKandidat Add(tFSKandidat obj) {
            return this.KandidatCollection.Add(obj);
        }
        
        /// <summary>
        /// Indexer
        /// </summary>
        [System.Xml.Serialization.XmlIgnore()]
        public tFSKandidat this[int index] {
            // Read-only here. An index outside 0..Count-1 throws ArgumentOutOfRangeException from
            // the underlying ArrayList, and replacing an entry has to go through
            // KandidatCollection.
            get {
                return this.KandidatCollection[index];
            }
        }
        
        /// <summary>
        /// Count property
        /// </summary>
        [System.Xml.Serialization.XmlIgnore()]
        public int Count {
            get {
                return this.KandidatCollection.Count;
            }
        }
        
        /// <summary>
        /// Clear() method
        /// </summary>
        public void Clear() {
            this.KandidatCollection.Clear();
        }
        
        /// <summary>
        /// Remove() method for Index
        /// </summary>
        public tFSKandidat Remove(int index) {
            // Looks the entry up by position, then removes it by equality, which for tFSKandidat
            // is reference equality. ArrayList.Remove takes out the first match, so if one object
            // sits at positions 0 and 2, Remove(2) returns it but removes position 0.
            tFSKandidat retObj = this.KandidatCollection[index];
            this.KandidatCollection.Remove(retObj);
            return retObj;
        }
        
        /// <summary>
        /// Remove() method for Object
        /// </summary>
        public void Remove(object obj) {
            // Binds to ArrayList.Remove(object), because the typed overload needs a tFSKandidat.
            // An object that is not in the list is ignored.
            this.KandidatCollection.Remove(obj);
        }
        
        /// <summary>
        /// Gets or sets the collection of child elements.
        /// </summary>
        [System.Xml.Serialization.XmlIgnore()]
        public tFSKandidatCollection KandidatCollection {
            get {
                if ((this.__KandidatCollection == null)) {
                    this.__KandidatCollection = new tFSKandidatCollection();
                }
                return this.__KandidatCollection;
            }
            set {
                this.__KandidatCollection = value;
            }
        }
        
        /// <summary>
        /// MakeSchemaCompliant() - ensures all non-optional content
        /// is available.
        /// </summary>
        public void MakeSchemaCompliant() {
            // An empty list gets one default candidate, so at least one Kandidat element is
            // written. A non-empty list keeps its size, and each entry is processed in list order.
            if ((this.KandidatCollection.Count == 0)) {
                this.KandidatCollection.Add().MakeSchemaCompliant();
            }
            else {
                foreach (tFSKandidat t in this.KandidatCollection) {
                    t.MakeSchemaCompliant();
                }
            }
        }
        /// <summary>
        /// Static like the root's handler list but a separate field, so subscribing on
        /// ExamCandidates does not subscribe here.
        /// </summary>
        private static DepthFirstTraversalDelegate __DepthFirstTraversalEvent;
        
        /// <summary>
        /// DepthFirstTraversalEvent - fires for each node in a document's object model.
        /// </summary>
        public static event DepthFirstTraversalDelegate DepthFirstTraversalEvent {
            // Same compare-and-swap retry as the root class; concurrent subscribers do not
            // overwrite each other.
            add {
                DepthFirstTraversalDelegate oldEventHandler;
                DepthFirstTraversalDelegate newEventHandler;
                do {
                    oldEventHandler = __DepthFirstTraversalEvent;
                    DepthFirstTraversalDelegate combinedEventHandler = ((DepthFirstTraversalDelegate)(System.Delegate.Combine(oldEventHandler, value)));
                    newEventHandler = System.Threading.Interlocked.CompareExchange(ref __DepthFirstTraversalEvent, combinedEventHandler, oldEventHandler);
                }
                while ((oldEventHandler != newEventHandler));
            }
            remove {
                DepthFirstTraversalDelegate oldEventHandler;
                DepthFirstTraversalDelegate newEventHandler;
                do {
                    oldEventHandler = __DepthFirstTraversalEvent;
                    DepthFirstTraversalDelegate removedEventHandler = ((DepthFirstTraversalDelegate)(System.Delegate.Remove(oldEventHandler, value)));
                    newEventHandler = System.Threading.Interlocked.CompareExchange(ref __DepthFirstTraversalEvent, removedEventHandler, oldEventHandler);
                }
                while ((oldEventHandler != newEventHandler));
            }
        }
        
        /// <summary>
        /// DepthFirstTraversal() - base implementation
        /// </summary>
        public void DepthFirstTraversal(object parent, object context) {
            if ((__DepthFirstTraversalEvent != null)) {
                __DepthFirstTraversalEvent(this, parent, context);
            }
            // A null field means no list was ever created, so no candidate is visited. Each
            // candidate receives this Kandidaten as its parent.
            if ((this.__KandidatCollection != null)) {
                foreach (tFSKandidat t1 in this.__KandidatCollection) {
                    t1.DepthFirstTraversal(this, context);
                }
            }
        }
    }

    /// <summary>
    /// One candidate record. Each value-type member pairs with a ...Specified flag: XmlSerializer
    /// writes the member only while its flag is true, and sets the flag when it reads the element.
    /// The string members have no flag and are written unless null.
    /// </summary>
    [System.Serializable]
    [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.Xml.Serialization.XmlType(TypeName="tFSKandidat")]
    public class tFSKandidat {
        
        [System.Xml.Serialization.XmlElement(ElementName="Antragsnummer", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified, DataType="string")]
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Advanced)]
        public string __Antragsnummer;
        
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Advanced)]
        [System.Xml.Serialization.XmlElement(ElementName="Name", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified, DataType="string")]
        public string __Name;
        
        /// <summary>
        /// DataType=date writes only the date part, so any time of day held here does not reach the
        /// XML.
        /// </summary>
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Advanced)]
        [System.Xml.Serialization.XmlElement(ElementName="GebDatum", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified, DataType="date")]
        public System.DateTime __GebDatum;
        
        /// <summary>
        /// Set by the GebDatum and GebDatumUtc setters. Clearing it keeps the value in memory but
        /// leaves GebDatum out of the output.
        /// </summary>
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Advanced)]
        [System.Xml.Serialization.XmlIgnore()]
        public bool __GebDatumSpecified;
        
        /// <summary>
        /// xs:unsignedLong matches ulong exactly, so every value from 0 to ulong.MaxValue
        /// round-trips.
        /// </summary>
        [System.Xml.Serialization.XmlElement(ElementName="TerminId", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified, DataType="unsignedLong")]
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Advanced)]
        public ulong __TerminId;
        
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Advanced)]
        [System.Xml.Serialization.XmlIgnore()]
        public bool __TerminIdSpecified;
        
        /// <summary>
        /// dateTime keeps both date and time. A value taken from DateTime.Now has Local kind and is
        /// written with the local offset.
        /// </summary>
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Advanced)]
        [System.Xml.Serialization.XmlElement(ElementName="Termin", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified, DataType="dateTime")]
        public System.DateTime __Termin;
        
        [System.Xml.Serialization.XmlIgnore()]
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Advanced)]
        public bool __TerminSpecified;
        
        [System.Xml.Serialization.XmlElement(ElementName="ExamStarted", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified, DataType="boolean")]
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Advanced)]
        public bool __ExamStarted;
        
        [System.Xml.Serialization.XmlIgnore()]
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Advanced)]
        public bool __ExamStartedSpecified;
        
        [System.Xml.Serialization.XmlElement(ElementName="Pruefungsmodell_Kurz", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified, DataType="string")]
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Advanced)]
        public string __Pruefungsmodell_Kurz;
        
        /// <summary>
        /// Initializes a new instance of the <see
        /// cref="tFSKandidat" /> class.
        /// </summary>
        public tFSKandidat() {
            this.Antragsnummer = string.Empty;
            this.Name = string.Empty;
            // Defaults come from the clock: a new candidate gets the current local moment for
            // GebDatum and Termin, and both go through the setters, so their flags become true.
            this.GebDatum = System.DateTime.Now;
            // Only the flag is set here. __TerminId keeps its default of 0, so a fresh candidate
            // still writes a TerminId of 0.
            this.__TerminIdSpecified = true;
            this.Termin = System.DateTime.Now;
            // Likewise ExamStarted stays false but is written, because its flag is already true.
            this.__ExamStartedSpecified = true;
            this.Pruefungsmodell_Kurz = string.Empty;
        }
        
        /// <summary>
        /// Gets or sets the characters.
        /// </summary>
        [System.Xml.Serialization.XmlIgnore()]
        public string Antragsnummer {
            get {
                return this.__Antragsnummer;
            }
            set {
                this.__Antragsnummer = value;
            }
        }
        
        /// <summary>
        /// Gets or sets the characters.
        /// </summary>
        [System.Xml.Serialization.XmlIgnore()]
        public string Name {
            get {
                return this.__Name;
            }
            set {
                this.__Name = value;
            }
        }
        
        /// <summary>
        /// Gets or sets the date value.
        /// </summary>
        [System.Xml.Serialization.XmlIgnore()]
        public System.DateTime GebDatum {
            get {
                return this.__GebDatum;
            }
            // Any assignment marks the value as present, including one that writes back the
            // current value.
            set {
                this.__GebDatum = value;
                this.__GebDatumSpecified = true;
            }
        }
        
        /// <summary>
        /// Gets or sets the date value.
        /// </summary>
        [System.Xml.Serialization.XmlIgnore()]
        public System.DateTime GebDatumUtc {
            // The conversion follows DateTime.Kind: Local and Unspecified values are shifted by
            // the machine's offset, and Utc values pass unchanged. Since only the date is
            // serialized, a UTC time shortly before midnight stored through the setter can land on
            // the following local day.
            get {
                return this.__GebDatum.ToUniversalTime();
            }
            set {
                this.__GebDatum = value.ToLocalTime();
                this.__GebDatumSpecified = true;
            }
        }
        
        /// <summary>
        /// Gets or sets the numeric value.
        /// </summary>
        [System.Xml.Serialization.XmlIgnore()]
        public ulong TerminId {
            get {
                return this.__TerminId;
            }
            set {
                this.__TerminId = value;
                this.__TerminIdSpecified = true;
            }
        }
        
        /// <summary>
        /// Gets or sets the date and time value.
        /// </summary>
        [System.Xml.Serialization.XmlIgnore()]
        public System.DateTime Termin {
            get {
                return this.__Termin;
            }
            set {
                this.__Termin = value;
                this.__TerminSpecified = true;
            }
        }
        
        /// <summary>
        /// Gets or sets the date and time value.
        /// </summary>
        [System.Xml.Serialization.XmlIgnore()]
        public System.DateTime TerminUtc {
            get {
                return this.__Termin.ToUniversalTime();
            }
            // Stores the local equivalent. On a UTC+1 machine, setting 10:00 UTC stores 11:00, and
            // the getter converts it back to 10:00 UTC.
            set {
                this.__Termin = value.ToLocalTime();
                this.__TerminSpecified = true;
            }
        }
        
        /// <summary>
        /// Gets or sets the boolean value.
        /// </summary>
        [System.Xml.Serialization.XmlIgnore()]
        public bool ExamStarted {
            get {
                return this.__ExamStarted;
            }
            // Setting false still marks the element as present, so an explicit false is written.
            set {
                this.__ExamStarted = value;
                this.__ExamStartedSpecified = true;
            }
        }
        
        /// <summary>
        /// Gets or sets the characters.
        /// </summary>
        [System.Xml.Serialization.XmlIgnore()]
        public string Pruefungsmodell_Kurz {
            get {
                return this.__Pruefungsmodell_Kurz;
            }
            set {
                this.__Pruefungsmodell_Kurz = value;
            }
        }
        
        /// <summary>
        /// MakeSchemaCompliant() - ensures all non-optional content
        /// is available.
        /// </summary>
        public void MakeSchemaCompliant() {
        }
        /// <summary>
        /// Shared by all candidates and separate from the other classes' handler lists.
        /// </summary>
        private static DepthFirstTraversalDelegate __DepthFirstTraversalEvent;
        
        /// <summary>
        /// DepthFirstTraversalEvent - fires for each node in a document's object model.
        /// </summary>
        public static event DepthFirstTraversalDelegate DepthFirstTraversalEvent {
            add {
                DepthFirstTraversalDelegate oldEventHandler;
                DepthFirstTraversalDelegate newEventHandler;
                do {
                    oldEventHandler = __DepthFirstTraversalEvent;
                    DepthFirstTraversalDelegate combinedEventHandler = ((DepthFirstTraversalDelegate)(System.Delegate.Combine(oldEventHandler, value)));
                    newEventHandler = System.Threading.Interlocked.CompareExchange(ref __DepthFirstTraversalEvent, combinedEventHandler, oldEventHandler);
                }
                while ((oldEventHandler != newEventHandler));
            }
            remove {
                DepthFirstTraversalDelegate oldEventHandler;
                DepthFirstTraversalDelegate newEventHandler;
                do {
                    oldEventHandler = __DepthFirstTraversalEvent;
                    DepthFirstTraversalDelegate removedEventHandler = ((DepthFirstTraversalDelegate)(System.Delegate.Remove(oldEventHandler, value)));
                    newEventHandler = System.Threading.Interlocked.CompareExchange(ref __DepthFirstTraversalEvent, removedEventHandler, oldEventHandler);
                }
                while ((oldEventHandler != newEventHandler));
            }
        }
        
        /// <summary>
        /// DepthFirstTraversal() - base implementation
        /// </summary>
        public void DepthFirstTraversal(object parent, object context) {
            // Leaf node: it raises the event and stops, because a candidate holds no child
            // objects.
            if ((__DepthFirstTraversalEvent != null)) {
                __DepthFirstTraversalEvent(this, parent, context);
            }
        }
    }
    /// <summary>
    /// The typed overloads sit next to the inherited object-based ArrayList members, which stay
    /// public. Only tFSKandidat items read back through the typed indexer; anything else throws
    /// InvalidCastException there.
    /// </summary>
    [System.Serializable()]
    [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Advanced)]
    public class tFSKandidatCollection : System.Collections.ArrayList {
        
        public tFSKandidatCollection() {
        }
        
        public tFSKandidat Add(tFSKandidat obj) {
            base.Add(((object)(obj)));
            return obj;
        }

        /// <summary>
        /// Appends a candidate carrying the constructor defaults, including clock-based dates.
        /// Kandidaten.MakeSchemaCompliant uses this to fill an empty list.
        /// </summary>
        public tFSKandidat Add() {
            return this.Add(new tFSKandidat());
        }
        
        /// <summary>
        /// An index equal to Count appends; a larger or negative index throws
        /// ArgumentOutOfRangeException.
        /// </summary>
        public void Insert(int index, tFSKandidat obj) {
            base.Insert(index, ((object)(obj)));
        }
        
        public void Remove(tFSKandidat obj) {
            base.Remove(((object)(obj)));
        }
        
        /// <summary>
        /// new hides the base indexer only for callers typed as tFSKandidatCollection. Through an
        /// ArrayList reference, the untyped indexer is used and no cast happens.
        /// </summary>
        public new tFSKandidat this[int index] {
            get {
                return ((tFSKandidat)(base[index]));
            }
            set {
                base[index] = value;
            }
        }
    }
}
