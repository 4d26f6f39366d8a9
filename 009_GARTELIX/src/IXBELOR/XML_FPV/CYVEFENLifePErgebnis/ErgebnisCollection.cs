/*
 * Wraps ArrayList with Ergebnis-typed Add, Insert, Remove and indexer, so PruefungsErgebnis and
 * other callers get Ergebnis back without casting.
 */
namespace IXBELOR.XML_FPV.CYVEFENLifePErgebnis {
    using System.Xml.Serialization;
    using System;
    using System.Xml.Schema;
    using System.Collections;
    using System.ComponentModel;
    
    
    [System.SerializableAttribute()]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    public class ErgebnisCollection : System.Collections.ArrayList {
        
        public ErgebnisCollection() {
        }
        
        /// <summary>
        /// Returns its argument so a caller can store an entry and keep working on it in one
        /// expression.
        /// </summary>
        public IXBELOR.XML_FPV.CYVEFENLifePErgebnis.Ergebnis Add(IXBELOR.XML_FPV.CYVEFENLifePErgebnis.Ergebnis obj) {
            base.Add(obj);
            return obj;
        }
        
        /// <summary>
        /// Builds a default Ergebnis, with the attributes its constructor seeds, and stores it;
        /// PruefungsErgebnis.MakeSchemaCompliant uses this for an empty list.
        /// </summary>
        public IXBELOR.XML_FPV.CYVEFENLifePErgebnis.Ergebnis Add() {
            return this.Add(new IXBELOR.XML_FPV.CYVEFENLifePErgebnis.Ergebnis());
        }
        
        public void Insert(int index, IXBELOR.XML_FPV.CYVEFENLifePErgebnis.Ergebnis obj) {
            base.Insert(index, obj);
        }
        
        public void Remove(IXBELOR.XML_FPV.CYVEFENLifePErgebnis.Ergebnis obj) {
            base.Remove(obj);
        }
        
        /// <summary>
        /// new hides ArrayList's object indexer; the getter's cast requires every stored item to be
        /// an Ergebnis.
        /// </summary>
        public new IXBELOR.XML_FPV.CYVEFENLifePErgebnis.Ergebnis this[int index] {
            get {
                return ((IXBELOR.XML_FPV.CYVEFENLifePErgebnis.Ergebnis)(base[index]));
            }
            set {
                base[index] = value;
            }
        }
    }
}
