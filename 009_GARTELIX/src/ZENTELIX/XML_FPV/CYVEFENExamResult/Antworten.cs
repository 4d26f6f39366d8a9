/*
 * Maps an XML type whose content is a flat list of Antwort elements. The list members delegate to
 * a collection that is created the first time it is read. MakeSchemaCompliant guarantees at least
 * one entry, and DepthFirstTraversal raises the static event before visiting each entry in order.
 */
using System;
using System.Xml.Serialization;
using System.ComponentModel;
namespace ZENTELIX.XML_FPV.CYVEFENExamResult {

    [Serializable]
    [XmlType(TypeName="Antworten")]
    public class Antworten {
        /// <summary>
        /// Each item is written as a sibling Antwort element with no wrapper. A null field writes
        /// no Antwort elements at all.
        /// </summary>
        [XmlElement(Type=typeof(tFSAntwort),IsNullable=false,ElementName="Antwort",Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public tFSAntwortCollection __AntwortCollection;
        
        public Antworten() {
        }
        [System.Runtime.InteropServices.DispIdAttribute(-4)]
        public System.Collections.IEnumerator GetEnumerator() {
            return this.AntwortCollection.GetEnumerator();
        }
        public tFSAntwort Add(tFSAntwort obj) {
            return this.AntwortCollection.Add(obj);
        }
        [XmlIgnore]
        public tFSAntwort this[int index] {
            get {
                return this.AntwortCollection[index];
            }
        }
        [XmlIgnore]
        public int Count {
            get {
                return this.AntwortCollection.Count;
            }
        }
        public void Clear() {
            this.AntwortCollection.Clear();
        }
        /// <summary>
        /// The item is fetched by index and removed by value, so the first occurrence of that
        /// instance is removed. A bad index throws before any change.
        /// </summary>
        public tFSAntwort Remove(int index) {
            tFSAntwort tmp = this.AntwortCollection[index];
            this.AntwortCollection.Remove(tmp);
            return tmp;
        }
        public void Remove(object obj) {
            this.AntwortCollection.Remove(obj);
        }
        [XmlIgnore]
        public tFSAntwortCollection AntwortCollection {
            get {
                if (__AntwortCollection == null) {
                    __AntwortCollection = new tFSAntwortCollection();
                }
                return __AntwortCollection;
            }
            set {
                __AntwortCollection = value;
            }
        }
        /// <summary>
        /// An empty list gets one new entry, which is then filled in. Otherwise each existing entry
        /// is filled in. For example, 0 entries become 1.
        /// </summary>
        public void MakeSchemaCompliant() {
            if ((AntwortCollection.Count == 0)) {
                AntwortCollection.Add().MakeSchemaCompliant();
                return ;
            }
            foreach (tFSAntwort item in AntwortCollection) {
                item.MakeSchemaCompliant();
            }
        }
        public static event DepthFirstTraversalDelegate DepthFirstTraversalEvent;
        /// <summary>
        /// Checking the field rather than the property keeps the traversal from creating an empty
        /// list. Each entry receives this object as its parent.
        /// </summary>
        public void DepthFirstTraversal(object parent, object context) {
            if (Antworten.DepthFirstTraversalEvent != null) {
                Antworten.DepthFirstTraversalEvent(this, parent, context);
            }
            if (__AntwortCollection != null) {
                foreach (tFSAntwort tmp in this.AntwortCollection) {
                    tmp.DepthFirstTraversal(this, context);
                }
            }
        }
    }
}
