/*
 * Maps one XML element that carries a language number, an active flag, one question text and a
 * list of answer texts, and adds a typed list of such elements. XmlSerializer reads and writes the
 * underscored public fields. The same-named properties are marked to be ignored by it, and the
 * numeric and boolean setters also raise the matching Specified flag. The class passes
 * enumeration, indexing, counting, adding and removing on to its answer-text list, which is
 * created on first access. MakeSchemaCompliant fills in the required children before writing, and
 * DepthFirstTraversal reports this node to a static event and then visits its text children.
 */
#pragma warning disable 1591

namespace GARTELIX.XML_FV.CYVEFENChangedQueryList {
    using System.Xml.Serialization;
    
    
    [System.SerializableAttribute()]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.Xml.Serialization.XmlType(TypeName="tFSFrageTexte")]
    public class tFSFrageTexte {
        /// <summary>
        /// Written as the xs:long element Sprache only while __SpracheSpecified is true, under
        /// XmlSerializer's nameSpecified convention.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        [System.Xml.Serialization.XmlElementAttribute(ElementName="Sprache", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified, DataType="long")]
        public long __Sprache;

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public bool __SpracheSpecified;

        [System.Xml.Serialization.XmlElementAttribute(ElementName="AKTIV", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified, DataType="boolean")]
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Advanced)]
        public bool __AKTIV;

        /// <summary>
        /// Starts true from the constructor, so AKTIV is written as false even if it is never set.
        /// </summary>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public bool __AKTIVSpecified;

        /// <summary>
        /// When this is null the FrageText element is left out on writing, since IsNullable is
        /// false.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Type=typeof(tFSMultimediaText), ElementName="FrageText", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public tFSMultimediaText __FrageText;

        /// <summary>
        /// Because XmlElement sits on a list field, each item is written as its own AntwortText
        /// element directly inside this element, with no wrapping element around the list.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        [System.Xml.Serialization.XmlElementAttribute(Type=typeof(tFSMultimediaText), ElementName="AntwortText", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
        public tFSMultimediaTextCollection __AntwortTextCollection;
        
        /// <summary>
        /// Raising both flags here means a new object writes Sprache 0 and AKTIV false, instead of
        /// leaving out those two elements.
        /// </summary>
        public tFSFrageTexte() {
            this.__SpracheSpecified = true;
            this.__AKTIVSpecified = true;
        }
        
        /// <summary>
        /// DispId -4 is the standard COM enumerator id, so COM clients can iterate the answer
        /// texts. The call goes through the property, so a missing list is created empty instead of
        /// causing a null failure.
        /// </summary>
        [System.Runtime.InteropServices.DispId(-4)]
        public System.Collections.IEnumerator GetEnumerator() {
            return this.AntwortTextCollection.GetEnumerator();
        }
        
        /// <summary>
        /// Returns the same instance that was passed in, so the caller can go on filling it after
        /// adding.
        /// </summary>
        public tFSMultimediaText Add(tFSMultimediaText obj) {
            return this.AntwortTextCollection.Add(obj);
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public tFSMultimediaText this[int index] {
            get {
                return this.AntwortTextCollection[index];
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public int Count {
            get {
                return this.AntwortTextCollection.Count;
            }
        }
        
        public void Clear() {
            this.AntwortTextCollection.Clear();
        }
        
        /// <summary>
        /// Reads the item first, so a bad index throws before anything is removed. It then removes
        /// by value, and ArrayList removes the first equal entry: in [A, B, A], Remove(2) fetches A
        /// and removes index 0.
        /// </summary>
        public tFSMultimediaText Remove(int index) {
            tFSMultimediaText tempItem = this.AntwortTextCollection[index];
            this.AntwortTextCollection.Remove(tempItem);
            return tempItem;
        }
        
        /// <summary>
        /// ArrayList.Remove does nothing when the object is not in the list.
        /// </summary>
        public void Remove(object obj) {
            this.AntwortTextCollection.Remove(obj);
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public long Sprache {
            get {
                return this.__Sprache;
            }
            set {
                this.__Sprache = value;
                this.__SpracheSpecified = true;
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
        /// Reading this creates an empty question text, which from then on is written to XML.
        /// DepthFirstTraversal reads the field instead, so visiting a node does not create
        /// children.
        /// </summary>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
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
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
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
        /// Before writing, makes sure one question text exists and that there is at least one
        /// answer. With 0 answers it adds one default answer. With 3 answers it makes each of the 3
        /// compliant in list order.
        /// </summary>
        public void MakeSchemaCompliant() {
            this.FrageText.MakeSchemaCompliant();
            if ((this.AntwortTextCollection.Count == 0)) {
                this.AntwortTextCollection.Add().MakeSchemaCompliant();
            }
            else {
                foreach (tFSMultimediaText obj in this.AntwortTextCollection) {
                    obj.MakeSchemaCompliant();
                }
            }
        }
        
        /// <summary>
        /// Static, so one set of handlers is shared by every instance. Each handler gets the node,
        /// its parent and the caller's context.
        /// </summary>
        public static event DepthFirstTraversalDelegate DepthFirstTraversalEvent;
        
        /// <summary>
        /// Pre-order walk: this node first, then the question text, then the answers in list order.
        /// Children that are still null are skipped, not created.
        /// </summary>
        public void DepthFirstTraversal(object parent, object context) {
            if ((DepthFirstTraversalEvent != null)) {
                DepthFirstTraversalEvent(this, parent, context);
            }
            if ((this.__FrageText != null)) {
                this.__FrageText.DepthFirstTraversal(this, context);
            }
            if ((this.__AntwortTextCollection != null)) {
                foreach (tFSMultimediaText obj in this.__AntwortTextCollection) {
                    obj.DepthFirstTraversal(this, context);
                }
            }
        }
    }
    
    /// <summary>
    /// An ArrayList with typed members. The indexer casts, so an object of another type added
    /// through the base ArrayList members throws InvalidCastException when it is read back.
    /// </summary>
    [System.SerializableAttribute()]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    public class tFSFrageTexteCollection : System.Collections.ArrayList {
        public tFSFrageTexteCollection() {
        }
        
        public tFSFrageTexte Add(tFSFrageTexte obj) {
            base.Add(((object)(obj)));
            return obj;
        }
        
        /// <summary>
        /// Appends a new element whose Sprache and AKTIV flags are already raised, and returns it
        /// for filling.
        /// </summary>
        public tFSFrageTexte Add() {
            return this.Add(new tFSFrageTexte());
        }
        
        public void Insert(int index, tFSFrageTexte obj) {
            base.Insert(index, ((object)(obj)));
        }
        
        public void Remove(tFSFrageTexte obj) {
            base.Remove(((object)(obj)));
        }
        
        /// <summary>
        /// Hides the object-typed ArrayList indexer. Index errors are those of ArrayList.
        /// </summary>
        public new tFSFrageTexte this[int index] {
            get {
                return ((tFSFrageTexte)(base[index]));
            }
            set {
                base[index] = ((object)(value));
            }
        }
    }
}

#pragma warning restore 1591
