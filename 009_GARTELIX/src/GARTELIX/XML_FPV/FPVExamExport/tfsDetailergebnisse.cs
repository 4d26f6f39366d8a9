/*
 * Wraps the list of detail-result entries so that they serialize as a sequence of
 * DetailergebnisEntry elements directly inside this type's element, with no extra container
 * element for the list. The list-style members all go through the DetailergebnisEntryCollection
 * property, which creates the underlying list on first use. MakeSchemaCompliant guarantees at
 * least one entry. DepthFirstTraversal raises the event for this node and then visits each entry
 * in list order.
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
    [System.Xml.Serialization.XmlTypeAttribute(TypeName = "tfsDetailergebnisse")]
    public class tfsDetailergebnisse {

        /// <summary>
        /// XmlElement on a collection field makes each item its own DetailergebnisEntry element
        /// instead of wrapping the items in one.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute("DetailergebnisEntry", ElementName="DetailergebnisEntry", Type=typeof(tfsDetailergebnisEntry), IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public tfsDetailergebnisEntryCollection __DetailergebnisEntryCollection;
              
        public tfsDetailergebnisse() {
        }
        
        /// <summary>
        /// DispId -4 is the COM new-enumerator id, which lets COM clients enumerate the entries.
        /// </summary>
        [System.Runtime.InteropServices.DispId(-4)]
        public System.Collections.IEnumerator GetEnumerator() {
            return this.DetailergebnisEntryCollection.GetEnumerator();
        }
        
        public tfsDetailergebnisEntry Add(tfsDetailergebnisEntry obj) {
            return this.DetailergebnisEntryCollection.Add(obj);
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public tfsDetailergebnisEntry this[int index] {
            get {
                return this.DetailergebnisEntryCollection[index];
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public int Count {
            get {
                return this.DetailergebnisEntryCollection.Count;
            }
        }
        
        public void Clear() {
            this.DetailergebnisEntryCollection.Clear();
        }
        
        /// <summary>
        /// Looks up the entry at index, then removes by reference. If one instance appears twice,
        /// the first occurrence is removed, which may be an earlier position than index. An index
        /// out of range throws ArgumentOutOfRangeException.
        /// </summary>
        public tfsDetailergebnisEntry Remove(int index) {
            tfsDetailergebnisEntry obj = this.DetailergebnisEntryCollection[index];
            this.DetailergebnisEntryCollection.Remove(obj);
            return obj;
        }
        
        public void Remove(object obj) {
            this.DetailergebnisEntryCollection.Remove(obj);
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public tfsDetailergebnisEntryCollection DetailergebnisEntryCollection {
            get {
                // Because of lazy creation, Count, Clear and even GetEnumerator allocate an empty
                // list if none exists.
                if ((this.__DetailergebnisEntryCollection == null))
                {
                    this.__DetailergebnisEntryCollection = new tfsDetailergebnisEntryCollection();
                }
                return this.__DetailergebnisEntryCollection;
            }
            set {
                this.__DetailergebnisEntryCollection = value;
            }
        }
        
        /// <summary>
        /// Make sure this object and all of its descendents are ready for a schema compliant serialization
        /// </summary>
        public void MakeSchemaCompliant() {
            // An empty list gets one default entry appended, so the XML holds at least one
            // DetailergebnisEntry; this changes the object, and Count goes from 0 to 1.
            if ((this.DetailergebnisEntryCollection.Count == 0)) {
                this.DetailergebnisEntryCollection.Add().MakeSchemaCompliant();
            }
            else {
                foreach (tfsDetailergebnisEntry o in this.DetailergebnisEntryCollection) {
                    o.MakeSchemaCompliant();
                }
            }
        }

        public static event DepthFirstTraversalDelegate DepthFirstTraversalEvent;

        public void DepthFirstTraversal(object parent, object context) 
        {
            if (DepthFirstTraversalEvent != null) 
            {
                DepthFirstTraversalEvent(this, parent, context);
            }
            // Uses the field so that an unset list is skipped rather than created; each entry
            // receives this wrapper as its parent.
            if (this.__DetailergebnisEntryCollection != null) {
                foreach (tfsDetailergebnisEntry elem in this.__DetailergebnisEntryCollection) {
                    elem.DepthFirstTraversal(this,context);
                }
            }
        }
    }    
}
