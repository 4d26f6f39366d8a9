/*
 * Holds tFSSprache items for XmlSerializer as a root element named Sprachen, with one Sprache
 * child per item. Every list-style member delegates to SpracheCollection, which creates the list
 * on first use. MakeSchemaCompliant and DepthFirstTraversal both recurse into each item. The
 * traversal first raises a class-wide static event for this node.
 */
namespace GARTELIX.XML_PS.CYVEFENQueryList {
    using System;
    using System.Xml.Serialization;
    using System.Threading;
    using System.ComponentModel;
    
    
    [System.SerializableAttribute()]
    [XmlRootAttribute(Namespace="", ElementName="Sprachen", IsNullable=false)]
    public class Sprachen {
        /// <summary>
        /// This public field is what the serializer fills and writes. Each item is emitted as a
        /// Sprache element directly under Sprachen, without a wrapper.
        /// </summary>
        [EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]  
        [XmlElementAttribute(typeof(tFSSprache), ElementName="Sprache", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
        public tFSSpracheCollection __SpracheCollection;
        
        /// <summary>
        /// DispId -4 identifies the COM enumerator, which lets COM callers iterate with For Each.
        /// </summary>
        [System.Runtime.InteropServices.DispId(-4)]
        public System.Collections.IEnumerator GetEnumerator() {
            return this.SpracheCollection.GetEnumerator();
        }

        public tFSSprache Add(tFSSprache obj) {
            return this.SpracheCollection.Add(obj);
        }

        /// <summary>
        /// XmlIgnore on the indexer and Count stops them being treated as serialized data.
        /// </summary>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public tFSSprache this[int index] {
            get {
                return (this.SpracheCollection[index]);
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public int Count {
            get {
                return this.SpracheCollection.Count;
            }
        }

        public void Clear() {
            this.SpracheCollection.Clear();
        }

        /// <summary>
        /// Reads the item at the index, removes that item, and returns it. On a list of two items,
        /// Remove(0) returns the first item and leaves one.
        /// </summary>
        public tFSSprache Remove(int index) {
            tFSSprache tmp = this.SpracheCollection[index];
            this.SpracheCollection.Remove(tmp);
            return tmp;
        }
        
        public void Remove(object obj) {
            this.SpracheCollection.Remove(obj);
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public tFSSpracheCollection SpracheCollection {
            get {
                // Lazily allocates on first read, so an object that has never held a Sprache still
                // gives a Count of 0. A null set through the setter is replaced on the next read.
                if ((this.__SpracheCollection == null)) {
                    this.__SpracheCollection = new tFSSpracheCollection();
                }
                return this.__SpracheCollection;
            }
            set {
                this.__SpracheCollection = value;
            }
        }     

        public void MakeSchemaCompliant() {
            // An empty list takes the collection's parameterless Add, and only the returned
            // element is made compliant. Otherwise each existing item is made compliant in turn.
            if ((this.SpracheCollection.Count == 0)) {
                this.SpracheCollection.Add().MakeSchemaCompliant();
                return;
            }
            foreach (tFSSprache tmp in this.SpracheCollection) {
                tmp.MakeSchemaCompliant();
            }
        }
        
        /// <summary>
        /// This field is static, so one handler chain applies to all Sprachen objects at once.
        /// </summary>
        static DepthFirstTraversalDelegate __DepthFirstTraversalEvent;

        public static event DepthFirstTraversalDelegate DepthFirstTraversalEvent {
            add {
                DepthFirstTraversalDelegate i1;
                // Adds without a lock. The code builds a new chain from a snapshot and commits it
                // only if the field is unchanged. If another thread got in first, CompareExchange
                // returns the current chain and the loop tries again.
                DepthFirstTraversalDelegate i2 = __DepthFirstTraversalEvent;
                do {
                    i1 = i2;
                    DepthFirstTraversalDelegate i3 = ((DepthFirstTraversalDelegate)(System.Delegate.Combine(i1, value)));
                    i2 = Interlocked.CompareExchange(ref __DepthFirstTraversalEvent, i3, i1);
                        }
                while ((i2 != i1));
            }
            remove {
                DepthFirstTraversalDelegate i1;
                DepthFirstTraversalDelegate i2 = __DepthFirstTraversalEvent;
                do {
                    i1 = i2;
                    // Uses the same compare-and-swap loop, with Delegate.Remove in place of
                    // Combine.
                    DepthFirstTraversalDelegate i3 = ((DepthFirstTraversalDelegate)(System.Delegate.Remove(i1, value)));
                    i2 = Interlocked.CompareExchange(ref __DepthFirstTraversalEvent, i3, i1);
                        }
                while ((i2 != i1));
            }
        }
        
        /// <summary>
        /// Raises the event for this node before visiting its children. Each child is given this
        /// object as its parent, while the context passes through unchanged.
        /// </summary>
        public void DepthFirstTraversal(object parent, object context) {
            if ((__DepthFirstTraversalEvent != null)) {
                __DepthFirstTraversalEvent(this, parent, context);
            }
            // Uses the backing field, so traversal never creates an empty list as a side effect.
            if ((this.__SpracheCollection != null)) {
                foreach (tFSSprache __test in this.__SpracheCollection) {
                    __test.DepthFirstTraversal(this, context);
                }
            }
        }
    }
}
