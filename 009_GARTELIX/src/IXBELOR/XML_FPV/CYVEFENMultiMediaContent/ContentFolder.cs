/*
 * Maps a ContentFolder XML type whose content is a flat sequence of ContentEntry elements, kept in
 * a lazily created ContentEntryCollection. It mirrors PruefungsErgebnis without any attribute and
 * without XmlRoot, so it appears only as a child type named by its container. The list operations
 * all go through the lazy property, MakeSchemaCompliant keeps at least one entry, and
 * DepthFirstTraversal reports the folder and then each entry with the folder as parent.
 */
namespace IXBELOR.XML_FPV.CYVEFENMultiMediaContent {
    using System.Xml.Serialization;
    using System.Runtime.InteropServices;
    using System;
    using System.Collections;
    using System.Xml.Schema;
    using System.Collections.Generic;
    using System.ComponentModel;
    
    
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(TypeName="ContentFolder")]
    public class ContentFolder {
        
        /// <summary>
        /// Each ContentEntry is written as a sibling element directly inside the folder, with no
        /// wrapping element; the field stays null until the property is read or XmlSerializer fills
        /// it.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute("ContentEntry", Type=typeof(IXBELOR.XML_FPV.CYVEFENMultiMediaContent.ContentEntry), IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public IXBELOR.XML_FPV.CYVEFENMultiMediaContent.ContentEntryCollection __ContentEntryCollection;
        
        public ContentFolder() {
        }

        /// <summary>
        /// DISPID_NEWENUM for COM enumeration; like the other list members it forces creation of
        /// the list.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(-4)]
        public System.Collections.IEnumerator GetEnumerator() {
            return this.ContentEntryCollection.GetEnumerator();
        }

        public IXBELOR.XML_FPV.CYVEFENMultiMediaContent.ContentEntry Add(IXBELOR.XML_FPV.CYVEFENMultiMediaContent.ContentEntry obj) {
            return this.ContentEntryCollection.Add(obj);
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public IXBELOR.XML_FPV.CYVEFENMultiMediaContent.ContentEntry this[int index] {
            get {
                return this.ContentEntryCollection[index];
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public int Count {
            get {
                return this.ContentEntryCollection.Count;
            }
        }
        
        public void Clear() {
            this.ContentEntryCollection.Clear();
        }
        
        /// <summary>
        /// Reads the entry at index and removes it by reference, which deletes the first occurrence
        /// of that instance; an out-of-range index throws before the list changes.
        /// </summary>
        public IXBELOR.XML_FPV.CYVEFENMultiMediaContent.ContentEntry Remove(int index) {
            IXBELOR.XML_FPV.CYVEFENMultiMediaContent.ContentEntry obj = this.ContentEntryCollection[index];
            this.ContentEntryCollection.Remove(obj);
            return obj;
        }
        
        public void Remove(object obj) {
            ContentEntryCollection.Remove(obj);
        }

        /// <summary>
        /// Lazy getter: creates an empty list on first read; the setter may store null, which the
        /// next read replaces with a new empty list.
        /// </summary>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public IXBELOR.XML_FPV.CYVEFENMultiMediaContent.ContentEntryCollection ContentEntryCollection {
            get {
                if ((this.__ContentEntryCollection == null)) {
                    this.__ContentEntryCollection = new IXBELOR.XML_FPV.CYVEFENMultiMediaContent.ContentEntryCollection();
                }
                return this.__ContentEntryCollection;
            }
            set {
                this.__ContentEntryCollection = value;
            }
        }

        /// <summary>
        /// Guarantees at least one ContentEntry: an empty folder gets one default entry whose
        /// FileName is an empty string, otherwise each entry is asked to comply.
        /// </summary>
        public void MakeSchemaCompliant() {
            if ((this.ContentEntryCollection.Count == 0)) {
                this.ContentEntryCollection.Add().MakeSchemaCompliant();
                return;
            }
            foreach (ContentEntry entry in ContentEntryCollection) {
                entry.MakeSchemaCompliant();
            }
        }

        public static event DepthFirstTraversalDelegate DepthFirstTraversalEvent;

        /// <summary>
        /// Reads the field, not the property, so traversing a folder whose list was never created
        /// visits no entries and allocates nothing; each entry is reported with this folder as
        /// parent and the same context.
        /// </summary>
        public void DepthFirstTraversal(Object parent, Object context) {
            if (DepthFirstTraversalEvent != null){
                DepthFirstTraversalEvent(this, parent, context);
            }
            if ((__ContentEntryCollection != null)) {
                foreach (ContentEntry entry in __ContentEntryCollection) {
                    entry.DepthFirstTraversal(this, context);
                }
            }
        }
    }
}
