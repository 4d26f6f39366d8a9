/*
 * Wraps the list of results so that they serialize as repeated Ergebnis elements directly inside
 * this element, mirroring tfsDetailergebnisse. All list operations go through ErgebnisCollection,
 * which creates the list on first access. MakeSchemaCompliant ensures that one result exists.
 * DepthFirstTraversal raises the event for this node before visiting each result in order.
 */
namespace GARTELIX.XML_FPV.FPVExamExport
{
    using System;
    using System.Xml.Serialization;
    using System.Collections;
    using System.Xml.Schema;
    using System.ComponentModel;
    
    
    [System.SerializableAttribute()]
    [EditorBrowsable(EditorBrowsableState.Advanced)]
    [System.Xml.Serialization.XmlTypeAttribute(TypeName = "tfsErgebnisse")]
    public class tfsErgebnisse {

        /// <summary>
        /// Each item becomes its own Ergebnis element; no element is written for the collection
        /// itself.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute("Ergebnis", ElementName="Ergebnis", Type=typeof(tfsErgebnis), IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public tfsErgebnisCollection __ErgebnisCollection;
              
        public tfsErgebnisse() {
        }
        
        [System.Runtime.InteropServices.DispId(-4)]
        public System.Collections.IEnumerator GetEnumerator() {
            return this.ErgebnisCollection.GetEnumerator();
        }
        
        public tfsErgebnis Add(tfsErgebnis obj) {
            return this.ErgebnisCollection.Add(obj);
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public tfsErgebnis this[int index] {
            get {
                return this.ErgebnisCollection[index];
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public int Count {
            get {
                return this.ErgebnisCollection.Count;
            }
        }
        
        public void Clear() {
            this.ErgebnisCollection.Clear();
        }
        
        /// <summary>
        /// Removes by reference after looking up the index, so with a duplicated instance the first
        /// occurrence is removed. A bad index throws ArgumentOutOfRangeException.
        /// </summary>
        public tfsErgebnis Remove(int index) {
            tfsErgebnis obj = this.ErgebnisCollection[index];
            this.ErgebnisCollection.Remove(obj);
            return obj;
        }
        
        public void Remove(object obj) {
            this.ErgebnisCollection.Remove(obj);
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public tfsErgebnisCollection ErgebnisCollection {
            // Any access, including Count, allocates an empty list when none exists.
            get {
                if ((this.__ErgebnisCollection == null))
                {
                    this.__ErgebnisCollection = new tfsErgebnisCollection();
                }
                return this.__ErgebnisCollection;
            }
            set {
                this.__ErgebnisCollection = value;
            }
        }
        
        /// <summary>
        /// Make sure this object and all of its descendents are ready for a schema compliant serialization
        /// </summary>
        public void MakeSchemaCompliant() {
            // With no results, one default tfsErgebnis holding empty strings is appended, so at
            // least one Ergebnis element is written.
            if ((this.ErgebnisCollection.Count == 0)) {
                this.ErgebnisCollection.Add().MakeSchemaCompliant();
            }
            else {
                foreach (tfsErgebnis o in this.ErgebnisCollection) {
                    o.MakeSchemaCompliant();
                }
            }
        }

        /// <summary>
        /// Static: handlers fire for every tfsErgebnisse instance traversed.
        /// </summary>
        public static event DepthFirstTraversalDelegate DepthFirstTraversalEvent;

        public void DepthFirstTraversal(object parent, object context) 
        {
            if (DepthFirstTraversalEvent != null) 
            {
                DepthFirstTraversalEvent(this, parent, context);
            }
            // The field is read so that traversal leaves an unset list null rather than allocating
            // one.
            if (this.__ErgebnisCollection != null) {
                foreach (tfsErgebnis elem in this.__ErgebnisCollection) {
                    elem.DepthFirstTraversal(this,context);
                }
            }
        }
    }    
}
