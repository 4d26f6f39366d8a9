/*
 * Maps the VersionList XML root and its tFSVersion entries for XmlSerializer, in the same shape as
 * UpdateList and Update. Public underscore fields carry the XML names, ignored properties wrap
 * them, and a typed ArrayList subclass holds the entries. VersionList forwards its list operations
 * to a lazily created tFSVersionCollection, fills an empty list with one default entry in
 * MakeSchemaCompliant, and visits the root and then each entry in DepthFirstTraversal. Each class
 * has its own static traversal event, so a handler on one never fires for the other.
 */
namespace GARTELIX.XML_PS.CYVEFENVersionList {
    using System.Xml.Serialization;
    
    [System.Xml.Serialization.XmlRootAttribute(ElementName="VersionList", IsNullable=false)]
    [System.SerializableAttribute()]
    public class VersionList {
        
        /// <summary>
        /// Each entry is written as a Version element directly under the root, although its XML
        /// type is tFSVersion; a null field writes no Version elements.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Type=typeof(tFSVersion), ElementName="Version", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public tFSVersionCollection __VersionCollection;
        
        public VersionList() {
        }
        
        /// <summary>
        /// DispId -4 marks this as the COM enumerator, and it also lets foreach walk a VersionList.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(-4)]
        public System.Collections.IEnumerator GetEnumerator() {
            return this.VersionCollection.GetEnumerator();
        }
        
        public tFSVersion Add(tFSVersion obj) {
            return this.VersionCollection.Add(obj);
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public tFSVersion this[int index] {
            get {
                return this.VersionCollection[index];
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public int Count {
            get {
                return this.VersionCollection.Count;
            }
        }
        
        public void Clear() {
            this.VersionCollection.Clear();
        }
        
        /// <summary>
        /// The item is looked up first, so a bad index throws ArgumentOutOfRangeException with the
        /// list unchanged. Removal then goes by equality and takes the first occurrence if the same
        /// instance was added more than once.
        /// </summary>
        public tFSVersion Remove(int index) {
            tFSVersion obj = this.VersionCollection[index];
            this.VersionCollection.Remove(obj);
            return obj;
        }
        
        /// <summary>
        /// Binds to ArrayList.Remove(object) because obj is typed object, and it ignores items that
        /// are not in the list.
        /// </summary>
        public void Remove(object obj) {
            this.VersionCollection.Remove(obj);
        }
        
        /// <summary>
        /// Creates the collection on first read, so calls through this class never meet null, while
        /// __VersionCollection stays null until one of them runs.
        /// </summary>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public tFSVersionCollection VersionCollection {
            get {
                if ((this.__VersionCollection == null)) {
                    this.__VersionCollection = new tFSVersionCollection();
                }
                return this.__VersionCollection;
            }
            set {
                this.__VersionCollection = value;
            }
        }
        
        /// <summary>
        /// With no entries, it adds one tFSVersion whose strings are empty and whose BundeslandId
        /// is 0 and marked specified; when entries exist, it visits each one and adds none.
        /// </summary>
        public void MakeSchemaCompliant() {
            if ((this.VersionCollection.Count == 0)) {
                this.VersionCollection.Add().MakeSchemaCompliant();
                return;
            }
            foreach (tFSVersion __OBJ in this.VersionCollection) {
                __OBJ.MakeSchemaCompliant();
            }
        }
        
        public static event DepthFirstTraversalDelegate DepthFirstTraversalEvent;
        
        /// <summary>
        /// The list's own handler fires first; then each entry is raised with this list as its
        /// parent and the same context.
        /// </summary>
        public void DepthFirstTraversal(object parent, object context) {
            if ((VersionList.DepthFirstTraversalEvent != null)) {
                VersionList.DepthFirstTraversalEvent(this, parent, context);
            }
            if ((this.__VersionCollection != null)) {
                foreach (tFSVersion __OBJ in this.__VersionCollection) {
                    __OBJ.DepthFirstTraversal(this, context);
                }
            }
        }
    }
    
    /// <summary>
    /// Only the public fields below are serialized, all as unqualified attributes of the Version
    /// element.
    /// </summary>
    [System.Xml.Serialization.XmlTypeAttribute(TypeName="tFSVersion")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.SerializableAttribute()]
    public class tFSVersion {
        
        [System.Xml.Serialization.XmlAttributeAttribute(AttributeName="TeilsystemKennung", Form=System.Xml.Schema.XmlSchemaForm.Unqualified, DataType="string")]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public string __TeilsystemKennung;
        
        [System.Xml.Serialization.XmlAttributeAttribute(AttributeName="BundeslandId", Form=System.Xml.Schema.XmlSchemaForm.Unqualified, DataType="int")]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public int __BundeslandId;
        
        /// <summary>
        /// XmlSerializer's Specified rule for __BundeslandId: false omits the attribute on writing,
        /// and reading sets it true when the attribute is present.
        /// </summary>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public bool __BundeslandIdSpecified;
        
        [System.Xml.Serialization.XmlAttributeAttribute(AttributeName="TeilsystemTyp", Form=System.Xml.Schema.XmlSchemaForm.Unqualified, DataType="string")]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public string __TeilsystemTyp;
        
        [System.Xml.Serialization.XmlAttributeAttribute(AttributeName="Programm", Form=System.Xml.Schema.XmlSchemaForm.Unqualified, DataType="string")]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public string __Programm;
        
        [System.Xml.Serialization.XmlAttributeAttribute(AttributeName="Version", Form=System.Xml.Schema.XmlSchemaForm.Unqualified, DataType="string")]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public string __Version;
        
        /// <summary>
        /// The flag is set true while __BundeslandId is still 0, so a new tFSVersion writes
        /// BundeslandId="0". The serializer calls this constructor before reading, so an input
        /// without the attribute still comes back with 0 and the flag true, and writing it out
        /// again adds BundeslandId="0".
        /// </summary>
        public tFSVersion() {
            this.TeilsystemKennung = string.Empty;
            this.__BundeslandIdSpecified = true;
            this.TeilsystemTyp = string.Empty;
            this.Programm = string.Empty;
            this.Version = string.Empty;
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public string TeilsystemKennung {
            get {
                return this.__TeilsystemKennung;
            }
            set {
                this.__TeilsystemKennung = value;
            }
        }
        
        /// <summary>
        /// The setter marks the value as present; only a direct write to __BundeslandIdSpecified
        /// can make it absent again.
        /// </summary>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public int BundeslandId {
            get {
                return this.__BundeslandId;
            }
            set {
                this.__BundeslandId = value;
                this.__BundeslandIdSpecified = true;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public string TeilsystemTyp {
            get {
                return this.__TeilsystemTyp;
            }
            set {
                this.__TeilsystemTyp = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public string Programm {
            get {
                return this.__Programm;
            }
            set {
                this.__Programm = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public string Version {
            get {
                return this.__Version;
            }
            set {
                this.__Version = value;
            }
        }
        
        /// <summary>
        /// Has no body; VersionList.MakeSchemaCompliant calls it on each entry.
        /// </summary>
        public void MakeSchemaCompliant() {
        }
        
        /// <summary>
        /// Static, so the handler list is shared by every tFSVersion instance.
        /// </summary>
        public static event DepthFirstTraversalDelegate DepthFirstTraversalEvent;
        
        /// <summary>
        /// A leaf: it raises the event for this entry only, and does nothing when no handler is
        /// attached.
        /// </summary>
        public void DepthFirstTraversal(object parent, object context) {
            if ((tFSVersion.DepthFirstTraversalEvent != null)) {
                tFSVersion.DepthFirstTraversalEvent(this, parent, context);
            }
        }
    }
    
    /// <summary>
    /// Inherited untyped ArrayList members can still store other objects, and the typed indexer
    /// below then throws InvalidCastException when it reads them.
    /// </summary>
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.SerializableAttribute()]
    public class tFSVersionCollection : System.Collections.ArrayList {

        public tFSVersionCollection() {
        }
        
        /// <summary>
        /// Returns the added instance so the caller can fill it in, as Add() and
        /// VersionList.MakeSchemaCompliant do.
        /// </summary>
        public tFSVersion Add(tFSVersion obj) {
            base.Add(obj);
            return obj;
        }
        
        public tFSVersion Add() {
            return this.Add(new tFSVersion());
        }
        
        public void Insert(int index, tFSVersion obj) {
            base.Insert(index, obj);
        }
        
        /// <summary>
        /// Matches by reference, since tFSVersion keeps Object.Equals, and removes only the first
        /// occurrence.
        /// </summary>
        public void Remove(tFSVersion obj) {
            base.Remove(obj);
        }

        /// <summary>
        /// Hides the ArrayList indexer; through an ArrayList or IList reference the untyped indexer
        /// is used and no cast happens.
        /// </summary>
        public new tFSVersion this[int index] {
            get {
                return ((tFSVersion)(base[index]));
            }
            set {
                base[index] = value;
            }
        }
    }
}
