/*
 * Models a SystemParameterList root element that holds repeated SystemParameter entries, each
 * carrying four string values as unqualified XML attributes. SystemParameterList wraps a lazily
 * created SystemParameterCollection and forwards enumeration, indexing, counting, adding and
 * removal to it. MakeSchemaCompliant leaves the list with at least one entry. DepthFirstTraversal
 * reports the list, then each existing entry, to their types' static events, passing the list as
 * parent.
 */
namespace GARTELIX.XML_PS.CYVEFENSystemParameterList {
    using System.Xml.Serialization;
    using System.Collections;
    using System.Xml.Schema;

    /// <remarks/>
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(TypeName="SystemParameter")]
    public partial class SystemParameter {
        
        /// <remarks/>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        [System.Xml.Serialization.XmlAttributeAttribute(AttributeName="ParameterName", Form=System.Xml.Schema.XmlSchemaForm.Unqualified, DataType="string")]
        public string __ParameterName;
        
        /// <remarks/>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        [System.Xml.Serialization.XmlAttributeAttribute(AttributeName="ParameterWert", Form=System.Xml.Schema.XmlSchemaForm.Unqualified, DataType="string")]
        public string __ParameterWert;
        
        /// <remarks/>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        [System.Xml.Serialization.XmlAttributeAttribute(AttributeName="ParameterBeschreibung", Form=System.Xml.Schema.XmlSchemaForm.Unqualified, DataType="string")]
        public string __ParameterBeschreibung;
        
        /// <remarks/>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        [System.Xml.Serialization.XmlAttributeAttribute(AttributeName="Teilsystem_Kennung", Form=System.Xml.Schema.XmlSchemaForm.Unqualified, DataType="string")]
        public string __Teilsystem_Kennung;
        
        /// <summary>
        /// Three attributes start as empty strings and are therefore written with empty values.
        /// Teilsystem_Kennung stays null and is left off the element until a value is assigned.
        /// </summary>
        public SystemParameter() {
            this.ParameterName = System.String.Empty;
            this.ParameterWert = System.String.Empty;
            this.ParameterBeschreibung = System.String.Empty;
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public string ParameterName {
            get {
                return this.__ParameterName;
            }
            // The string attributes have no Specified flag: setting null omits the attribute,
            // while setting an empty string keeps it.
            set {
                this.__ParameterName = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public string ParameterWert {
            get {
                return this.__ParameterWert;
            }
            set {
                this.__ParameterWert = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public string ParameterBeschreibung {
            get {
                return this.__ParameterBeschreibung;
            }
            set {
                this.__ParameterBeschreibung = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public string Teilsystem_Kennung {
            get {
                return this.__Teilsystem_Kennung;
            }
            set {
                this.__Teilsystem_Kennung = value;
            }
        }
        
        /// <summary>
        /// Only string attributes, so there is no child to create or complete.
        /// </summary>
        public void MakeSchemaCompliant() {
        }
        
        /// <summary>
        /// Handler list shared by every SystemParameter instance, separate from the list type's
        /// own.
        /// </summary>
        private static DepthFirstTraversalDelegate onDepthFirstTraversal;

        public static event DepthFirstTraversalDelegate DepthFirstTraversalEvent {
            // Compare-and-swap retry loop, so concurrent subscriptions are not lost.
            add {
                DepthFirstTraversalDelegate currentHandler;
                DepthFirstTraversalDelegate newHandler;
                do {
                    currentHandler = onDepthFirstTraversal;
                    newHandler = (DepthFirstTraversalDelegate) System.Delegate.Combine(currentHandler, value);
                } while (currentHandler != System.Threading.Interlocked.CompareExchange(ref onDepthFirstTraversal, newHandler, currentHandler));
            }
            // Same loop with Delegate.Remove; an unknown handler leaves the list unchanged.
            remove {
                DepthFirstTraversalDelegate currentHandler;
                DepthFirstTraversalDelegate newHandler;
                do {
                    currentHandler = onDepthFirstTraversal;
                    newHandler = (DepthFirstTraversalDelegate) System.Delegate.Remove(currentHandler, value);
                } while (currentHandler != System.Threading.Interlocked.CompareExchange(ref onDepthFirstTraversal, newHandler, currentHandler));
            }
        }

        /// <summary>
        /// Leaf of the traversal: handlers get this entry, its parent (the SystemParameterList when
        /// called from there) and the context.
        /// </summary>
        public void DepthFirstTraversal(object parent, object context) {
            if ((onDepthFirstTraversal != null)) {
                onDepthFirstTraversal(this, parent, context);
            }
        }
    }
    
    /// <remarks/>
    [System.SerializableAttribute()]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    public partial class SystemParameterCollection : System.Collections.ArrayList {
        
        /// <summary>
        /// Typed wrapper over ArrayList; the untyped base members can still store other objects.
        /// </summary>
        public SystemParameterCollection() {
        }
        
        /// <remarks/>
        public SystemParameter Add(SystemParameter obj) {
            // The object cast selects ArrayList.Add(object) instead of this overload. The index is
            // discarded and obj is returned.
            this.Add(((object)(obj)));
            return obj;
        }
        
        /// <remarks/>
        public SystemParameter Add() {
            // The new entry has empty name, value and description and a null Teilsystem_Kennung.
            // The list's MakeSchemaCompliant uses this overload.
            return this.Add(new SystemParameter());
        }
        
        /// <remarks/>
        public void Insert(int index, SystemParameter obj) {
            this.Insert(index, ((object)(obj)));
        }
        
        /// <remarks/>
        public void Remove(SystemParameter obj) {
            base.Remove(obj);
        }
        
        /// <remarks/>
        public new SystemParameter this[int index] {
            get {
                // Throws InvalidCastException for an entry of another type stored through the base
                // class.
                return ((SystemParameter)(base[index]));
            }
            set {
                base[index] = value;
            }
        }
    }

    /// <remarks/>
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlRootAttribute(ElementName="SystemParameterList", IsNullable=false)]
    public partial class SystemParameterList {
        
        /// <remarks/>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        [System.Xml.Serialization.XmlElementAttribute(Type=typeof(SystemParameter), ElementName="SystemParameter", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
        public SystemParameterCollection __SystemParameterCollection;
        
        /// <summary>
        /// The collection is not created here. Until the SystemParameterCollection property is
        /// first read, the field stays null and no SystemParameter elements are written.
        /// </summary>
        public SystemParameterList() {
        }
        
        /// <remarks/>
        [System.Runtime.InteropServices.DispId(-4)]
        public IEnumerator GetEnumerator() {
            // DispId(-4) marks this as the COM enumerator member. It goes through the property, so
            // enumerating an untouched list first creates an empty collection.
            return this.SystemParameterCollection.GetEnumerator();
        }
        
        /// <remarks/>
        public SystemParameter Add(SystemParameter obj) {
            // Forwards to the typed Add and returns the same instance.
            return this.SystemParameterCollection.Add(obj);
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public SystemParameter this[int index] {
            get {
                // Read-only indexer; an index outside 0..Count-1 throws
                // ArgumentOutOfRangeException from ArrayList.
                return this.SystemParameterCollection[index];
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public int Count {
            get {
                return this.SystemParameterCollection.Count;
            }
        }
        
        /// <remarks/>
        public void Clear() {
            this.SystemParameterCollection.Clear();
        }
        
        /// <remarks/>
        public SystemParameter Remove(int index) {
            // Looks the entry up by index, then removes it by value. ArrayList.Remove deletes the
            // first entry equal to it, so if the same instance also sits at a lower index, that
            // earlier slot is removed instead. The looked-up object is returned either way.
            SystemParameter obj = this.SystemParameterCollection[index];
            this.SystemParameterCollection.Remove(obj);
            return obj;
        }
        
        /// <remarks/>
        public void Remove(object obj) {
            // Removing an object that is not in the list does nothing.
            this.SystemParameterCollection.Remove(obj);
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public SystemParameterCollection SystemParameterCollection {
            get {
                // Created on first access, so every forwarding member above works even on a list
                // never populated. After the setter assigns null, the next read creates a fresh
                // empty collection.
                if ((this.__SystemParameterCollection == null)) {
                    this.__SystemParameterCollection = new SystemParameterCollection();
                }
                return this.__SystemParameterCollection;
            }
            set {
                this.__SystemParameterCollection = value;
            }
        }
        
        public void MakeSchemaCompliant() {
            // An empty list gets one default entry, which is completed, and the method returns at
            // once. For example, Count 0 becomes Count 1. A non-empty list keeps its length and
            // each entry completes itself.
            if ((this.SystemParameterCollection.Count == 0)) {
                this.SystemParameterCollection.Add().MakeSchemaCompliant();
                return;
            }
            foreach (SystemParameter item in this.SystemParameterCollection) {
                item.MakeSchemaCompliant();
            }
        }
        
        
        private static DepthFirstTraversalDelegate onDepthFirstTraversal;

        public static event DepthFirstTraversalDelegate DepthFirstTraversalEvent {
            add {
                DepthFirstTraversalDelegate currentHandler;
                DepthFirstTraversalDelegate newHandler;
                do {
                    currentHandler = onDepthFirstTraversal;
                    newHandler = (DepthFirstTraversalDelegate) System.Delegate.Combine(currentHandler, value);
                } while (currentHandler != System.Threading.Interlocked.CompareExchange(ref onDepthFirstTraversal, newHandler, currentHandler));
            }
            remove {
                DepthFirstTraversalDelegate currentHandler;
                DepthFirstTraversalDelegate newHandler;
                do {
                    currentHandler = onDepthFirstTraversal;
                    newHandler = (DepthFirstTraversalDelegate) System.Delegate.Remove(currentHandler, value);
                } while (currentHandler != System.Threading.Interlocked.CompareExchange(ref onDepthFirstTraversal, newHandler, currentHandler));
            }
        }

        public void DepthFirstTraversal(object parent, object context) {
            // The list's own handlers run before any entry is visited.
            if ((onDepthFirstTraversal != null)) {
                onDepthFirstTraversal(this, parent, context);
            }
            // Uses the field, so traversal never creates the collection. foreach casts each entry
            // to SystemParameter, so a foreign entry throws InvalidCastException and a null entry
            // throws NullReferenceException.
            if ((this.__SystemParameterCollection != null)) {
                foreach (SystemParameter item in __SystemParameterCollection) {
                    item.DepthFirstTraversal(this, context);
                }
            }
        }
    }
}
