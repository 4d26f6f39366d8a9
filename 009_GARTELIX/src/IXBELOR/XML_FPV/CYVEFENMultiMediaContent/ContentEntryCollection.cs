/*
 * Gives ArrayList ContentEntry-typed Add, Insert, Remove and indexer for use by ContentFolder. Add
 * returns the object it stored so it can be set up in the same expression, and the parameterless
 * Add creates and stores a default ContentEntry, which ContentFolder.MakeSchemaCompliant relies on
 * when its list is empty.
 */
namespace IXBELOR.XML_FPV.CYVEFENMultiMediaContent {
    using System.Xml.Serialization;
    using System;
    using System.Collections;
    using System.Xml.Schema;
    using System.ComponentModel;
    
    
    [System.SerializableAttribute()]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    public class ContentEntryCollection : System.Collections.ArrayList {
        
        public ContentEntryCollection() {
        }
        
        public IXBELOR.XML_FPV.CYVEFENMultiMediaContent.ContentEntry Add(IXBELOR.XML_FPV.CYVEFENMultiMediaContent.ContentEntry obj) {
            base.Add(obj);
            return obj;
        }
        
        public IXBELOR.XML_FPV.CYVEFENMultiMediaContent.ContentEntry Add() {
            return this.Add(new IXBELOR.XML_FPV.CYVEFENMultiMediaContent.ContentEntry());
        }
        
        public void Insert(int index, IXBELOR.XML_FPV.CYVEFENMultiMediaContent.ContentEntry obj) {
            base.Insert(index, obj);
        }
        
        public void Remove(IXBELOR.XML_FPV.CYVEFENMultiMediaContent.ContentEntry obj) {
            base.Remove(obj);
        }
        
        /// <summary>
        /// Hides ArrayList's object indexer; the getter casts, so every stored item must be a
        /// ContentEntry.
        /// </summary>
        public new IXBELOR.XML_FPV.CYVEFENMultiMediaContent.ContentEntry this[int index] {
            get {
                return ((IXBELOR.XML_FPV.CYVEFENMultiMediaContent.ContentEntry)(base[index]));
            }
            set {
                base[index] = value;
            }
        }
    }
}
