/*
 * Maps an XML document whose root element is Klassen onto object graphs that XmlSerializer reads
 * and writes. Klassen holds a list of KlassenEntries, and each KlassenEntries pairs a
 * KlassenEntryOld and a KlassenEntryNew (both wrapping a tFSKlasse) with an Aenderungsliste of
 * Feldname elements; MedienObjekte, PMKlassen and PruefungsmodellEntries follow the same pattern.
 * Each serialized child is stored in a public double-underscore field, and an XmlIgnore'd property
 * with the same base name creates that child on first read, so reading through a property never
 * returns null. List holders expose Add, Remove, Count, an indexer and GetEnumerator, and all of
 * them forward to one lazily built ArrayList-derived collection. DepthFirstTraversal walks the
 * graph parent before child through the raw fields and raises each class's static event, while
 * MakeSchemaCompliant walks it through the properties, filling in missing children and adding one
 * entry to each empty list.
 */
namespace GARTELIX.XML_FV.CYVEFENChangedQueryList
{
    using System;
    using System.Xml.Serialization;
    
    
    
    #pragma warning disable 1591

    /// <remarks/>
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlRootAttribute(ElementName="Klassen", IsNullable=false)]
    public class Klassen {
        
        /// <remarks/>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        [System.Xml.Serialization.XmlElementAttribute(Type=typeof(KlassenEntries), ElementName="KlassenEntries", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
        public KlassenEntriesCollection __KlassenEntriesCollection;

        /// <summary>
        /// DispId -4 is the COM enumerator dispatch id, so COM clients can iterate this object. The
        /// enumeration comes from the lazily created collection, so on a fresh instance it works
        /// and yields nothing.
        /// </summary>
        [System.Runtime.InteropServices.DispId(-4)]
        public  System.Collections.IEnumerator GetEnumerator() {
            return this.KlassenEntriesCollection.GetEnumerator();
        }

        
        /// <summary>
        /// Forwards to the typed collection's Add, which appends the entry and hands back the same
        /// object, so a caller can add an entry and fill it in one expression.
        /// </summary>
        public  KlassenEntries Add(KlassenEntries obj) {
            return this.KlassenEntriesCollection.Add(obj);
        }
    
        /// <summary>
        /// Read-only typed access by position; an index outside 0..Count-1 throws from the
        /// underlying ArrayList.
        /// </summary>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public KlassenEntries this[int index] {
            get {
                return this.KlassenEntriesCollection[index];
            }
        }
        
        /// <summary>
        /// Count reads through the lazy property, so even asking for the size of a fresh root sets
        /// the collection field.
        /// </summary>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public int Count {
            get {
                return this.KlassenEntriesCollection.Count;
            }
        }

        
        /// <summary>
        /// Empties the list but keeps the collection object, so the root still serializes, just
        /// with no KlassenEntries children.
        /// </summary>
        public  void Clear() {
            this.KlassenEntriesCollection.Clear();
        }
    
        
        /// <summary>
        /// The entry is fetched first so it can be returned; a bad index throws during that fetch,
        /// before the list changes.
        /// </summary>
        public  KlassenEntries Remove(int index) {
            KlassenEntries tmpObj = this.KlassenEntriesCollection[index];
            this.KlassenEntriesCollection.Remove(tmpObj);
            return tmpObj;
        }
        
        
        /// <summary>
        /// The cast selects ArrayList.Remove(object) instead of the collection's typed overload, so
        /// any object can be passed; an object that is not in the list leaves the list unchanged.
        /// </summary>
        public  void Remove(object obj) {
            ((System.Collections.ArrayList)(this.KlassenEntriesCollection)).Remove (obj);
        }
        
        /// <summary>
        /// All list access in this class goes through this getter, which creates an empty
        /// collection the first time it is read. Assigning null clears the field, and the next read
        /// creates a new empty list. It is XmlIgnore'd so the entries reach the XML only through
        /// the field's KlassenEntries element mapping.
        /// </summary>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public KlassenEntriesCollection KlassenEntriesCollection {
            get {
                if ((this.__KlassenEntriesCollection==null)) {
                    this.__KlassenEntriesCollection = new KlassenEntriesCollection();
                }
                return this.__KlassenEntriesCollection;
            }
            set {
                this.__KlassenEntriesCollection = value;
            }
        }
        
        #region Event Support
        
        /// <summary>
        /// Performs a <b>depth-first</b> traversal of the elements in this hierarchy
        /// and invokes a callback function on each of these elements.
        /// </summary>
        public static event DepthFirstTraversalDelegate DepthFirstTraversalEvent;

        /// <summary>
        /// Pre-order walk: the handler sees this node first with the given parent, then each child
        /// is visited with this node as its parent. The context is passed down unchanged.
        /// </summary>
        public void DepthFirstTraversal(object parent, object context)
        {
            // The event is static, so a handler attached here fires for every Klassen instance
            // that is walked, not for one document only.
            if (DepthFirstTraversalEvent != null)
                DepthFirstTraversalEvent(this, parent, context);

            // Reads the field rather than the property, so walking a document never creates a list
            // that was absent; a null list simply ends the walk here.
            if (this.__KlassenEntriesCollection != null)
                foreach(KlassenEntries obj in this.__KlassenEntriesCollection)
                    obj.DepthFirstTraversal(this, context);

        }
        #endregion
        
        
        /// <summary>
        /// Fills the tree so that every element it covers is present. Example: on an empty Klassen,
        /// one KlassenEntries is added; its MakeSchemaCompliant then creates its old entry, new
        /// entry and Aenderungsliste, and that Aenderungsliste in turn adds one Feldname.
        /// </summary>
        public void MakeSchemaCompliant() {
            if (this.KlassenEntriesCollection.Count == 0)
                this.KlassenEntriesCollection.Add().MakeSchemaCompliant();
            else foreach (KlassenEntries __KlassenEntries in this.KlassenEntriesCollection)
                    __KlassenEntries.MakeSchemaCompliant();
        }
    }

    /// <remarks/>
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(TypeName="KlassenEntries")]
    public class KlassenEntries {
        
        /// <remarks/>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        [System.Xml.Serialization.XmlElementAttribute(Type=typeof(KlassenEntryOld), ElementName="KlassenEntryOld", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
        public KlassenEntryOld __KlassenEntryOld;
        
        /// <remarks/>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        [System.Xml.Serialization.XmlElementAttribute(Type=typeof(KlassenEntryNew), ElementName="KlassenEntryNew", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
        public KlassenEntryNew __KlassenEntryNew;
        
        /// <remarks/>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        [System.Xml.Serialization.XmlElementAttribute(Type=typeof(KlassenEntriesAenderungsliste), ElementName="Aenderungsliste", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
        public KlassenEntriesAenderungsliste __Aenderungsliste;
        
        #region Event Support
        
        /// <summary>
        /// Performs a <b>depth-first</b> traversal of the elements in this hierarchy
        /// and invokes a callback function on each of these elements.
        /// </summary>
        public static event DepthFirstTraversalDelegate DepthFirstTraversalEvent;

        /// <summary>
        /// Visits this node first, then the old entry, the new entry and the Aenderungsliste in
        /// that order, which matches their declared element order; absent children are skipped.
        /// </summary>
        public void DepthFirstTraversal(object parent, object context)
        {
            // Handlers receive the node itself, whatever parent the caller passed in, and the
            // shared context object.
            if (DepthFirstTraversalEvent != null)
                DepthFirstTraversalEvent(this, parent, context);

            // The null checks on the raw fields keep the walk read-only; going through the
            // properties instead would create empty children and add them to later XML output.
            if (this.__KlassenEntryOld != null)
                this.__KlassenEntryOld.DepthFirstTraversal(this, context);
        
            if (this.__KlassenEntryNew != null)
                this.__KlassenEntryNew.DepthFirstTraversal(this, context);
        
            if (this.__Aenderungsliste != null)
                this.__Aenderungsliste.DepthFirstTraversal(this, context);
        
        }
        #endregion
        
        /// <summary>
        /// Reading this property has a side effect: when the field is null it stores a new
        /// KlassenEntryOld, which XmlSerializer will then write out as an element. Check the field
        /// instead when you only need to test whether the element is present.
        /// </summary>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public KlassenEntryOld KlassenEntryOld {
            get {
                if ((this.__KlassenEntryOld==null)) {
                    this.__KlassenEntryOld = new KlassenEntryOld();
                }
                return this.__KlassenEntryOld;
            }
            set {
                this.__KlassenEntryOld = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public KlassenEntryNew KlassenEntryNew {
            get {
                if ((this.__KlassenEntryNew==null)) {
                    this.__KlassenEntryNew = new KlassenEntryNew();
                }
                return this.__KlassenEntryNew;
            }
            set {
                this.__KlassenEntryNew = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public KlassenEntriesAenderungsliste Aenderungsliste {
            get {
                if ((this.__Aenderungsliste==null)) {
                    this.__Aenderungsliste = new KlassenEntriesAenderungsliste();
                }
                return this.__Aenderungsliste;
            }
            set {
                this.__Aenderungsliste = value;
            }
        }
        
        
        /// <summary>
        /// Uses the properties, so each of the three children is created if missing before it is
        /// made compliant; afterwards none of the three fields is null.
        /// </summary>
        public void MakeSchemaCompliant() {
            this.KlassenEntryOld.MakeSchemaCompliant();
            this.KlassenEntryNew.MakeSchemaCompliant();
            this.Aenderungsliste.MakeSchemaCompliant();
        }
    }
    
    /// <remarks/>
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(TypeName="KlassenEntriesAenderungsliste")]
    public class KlassenEntriesAenderungsliste {
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Type=typeof(FeldnameTypeKlasse), ElementName="Feldname", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public FeldnameTypeKlasseCollection __FeldnameCollection;

        /// <summary>
        /// The same enumerator forwarding as in Klassen, over the Feldname list, which is created
        /// empty on first use.
        /// </summary>
        [System.Runtime.InteropServices.DispId(-4)]
        public  System.Collections.IEnumerator GetEnumerator() {
            return FeldnameCollection.GetEnumerator();
        }

        
        /// <summary>
        /// Appends to the Feldname list and returns the same instance that was passed in.
        /// </summary>
        public  FeldnameTypeKlasse Add(FeldnameTypeKlasse obj) {
            return FeldnameCollection.Add(obj);
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public FeldnameTypeKlasse this[int index] {
            get {
                return FeldnameCollection[index];
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public int Count {
            get {
                return FeldnameCollection.Count;
            }
        }

        
        public  void Clear() {
            FeldnameCollection.Clear();
        }
    
        
        /// <summary>
        /// Returns the removed Feldname; an out-of-range index throws before anything is removed.
        /// </summary>
        public  FeldnameTypeKlasse Remove(int index) {
            FeldnameTypeKlasse tmpObj = FeldnameCollection[index];
            FeldnameCollection.Remove(tmpObj);
            return tmpObj;
        }
        
        
        /// <summary>
        /// Casting to ArrayList reaches the untyped Remove; an object that is not in the list is
        /// ignored.
        /// </summary>
        public  void Remove(object obj) {
            ((System.Collections.ArrayList)(FeldnameCollection)).Remove (obj);
        }
        
        /// <summary>
        /// Lazily created backing list for the Feldname elements; because of XmlIgnore, the field
        /// is the only path the serializer uses.
        /// </summary>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public FeldnameTypeKlasseCollection FeldnameCollection {
            get {
                if ((this.__FeldnameCollection==null)) {
                    this.__FeldnameCollection = new FeldnameTypeKlasseCollection();
                }
                return this.__FeldnameCollection;
            }
            set {
                this.__FeldnameCollection = value;
            }
        }
        
        #region Event Support
        
        /// <summary>
        /// Performs a <b>depth-first</b> traversal of the elements in this hierarchy
        /// and invokes a callback function on each of these elements.
        /// </summary>
        public static event DepthFirstTraversalDelegate DepthFirstTraversalEvent;

        /// <summary>
        /// Raises this class's own static event, then visits each Feldname with this list holder as
        /// the parent.
        /// </summary>
        public void DepthFirstTraversal(object parent, object context)
        {
            if (DepthFirstTraversalEvent != null)
                DepthFirstTraversalEvent(this, parent, context);

            // Iterating the field directly means an absent list produces no visits and is not
            // created.
            if (this.__FeldnameCollection != null)
                foreach(FeldnameTypeKlasse obj in this.__FeldnameCollection)
                    obj.DepthFirstTraversal(this, context);

        }
        #endregion
        
        
        /// <summary>
        /// An empty list gets exactly one new Feldname from the collection's parameterless Add,
        /// which is then made compliant in turn. A non-empty list only has its existing entries
        /// made compliant; nothing is added.
        /// </summary>
        public void MakeSchemaCompliant() {
            if (this.FeldnameCollection.Count == 0)
                this.FeldnameCollection.Add().MakeSchemaCompliant();
            else foreach (FeldnameTypeKlasse __Feldname in this.FeldnameCollection)
                    __Feldname.MakeSchemaCompliant();
        }
    }
    
    
    /// <remarks/>
    [System.SerializableAttribute()]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    public class KlassenEntriesCollection : System.Collections.ArrayList {
        
        /// <summary>
        /// A typed overload alongside ArrayList.Add(object); it returns the added entry rather than
        /// its index, and the wrapper Add methods pass that entry straight on.
        /// </summary>
        public  KlassenEntries Add(KlassenEntries obj) {
            base.Add(obj);
            return obj;
        }
        
        /// <summary>
        /// Creates a default KlassenEntries and appends it; Klassen.MakeSchemaCompliant relies on
        /// this to seed an empty list.
        /// </summary>
        public  KlassenEntries Add() {
            return this.Add(new KlassenEntries());
        }

        
        /// <summary>
        /// Typed insert; the index may equal Count to append, and any index outside 0..Count throws
        /// from ArrayList.
        /// </summary>
        public  void Insert(int index, KlassenEntries obj) {
            base.Insert (index, obj);
        }

        
        /// <summary>
        /// Removes the first element equal to obj under ArrayList's Equals comparison, which is
        /// reference equality here because KlassenEntries does not override Equals. If there is no
        /// match, the list stays as it was.
        /// </summary>
        public  void Remove(KlassenEntries obj) {
            base.Remove(obj);
        }
   
        /// <summary>
        /// Hides the object indexer with a typed one. The untyped ArrayList members are still
        /// reachable, so an element of another type stored through them makes this getter throw
        /// InvalidCastException.
        /// </summary>
        public new KlassenEntries this[int index] {
            get { return (KlassenEntries) base[index]; }
            set { base[index] = value; }
        }
    }
    
    /// <remarks/>
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(TypeName="KlassenEntryNew")]
    public class KlassenEntryNew {
        
        /// <remarks/>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        [System.Xml.Serialization.XmlElementAttribute(Type=typeof(tFSKlasse), ElementName="Klasse", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
        public tFSKlasse __Klasse;
        
        #region Event Support
        
        /// <summary>
        /// Performs a <b>depth-first</b> traversal of the elements in this hierarchy
        /// and invokes a callback function on each of these elements.
        /// </summary>
        public static event DepthFirstTraversalDelegate DepthFirstTraversalEvent;

        /// <summary>
        /// Raises the static KlassenEntryNew event, then visits the wrapped Klasse only if it
        /// exists.
        /// </summary>
        public void DepthFirstTraversal(object parent, object context)
        {
            if (DepthFirstTraversalEvent != null)
                DepthFirstTraversalEvent(this, parent, context);

            // The field is tested rather than the property, so walking an entry that has no Klasse
            // does not create one.
            if (this.__Klasse != null)
                this.__Klasse.DepthFirstTraversal(this, context);

        }
        #endregion
        
        /// <summary>
        /// Creates a tFSKlasse on first read and keeps it, so the Klasse element appears in later
        /// output even if nothing was ever set on it.
        /// </summary>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public tFSKlasse Klasse {
            get {
                if ((this.__Klasse==null)) {
                    this.__Klasse = new tFSKlasse();
                }
                return this.__Klasse;
            }
            set {
                this.__Klasse = value;
            }
        }
        
        
        /// <summary>
        /// Makes sure the Klasse child exists and leaves the rest of the work to
        /// tFSKlasse.MakeSchemaCompliant.
        /// </summary>
        public void MakeSchemaCompliant() {
            this.Klasse.MakeSchemaCompliant();
        }
    }
    
    /// <remarks/>
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(TypeName="KlassenEntryOld")]
    public class KlassenEntryOld {
        
        /// <remarks/>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        [System.Xml.Serialization.XmlElementAttribute(Type=typeof(tFSKlasse), ElementName="Klasse", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
        public tFSKlasse __Klasse;
        
        #region Event Support
        
        /// <summary>
        /// Performs a <b>depth-first</b> traversal of the elements in this hierarchy
        /// and invokes a callback function on each of these elements.
        /// </summary>
        public static event DepthFirstTraversalDelegate DepthFirstTraversalEvent;

        /// <summary>
        /// The same walk as in KlassenEntryNew, but raised through this class's own static event,
        /// so handlers attached to one of the two events do not fire for the other.
        /// </summary>
        public void DepthFirstTraversal(object parent, object context)
        {
            if (DepthFirstTraversalEvent != null)
                DepthFirstTraversalEvent(this, parent, context);

            if (this.__Klasse != null)
                this.__Klasse.DepthFirstTraversal(this, context);

        }
        #endregion
        
        /// <summary>
        /// Lazy getter for the old entry's Klasse; reading it on a parsed entry that had no Klasse
        /// element adds an empty one.
        /// </summary>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public tFSKlasse Klasse {
            get {
                if ((this.__Klasse==null)) {
                    this.__Klasse = new tFSKlasse();
                }
                return this.__Klasse;
            }
            set {
                this.__Klasse = value;
            }
        }
        
        
        /// <summary>
        /// Ensures there is a Klasse element under the old entry, then lets tFSKlasse finish the
        /// work.
        /// </summary>
        public void MakeSchemaCompliant() {
            this.Klasse.MakeSchemaCompliant();
        }
    }
    
    /// <remarks/>
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(TypeName="MedienObjekte")]
    public class MedienObjekte {
        
        /// <remarks/>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        [System.Xml.Serialization.XmlElementAttribute(Type=typeof(tFSMedienObjekt), ElementName="MedienObjekt", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
        public tFSMedienObjektCollection __MedienObjektCollection;

        /// <summary>
        /// Enumerates the MedienObjekt list, creating it empty on first use.
        /// </summary>
        [System.Runtime.InteropServices.DispId(-4)]
        public  System.Collections.IEnumerator GetEnumerator() {
            return MedienObjektCollection.GetEnumerator();
        }

        
        public  tFSMedienObjekt Add(tFSMedienObjekt obj) {
            return MedienObjektCollection.Add(obj);
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public tFSMedienObjekt this[int index] {
            get {
                return MedienObjektCollection[index];
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public int Count {
            get {
                return MedienObjektCollection.Count;
            }
        }

        
        public  void Clear() {
            MedienObjektCollection.Clear();
        }
    
        
        /// <summary>
        /// Fetches the entry and then removes it by value, returning the removed tFSMedienObjekt;
        /// an index outside 0..Count-1 throws before the removal.
        /// </summary>
        public  tFSMedienObjekt Remove(int index) {
            tFSMedienObjekt tmpObj = MedienObjektCollection[index];
            MedienObjektCollection.Remove(tmpObj);
            return tmpObj;
        }
        
        
        public  void Remove(object obj) {
            ((System.Collections.ArrayList)(MedienObjektCollection)).Remove (obj);
        }
        
        /// <summary>
        /// Lazy backing list for the MedienObjekt elements; reading Count or enumerating also goes
        /// through this getter and sets the field.
        /// </summary>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public tFSMedienObjektCollection MedienObjektCollection {
            get {
                if ((this.__MedienObjektCollection==null)) {
                    this.__MedienObjektCollection = new tFSMedienObjektCollection();
                }
                return this.__MedienObjektCollection;
            }
            set {
                this.__MedienObjektCollection = value;
            }
        }
        
        #region Event Support
        
        /// <summary>
        /// Performs a <b>depth-first</b> traversal of the elements in this hierarchy
        /// and invokes a callback function on each of these elements.
        /// </summary>
        public static event DepthFirstTraversalDelegate DepthFirstTraversalEvent;

        /// <summary>
        /// Each tFSMedienObjekt is visited with this holder as its parent, after the holder's own
        /// event has fired.
        /// </summary>
        public void DepthFirstTraversal(object parent, object context)
        {
            if (DepthFirstTraversalEvent != null)
                DepthFirstTraversalEvent(this, parent, context);

            // A null field means the element was absent, and the walk adds nothing for it.
            if (this.__MedienObjektCollection != null)
                foreach(tFSMedienObjekt obj in this.__MedienObjektCollection)
                    obj.DepthFirstTraversal(this, context);

        }
        #endregion
        
        
        /// <summary>
        /// One default tFSMedienObjekt is added only when the list is empty; otherwise the existing
        /// items are made compliant in place.
        /// </summary>
        public void MakeSchemaCompliant() {
            if (this.MedienObjektCollection.Count == 0)
                this.MedienObjektCollection.Add().MakeSchemaCompliant();
            else foreach (tFSMedienObjekt __MedienObjekt in this.MedienObjektCollection)
                    __MedienObjekt.MakeSchemaCompliant();
        }
    }
    
    
    /// <remarks/>
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(TypeName="PMKlassen")]
    public class PMKlassen {
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Type=typeof(tFSPMKlasse), ElementName="PMKlasse", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public tFSPMKlasseCollection __PMKlasseCollection;

        /// <summary>
        /// PMKlassen repeats the list-holder pattern for tFSPMKlasse elements; this enumerator
        /// serves both foreach and COM clients.
        /// </summary>
        [System.Runtime.InteropServices.DispId(-4)]
        public  System.Collections.IEnumerator GetEnumerator() {
            return PMKlasseCollection.GetEnumerator();
        }

        
        public  tFSPMKlasse Add(tFSPMKlasse obj) {
            return PMKlasseCollection.Add(obj);
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public tFSPMKlasse this[int index] {
            get {
                return PMKlasseCollection[index];
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public int Count {
            get {
                return PMKlasseCollection.Count;
            }
        }

        
        public  void Clear() {
            PMKlasseCollection.Clear();
        }
    
        
        /// <summary>
        /// Returns the removed tFSPMKlasse; the index must lie in 0..Count-1.
        /// </summary>
        public  tFSPMKlasse Remove(int index) {
            tFSPMKlasse tmpObj = PMKlasseCollection[index];
            PMKlasseCollection.Remove(tmpObj);
            return tmpObj;
        }
        
        
        public  void Remove(object obj) {
            ((System.Collections.ArrayList)(PMKlasseCollection)).Remove (obj);
        }
        
        /// <summary>
        /// Creates the PMKlasse list on first read; assigning it replaces the whole list at once.
        /// </summary>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public tFSPMKlasseCollection PMKlasseCollection {
            get {
                if ((this.__PMKlasseCollection==null)) {
                    this.__PMKlasseCollection = new tFSPMKlasseCollection();
                }
                return this.__PMKlasseCollection;
            }
            set {
                this.__PMKlasseCollection = value;
            }
        }
        
        #region Event Support
        
        /// <summary>
        /// Performs a <b>depth-first</b> traversal of the elements in this hierarchy
        /// and invokes a callback function on each of these elements.
        /// </summary>
        public static event DepthFirstTraversalDelegate DepthFirstTraversalEvent;

        /// <summary>
        /// Pre-order walk over the PMKlasse list, skipping the list entirely when the field is
        /// null.
        /// </summary>
        public void DepthFirstTraversal(object parent, object context)
        {
            if (DepthFirstTraversalEvent != null)
                DepthFirstTraversalEvent(this, parent, context);

            if (this.__PMKlasseCollection != null)
                foreach(tFSPMKlasse obj in this.__PMKlasseCollection)
                    obj.DepthFirstTraversal(this, context);

        }
        #endregion
        
        
        /// <summary>
        /// Example: a PMKlassen with two entries gets no new entry, only two compliance calls; a
        /// PMKlassen with none gains exactly one entry.
        /// </summary>
        public void MakeSchemaCompliant() {
            if (this.PMKlasseCollection.Count == 0)
                this.PMKlasseCollection.Add().MakeSchemaCompliant();
            else foreach (tFSPMKlasse __PMKlasse in this.PMKlasseCollection)
                    __PMKlasse.MakeSchemaCompliant();
        }
    }
    
    /// <remarks/>
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(TypeName="PruefungsmodellEntries")]
    public class PruefungsmodellEntries {
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Type=typeof(PruefungsmodellEntryOld), ElementName="PruefungsmodellEntryOld", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public PruefungsmodellEntryOld __PruefungsmodellEntryOld;
        
        /// <remarks/>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        [System.Xml.Serialization.XmlElementAttribute(Type=typeof(PruefungsmodellEntryNew), ElementName="PruefungsmodellEntryNew", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
        public PruefungsmodellEntryNew __PruefungsmodellEntryNew;
        
        /// <remarks/>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        [System.Xml.Serialization.XmlElementAttribute(Type=typeof(PruefungsmodellEntriesAenderungsliste), ElementName="Aenderungsliste", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
        public PruefungsmodellEntriesAenderungsliste __Aenderungsliste;
        
        #region Event Support
        
        /// <summary>
        /// Performs a <b>depth-first</b> traversal of the elements in this hierarchy
        /// and invokes a callback function on each of these elements.
        /// </summary>
        public static event DepthFirstTraversalDelegate DepthFirstTraversalEvent;

        /// <summary>
        /// Visits the old entry, the new entry and the Aenderungsliste after raising this node's
        /// static event; missing children are not created.
        /// </summary>
        public void DepthFirstTraversal(object parent, object context)
        {
            if (DepthFirstTraversalEvent != null)
                DepthFirstTraversalEvent(this, parent, context);

            // Uses the fields, matching the read-only walk in KlassenEntries.
            if (this.__PruefungsmodellEntryOld != null)
                this.__PruefungsmodellEntryOld.DepthFirstTraversal(this, context);
        
            if (this.__PruefungsmodellEntryNew != null)
                this.__PruefungsmodellEntryNew.DepthFirstTraversal(this, context);
        
            if (this.__Aenderungsliste != null)
                this.__Aenderungsliste.DepthFirstTraversal(this, context);
        
        }
        #endregion
        
        /// <summary>
        /// Lazy getter: reading it on a parsed document that lacked this element adds an empty one
        /// to any later serialization.
        /// </summary>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public PruefungsmodellEntryOld PruefungsmodellEntryOld {
            get {
                if ((this.__PruefungsmodellEntryOld==null)) {
                    this.__PruefungsmodellEntryOld = new PruefungsmodellEntryOld();
                }
                return this.__PruefungsmodellEntryOld;
            }
            set {
                this.__PruefungsmodellEntryOld = value;
            }
        }
        
        /// <summary>
        /// Creates the new entry on first read, with the same output effect as the old-entry getter
        /// above.
        /// </summary>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public PruefungsmodellEntryNew PruefungsmodellEntryNew {
            get {
                if ((this.__PruefungsmodellEntryNew==null)) {
                    this.__PruefungsmodellEntryNew = new PruefungsmodellEntryNew();
                }
                return this.__PruefungsmodellEntryNew;
            }
            set {
                this.__PruefungsmodellEntryNew = value;
            }
        }
        
        /// <summary>
        /// Creates a PruefungsmodellEntriesAenderungsliste when absent. It shares the
        /// Aenderungsliste element name with KlassenEntries but is a separate type.
        /// </summary>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public PruefungsmodellEntriesAenderungsliste Aenderungsliste {
            get {
                if ((this.__Aenderungsliste==null)) {
                    this.__Aenderungsliste = new PruefungsmodellEntriesAenderungsliste();
                }
                return this.__Aenderungsliste;
            }
            set {
                this.__Aenderungsliste = value;
            }
        }
        
        
        /// <summary>
        /// The same order as in KlassenEntries (old entry, new entry, Aenderungsliste), with each
        /// child created through its property before its own MakeSchemaCompliant call.
        /// </summary>
        public void MakeSchemaCompliant() {
            this.PruefungsmodellEntryOld.MakeSchemaCompliant();
            this.PruefungsmodellEntryNew.MakeSchemaCompliant();
            this.Aenderungsliste.MakeSchemaCompliant();
        }
    }
    #pragma warning restore 1591
}
