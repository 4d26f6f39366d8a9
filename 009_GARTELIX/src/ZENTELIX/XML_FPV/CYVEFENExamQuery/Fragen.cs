/*
 * Wraps the question list that appears as repeated Frage elements directly under the Fragen
 * element. The list-style members (enumeration, Add, indexer, Count, Clear, Remove) all go through
 * the FrageCollection property, which creates the collection on first use, so none of them meets a
 * null list. MakeSchemaCompliant and DepthFirstTraversal pass the work down to each question.
 */
namespace ZENTELIX.XML_FPV.CYVEFENExamQuery {
    using System;
    using System.Collections;
    using System.ComponentModel;
    using System.Xml;
    using System.Xml.Serialization;
    using System.Xml.Schema;


    /// <summary>
    /// The typing class for a Fragen.
    /// </summary>
    [Serializable()]
    [XmlType(TypeName="Fragen")]
    public class Fragen {
        /// <summary>
        /// XmlElement on a collection field writes each item as a sibling Frage element, with no
        /// wrapper element; a null or empty collection writes none.
        /// </summary>
        [XmlElement(Type=typeof(tFSPruefFrage), ElementName="Frage", IsNullable=false, Form=XmlSchemaForm.Qualified)]
        [EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
        public tFSPruefFrageCollection __FrageCollection;

        public Fragen() {
        }

        /// <summary>
        /// DispId -4 is COM's DISPID_NEWENUM, which marks this method as the enumerator COM clients
        /// use for For Each. In C#, the public GetEnumerator lets foreach run directly over a
        /// Fragen object.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(-4)]
        public System.Collections.IEnumerator GetEnumerator() {
            return this.FrageCollection.GetEnumerator();
        }

        public tFSPruefFrage Add(tFSPruefFrage obj) {
            return this.FrageCollection.Add(obj);
        }

        [XmlIgnore()]
        public tFSPruefFrage this[int index] {
            get {
                return this.FrageCollection[index];
            }
        }

        [XmlIgnore()]
        public int Count {
            get {
                return this.FrageCollection.Count;
            }
        }

        public void Clear() {
            this.FrageCollection.Clear();
        }

        /// <summary>
        /// Looks the item up by position, then removes it by value and returns it, so the caller
        /// gets back the question it dropped.
        /// </summary>
        public tFSPruefFrage Remove(int index) {
            tFSPruefFrage tmp = this.FrageCollection[index];
            this.FrageCollection.Remove(tmp);
            return tmp;
        }

        public void Remove(object obj) {
            this.FrageCollection.Remove(obj);
        }

        /// <summary>
        ///  Container für Informationen zu den Prüfungsfragen. Enthaelt alle Fragen und
        ///                                         Antworten
        /// </summary>
        [XmlIgnore()]
        public tFSPruefFrageCollection FrageCollection {
            // Created on first access and shared by all the wrapper members. Assigning null is
            // allowed, and the next read replaces it with an empty collection.
            get {
                if ((this.__FrageCollection == null)) {
                    this.__FrageCollection = new tFSPruefFrageCollection();
                }
                return this.__FrageCollection;
            }
            set {
                this.__FrageCollection = value;
            }
        }

        /// This method was created to make sure that your schema is compliant.
        public void MakeSchemaCompliant() {
            // An empty list gets exactly one new question, which is then made compliant itself. A
            // non-empty list gets no additions, and each existing question is made compliant in
            // order.
            if ((this.FrageCollection.Count == 0)) {
                this.FrageCollection.Add().MakeSchemaCompliant();
            }
            else {
                foreach (tFSPruefFrage frage in this.FrageCollection) {
                    frage.MakeSchemaCompliant();
                }
            }
        }
        
        /// <summary>
        /// Static per class: a handler registered on Fragen fires once for each Fragen object
        /// visited, independent of the ExamQuery handlers and the question handlers.
        /// </summary>
        private static DepthFirstTraversalDelegate traversalHandlers;
        public static event DepthFirstTraversalDelegate DepthFirstTraversalEvent {
            add {
                DepthFirstTraversalDelegate tmp, current;
                current = ZENTELIX.XML_FPV.CYVEFENExamQuery.Fragen.traversalHandlers;
                do {
                    tmp = current;
                    DepthFirstTraversalDelegate newDel  = (DepthFirstTraversalDelegate)System.Delegate.Combine(tmp, value);
                    current = System.Threading.Interlocked.CompareExchange(ref ZENTELIX.XML_FPV.CYVEFENExamQuery.Fragen.traversalHandlers, 
                    newDel, tmp);
                } while (!object.ReferenceEquals(current, tmp));
            }
            remove {
                DepthFirstTraversalDelegate tmp, current;
                current = ZENTELIX.XML_FPV.CYVEFENExamQuery.Fragen.traversalHandlers;
                do {
                    tmp = current;
                    DepthFirstTraversalDelegate newDel  = (DepthFirstTraversalDelegate)System.Delegate.Remove(tmp, value);
                    current = System.Threading.Interlocked.CompareExchange(ref ZENTELIX.XML_FPV.CYVEFENExamQuery.Fragen.traversalHandlers, 
                    newDel, tmp);
                } while (!object.ReferenceEquals(current, tmp));
            }
        }
        
        /// <summary>
        /// This method was created to fire an event for every class that is enumerated in
        /// a depth first traversal manner. 
        /// </summary>
        /// <param name="parent">The object's parent.</param>
        /// <param name="context">The context object for the schema class</param>
        public void DepthFirstTraversal(object parent, object context) {
            if ((ZENTELIX.XML_FPV.CYVEFENExamQuery.Fragen.traversalHandlers != null)) {
                ZENTELIX.XML_FPV.CYVEFENExamQuery.Fragen.traversalHandlers(this, parent, context);
            }
            // Reads the field directly so that a traversal never creates an empty collection. Each
            // question is visited after this object's own handlers, with this Fragen passed as its
            // parent.
            if ((this.__FrageCollection != null)) {
                foreach (tFSPruefFrage item in this.__FrageCollection) {
                    item.DepthFirstTraversal(this, context);
                }
            }
        }
    }
}
