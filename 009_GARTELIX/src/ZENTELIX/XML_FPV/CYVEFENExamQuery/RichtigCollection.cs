/*
 * Keeps a list of bool values on top of ArrayList, with typed overloads so callers can add,
 * insert, remove and index booleans without casting.
 */
namespace ZENTELIX.XML_FPV.CYVEFENExamQuery {
    using System;
    using System.Collections;
    using System.ComponentModel;
    using System.Xml.Serialization;
    using System.Xml.Schema;


    /// <summary>
    /// The class that represents a RichtigCollection.
    /// </summary>
    [Serializable()]
    [EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
    public class RichtigCollection : System.Collections.ArrayList {
        public RichtigCollection() {
        }

        /// <summary>
        /// Returns the value added, not its index as ArrayList.Add does; Add() appends false.
        /// </summary>
        public bool Add(bool obj) {
            base.Add(obj);
            return obj;
        }

        public bool Add() {
            return this.Add(false);
        }

        public void Insert(int index, bool obj) {
            base.Insert(index, obj);
        }

        public void Remove(bool obj) {
            base.Remove(obj);
        }

        /// <summary>
        /// The cast throws InvalidCastException if a non-bool was stored through the inherited
        /// object overloads.
        /// </summary>
        public bool this[int index] {
            get {
                return ((bool)(base[index]));
            }
            set {
                base[index] = value;
            }
        }
    }
}
