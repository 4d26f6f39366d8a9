/*
 * Maps the XML document root PruefungsErgebnis, with a Version attribute and any number of
 * Ergebnis child elements held in an ErgebnisCollection. The ErgebnisCollection property creates
 * that list lazily, and Add, the indexer, Count, Clear, Remove and GetEnumerator all go through
 * it, so none of them meets a null list. MakeSchemaCompliant guarantees at least one Ergebnis, and
 * DepthFirstTraversal reports the root first and then each entry with the root as its parent.
 */
namespace IXBELOR.XML_FPV.CYVEFENLifePErgebnis {
    using System.Xml.Serialization;
    using System.Runtime.InteropServices;
    using System;
    using System.Collections;
    using System.Xml.Schema;
    using System.Collections.Generic;
    using System.ComponentModel;
    
    
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlRootAttribute(ElementName="PruefungsErgebnis", IsNullable=false)]
    public class PruefungsErgebnis {
        
        /// <summary>
        /// Version is a string attribute with no Specified partner; it is written whenever it is
        /// not null.
        /// </summary>
        [System.Xml.Serialization.XmlAttributeAttribute(AttributeName="Version", Form=System.Xml.Schema.XmlSchemaForm.Unqualified, DataType="string")]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public string __Version;
        
        /// <summary>
        /// XmlElement on a collection field makes each item a sibling Ergebnis element directly
        /// under the root, with no wrapping element. The field stays null until the
        /// ErgebnisCollection property is read or XmlSerializer fills it while reading.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute("Ergebnis", Type=typeof(IXBELOR.XML_FPV.CYVEFENLifePErgebnis.Ergebnis), IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public IXBELOR.XML_FPV.CYVEFENLifePErgebnis.ErgebnisCollection __ErgebnisCollection;
        
        /// <summary>
        /// Version starts empty, so a new document writes Version="".
        /// </summary>
        public PruefungsErgebnis() {
            this.Version = string.Empty;
        }

        /// <summary>
        /// DispId -4 is the COM DISPID_NEWENUM, which lets COM clients enumerate the entries with
        /// For Each; enumerating creates the list if it is still null.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(-4)]
        public System.Collections.IEnumerator GetEnumerator() {
            return this.ErgebnisCollection.GetEnumerator();
        }

        public IXBELOR.XML_FPV.CYVEFENLifePErgebnis.Ergebnis Add(IXBELOR.XML_FPV.CYVEFENLifePErgebnis.Ergebnis obj) {
            return this.ErgebnisCollection.Add(obj);
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public IXBELOR.XML_FPV.CYVEFENLifePErgebnis.Ergebnis this[int index] {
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
        /// Looks the entry up by index and then removes it by reference; ArrayList.Remove deletes
        /// the first equal element, which is the one at index unless the same instance also sits
        /// earlier in the list. An index outside 0 to Count-1 throws from the indexer before
        /// anything changes.
        /// </summary>
        public IXBELOR.XML_FPV.CYVEFENLifePErgebnis.Ergebnis Remove(int index) {
            IXBELOR.XML_FPV.CYVEFENLifePErgebnis.Ergebnis obj = this.ErgebnisCollection[index];
            this.ErgebnisCollection.Remove(obj);
            return obj;
        }
        
        /// <summary>
        /// Accepts any object; ArrayList.Remove leaves the list unchanged when the object is not in
        /// it.
        /// </summary>
        public void Remove(object obj) {
            ErgebnisCollection.Remove(obj);
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public string Version {
            get {
                return this.__Version;
            }
            set {
                this.__Version = value;
            }
        }

        /// <summary>
        /// Lazy getter: the first read creates an empty list, so even reading Count allocates one;
        /// the setter may store null, which the next read replaces with a new empty list.
        /// </summary>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public IXBELOR.XML_FPV.CYVEFENLifePErgebnis.ErgebnisCollection ErgebnisCollection {
            get {
                if ((this.__ErgebnisCollection == null)) {
                    this.__ErgebnisCollection = new IXBELOR.XML_FPV.CYVEFENLifePErgebnis.ErgebnisCollection();
                }
                return this.__ErgebnisCollection;
            }
            set {
                this.__ErgebnisCollection = value;
            }
        }

        /// <summary>
        /// Ensures the root has at least one Ergebnis: when the list is empty it adds one default
        /// record, calls its MakeSchemaCompliant and stops; otherwise each existing entry is asked
        /// to comply. Example: an empty document ends with exactly one Ergebnis carrying the
        /// constructor's seeded attributes.
        /// </summary>
        public void MakeSchemaCompliant() {
            if ((this.ErgebnisCollection.Count == 0)) {
                this.ErgebnisCollection.Add().MakeSchemaCompliant();
                return;
            }
            foreach (Ergebnis entry in ErgebnisCollection) {
                entry.MakeSchemaCompliant();
            }
        }

        public static event DepthFirstTraversalDelegate DepthFirstTraversalEvent;

        /// <summary>
        /// Uses the field rather than the property, so traversal neither creates an empty list nor
        /// visits anything when none exists. The root is reported with the caller's parent, each
        /// entry with this root as parent, and context is passed down unchanged.
        /// </summary>
        public void DepthFirstTraversal(Object parent, Object context) {
            if (DepthFirstTraversalEvent != null){
                DepthFirstTraversalEvent(this, parent, context);
            }
            if ((__ErgebnisCollection != null)) {
                foreach (Ergebnis entry in __ErgebnisCollection) {
                    entry.DepthFirstTraversal(this, context);
                }
            }
        }
    }
}
