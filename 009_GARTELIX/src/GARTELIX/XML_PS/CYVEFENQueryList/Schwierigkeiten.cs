/*
 * Wraps a list of tFSSchwierigkeit items so that XmlSerializer can read and write it as a root
 * element named Schwierigkeiten, with each item as a Schwierigkeit child. The enumerator, indexer,
 * Count, Add, Remove and Clear members all go through the lazily created SchwierigkeitCollection,
 * so none of them meets a null list. MakeSchemaCompliant and DepthFirstTraversal pass their work
 * down to each item. The traversal also raises a static event that every instance of the class
 * shares.
 */
namespace GARTELIX.XML_PS.CYVEFENQueryList {
    using System;
    using System.Xml.Serialization;
    using System.Threading;
    using System.ComponentModel;
    
    
    [System.SerializableAttribute()]
    [XmlRootAttribute(Namespace="", ElementName="Schwierigkeiten", IsNullable=false)]
    public class Schwierigkeiten {
        /// <summary>
        /// The serializer reads and writes this public field, not the property below. Each item
        /// becomes its own Schwierigkeit element directly under the root, with no wrapper element.
        /// </summary>
        [EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]  
        [XmlElementAttribute(typeof(tFSSchwierigkeit), ElementName="Schwierigkeit", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
        public tFSSchwierigkeitCollection __SchwierigkeitCollection;
        
        /// <summary>
        /// DispId -4 marks this as the COM enumerator member, so COM clients can loop over the
        /// items.
        /// </summary>
        [System.Runtime.InteropServices.DispId(-4)]
        public System.Collections.IEnumerator GetEnumerator() {
            return this.SchwierigkeitCollection.GetEnumerator();
        }

        public tFSSchwierigkeit Add(tFSSchwierigkeit obj) {
            return this.SchwierigkeitCollection.Add(obj);
        }

        /// <summary>
        /// XmlIgnore here and on Count keeps these views of the list out of the serialized output.
        /// </summary>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public tFSSchwierigkeit this[int index] {
            get {
                return (this.SchwierigkeitCollection[index]);
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public int Count {
            get {
                return this.SchwierigkeitCollection.Count;
            }
        }

        public void Clear() {
            this.SchwierigkeitCollection.Clear();
        }

        /// <summary>
        /// Fetches the item at the index first, then removes that item and returns it. For example,
        /// Remove(1) on three items hands back the second item and leaves two.
        /// </summary>
        public tFSSchwierigkeit Remove(int index) {
            tFSSchwierigkeit tmp = this.SchwierigkeitCollection[index];
            this.SchwierigkeitCollection.Remove(tmp);
            return tmp;
        }
        
        public void Remove(object obj) {
            this.SchwierigkeitCollection.Remove(obj);
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public tFSSchwierigkeitCollection SchwierigkeitCollection {
            get {
                // The first read allocates an empty list, so a new object, or one read from XML
                // without Schwierigkeit elements, reports a Count of 0. A null assigned through
                // the setter is replaced on the next read.
                if ((this.__SchwierigkeitCollection == null)) {
                    this.__SchwierigkeitCollection = new tFSSchwierigkeitCollection();
                }
                return this.__SchwierigkeitCollection;
            }
            set {
                this.__SchwierigkeitCollection = value;
            }
        }     

        public void MakeSchemaCompliant() {
            // For an empty list, the element returned by the collection's parameterless Add is
            // made compliant. The return then skips the loop, so only that element is touched in
            // this case.
            if ((this.SchwierigkeitCollection.Count == 0)) {
                this.SchwierigkeitCollection.Add().MakeSchemaCompliant();
                return;
            }
            foreach (tFSSchwierigkeit tmp in this.SchwierigkeitCollection) {
                tmp.MakeSchemaCompliant();
            }
        }
        
        /// <summary>
        /// One delegate chain serves the whole class, not each instance. A handler added once runs
        /// for every Schwierigkeiten that any traversal visits.
        /// </summary>
        static DepthFirstTraversalDelegate __DepthFirstTraversalEvent;

        public static event DepthFirstTraversalDelegate DepthFirstTraversalEvent {
            add {
                DepthFirstTraversalDelegate i1;
                // Adds without a lock. The code takes a snapshot of the chain, builds the combined
                // chain, and installs it only if the field still holds the snapshot. Otherwise
                // CompareExchange returns the newer chain, and the loop retries from it.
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
                    // Uses the same retry loop as add, with Delegate.Remove. A handler that is not
                    // in the chain leaves the chain unchanged.
                    DepthFirstTraversalDelegate i3 = ((DepthFirstTraversalDelegate)(System.Delegate.Remove(i1, value)));
                    i2 = Interlocked.CompareExchange(ref __DepthFirstTraversalEvent, i3, i1);
                        }
                while ((i2 != i1));
            }
        }
        
        /// <summary>
        /// Walks the tree in pre-order. Handlers see this node and its given parent before any
        /// child is visited. Each child receives this object as its parent and the same context.
        /// </summary>
        public void DepthFirstTraversal(object parent, object context) {
            if ((__DepthFirstTraversalEvent != null)) {
                __DepthFirstTraversalEvent(this, parent, context);
            }
            // Reads the field rather than the property, so a traversal never allocates a list on
            // an object that has none.
            if ((this.__SchwierigkeitCollection != null)) {
                foreach (tFSSchwierigkeit __test in this.__SchwierigkeitCollection) {
                    __test.DepthFirstTraversal(this, context);
                }
            }
        }
    }
}
