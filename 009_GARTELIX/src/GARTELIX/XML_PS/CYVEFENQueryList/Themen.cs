/*
 * Maps a list of tFSThema items to a root XML element named Themen, with one Thema child per item.
 * All list operations delegate to ThemaCollection, which creates the underlying list on first
 * access, so callers never handle null. MakeSchemaCompliant and DepthFirstTraversal run over each
 * item. The traversal also notifies a static event shared across the class.
 */
namespace GARTELIX.XML_PS.CYVEFENQueryList {
    using System;
    using System.Xml.Serialization;
    using System.Threading;
    using System.ComponentModel;
    
    
    [System.SerializableAttribute()]
    [XmlRootAttribute(Namespace="", ElementName="Themen", IsNullable=false)]
    public class Themen {
        /// <summary>
        /// XmlSerializer works on this public field. Each item becomes a Thema element directly
        /// under Themen, with no wrapper.
        /// </summary>
        [EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]  
        [XmlElementAttribute(typeof(tFSThema), ElementName="Thema", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
        public tFSThemaCollection __ThemaCollection;
        
        /// <summary>
        /// DispId -4 designates the COM enumerator, which lets COM clients iterate over the items.
        /// </summary>
        [System.Runtime.InteropServices.DispId(-4)]
        public System.Collections.IEnumerator GetEnumerator() {
            return this.ThemaCollection.GetEnumerator();
        }

        public tFSThema Add(tFSThema obj) {
            return this.ThemaCollection.Add(obj);
        }

        /// <summary>
        /// XmlIgnore on this indexer and on Count prevents them from being serialized.
        /// </summary>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public tFSThema this[int index] {
            get {
                return (this.ThemaCollection[index]);
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public int Count {
            get {
                return this.ThemaCollection.Count;
            }
        }

        public void Clear() {
            this.ThemaCollection.Clear();
        }

        /// <summary>
        /// Looks up the item, removes it, and returns it to the caller. For example, Remove(0) on a
        /// single-item list returns that item and leaves Count at 0.
        /// </summary>
        public tFSThema Remove(int index) {
            tFSThema tmp = this.ThemaCollection[index];
            this.ThemaCollection.Remove(tmp);
            return tmp;
        }
        
        public void Remove(object obj) {
            this.ThemaCollection.Remove(obj);
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public tFSThemaCollection ThemaCollection {
            get {
                // Creates the list the first time it is read, so an object read from XML with no
                // Thema elements still reports a Count of 0.
                if ((this.__ThemaCollection == null)) {
                    this.__ThemaCollection = new tFSThemaCollection();
                }
                return this.__ThemaCollection;
            }
            set {
                this.__ThemaCollection = value;
            }
        }     

        public void MakeSchemaCompliant() {
            // If the list is empty, only the element returned by the parameterless Add is made
            // compliant. Otherwise every item is made compliant.
            if ((this.ThemaCollection.Count == 0)) {
                this.ThemaCollection.Add().MakeSchemaCompliant();
                return;
            }
            foreach (tFSThema tmp in this.ThemaCollection) {
                tmp.MakeSchemaCompliant();
            }
        }
        
        /// <summary>
        /// Because this field is static, one handler chain covers all Themen objects.
        /// </summary>
        static DepthFirstTraversalDelegate __DepthFirstTraversalEvent;

        public static event DepthFirstTraversalDelegate DepthFirstTraversalEvent {
            add {
                DepthFirstTraversalDelegate i1;
                // Adds a handler without a lock. The code snapshots the chain, combines the
                // handler into it, and commits only if the field still equals the snapshot;
                // otherwise it retries with the newer chain.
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
                    // Works like add, with Delegate.Remove building the new chain.
                    DepthFirstTraversalDelegate i3 = ((DepthFirstTraversalDelegate)(System.Delegate.Remove(i1, value)));
                    i2 = Interlocked.CompareExchange(ref __DepthFirstTraversalEvent, i3, i1);
                        }
                while ((i2 != i1));
            }
        }
        
        /// <summary>
        /// Handlers receive this node and its parent before the children are walked. Each child is
        /// passed this object as its parent, with the same context.
        /// </summary>
        public void DepthFirstTraversal(object parent, object context) {
            if ((__DepthFirstTraversalEvent != null)) {
                __DepthFirstTraversalEvent(this, parent, context);
            }
            // Reads the field rather than the property, so an absent list stays absent during
            // traversal.
            if ((this.__ThemaCollection != null)) {
                foreach (tFSThema __test in this.__ThemaCollection) {
                    __test.DepthFirstTraversal(this, context);
                }
            }
        }
    }
}
