/*
 * Maps candidate export data onto objects for XmlSerializer. tfsKandidaten holds a list of
 * tfsKandidat, each tfsKandidat holds one tfsPruefungsmodelle, and that holds one
 * tfsPruefungsmodellEntry (a number plus a tfsErgebnisse) and one tfsDetailergebnisse. Public
 * double-underscore fields carry the XML mapping, and same-named XmlIgnore properties wrap them;
 * value-type fields pair with ...Specified flags that decide whether the element is written.
 * MakeSchemaCompliant descends through properties that create missing children and gives an empty
 * candidate list one default entry. DepthFirstTraversal descends through fields only, so it never
 * creates anything, and raises each class's own static event before visiting that node's children.
 */
namespace GARTELIX.XML_FPV.FPVExamExport {

    /// <summary>
    /// One exported candidate: an ID, three DateTime values written as xs:time or xs:date, and a
    /// single Prüfungsmodelle child.
    /// </summary>
    [System.Serializable]
    [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.Xml.Serialization.XmlType(TypeName = "tfsKandidat")]
    public class tfsKandidat {
        
        /// <summary>
        /// With IsNullable=false, a null ID is left out of the output rather than written as nil.
        /// </summary>
        [System.Xml.Serialization.XmlElement(ElementName="ID", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified, DataType="string")]
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Advanced)]
        public string __ID;
        
        /// <summary>
        /// xs:time writes only the time of day, so the date part held in this DateTime is not
        /// written.
        /// </summary>
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Advanced)]
        [System.Xml.Serialization.XmlElement(ElementName="Uhrzeit", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified, DataType="time")]
        public System.DateTime __Uhrzeit;
        
        /// <summary>
        /// Set by both the Uhrzeit and UhrzeitUtc setters. The serializer omits Uhrzeit while this
        /// is false and sets it when it reads the element.
        /// </summary>
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Advanced)]
        [System.Xml.Serialization.XmlIgnore()]
        public bool __UhrzeitSpecified;
        
        /// <summary>
        /// xs:date writes only the date, so any time of day in the field is not written.
        /// </summary>
        [System.Xml.Serialization.XmlElement(ElementName="Datum", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified, DataType="date")]
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.DateTime __Datum;
        
        [System.Xml.Serialization.XmlIgnore()]
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Advanced)]
        public bool __DatumSpecified;
        
        /// <summary>
        /// Also xs:time held in a DateTime. The written value is this DateTime's time of day, so it
        /// stays below 24 hours.
        /// </summary>
        [System.Xml.Serialization.XmlElement(ElementName="Dauer", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified, DataType="time")]
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.DateTime __Dauer;
        
        /// <summary>
        /// Controls whether Dauer is written, in the same way as the other flags.
        /// </summary>
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Advanced)]
        [System.Xml.Serialization.XmlIgnore()]
        public bool __DauerSpecified;
        
        /// <summary>
        /// The element name uses ü while the type name uses ue. Both strings are part of the XML
        /// format, so renaming either one changes what is written and what is accepted.
        /// </summary>
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Advanced)]
        [System.Xml.Serialization.XmlElement(Type=typeof(tfsPruefungsmodelle), ElementName="Prüfungsmodelle", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
        public tfsPruefungsmodelle __Prüfungsmodelle;
        
        /// <summary>
        /// Initializes a new instance of the <see cref="tfsKandidat" />
        /// class.
        /// </summary>
        public tfsKandidat() {
            // Uhrzeit, Datum and Dauer below all start at the creation moment, and their flags
            // become true through the setters. A new candidate therefore writes all three from the
            // current clock, so Dauer starts as the current time of day, not zero.
            this.ID = string.Empty;
            this.Uhrzeit = System.DateTime.Now;
            this.Datum = System.DateTime.Now;
            this.Dauer = System.DateTime.Now;
        }
        
        /// <summary>
        /// Gets or sets the characters.
        /// </summary>
        [System.Xml.Serialization.XmlIgnore()]
        public string ID {
            get {
                return this.__ID;
            }
            set {
                this.__ID = value;
            }
        }
        
        /// <summary>
        /// Gets or sets the time value.
        /// </summary>
        [System.Xml.Serialization.XmlIgnore()]
        public System.DateTime Uhrzeit {
            get {
                return this.__Uhrzeit;
            }
            set {
                // Any assignment marks Uhrzeit as present.
                this.__Uhrzeit = value;
                this.__UhrzeitSpecified = true;
            }
        }
        
        /// <summary>
        /// Gets or sets the time value.
        /// </summary>
        [System.Xml.Serialization.XmlIgnore()]
        public System.DateTime UhrzeitUtc {
            // The shift follows DateTime.Kind, as for the other Utc properties. On a UTC+2
            // machine, setting 08:15 UTC through the setter stores 10:15 local.
            get {
                return this.__Uhrzeit.ToUniversalTime();
            }
            set {
                this.__Uhrzeit = value.ToLocalTime();
                this.__UhrzeitSpecified = true;
            }
        }
        
        /// <summary>
        /// Gets or sets the date value.
        /// </summary>
        [System.Xml.Serialization.XmlIgnore()]
        public System.DateTime Datum {
            get {
                return this.__Datum;
            }
            set {
                // Marks Datum as present; the time part of value is kept in memory but not
                // written.
                this.__Datum = value;
                this.__DatumSpecified = true;
            }
        }
        
        /// <summary>
        /// Gets or sets the date value.
        /// </summary>
        [System.Xml.Serialization.XmlIgnore()]
        public System.DateTime DatumUtc {
            // Converting a date near midnight can move it to the adjacent day, and the date-only
            // XML then shows that day.
            get {
                return this.__Datum.ToUniversalTime();
            }
            set {
                this.__Datum = value.ToLocalTime();
                this.__DatumSpecified = true;
            }
        }
        
        /// <summary>
        /// Gets or sets the time value.
        /// </summary>
        [System.Xml.Serialization.XmlIgnore()]
        public System.DateTime Dauer {
            get {
                return this.__Dauer;
            }
            set {
                // Marks Dauer as present, whatever value is assigned.
                this.__Dauer = value;
                this.__DauerSpecified = true;
            }
        }
        
        /// <summary>
        /// Gets or sets the time value.
        /// </summary>
        [System.Xml.Serialization.XmlIgnore()]
        public System.DateTime DauerUtc {
            // The getter and setter shift Dauer by the machine's UTC offset like the other Utc
            // properties; they do not leave a length unchanged.
            get {
                return this.__Dauer.ToUniversalTime();
            }
            set {
                this.__Dauer = value.ToLocalTime();
                this.__DauerSpecified = true;
            }
        }
        
        /// <summary>
        /// Gets or sets the child element.
        /// </summary>
        [System.Xml.Serialization.XmlIgnore()]
        public tfsPruefungsmodelle Prüfungsmodelle {
            // Lazy creation: a read on a candidate without this child stores an empty
            // tfsPruefungsmodelle, which is then written.
            get {
                if ((this.__Prüfungsmodelle == null)) {
                    this.__Prüfungsmodelle = new tfsPruefungsmodelle();
                }
                return this.__Prüfungsmodelle;
            }
            set {
                this.__Prüfungsmodelle = value;
            }
        }
        
        /// <summary>
        /// MakeSchemaCompliant() - ensures all non-optional content
        /// is available.
        /// </summary>
        public void MakeSchemaCompliant() {
            // Creates Prüfungsmodelle if it is absent and lets it fill in its own required
            // children.
            this.Prüfungsmodelle.MakeSchemaCompliant();
        }
        /// <summary>
        /// One handler list for every tfsKandidat, independent of the other classes' lists.
        /// </summary>
        private static DepthFirstTraversalDelegate __DepthFirstTraversalEvent;
        
        /// <summary>
        /// DepthFirstTraversalEvent - fires for each node in a document's object model.
        /// </summary>
        public static event DepthFirstTraversalDelegate DepthFirstTraversalEvent {
            // Lock-free subscribe: combine onto a snapshot and publish with CompareExchange only
            // if the field is unchanged, otherwise retry with the newer list. A handler added by a
            // racing thread is therefore kept, not overwritten.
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
            // Same retry for removal. Delegate.Remove takes the last matching occurrence and
            // leaves the list as it is when value is absent.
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
            // Pre-order: the candidate is reported before its Prüfungsmodelle.
            if ((__DepthFirstTraversalEvent != null)) {
                __DepthFirstTraversalEvent(this, parent, context);
            }
            // Reads the field so a traversal never creates the child, and passes this candidate as
            // its parent.
            if ((this.__Prüfungsmodelle != null)) {
                this.__Prüfungsmodelle.DepthFirstTraversal(this, context);
            }
        }
    }
    /// <summary>
    /// Same typed ArrayList pattern as tFSKandidatCollection, but for tfsKandidat. The two
    /// collection types are separate and cannot be swapped.
    /// </summary>
    [System.Serializable()]
    [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Advanced)]
    public class tfsKandidatCollection : System.Collections.ArrayList {
        
        public tfsKandidatCollection() {
        }
        
        /// <summary>
        /// Returns its argument so a caller can add an item and keep using it.
        /// </summary>
        public tfsKandidat Add(tfsKandidat obj) {
            base.Add(((object)(obj)));
            return obj;
        }

        /// <summary>
        /// Appends a candidate with clock-based defaults. tfsKandidaten.MakeSchemaCompliant uses
        /// this when the list is empty.
        /// </summary>
        public tfsKandidat Add() {
            return this.Add(new tfsKandidat());
        }
        
        /// <summary>
        /// An index equal to Count appends; a larger or negative index throws
        /// ArgumentOutOfRangeException.
        /// </summary>
        public void Insert(int index, tfsKandidat obj) {
            base.Insert(index, ((object)(obj)));
        }
        
        public void Remove(tfsKandidat obj) {
            base.Remove(((object)(obj)));
        }
        
        /// <summary>
        /// Hides the base indexer only for callers typed as tfsKandidatCollection. A
        /// non-tfsKandidat item put in through the inherited ArrayList methods throws
        /// InvalidCastException on get.
        /// </summary>
        public new tfsKandidat this[int index] {
            get {
                return ((tfsKandidat)(base[index]));
            }
            set {
                base[index] = value;
            }
        }
    }

    /// <summary>
    /// Holds only the candidate list, and every member forwards to KandidatCollection, which is
    /// created on first use.
    /// </summary>
    [System.Serializable]
    [System.Xml.Serialization.XmlType(TypeName = "tfsKandidaten")]
    [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Advanced)]
    public class tfsKandidaten {
        
        /// <summary>
        /// Each list item is written inline as a repeated Kandidat element, with no wrapper for the
        /// list itself.
        /// </summary>
        [System.Xml.Serialization.XmlElement(Type=typeof(tfsKandidat), ElementName="Kandidat", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Advanced)]
        public tfsKandidatCollection __KandidatCollection;
        
        /// <summary>
        /// Initializes a new instance of the <see cref="tfsKandidaten" />
        /// class.
        /// </summary>
        public tfsKandidaten() {
        }

        /// <summary>
        /// DispId -4 is the COM enumerator id, so COM clients can enumerate the list. C# foreach
        /// binds to this method by pattern.
        /// </summary>
        [System.Runtime.InteropServices.DispId(-4)]
        public System.Collections.IEnumerator GetEnumerator() {
            return this.KandidatCollection.GetEnumerator();
        }
        public tfsKandidat Add(tfsKandidat obj) {
            return this.KandidatCollection.Add(obj);
        }
        
        /// <summary>
        /// Indexer
        /// </summary>
        [System.Xml.Serialization.XmlIgnore()]
        public tfsKandidat this[int index] {
            // Read-only. An out-of-range index throws ArgumentOutOfRangeException from ArrayList.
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
            // Creates the list if needed and then empties it. MakeSchemaCompliant would afterwards
            // add one default candidate back.
            this.KandidatCollection.Clear();
        }
        
        /// <summary>
        /// Remove() method for Index
        /// </summary>
        public tfsKandidat Remove(int index) {
            // Finds the entry by position and removes the first equal entry. If the same object
            // sits at positions 1 and 3, Remove(3) returns it but removes position 1.
            tfsKandidat retObj = this.KandidatCollection[index];
            this.KandidatCollection.Remove(retObj);
            return retObj;
        }
        
        /// <summary>
        /// Remove() method for Object
        /// </summary>
        public void Remove(object obj) {
            // Binds to ArrayList.Remove(object). An item that is not in the list is ignored.
            this.KandidatCollection.Remove(obj);
        }
        
        /// <summary>
        /// Gets or sets the collection of child elements.
        /// </summary>
        [System.Xml.Serialization.XmlIgnore()]
        public tfsKandidatCollection KandidatCollection {
            // Every list member above goes through here, so the first call of any of them
            // allocates the collection.
            get {
                if ((this.__KandidatCollection == null)) {
                    this.__KandidatCollection = new tfsKandidatCollection();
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
            // written; otherwise each existing candidate is processed in order.
            if ((this.KandidatCollection.Count == 0)) {
                this.KandidatCollection.Add().MakeSchemaCompliant();
            }
            else {
                foreach (tfsKandidat t in this.KandidatCollection) {
                    t.MakeSchemaCompliant();
                }
            }
        }
        /// <summary>
        /// Static and separate from tfsKandidat's list; each class needs its own subscription.
        /// </summary>
        private static DepthFirstTraversalDelegate __DepthFirstTraversalEvent;
        
        /// <summary>
        /// DepthFirstTraversalEvent - fires for each node in a document's object model.
        /// </summary>
        public static event DepthFirstTraversalDelegate DepthFirstTraversalEvent {
            // Same compare-and-swap loop as in tfsKandidat.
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
            // The list node is reported before any candidate in it.
            if ((__DepthFirstTraversalEvent != null)) {
                __DepthFirstTraversalEvent(this, parent, context);
            }
            // A null field means no list exists and no candidates are visited. Each candidate
            // receives this list object as its parent.
            if ((this.__KandidatCollection != null)) {
                foreach (tfsKandidat t1 in this.__KandidatCollection) {
                    t1.DepthFirstTraversal(this, context);
                }
            }
        }
    }

    /// <summary>
    /// One model entry: a number kept as text and a single Ergebnisse child.
    /// </summary>
    [System.Serializable]
    [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.Xml.Serialization.XmlType(TypeName = "tfsPruefungsmodellEntry")]
    public class tfsPruefungsmodellEntry {
        
        /// <summary>
        /// xs:integer is carried in a string member, so numbers of any length pass through
        /// unchanged. Nothing in this class parses or checks the digits.
        /// </summary>
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Advanced)]
        [System.Xml.Serialization.XmlElement(ElementName="PrüfungsmodellNr", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified, DataType="integer")]
        public string __PrüfungsmodellNr;
        
        /// <summary>
        /// Null until Ergebnisse is read or an Ergebnisse element is deserialized.
        /// DepthFirstTraversal checks for null before descending.
        /// </summary>
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Advanced)]
        [System.Xml.Serialization.XmlElement(Type=typeof(tfsErgebnisse), ElementName="Ergebnisse", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
        public tfsErgebnisse __Ergebnisse;
        
        /// <summary>
        /// Initializes a new instance of the <see
        /// cref="tfsPruefungsmodellEntry" /> class.
        /// </summary>
        public tfsPruefungsmodellEntry() {
            // Set through the property so a new entry writes an empty PrüfungsmodellNr element
            // rather than omitting it.
            this.PrüfungsmodellNr = string.Empty;
        }
        
        /// <summary>
        /// Gets or sets the characters.
        /// </summary>
        [System.Xml.Serialization.XmlIgnore()]
        public string PrüfungsmodellNr {
            get {
                return this.__PrüfungsmodellNr;
            }
            set {
                this.__PrüfungsmodellNr = value;
            }
        }
        
        /// <summary>
        /// Gets or sets the child element.
        /// </summary>
        [System.Xml.Serialization.XmlIgnore()]
        public tfsErgebnisse Ergebnisse {
            // Lazy creation: reading this on an entry without the child stores a new, empty
            // tfsErgebnisse.
            get {
                if ((this.__Ergebnisse == null)) {
                    this.__Ergebnisse = new tfsErgebnisse();
                }
                return this.__Ergebnisse;
            }
            set {
                this.__Ergebnisse = value;
            }
        }
        
        /// <summary>
        /// MakeSchemaCompliant() - ensures all non-optional content
        /// is available.
        /// </summary>
        public void MakeSchemaCompliant() {
            // Creates Ergebnisse if it is missing and hands the rest of the work to its own
            // MakeSchemaCompliant.
            this.Ergebnisse.MakeSchemaCompliant();
        }
        /// <summary>
        /// Shared by every tfsPruefungsmodellEntry, not per instance.
        /// </summary>
        private static DepthFirstTraversalDelegate __DepthFirstTraversalEvent;
        
        /// <summary>
        /// DepthFirstTraversalEvent - fires for each node in a document's object model.
        /// </summary>
        public static event DepthFirstTraversalDelegate DepthFirstTraversalEvent {
            // Lock-free subscribe with retry, as in the classes above.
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
            // Lock-free unsubscribe; removing a handler that was never added has no effect.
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
            // The entry is reported before its Ergebnisse.
            if ((__DepthFirstTraversalEvent != null)) {
                __DepthFirstTraversalEvent(this, parent, context);
            }
            // Uses the field, so an entry without Ergebnisse is not given one by traversal.
            if ((this.__Ergebnisse != null)) {
                this.__Ergebnisse.DepthFirstTraversal(this, context);
            }
        }
    }

    /// <summary>
    /// Holds one reference each to a model entry and to Detailergebnisse, not lists. Each is
    /// written as a single element.
    /// </summary>
    [System.Serializable]
    [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.Xml.Serialization.XmlType(TypeName = "tfsPruefungsmodelle")]
    public class tfsPruefungsmodelle {
        
        /// <summary>
        /// Null until the property is read or the element is deserialized. The ü in the element
        /// name is part of the XML format.
        /// </summary>
        [System.Xml.Serialization.XmlElement(Type=typeof(tfsPruefungsmodellEntry), ElementName="PrüfungsmodellEntry", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Advanced)]
        public tfsPruefungsmodellEntry __PrüfungsmodellEntry;
        
        /// <summary>
        /// Null until Detailergebnisse is read or the element is deserialized, which
        /// DepthFirstTraversal checks.
        /// </summary>
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Advanced)]
        [System.Xml.Serialization.XmlElement(Type=typeof(tfsDetailergebnisse), ElementName="Detailergebnisse", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
        public tfsDetailergebnisse __Detailergebnisse;

        /// <summary>
        /// Initializes a new instance of the <see
        /// cref="tfsPruefungsmodelle" />
        /// class.
        /// </summary>
        public tfsPruefungsmodelle() {
        }

        /// <summary>
        /// Gets or sets the child element.
        /// </summary>
        [System.Xml.Serialization.XmlIgnore()]
        public tfsPruefungsmodellEntry PrüfungsmodellEntry {
            // Lazy creation: reading this on an instance without an entry stores a default
            // tfsPruefungsmodellEntry.
            get {
                if ((this.__PrüfungsmodellEntry == null)) {
                    this.__PrüfungsmodellEntry = new tfsPruefungsmodellEntry();
                }
                return this.__PrüfungsmodellEntry;
            }
            set {
                this.__PrüfungsmodellEntry = value;
            }
        }
        
        /// <summary>
        /// Gets or sets the child element.
        /// </summary>
        [System.Xml.Serialization.XmlIgnore()]
        public tfsDetailergebnisse Detailergebnisse {
            // Lazy creation: reading this stores an empty tfsDetailergebnisse if none is present.
            get {
                if ((this.__Detailergebnisse == null)) {
                    this.__Detailergebnisse = new tfsDetailergebnisse();
                }
                return this.__Detailergebnisse;
            }
            set {
                this.__Detailergebnisse = value;
            }
        }
        
        /// <summary>
        /// MakeSchemaCompliant() - ensures all non-optional content
        /// is available.
        /// </summary>
        public void MakeSchemaCompliant() {
            // Both children are created if missing, the entry first and then Detailergebnisse, and
            // each fills in its own required content.
            this.PrüfungsmodellEntry.MakeSchemaCompliant();
            this.Detailergebnisse.MakeSchemaCompliant();
        }
        /// <summary>
        /// Separate static handler list for this class.
        /// </summary>
        private static DepthFirstTraversalDelegate __DepthFirstTraversalEvent;
        
        /// <summary>
        /// DepthFirstTraversalEvent - fires for each node in a document's object model.
        /// </summary>
        public static event DepthFirstTraversalDelegate DepthFirstTraversalEvent {
            // Lock-free subscribe with retry under contention.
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
            // Lock-free unsubscribe with the same retry.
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
            // Reports this node before either child.
            if ((__DepthFirstTraversalEvent != null)) {
                __DepthFirstTraversalEvent(this, parent, context);
            }
            // Visits the entry and its subtree completely before Detailergebnisse, matching the
            // order of MakeSchemaCompliant.
            if ((this.__PrüfungsmodellEntry != null)) {
                this.__PrüfungsmodellEntry.DepthFirstTraversal(this, context);
            }
            // Reached even when the entry is null, so a missing entry does not stop
            // Detailergebnisse from being visited.
            if ((this.__Detailergebnisse != null)) {
                this.__Detailergebnisse.DepthFirstTraversal(this, context);
            }
        }
    }
}
