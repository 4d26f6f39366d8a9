/*
 * Collects tFSThemaGruppe items and serializes each one as a ThemaGruppe element. The class is
 * mapped as an XML type named ThemaGruppen, not as a document root. The list members all route
 * through ThemaGruppeCollection, which is created the first time it is read. MakeSchemaCompliant
 * and DepthFirstTraversal descend into every item. The traversal also fires a static event that
 * all instances share.
 */
namespace GARTELIX.XML_PS.CYVEFENQueryList {
    using System;
    using System.Xml.Serialization;
    using System.Threading;
    using System.ComponentModel;
    
    
    [System.SerializableAttribute()]
    [XmlType(TypeName="ThemaGruppen")]
    public class ThemaGruppen {
        /// <summary>
        /// The serializer binds to this public field, not to the property. Items appear as
        /// consecutive ThemaGruppe elements inside the ThemaGruppen element, with no extra wrapper.
        /// </summary>
        [EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]  
        [XmlElementAttribute(typeof(tFSThemaGruppe), ElementName="ThemaGruppe", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
        public tFSThemaGruppeCollection __ThemaGruppeCollection;

        /// <summary>
        /// DispId -4 is the COM enumerator identifier, so COM clients can iterate over the items.
        /// </summary>
        [System.Runtime.InteropServices.DispId(-4)]
        public System.Collections.IEnumerator GetEnumerator() {
            return this.ThemaGruppeCollection.GetEnumerator();
        }

        public tFSThemaGruppe Add(tFSThemaGruppe obj) {
            return this.ThemaGruppeCollection.Add(obj);
        }

        /// <summary>
        /// XmlIgnore on the indexer and Count keeps them out of serialization; only the field above
        /// is written.
        /// </summary>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public tFSThemaGruppe this[int index] {
            get {
                return (this.ThemaGruppeCollection[index]);
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public int Count {
            get {
                return this.ThemaGruppeCollection.Count;
            }
        }

        public void Clear() {
            this.ThemaGruppeCollection.Clear();
        }

        /// <summary>
        /// Captures the item at the index before removing it, so the caller gets it back. Remove(2)
        /// on three items returns the last item and leaves two.
        /// </summary>
        public tFSThemaGruppe Remove(int index) {
            tFSThemaGruppe tmp = this.ThemaGruppeCollection[index];
            this.ThemaGruppeCollection.Remove(tmp);
            return tmp;
        }
        
        public void Remove(object obj) {
            this.ThemaGruppeCollection.Remove(obj);
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public tFSThemaGruppeCollection ThemaGruppeCollection {
            get {
                // The list is created on first read, so Count, Add and Clear work on a fresh
                // object. A null set through the setter is replaced on the next access.
                if ((this.__ThemaGruppeCollection == null)) {
                    this.__ThemaGruppeCollection = new tFSThemaGruppeCollection();
                }
                return this.__ThemaGruppeCollection;
            }
            set {
                this.__ThemaGruppeCollection = value;
            }
        }     

        public void MakeSchemaCompliant() {
            // With no items, the element returned by the parameterless Add is made compliant, and
            // the early return skips the loop.
            if ((this.ThemaGruppeCollection.Count == 0)) {
                this.ThemaGruppeCollection.Add().MakeSchemaCompliant();
                return;
            }
            foreach (tFSThemaGruppe tmp in this.ThemaGruppeCollection) {
                tmp.MakeSchemaCompliant();
            }
        }
        
        /// <summary>
        /// This field is static, so registered handlers fire for every ThemaGruppen in every
        /// traversal.
        /// </summary>
        static DepthFirstTraversalDelegate __DepthFirstTraversalEvent;

        public static event DepthFirstTraversalDelegate DepthFirstTraversalEvent {
            add {
                DepthFirstTraversalDelegate i1;
                // Adds a handler without locking. The code combines into a snapshot and swaps it
                // in only if the field still matches. A mismatch means another thread changed the
                // chain, so the loop retries with the value CompareExchange returned.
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
                    // Removes a handler with the same retry pattern. Delegate.Remove leaves the
                    // chain as it was if the handler is absent.
                    DepthFirstTraversalDelegate i3 = ((DepthFirstTraversalDelegate)(System.Delegate.Remove(i1, value)));
                    i2 = Interlocked.CompareExchange(ref __DepthFirstTraversalEvent, i3, i1);
                        }
                while ((i2 != i1));
            }
        }
        
        /// <summary>
        /// Walks in pre-order. The event sees this node with its parent first, and then each child
        /// is visited with this object as its parent and the shared context.
        /// </summary>
        public void DepthFirstTraversal(object parent, object context) {
            if ((__DepthFirstTraversalEvent != null)) {
                __DepthFirstTraversalEvent(this, parent, context);
            }
            // Checks the field directly, so visiting an object with no list does not allocate one.
            if ((this.__ThemaGruppeCollection != null)) {
                foreach (tFSThemaGruppe __test in this.__ThemaGruppeCollection) {
                    __test.DepthFirstTraversal(this, context);
                }
            }
        }
    }
}
