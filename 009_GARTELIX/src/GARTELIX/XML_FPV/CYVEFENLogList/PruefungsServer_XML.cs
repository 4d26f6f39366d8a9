/*
 * Maps a log list XML document to objects for XmlSerializer. LogList is the root element and
 * carries two string attributes plus any number of Log child elements, and each Log keeps all of
 * its data as XML attributes. The serializer reads and writes the public double-underscore fields,
 * while the like-named properties marked XmlIgnore are the view for code and keep the matching
 * Specified flags in step. LogList reaches its entries through LogCollection, a typed ArrayList
 * that is created on first access. MakeSchemaCompliant works top down and ensures that at least
 * one Log exists, and DepthFirstTraversal raises the list's static event and then each Log's,
 * passing the list as parent.
 */
namespace GARTELIX.XML_FPV.CYVEFENLogList {
    using System;
    
    
    /// <summary>
    /// One log entry; its five values are written as unqualified attributes of a Log element, and
    /// none as child elements.
    /// </summary>
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(TypeName="Log")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    public class Log {
        
        /// <summary>
        /// This is the serialized field behind Teilsystemkenung; the property below is ignored by
        /// the serializer, so only this field reaches the XML.
        /// </summary>
        [System.Xml.Serialization.XmlAttributeAttribute(AttributeName="Teilsystemkenung", Form=System.Xml.Schema.XmlSchemaForm.Unqualified, DataType="string")]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public string __Teilsystemkenung;
        
        [System.Xml.Serialization.XmlAttributeAttribute(AttributeName="Zeit", Form=System.Xml.Schema.XmlSchemaForm.Unqualified, DataType="dateTime")]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.DateTime __Zeit;
        
        /// <summary>
        /// XmlSerializer pairs this flag with __Zeit by name. While it is false the Zeit attribute
        /// is left out on writing, and on reading it becomes true when the attribute is present.
        /// The Zeit and ZeitUtc setters raise it.
        /// </summary>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public bool __ZeitSpecified;
        
        [System.Xml.Serialization.XmlAttributeAttribute(AttributeName="BenutzerIdentifikation", Form=System.Xml.Schema.XmlSchemaForm.Unqualified, DataType="string")]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public string __BenutzerIdentifikation;
        
        /// <summary>
        /// The Level attribute is written only while __LevelSpecified is true.
        /// </summary>
        [System.Xml.Serialization.XmlAttributeAttribute(AttributeName="Level", Form=System.Xml.Schema.XmlSchemaForm.Unqualified, DataType="unsignedShort")]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public ushort __Level;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public bool __LevelSpecified;
        
        [System.Xml.Serialization.XmlAttributeAttribute(AttributeName="Text", Form=System.Xml.Schema.XmlSchemaForm.Unqualified, DataType="string")]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public string __Text;
        
        /// <summary>
        /// Strings start empty rather than null so that their attributes are written. Zeit goes
        /// through its property, which stamps the current local time and also marks it specified.
        /// </summary>
        public Log() {
            this.Teilsystemkenung = string.Empty;
            this.Zeit = System.DateTime.Now;
            this.BenutzerIdentifikation = string.Empty;
            // This is set directly rather than through Level, so __Level keeps its default 0 and a
            // new Log still writes Level="0" until a value is assigned.
            this.__LevelSpecified = true;
            this.Text = string.Empty;
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public string Teilsystemkenung {
            get {
                return this.__Teilsystemkenung;
            }
            set {
                this.__Teilsystemkenung = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public System.DateTime Zeit {
            get {
                return this.__Zeit;
            }
            set {
                this.__Zeit = value;
                this.__ZeitSpecified = true;
            }
        }
        
        /// <summary>
        /// Converts at the boundary: the getter returns the stored value as UTC, and the setter
        /// stores its local equivalent. DateTime treats Kind Unspecified as local in
        /// ToUniversalTime and as UTC in ToLocalTime. For example, an Unspecified 12:00 passed here
        /// is read as 12:00 UTC and stored as 13:00 local in a zone at UTC+1.
        /// </summary>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public System.DateTime ZeitUtc {
            get {
                return this.__Zeit.ToUniversalTime();
            }
            set {
                this.__Zeit = value.ToLocalTime();
                this.__ZeitSpecified = true;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public string BenutzerIdentifikation {
            get {
                return this.__BenutzerIdentifikation;
            }
            set {
                this.__BenutzerIdentifikation = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public ushort Level {
            get {
                return this.__Level;
            }
            set {
                this.__Level = value;
                this.__LevelSpecified = true;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public string Text {
            get {
                return this.__Text;
            }
            set {
                this.__Text = value;
            }
        }
        
        /// <summary>
        /// Has nothing to add for a single entry; it exists so that LogList.MakeSchemaCompliant can
        /// call it on every item in the same way.
        /// </summary>
        public void MakeSchemaCompliant()
        {
        }
        
        /// <summary>
        /// The event is static, so one set of handlers serves every Log instance; a handler
        /// receives the node, its parent and the caller's context.
        /// </summary>
        public static event DepthFirstTraversalDelegate DepthFirstTraversalEvent;
        
        /// <summary>
        /// Leaf node: it raises the event only for itself and only when a handler is attached. When
        /// called from LogList's traversal, parent is the owning list.
        /// </summary>
        public void DepthFirstTraversal(object parent, object context)
        {
            if (DepthFirstTraversalEvent != null)
            {
                DepthFirstTraversalEvent(this, parent, context);
            }
        }
    }
    
    /// <summary>
    /// Typed wrapper over ArrayList whose typed members only forward or cast. An item added through
    /// the untyped ArrayList methods makes the indexer throw InvalidCastException when it is read.
    /// </summary>
    [System.SerializableAttribute()]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    public class LogCollection : System.Collections.ArrayList {
        
        public LogCollection() {
        }
        
        /// <summary>
        /// Returns the instance it stored so that callers can chain; Add() does the same with a
        /// fresh Log.
        /// </summary>
        public Log Add(Log obj) {
            base.Add(obj);
            return obj;
        }
        
        public Log Add() {
            return this.Add(new Log());
        }
        
        public void Insert(int index, Log obj) {
            base.Insert(index, obj);
        }
        
        /// <summary>
        /// ArrayList.Remove drops the first element equal to obj, which is reference equality
        /// because Log does not override Equals, and does nothing if no element matches.
        /// </summary>
        public void Remove(Log obj) {
            base.Remove(obj);
        }
        
        /// <summary>
        /// Hides the object indexer with a Log-typed one; an index outside 0..Count-1 throws
        /// ArgumentOutOfRangeException.
        /// </summary>
        public new Log this[int index] {
            get {
                return ((Log)(base[index]));
            }
            set {
                base[index] = value;
            }
        }
    }
    
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlRootAttribute(ElementName="LogList", IsNullable=false)]
    public class LogList {
        
        [System.Xml.Serialization.XmlAttributeAttribute(AttributeName="Teilsystemkennung", Form=System.Xml.Schema.XmlSchemaForm.Unqualified, DataType="string")]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public string __Teilsystemkennung;
        
        [System.Xml.Serialization.XmlAttributeAttribute(AttributeName="Version", Form=System.Xml.Schema.XmlSchemaForm.Unqualified, DataType="string")]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public string __Version;
        
        /// <summary>
        /// XmlElement on a collection field writes each item as a sibling Log element directly
        /// under LogList, with no wrapper element; a null field writes no Log elements.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Type=typeof(Log), ElementName="Log", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public LogCollection __LogCollection;
        
        public LogList() {
            this.Teilsystemkennung = string.Empty;
            this.Version = string.Empty;
        }
        
        /// <summary>
        /// DispId -4 marks this as the COM enumerator, and the method also lets C# foreach run over
        /// a LogList. It goes through the lazy property, so it creates an empty collection if none
        /// exists yet.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(-4)]
        public System.Collections.IEnumerator GetEnumerator() {
            return this.LogCollection.GetEnumerator();
        }
        
        public Log Add(Log obj) {
            return this.LogCollection.Add(obj);
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public Log this[int index] {
            get {
                return this.LogCollection[index];
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public int Count {
            get {
                return this.LogCollection.Count;
            }
        }
        
        public void Clear() {
            this.LogCollection.Clear();
        }
        
        /// <summary>
        /// Reads the entry first so that it can be returned; an invalid index throws at that read,
        /// before anything is removed.
        /// </summary>
        public Log Remove(int index) {
            Log tmp = this.LogCollection[index];
            this.LogCollection.Remove(tmp);
            return tmp;
        }
        
        public void Remove(object obj) {
            this.LogCollection.Remove(obj);
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public string Teilsystemkennung {
            get {
                return this.__Teilsystemkennung;
            }
            set {
                this.__Teilsystemkennung = value;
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
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public LogCollection LogCollection {
            get {
                if (this.__LogCollection == null) {
                    this.__LogCollection = new LogCollection();
                }
                return this.__LogCollection;
            }
            set {
                this.__LogCollection = value;
            }
        }
        
        /// <summary>
        /// Ensures the list holds at least one Log by adding a default entry when it is empty and
        /// then stopping; otherwise it calls each entry's method. Reading LogCollection here also
        /// creates the collection if it was null.
        /// </summary>
        public void MakeSchemaCompliant()
        {
            if ((this.LogCollection.Count == 0))
            {
                this.LogCollection.Add().MakeSchemaCompliant();
                return;
            }
            foreach (object item in this.LogCollection)
            {
                ((Log)(item)).MakeSchemaCompliant();
            }
        }
        
        public static event DepthFirstTraversalDelegate DepthFirstTraversalEvent;
        
        /// <summary>
        /// Pre-order: it raises the event for the list first, then traverses each Log with the list
        /// as parent. It reads the field rather than the property, so the traversal never creates
        /// an empty collection.
        /// </summary>
        public void DepthFirstTraversal(object parent, object context)
        {
            if (DepthFirstTraversalEvent != null)
            {
                DepthFirstTraversalEvent(this, parent, context);
            }
            if ((this.__LogCollection != null))
            {
                foreach (object item in this.__LogCollection)
                {
                    ((Log)(item)).DepthFirstTraversal(this, context);
                }
            }
        }
    }
}
