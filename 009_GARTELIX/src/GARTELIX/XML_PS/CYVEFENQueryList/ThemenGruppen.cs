/*
 * Stores tFSThemenGruppe items and serializes them as ThemenGruppe children of a root element
 * named ThemenGruppen. The enumeration, indexing, counting, adding, removing and clearing members
 * all use ThemenGruppeCollection, which creates its list on first read. MakeSchemaCompliant and
 * DepthFirstTraversal pass down to each item. The traversal first raises a static event that all
 * ThemenGruppen objects share.
 */
namespace GARTELIX.XML_PS.CYVEFENQueryList {
    using System;
    using System.Xml.Serialization;
    using System.Threading;
    using System.ComponentModel;
    
    
    [System.SerializableAttribute()]
    [XmlRootAttribute(Namespace="", ElementName="ThemenGruppen", IsNullable=false)]
    public class ThemenGruppen {
        /// <summary>
        /// The serializer reads and writes this public field, which turns each item into a
        /// ThemenGruppe element placed directly under the root.
        /// </summary>
        [EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]  
        [XmlElementAttribute(typeof(tFSThemenGruppe), ElementName="ThemenGruppe", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
        public tFSThemenGruppeCollection __ThemenGruppeCollection;
        
        /// <summary>
        /// DispId -4 is the standard COM enumerator identifier, so COM clients can loop over the
        /// items with For Each.
        /// </summary>
        [System.Runtime.InteropServices.DispId(-4)]
        public System.Collections.IEnumerator GetEnumerator() {
            return this.ThemenGruppeCollection.GetEnumerator();
        }

        public tFSThemenGruppe Add(tFSThemenGruppe obj) {
            return this.ThemenGruppeCollection.Add(obj);
        }

        /// <summary>
        /// XmlIgnore on the indexer and Count keeps them from being serialized.
        /// </summary>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public tFSThemenGruppe this[int index] {
            get {
                return (this.ThemenGruppeCollection[index]);
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public int Count {
            get {
                return this.ThemenGruppeCollection.Count;
            }
        }

        public void Clear() {
            this.ThemenGruppeCollection.Clear();
        }

        /// <summary>
        /// Fetches the item at the index, removes that item, and returns it. With three items,
        /// Remove(1) returns the middle item, and Count becomes 2.
        /// </summary>
        public tFSThemenGruppe Remove(int index) {
            tFSThemenGruppe tmp = this.ThemenGruppeCollection[index];
            this.ThemenGruppeCollection.Remove(tmp);
            return tmp;
        }
        
        public void Remove(object obj) {
            this.ThemenGruppeCollection.Remove(obj);
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public tFSThemenGruppeCollection ThemenGruppeCollection {
            get {
                // Allocates an empty list on first read, so members such as Count never meet null.
                // A null assigned through the setter is replaced on the next read.
                if ((this.__ThemenGruppeCollection == null)) {
                    this.__ThemenGruppeCollection = new tFSThemenGruppeCollection();
                }
                return this.__ThemenGruppeCollection;
            }
            set {
                this.__ThemenGruppeCollection = value;
            }
        }     

        public void MakeSchemaCompliant() {
            // An empty list makes only the element returned by the parameterless Add compliant,
            // then returns before the loop. A list with three items instead has each of the three
            // made compliant.
            if ((this.ThemenGruppeCollection.Count == 0)) {
                this.ThemenGruppeCollection.Add().MakeSchemaCompliant();
                return;
            }
            foreach (tFSThemenGruppe tmp in this.ThemenGruppeCollection) {
                tmp.MakeSchemaCompliant();
            }
        }
        
        /// <summary>
        /// This delegate chain is static, so a handler registered once runs for every ThemenGruppen
        /// visited anywhere.
        /// </summary>
        static DepthFirstTraversalDelegate __DepthFirstTraversalEvent;

        public static event DepthFirstTraversalDelegate DepthFirstTraversalEvent {
            add {
                DepthFirstTraversalDelegate i1;
                // Adds a handler without a lock. The code combines the handler into a snapshot of
                // the chain and installs the result only if the field still holds that snapshot.
                // If another thread changed it meanwhile, CompareExchange returns the newer chain
                // and the loop repeats.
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
                    // Uses the same retry loop, built with Delegate.Remove. An unregistered
                    // handler leaves the chain unchanged.
                    DepthFirstTraversalDelegate i3 = ((DepthFirstTraversalDelegate)(System.Delegate.Remove(i1, value)));
                    i2 = Interlocked.CompareExchange(ref __DepthFirstTraversalEvent, i3, i1);
                        }
                while ((i2 != i1));
            }
        }
        
        /// <summary>
        /// Visits in pre-order. The event fires for this node and its parent before any child, and
        /// each child is given this object as its parent and the unchanged context.
        /// </summary>
        public void DepthFirstTraversal(object parent, object context) {
            if ((__DepthFirstTraversalEvent != null)) {
                __DepthFirstTraversalEvent(this, parent, context);
            }
            // Uses the field instead of the property, so traversal does not create an empty list
            // on objects that have none.
            if ((this.__ThemenGruppeCollection != null)) {
                foreach (tFSThemenGruppe __test in this.__ThemenGruppeCollection) {
                    __test.DepthFirstTraversal(this, context);
                }
            }
        }
    }
}
