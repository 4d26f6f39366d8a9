/*
 * Typed ArrayList of tfsErgebnis objects, with the same typed Add, Insert, Remove and indexer
 * pattern as the detail-entry collection.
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
    public class tfsErgebnisCollection : System.Collections.ArrayList {
        
        public tfsErgebnisCollection() {
        }
        
        public tfsErgebnis Add(tfsErgebnis obj) {
            // The object cast picks ArrayList.Add instead of recursing into this overload.
            this.Add(((object)(obj)));
            return obj;
        }
        
        public tfsErgebnis Add() {
            return this.Add(new tfsErgebnis());
        }
        
        public void Insert(int index, tfsErgebnis obj) {
            this.Insert(index, ((object)(obj)));
        }
        
        public void Remove(tfsErgebnis obj) {
            // Matches by reference, since tfsErgebnis does not override Equals.
            this.Remove(((object)(obj)));
        }
        
        public tfsErgebnis this[int index] {
            get {
                // Throws InvalidCastException for items added through the untyped base methods
                // that are not tfsErgebnis.
                return ((tfsErgebnis)(base[index]));
            }
            set {
                base[index] = value;
            }
        }
    }    
}
