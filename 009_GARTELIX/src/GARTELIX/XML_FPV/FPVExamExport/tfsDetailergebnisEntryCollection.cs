/*
 * Typed wrapper over ArrayList that stores tfsDetailergebnisEntry objects, with typed Add, Insert,
 * Remove and an indexer layered on the untyped base methods.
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
    public class tfsDetailergebnisEntryCollection : System.Collections.ArrayList {
        
        public tfsDetailergebnisEntryCollection() {
        }
        
        public tfsDetailergebnisEntry Add(tfsDetailergebnisEntry obj) {
            // The cast to object selects ArrayList.Add; without it the call would resolve to this
            // same method and recurse.
            this.Add(((object)(obj)));
            return obj;
        }
        
        /// <summary>
        /// Creates a default entry, appends it, and returns it for the caller to fill in.
        /// </summary>
        public tfsDetailergebnisEntry Add() {
            return this.Add(new tfsDetailergebnisEntry());
        }
        
        public void Insert(int index, tfsDetailergebnisEntry obj) {
            this.Insert(index, ((object)(obj)));
        }
        
        public void Remove(tfsDetailergebnisEntry obj) {
            // Removes the first item equal to obj; entries do not override Equals, so matching is
            // by reference.
            this.Remove(((object)(obj)));
        }
        
        public tfsDetailergebnisEntry this[int index] {
            get {
                // The cast throws InvalidCastException for items that were stored through the
                // untyped base methods and are not entries.
                return ((tfsDetailergebnisEntry)(base[index]));
            }
            set {
                base[index] = value;
            }
        }
    }    
}
