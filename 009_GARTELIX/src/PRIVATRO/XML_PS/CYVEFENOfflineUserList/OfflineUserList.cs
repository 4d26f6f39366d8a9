/*
 * Defines the root OfflineUserList document, the RolleCollection string list and the
 * tFSSerializedID attribute holder that Benutzer uses. Each list operation on OfflineUserList goes
 * through the BenutzerCollection getter, which creates the collection on first use. The underlying
 * field is what XmlSerializer writes as repeated Benutzer elements under a root element with no
 * namespace. MakeSchemaCompliant cascades from the root into each Benutzer. DepthFirstTraversal
 * visits the root, then each Benutzer in list order, and each Benutzer then visits its IDSER.
 */
namespace PRIVATRO.XML_PS.CYVEFENOfflineUserList {
    using System;
    using System.Xml;
    using System.Xml.Serialization;
    using System.ComponentModel;
    using System.Collections;
    
    /// <remarks/>
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="", ElementName="OfflineUserList", IsNullable=false)]
    public class OfflineUserList {
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(typeof(Benutzer), ElementName="Benutzer", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public BenutzerCollection __BenutzerCollection = null;
        
        /// <remarks/>
        [System.Runtime.InteropServices.DispId(-4)]
        public System.Collections.IEnumerator GetEnumerator() {
            // DispId -4 marks this as the COM enumerator, and in C# it lets foreach run over the
            // list directly. Reading through the getter may create an empty collection as a side
            // effect.
            return this.BenutzerCollection.GetEnumerator();
        }
        
        /// <remarks/>
        public Benutzer Add(Benutzer obj) {
            // Returns the same Benutzer it was given, so a caller can add and then fill it in one
            // expression.
            return this.BenutzerCollection.Add(obj);
        }
        
        /// <remarks/>
        [XmlIgnore()]
        public Benutzer this[int index] {
            get {
                // Read-only here; replacing an entry goes through BenutzerCollection. An
                // out-of-range index throws ArgumentOutOfRangeException.
                return this.BenutzerCollection[index];
            }
        }
        
        /// <remarks/>
        [XmlIgnore()]
        public int Count {
            get {
                return this.BenutzerCollection.Count;
            }
        }
        
        /// <remarks/>
        public void Clear() {
            this.BenutzerCollection.Clear();
        }
        
        /// <remarks/>
        public Benutzer Remove(int index) {
            // Looks the item up by index but removes it by value. Benutzer does not override
            // Equals, so the first reference to that same instance is removed. That is the entry
            // at index unless the same instance also sits earlier. An out-of-range index throws
            // before anything is removed.
            Benutzer obj = this.BenutzerCollection[index];
            this.BenutzerCollection.Remove(obj);
            return obj;
        }
        
        /// <remarks/>
        public void Remove(object obj) {
            // Binds to ArrayList.Remove(object); an object that is not in the list is ignored.
            this.BenutzerCollection.Remove(obj);
        }

        /// <remarks/>
        [XmlIgnore()]
        public BenutzerCollection BenutzerCollection {
            get {
                // Created on first read so every member above can assume a non-null list. The
                // setter may put in another collection, or null, which the next read replaces.
                if ((this.__BenutzerCollection ==null)) {
                    this.__BenutzerCollection = new BenutzerCollection();
                }
                return this.__BenutzerCollection;
            }
            set {
                this.__BenutzerCollection = value;
            }
        }
        
        /// <remarks/>
        /// <summary> Ensure that collections are not null and meet minimum cardinality </summary>
        public void MakeSchemaCompliant() {
            // An empty list gets one new Benutzer, made compliant at once, so the document then
            // has at least one Benutzer element. For example, an empty root ends with one Benutzer
            // that has an empty BPK, Aktiv false, a zeroed IDSER and one empty Rolle. Otherwise
            // each existing entry is completed and none is added.
            if ((this.BenutzerCollection.Count == 0)) {
                this.BenutzerCollection.Add().MakeSchemaCompliant();
            }
            else {
                foreach (Benutzer elem in this.BenutzerCollection) {
                    elem.MakeSchemaCompliant();
                }
            }
        }
        
        /// <remarks/>
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public static event DepthFirstTraversalDelegate DepthFirstTraversalEvent;
        
        /// <remarks/>
        public void DepthFirstTraversal(object parent, object context) {
            // Subscribers receive each OfflineUserList traversal. Their handler list is separate
            // from the Benutzer and tFSSerializedID events.
            if ((DepthFirstTraversalEvent != null)) {
                DepthFirstTraversalEvent(this, parent, context);
            }
            // Reads the field so that a list never created is skipped without being allocated.
            // Each Benutzer gets this root as its parent. A handler that adds or removes entries
            // during the loop makes the ArrayList enumerator throw InvalidOperationException.
            if ((this.__BenutzerCollection != null)) {
                foreach (Benutzer i in this.__BenutzerCollection) {
                    i.DepthFirstTraversal(this, context);
                }
            }
        }
    }
    
    /// <summary>
    ///  DefaultCollection
    /// </summary>
    /// <remarks/>
    [System.SerializableAttribute()]
    [EditorBrowsable(EditorBrowsableState.Advanced)]
    public class RolleCollection : System.Collections.ArrayList {
        
        /// <summary>
        ///  DefaultCollection.Constructor
        /// </summary>
        /// <remarks/>
        public RolleCollection() {
        }
        
        /// <remarks/>
        public string Add(string obj) {
            // Returns the string it was given, matching the Add style of the other typed lists.
            base.Add(obj);
            return obj;
        }
        
        /// <remarks/>
        public void Insert(int index, string obj) {
            base.Insert(index, obj);
        }
        
        /// <remarks/>
        public void Remove(string obj) {
            // ArrayList.Remove compares with Equals, and string compares by value. So Remove("A")
            // drops the first entry equal to "A", even if it is a different instance.
            base.Remove(obj);
        }
        
        /// <summary>
        ///  DefaultCollection Indexer
        /// </summary>
        /// <remarks/>
        public string this[int index] {
            get {
                // The cast gives null for a null entry and throws InvalidCastException for an
                // entry that is not a string.
                return ((string)(base[index]));
            }
            set {
                base[index] = value;
            }
        }
    }
    
    /// <remarks/>
    [System.SerializableAttribute()]
    [EditorBrowsable(EditorBrowsableState.Advanced)]
    [XmlType("tFSSerializedID")]
    public class tFSSerializedID {
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute(AttributeName="ID", Form=System.Xml.Schema.XmlSchemaForm.Unqualified, DataType="unsignedLong")]
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public ulong __ID = default(ulong);
        
        /// <remarks/>
        [XmlIgnore()]
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public bool __IDSpecified = false;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute(AttributeName="SN", Form=System.Xml.Schema.XmlSchemaForm.Unqualified, DataType="unsignedLong")]
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public ulong __SN = default(ulong);
        
        /// <remarks/>
        [XmlIgnore()]
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public bool __SNSpecified = false;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute(AttributeName="VERSION", Form=System.Xml.Schema.XmlSchemaForm.Unqualified, DataType="unsignedLong")]
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public ulong __VERSION = default(ulong);
        
        /// <remarks/>
        [XmlIgnore()]
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public bool __VERSIONSpecified = false;
        
        /// <summary>
        ///  DefaultCollection.Constructor
        /// </summary>
        /// <remarks/>
        public tFSSerializedID() {
            // All three flags start true, so ID, SN and VERSION are written as unqualified
            // attributes even while still 0. XmlSerializer omits an attribute only when its
            // __XSpecified field is false. The setters below also set the flags, and no code here
            // clears them.
            this.__IDSpecified = true;
            this.__SNSpecified = true;
            this.__VERSIONSpecified = true;
        }

        /// <remarks/>
        [XmlIgnore()]
        public ulong ID {
            get {
                return this.__ID;
            }
            set {
                this.__ID = value;
                this.__IDSpecified = true;
            }
        }
        
        /// <remarks/>
        [XmlIgnore()]
        public ulong SN {
            get {
                return this.__SN;
            }
            set {
                this.__SN = value;
                this.__SNSpecified = true;
            }
        }
        
        /// <remarks/>
        [XmlIgnore()]
        public ulong VERSION {
            get {
                return this.__VERSION;
            }
            set {
                this.__VERSION = value;
                this.__VERSIONSpecified = true;
            }
        }
        
        /// <remarks/>
        /// <summary> Ensure that collections are not null and meet minimum cardinality </summary>
        public void MakeSchemaCompliant() {
        }
        
        /// <remarks/>
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public static event DepthFirstTraversalDelegate DepthFirstTraversalEvent;
        
        /// <remarks/>
        public void DepthFirstTraversal(object parent, object context) {
            // A leaf in the traversal: it raises its own static event and has no children to
            // visit.
            if ((DepthFirstTraversalEvent != null)) {
                DepthFirstTraversalEvent(this, parent, context);
            }
        }
    }
}
