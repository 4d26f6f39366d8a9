namespace GARTELIX.XML_PS.CYVEFENExamResultList {
    using System.Collections;
    using System.ComponentModel;
    using System.Xml.Serialization;
    

    /// <summary>
    ///Represents strongly named IList instances.
    ///</summary>
    [EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
    [System.SerializableAttribute()]
    public class RichtigCollection : System.Collections.ArrayList {
        
        /// <summary>
        ///Initializes a new instance of RichtigCollection.
        ///</summary>
        public RichtigCollection() {
        }
        
        /// <summary>
        ///Appends the object to the end of the array.
        ///</summary>
        public bool Add(bool obj) {
            // Returns the value added, not the index that ArrayList.Add returns. This overload
            // hides the base method but does not override it, so code holding the list as
            // ArrayList or IList can still add items that are not bool.
            base.Add(obj);
            return obj;
        }
        
        /// <summary>
        ///Appends a instance of the type 'bool' to the end of the array.
        ///</summary>
        public bool Add() {
            // Appends false, the default value of bool.
            return this.Add(default(bool));
        }
        
        /// <summary>
        ///Inserts the object in the specified index of the array.
        ///</summary>
        public void Insert(int index, bool obj) {
            base.Insert(index, obj);
        }
        
        /// <summary>
        ///Removes the first occurrence of the specified object.
        ///</summary>
        public void Remove(bool obj) {
            base.Remove(obj);
        }
        
        /// <summary>
        ///Indexer, gets or sets the object at the specified index of the array.
        ///</summary>
        public new bool this[int index] {
            get {
                // Throws InvalidCastException if an item that is not a bool was put in through the
                // base ArrayList API.
                return ((bool)(base[index]));
            }
            set {
                base[index] = value;
            }
        }
    }
    
    /// <summary>
    /// One answered question, made of its running number LfdNr, the serialized ID in IDSER and the
    /// Richtig values in Antwort. The double-underscore fields carry the XML mapping. The
    /// properties of the same names are marked XmlIgnore and only wrap those fields.
    /// </summary>
    [EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(TypeName="tFSAntwort")]
    public class tFSAntwort {
        
        /// <summary>
        ///Gets or sets the value.
        ///</summary>
        [EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
        [XmlElement(ElementName="LfdNr", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified, DataType="unsignedLong")]
        public ulong __LfdNr;
        
        /// <summary>
        ///Gets or sets the flag specifying if the value is specified.
        ///</summary>
        [EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
        [XmlIgnoreAttribute()]
        public bool __LfdNrSpecified;
        
        /// <summary>
        ///Gets or sets the value.
        ///</summary>
        [EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
        [XmlElement(Type=typeof(tFSSerializedID), ElementName="IDSER", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
        public tFSSerializedID __IDSER;
        
        /// <summary>
        ///Gets or sets the value.
        ///</summary>
        [EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
        [XmlElement(Type=typeof(tFSRichtig), ElementName="Antwort", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
        public tFSRichtig __Antwort;
        
        /// <summary>
        ///DepthFirstTraversalEvent occurs when the object is traversed for schema compliance.
        ///</summary>
        public static event DepthFirstTraversalDelegate DepthFirstTraversalEvent;
        
        /// <summary>
        ///Initializes a new instance of tFSAntwort.
        ///</summary>
        public tFSAntwort() {
            // XmlSerializer pairs __LfdNr with this __LfdNrSpecified flag by name. Setting the
            // flag to true here means LfdNr is written even while it is 0.
            this.__LfdNrSpecified = true;
        }
        
        /// <summary>
        ///Accesses the internal instance.
        ///</summary>
        [XmlIgnoreAttribute()]
        public ulong LfdNr {
            get {
                return this.__LfdNr;
            }
            set {
                this.__LfdNr = value;
                // Assigning through the property always turns output of LfdNr back on, even if the
                // flag had been cleared.
                this.__LfdNrSpecified = true;
            }
        }
        
        /// <summary>
        ///Accesses the internal instance.
        ///</summary>
        [XmlIgnoreAttribute()]
        public tFSSerializedID IDSER {
            get {
                // Reading IDSER never returns null. A missing one is created and kept, so even a
                // plain read causes it to be written on the next serialization.
                if ((this.__IDSER == null)) {
                    this.__IDSER = new tFSSerializedID();
                }
                return this.__IDSER;
            }
            set {
                this.__IDSER = value;
            }
        }
        
        /// <summary>
        ///Accesses the internal instance.
        ///</summary>
        [XmlIgnoreAttribute()]
        public tFSRichtig Antwort {
            get {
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
        ///makes the object to comply with its schema.
        ///</summary>
        public void MakeSchemaCompliant() {
            // This goes through the properties, not the fields, so a missing IDSER or Antwort is
            // created first. After this call neither of them is null.
            this.IDSER.MakeSchemaCompliant();
            this.Antwort.MakeSchemaCompliant();
        }
        
        /// <summary>
        ///Called for each element in the tree to perform schema compliance.
        ///</summary>
        public void DepthFirstTraversal(object parent, object context) {
            // The event is static, so one handler sees every tFSAntwort in the process. It runs
            // for this node before its children, and each child receives this as its parent.
            if (tFSAntwort.DepthFirstTraversalEvent != null) {
                tFSAntwort.DepthFirstTraversalEvent(this, parent, context);
            }
            // The fields are used rather than the properties so that the traversal does not create
            // empty children. A null child and its subtree are skipped.
            if (__IDSER != null) {
                __IDSER.DepthFirstTraversal(this, context);
            }
            if (__Antwort != null) {
                __Antwort.DepthFirstTraversal(this, context);
            }
        }
    }
    
    /// <summary>
    ///Represents strongly named IList instances.
    ///</summary>
    [EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
    [System.SerializableAttribute()]
    public class tFSAntwortCollection : System.Collections.ArrayList {
        
        /// <summary>
        ///Initializes a new instance of tFSAntwortCollection.
        ///</summary>
        public tFSAntwortCollection() {
        }
        
        /// <summary>
        ///Appends the object to the end of the array.
        ///</summary>
        public tFSAntwort Add(tFSAntwort obj) {
            base.Add(obj);
            return obj;
        }
        
        /// <summary>
        ///Appends a instance of the type 'tFSAntwort' to the end of the array.
        ///</summary>
        public tFSAntwort Add() {
            // The new entry has LfdNr 0 with its Specified flag already true. Its IDSER and
            // Antwort are created only when first read.
            return this.Add(new tFSAntwort());
        }
        
        /// <summary>
        ///Inserts the object in the specified index of the array.
        ///</summary>
        public void Insert(int index, tFSAntwort obj) {
            base.Insert(index, obj);
        }
        
        /// <summary>
        ///Removes the first occurrence of the specified object.
        ///</summary>
        public void Remove(tFSAntwort obj) {
            base.Remove(obj);
        }
        
        /// <summary>
        ///Indexer, gets or sets the object at the specified index of the array.
        ///</summary>
        public new tFSAntwort this[int index] {
            get {
                // Throws InvalidCastException if an item of another type was added through the
                // base ArrayList API.
                return ((tFSAntwort)(base[index]));
            }
            set {
                base[index] = value;
            }
        }
    }
    
    /// <summary>
    /// Holds the Richtig values of one answer. The XmlElement attribute sits on a list field, so
    /// each value is written as its own Richtig element directly inside Antwort, with no wrapping
    /// list element.
    /// </summary>
    [EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(TypeName="tFSRichtig")]
    public class tFSRichtig {
        
        /// <summary>
        ///Gets or sets the value.
        ///</summary>
        [EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
        [XmlElement(Type=typeof(bool), ElementName="Richtig", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified, DataType="boolean")]
        public RichtigCollection __RichtigCollection;
        
        /// <summary>
        ///DepthFirstTraversalEvent occurs when the object is traversed for schema compliance.
        ///</summary>
        public static event DepthFirstTraversalDelegate DepthFirstTraversalEvent;
        
        /// <summary>
        ///Initializes a new instance of tFSRichtig.
        ///</summary>
        public tFSRichtig() {
        }
        
        /// <summary>
        ///Forwards a call to the internal RichtigCollection instance of type 'RichtigCollection'.
        ///</summary>
        [System.Runtime.InteropServices.DispIdAttribute(-4)]
        public System.Collections.IEnumerator GetEnumerator() {
            // DispId -4 marks this as the COM enumerator member. Enumerating creates the internal
            // list if it is missing.
            return this.RichtigCollection.GetEnumerator();
        }
        
        /// <summary>
        ///Forwards a call to the internal RichtigCollection instance of type 'RichtigCollection'.
        ///</summary>
        public bool Add(bool obj) {
            return this.RichtigCollection.Add(obj);
        }
        
        /// <summary>
        ///Accesses the internal RichtigCollection instance of type 'RichtigCollection'.
        ///</summary>
        [XmlIgnoreAttribute()]
        public bool this[int index] {
            get {
                return this.RichtigCollection[index];
            }
        }
        
        /// <summary>
        ///Accesses the internal RichtigCollection instance of type 'RichtigCollection'.
        ///</summary>
        [XmlIgnoreAttribute()]
        public int Count {
            get {
                return this.RichtigCollection.Count;
            }
        }
        
        /// <summary>
        ///Forwards a call to the internal RichtigCollection instance of type 'RichtigCollection'.
        ///</summary>
        public void Clear() {
            this.RichtigCollection.Clear();
        }
        
        /// <summary>
        ///Forwards a call to the internal RichtigCollection instance of type 'RichtigCollection'.
        ///</summary>
        public bool Remove(int index) {
            // Throws ArgumentOutOfRangeException for an index outside 0 to Count - 1.
            bool value = this.RichtigCollection[index];
            this.RichtigCollection.RemoveAt(index);
            return value;
        }
        
        /// <summary>
        ///Forwards a call to the internal RichtigCollection instance of type 'RichtigCollection'.
        ///</summary>
        public void Remove(object obj) {
            this.RichtigCollection.Remove(obj);
        }
        
        /// <summary>
        ///Accesses the internal instance.
        ///</summary>
        [XmlIgnoreAttribute()]
        public RichtigCollection RichtigCollection {
            get {
                // Reading the property creates and keeps an empty list, so callers never see null.
                // Until then the field stays null, and a null field writes no Richtig elements.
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
        ///makes the object to comply with its schema.
        ///</summary>
        public void MakeSchemaCompliant() {
            // An empty list gains a single false value, so Antwort holds at least one Richtig
            // child. Existing values are left unchanged.
            if ((this.RichtigCollection.Count == 0)) {
                this.RichtigCollection.Add();
            }
        }
        
        /// <summary>
        ///Called for each element in the tree to perform schema compliance.
        ///</summary>
        public void DepthFirstTraversal(object parent, object context) {
            if (tFSRichtig.DepthFirstTraversalEvent != null) {
                tFSRichtig.DepthFirstTraversalEvent(this, parent, context);
            }
        }
    }
    
    /// <summary>
    /// Holds ID, SN and VERSION. They are written as unqualified XML attributes of IDSER rather
    /// than as child elements.
    /// </summary>
    [EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(TypeName="tFSSerializedID")]
    public class tFSSerializedID {
        
        /// <summary>
        ///Gets or sets the value.
        ///</summary>
        [EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
        [XmlAttribute(AttributeName="ID", Form=System.Xml.Schema.XmlSchemaForm.Unqualified, DataType="unsignedLong")]
        public ulong __ID;
        
        /// <summary>
        ///Gets or sets the flag specifying if the value is specified.
        ///</summary>
        [EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
        [XmlIgnoreAttribute()]
        public bool __IDSpecified;
        
        /// <summary>
        ///Gets or sets the value.
        ///</summary>
        [EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
        [XmlAttribute(AttributeName="SN", Form=System.Xml.Schema.XmlSchemaForm.Unqualified, DataType="unsignedLong")]
        public ulong __SN;
        
        /// <summary>
        ///Gets or sets the flag specifying if the value is specified.
        ///</summary>
        [EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
        [XmlIgnoreAttribute()]
        public bool __SNSpecified;
        
        /// <summary>
        ///Gets or sets the value.
        ///</summary>
        [EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
        [XmlAttribute(AttributeName="VERSION", Form=System.Xml.Schema.XmlSchemaForm.Unqualified, DataType="unsignedLong")]
        public ulong __VERSION;
        
        /// <summary>
        ///Gets or sets the flag specifying if the value is specified.
        ///</summary>
        [EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
        [XmlIgnoreAttribute()]
        public bool __VERSIONSpecified;
        
        /// <summary>
        ///DepthFirstTraversalEvent occurs when the object is traversed for schema compliance.
        ///</summary>
        public static event DepthFirstTraversalDelegate DepthFirstTraversalEvent;
        
        /// <summary>
        ///Initializes a new instance of tFSSerializedID.
        ///</summary>
        public tFSSerializedID() {
            // All three attributes are written even when they are 0. If a flag is cleared,
            // XmlSerializer leaves the matching attribute out; assigning through the property sets
            // the flag again.
            this.__IDSpecified = true;
            this.__SNSpecified = true;
            this.__VERSIONSpecified = true;
        }
        
        /// <summary>
        ///Accesses the internal instance.
        ///</summary>
        [XmlIgnoreAttribute()]
        public ulong ID {
            get {
                return this.__ID;
            }
            set {
                this.__ID = value;
                this.__IDSpecified = true;
            }
        }
        
        /// <summary>
        ///Accesses the internal instance.
        ///</summary>
        [XmlIgnoreAttribute()]
        public ulong SN {
            get {
                return this.__SN;
            }
            set {
                this.__SN = value;
                this.__SNSpecified = true;
            }
        }
        
        /// <summary>
        ///Accesses the internal instance.
        ///</summary>
        [XmlIgnoreAttribute()]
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
        ///makes the object to comply with its schema.
        ///</summary>
        public void MakeSchemaCompliant() {
        }
        
        /// <summary>
        ///Called for each element in the tree to perform schema compliance.
        ///</summary>
        public void DepthFirstTraversal(object parent, object context) {
            if (tFSSerializedID.DepthFirstTraversalEvent != null) {
                tFSSerializedID.DepthFirstTraversalEvent(this, parent, context);
            }
        }
    }
    
    /// <summary>
    ///Represents strongly named delegate instances.
    ///</summary>
    [EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
    [System.SerializableAttribute()]
    public delegate void DepthFirstTraversalDelegate(object sender, object parent, object context);
    
    /// <summary>
    /// The answer list of an exam result. Each tFSAntwort is written as a FragenAntwort element
    /// directly inside Antworten, with no wrapping list element.
    /// </summary>
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(TypeName="Antworten")]
    public class Antworten {
        
        /// <summary>
        ///Gets or sets the value.
        ///</summary>
        [EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
        [XmlElement(Type=typeof(tFSAntwort), ElementName="FragenAntwort", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
        public tFSAntwortCollection __FragenAntwortCollection;
        
        /// <summary>
        ///DepthFirstTraversalEvent occurs when the object is traversed for schema compliance.
        ///</summary>
        public static event DepthFirstTraversalDelegate DepthFirstTraversalEvent;
        
        /// <summary>
        ///Initializes a new instance of Antworten.
        ///</summary>
        public Antworten() {
        }
        
        /// <summary>
        ///Forwards a call to the internal FragenAntwortCollection instance of type 'tFSAntwortCollection'.
        ///</summary>
        [System.Runtime.InteropServices.DispIdAttribute(-4)]
        public System.Collections.IEnumerator GetEnumerator() {
            return this.FragenAntwortCollection.GetEnumerator();
        }
        
        /// <summary>
        ///Forwards a call to the internal FragenAntwortCollection instance of type 'tFSAntwortCollection'.
        ///</summary>
        public tFSAntwort Add(tFSAntwort obj) {
            return this.FragenAntwortCollection.Add(obj);
        }
        
        /// <summary>
        ///Accesses the internal FragenAntwortCollection instance of type 'tFSAntwortCollection'.
        ///</summary>
        [XmlIgnoreAttribute()]
        public tFSAntwort this[int index] {
            get {
                return this.FragenAntwortCollection[index];
            }
        }
        
        /// <summary>
        ///Accesses the internal FragenAntwortCollection instance of type 'tFSAntwortCollection'.
        ///</summary>
        [XmlIgnoreAttribute()]
        public int Count {
            get {
                return this.FragenAntwortCollection.Count;
            }
        }
        
        /// <summary>
        ///Forwards a call to the internal FragenAntwortCollection instance of type 'tFSAntwortCollection'.
        ///</summary>
        public void Clear() {
            this.FragenAntwortCollection.Clear();
        }
        
        /// <summary>
        ///Forwards a call to the internal FragenAntwortCollection instance of type 'tFSAntwortCollection'.
        ///</summary>
        public tFSAntwort Remove(int index) {
            // Throws ArgumentOutOfRangeException for an index outside 0 to Count - 1.
            // ArrayList.Remove then removes the first entry that holds this same instance, since
            // tFSAntwort keeps reference equality.
            tFSAntwort value = this.FragenAntwortCollection[index];
            this.FragenAntwortCollection.Remove(value);
            return value;
        }
        
        /// <summary>
        ///Forwards a call to the internal FragenAntwortCollection instance of type 'tFSAntwortCollection'.
        ///</summary>
        public void Remove(object obj) {
            this.FragenAntwortCollection.Remove(obj);
        }
        
        /// <summary>
        ///Accesses the internal instance.
        ///</summary>
        [XmlIgnoreAttribute()]
        public tFSAntwortCollection FragenAntwortCollection {
            get {
                // Reading the property creates and keeps an empty list. A null field writes no
                // FragenAntwort elements.
                if ((this.__FragenAntwortCollection == null)) {
                    this.__FragenAntwortCollection = new tFSAntwortCollection();
                }
                return this.__FragenAntwortCollection;
            }
            set {
                this.__FragenAntwortCollection = value;
            }
        }
        
        /// <summary>
        ///makes the object to comply with its schema.
        ///</summary>
        public void MakeSchemaCompliant() {
            // Existing entries are completed first, so each one ends up with an IDSER and an
            // Antwort holding at least one Richtig value. Adding happens only after the loop,
            // because changing an ArrayList while enumerating it throws InvalidOperationException.
            foreach (tFSAntwort __tFSAntwortCollectionItem in FragenAntwortCollection) {
                __tFSAntwortCollectionItem.MakeSchemaCompliant();
            }
            // An empty list gains one filler entry, so at least one FragenAntwort is written. The
            // filler has LfdNr 0, an IDSER of zeros and a single false Richtig.
            if ((this.FragenAntwortCollection.Count == 0)) {
                this.FragenAntwortCollection.Add().MakeSchemaCompliant();
            }
        }
        
        /// <summary>
        ///Called for each element in the tree to perform schema compliance.
        ///</summary>
        public void DepthFirstTraversal(object parent, object context) {
            if (Antworten.DepthFirstTraversalEvent != null) {
                Antworten.DepthFirstTraversalEvent(this, parent, context);
            }
            if (__FragenAntwortCollection != null) {
                // The field is enumerated directly, so a null list is skipped rather than created.
                foreach (tFSAntwort __tFSAntwortCollectionItem in __FragenAntwortCollection) {
                    __tFSAntwortCollectionItem.DepthFirstTraversal(this, context);
                }
            }
        }
    }
    
    /// <summary>
    /// Root element of the exam result file. XmlSerializer reads and writes the double-underscore
    /// fields. It ignores the properties of the same names, which only wrap those fields.
    /// </summary>
    [System.SerializableAttribute()]
    [XmlRootAttribute(ElementName="ExamResultList", IsNullable=false)]
    public class ExamResultList {
        
        /// <summary>
        ///Gets or sets the value.
        ///</summary>
        [EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
        [XmlElement(Type=typeof(Antworten), ElementName="Antworten", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
        public Antworten __Antworten;
        
        /// <summary>
        ///Gets or sets the value.
        ///</summary>
        [EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
        [XmlElement(ElementName="AntragsNummer", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified, DataType="string")]
        public string __AntragsNummer;
        
        /// <summary>
        ///Gets or sets the value.
        ///</summary>
        [EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
        [XmlElement(ElementName="Termin", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified, DataType="date")]
        public System.DateTime __Termin;
        
        /// <summary>
        ///Gets or sets the flag specifying if the value is specified.
        ///</summary>
        [EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
        [XmlIgnoreAttribute()]
        public bool __TerminSpecified;
        
        /// <summary>
        ///Gets or sets the value.
        ///</summary>
        [EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
        [XmlElement(ElementName="SprachenId", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified, DataType="long")]
        public long __SprachenId;
        
        /// <summary>
        ///Gets or sets the flag specifying if the value is specified.
        ///</summary>
        [EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
        [XmlIgnoreAttribute()]
        public bool __SprachenIdSpecified;
        
        /// <summary>
        ///Gets or sets the value.
        ///</summary>
        [EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
        [XmlElement(ElementName="Geschlecht", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified, DataType="string")]
        public string __Geschlecht;
        
        /// <summary>
        ///Gets or sets the value.
        ///</summary>
        [EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
        [XmlElement(ElementName="Alter", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified, DataType="unsignedLong")]
        public ulong __Alter;
        
        /// <summary>
        ///Gets or sets the flag specifying if the value is specified.
        ///</summary>
        [EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
        [XmlIgnoreAttribute()]
        public bool __AlterSpecified;
        
        /// <summary>
        ///Gets or sets the value.
        ///</summary>
        [EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
        [XmlElement(ElementName="Klasse", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified, DataType="string")]
        public string __Klasse;
        
        /// <summary>
        ///Gets or sets the value.
        ///</summary>
        [EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
        [XmlElement(ElementName="ModellId", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified, DataType="long")]
        public long __ModellId;
        
        /// <summary>
        ///Gets or sets the flag specifying if the value is specified.
        ///</summary>
        [EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
        [XmlIgnoreAttribute()]
        public bool __ModellIdSpecified;
        
        /// <summary>
        ///Gets or sets the value.
        ///</summary>
        [EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
        [XmlElement(ElementName="Teilsystemkennung", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified, DataType="string")]
        public string __Teilsystemkennung;
        
        /// <summary>
        ///Gets or sets the value.
        ///</summary>
        [EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
        [XmlElement(ElementName="Teilsystemkennung_PPC", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified, DataType="string")]
        public string __Teilsystemkennung_PPC;
        
        /// <summary>
        ///Gets or sets the value.
        ///</summary>
        [EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
        [XmlElement(ElementName="BundeslandID", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified, DataType="int")]
        public int __BundeslandID;
        
        /// <summary>
        ///Gets or sets the flag specifying if the value is specified.
        ///</summary>
        [EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
        [XmlIgnoreAttribute()]
        public bool __BundeslandIDSpecified;
        
        /// <summary>
        ///Gets or sets the value.
        ///</summary>
        [EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
        [XmlElement(ElementName="PruefungsTyp", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified, DataType="int")]
        public int __PruefungsTyp;
        
        /// <summary>
        ///Gets or sets the flag specifying if the value is specified.
        ///</summary>
        [EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
        [XmlIgnoreAttribute()]
        public bool __PruefungsTypSpecified;
        
        /// <summary>
        ///Gets or sets the value.
        ///</summary>
        [EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
        [XmlElement(ElementName="Bestanden", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified, DataType="int")]
        public int __Bestanden;
        
        /// <summary>
        ///Gets or sets the flag specifying if the value is specified.
        ///</summary>
        [EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
        [XmlIgnoreAttribute()]
        public bool __BestandenSpecified;
        
        /// <summary>
        ///Gets or sets the value.
        ///</summary>
        [EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
        [XmlElement(ElementName="SignaturBekannt", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified, DataType="boolean")]
        public bool __SignaturBekannt;
        
        /// <summary>
        ///Gets or sets the flag specifying if the value is specified.
        ///</summary>
        [EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
        [XmlIgnoreAttribute()]
        public bool __SignaturBekanntSpecified;
        
        /// <summary>
        ///Gets or sets the value.
        ///</summary>
        [EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
        [XmlElement(ElementName="SignaturFingerprint", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified, DataType="string")]
        public string __SignaturFingerprint;
        
        /// <summary>
        ///DepthFirstTraversalEvent occurs when the object is traversed for schema compliance.
        ///</summary>
        public static event DepthFirstTraversalDelegate DepthFirstTraversalEvent;
        
        /// <summary>
        ///Initializes a new instance of ExamResultList.
        ///</summary>
        public ExamResultList() {
            // Strings are set to empty rather than left null. XmlSerializer leaves out an element
            // whose string is null, but writes an empty string as an empty element.
            // Teilsystemkennung_PPC is not set here, so it stays null and is left out until
            // assigned.
            this.AntragsNummer = string.Empty;
            // This goes through the setter, so __TerminSpecified becomes true and a fresh object
            // always writes Termin. With DataType "date", only the day of DateTime.Now is written
            // and the time of day is dropped.
            this.Termin = System.DateTime.Now;
            // The numeric and bool members keep their default of 0 or false. Each Specified flag
            // is still set to true, so those elements are written even before a value is assigned.
            this.__SprachenIdSpecified = true;
            this.Geschlecht = string.Empty;
            this.__AlterSpecified = true;
            this.Klasse = string.Empty;
            this.__ModellIdSpecified = true;
            this.Teilsystemkennung = string.Empty;
            this.__BundeslandIDSpecified = true;
            this.__PruefungsTypSpecified = true;
            this.__BestandenSpecified = true;
            this.__SignaturBekanntSpecified = true;
            this.SignaturFingerprint = string.Empty;
        }
        
        /// <summary>
        ///Accesses the internal instance.
        ///</summary>
        [XmlIgnoreAttribute()]
        public Antworten Antworten {
            get {
                // A missing Antworten is created and kept on first read, so it is written from
                // then on.
                if ((this.__Antworten == null)) {
                    this.__Antworten = new Antworten();
                }
                return this.__Antworten;
            }
            set {
                this.__Antworten = value;
            }
        }
        
        /// <summary>
        ///Accesses the internal instance.
        ///</summary>
        [XmlIgnoreAttribute()]
        public string AntragsNummer {
            get {
                return this.__AntragsNummer;
            }
            set {
                this.__AntragsNummer = value;
            }
        }
        
        /// <summary>
        ///Accesses the internal instance.
        ///</summary>
        [XmlIgnoreAttribute()]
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
        ///Accesses the internal instance.
        ///</summary>
        [XmlIgnoreAttribute()]
        public System.DateTime TerminUtc {
            // Converts the stored value to UTC on read. ToUniversalTime treats a value whose Kind
            // is Unspecified as local time. Because Termin is written as xsd:date, only the local
            // calendar day survives serialization.
            get {
                return this.__Termin.ToUniversalTime();
            }
            set {
                // The value is stored as local time, and only its date part is written. Example:
                // 23:30 UTC set in a UTC+2 zone becomes 01:30 local, so the written date is the
                // next day. ToLocalTime treats a value whose Kind is Unspecified as UTC.
                this.__Termin = value.ToLocalTime();
                this.__TerminSpecified = true;
            }
        }
        
        /// <summary>
        ///Accesses the internal instance.
        ///</summary>
        [XmlIgnoreAttribute()]
        public long SprachenId {
            get {
                return this.__SprachenId;
            }
            set {
                this.__SprachenId = value;
                this.__SprachenIdSpecified = true;
            }
        }
        
        /// <summary>
        ///Accesses the internal instance.
        ///</summary>
        [XmlIgnoreAttribute()]
        public string Geschlecht {
            get {
                return this.__Geschlecht;
            }
            set {
                this.__Geschlecht = value;
            }
        }
        
        /// <summary>
        ///Accesses the internal instance.
        ///</summary>
        [XmlIgnoreAttribute()]
        public ulong Alter {
            get {
                return this.__Alter;
            }
            set {
                this.__Alter = value;
                this.__AlterSpecified = true;
            }
        }
        
        /// <summary>
        ///Accesses the internal instance.
        ///</summary>
        [XmlIgnoreAttribute()]
        public string Klasse {
            get {
                return this.__Klasse;
            }
            set {
                this.__Klasse = value;
            }
        }
        
        /// <summary>
        ///Accesses the internal instance.
        ///</summary>
        [XmlIgnoreAttribute()]
        public long ModellId {
            get {
                return this.__ModellId;
            }
            set {
                this.__ModellId = value;
                this.__ModellIdSpecified = true;
            }
        }
        
        /// <summary>
        ///Accesses the internal instance.
        ///</summary>
        [XmlIgnoreAttribute()]
        public string Teilsystemkennung {
            get {
                return this.__Teilsystemkennung;
            }
            set {
                this.__Teilsystemkennung = value;
            }
        }
        
        /// <summary>
        ///Accesses the internal instance.
        ///</summary>
        [XmlIgnoreAttribute()]
        public string Teilsystemkennung_PPC {
            get {
                return this.__Teilsystemkennung_PPC;
            }
            set {
                this.__Teilsystemkennung_PPC = value;
            }
        }
        
        /// <summary>
        ///Accesses the internal instance.
        ///</summary>
        [XmlIgnoreAttribute()]
        public int BundeslandID {
            get {
                return this.__BundeslandID;
            }
            set {
                this.__BundeslandID = value;
                this.__BundeslandIDSpecified = true;
            }
        }
        
        /// <summary>
        ///Accesses the internal instance.
        ///</summary>
        [XmlIgnoreAttribute()]
        public int PruefungsTyp {
            get {
                return this.__PruefungsTyp;
            }
            set {
                this.__PruefungsTyp = value;
                this.__PruefungsTypSpecified = true;
            }
        }
        
        /// <summary>
        ///Accesses the internal instance.
        ///</summary>
        [XmlIgnoreAttribute()]
        public int Bestanden {
            get {
                return this.__Bestanden;
            }
            set {
                this.__Bestanden = value;
                this.__BestandenSpecified = true;
            }
        }
        
        /// <summary>
        ///Accesses the internal instance.
        ///</summary>
        [XmlIgnoreAttribute()]
        public bool SignaturBekannt {
            get {
                return this.__SignaturBekannt;
            }
            set {
                this.__SignaturBekannt = value;
                this.__SignaturBekanntSpecified = true;
            }
        }
        
        /// <summary>
        ///Accesses the internal instance.
        ///</summary>
        [XmlIgnoreAttribute()]
        public string SignaturFingerprint {
            get {
                return this.__SignaturFingerprint;
            }
            set {
                this.__SignaturFingerprint = value;
            }
        }
        
        /// <summary>
        ///makes the object to comply with its schema.
        ///</summary>
        public void MakeSchemaCompliant() {
        }
        
        /// <summary>
        ///Called for each element in the tree to perform schema compliance.
        ///</summary>
        public void DepthFirstTraversal(object parent, object context) {
            // The event is static, so one handler receives every ExamResultList traversed in the
            // process. It fires before Antworten is visited.
            if (ExamResultList.DepthFirstTraversalEvent != null) {
                ExamResultList.DepthFirstTraversalEvent(this, parent, context);
            }
            // The traversal descends only into Antworten. The scalar fields raise no events.
            if (__Antworten != null) {
                __Antworten.DepthFirstTraversal(this, context);
            }
        }
    }
}
