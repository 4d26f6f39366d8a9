/*
 * An ArrayList of tFSAntwort entries with typed Add, Insert, Remove and indexer, used by Antworten
 * as its answer list. The parameterless Add appends a new empty entry and returns it, so callers
 * can fill it in place.
 */
namespace ZENTELIX.XML_FPV.CYVEFENExamResult
{
    using System;
    using System.Xml.Serialization;
    using System.ComponentModel;
    using System.Collections;

    /// <remarks/>
    [Serializable]

    [EditorBrowsable(EditorBrowsableState.Advanced)]
    public class tFSAntwortCollection : System.Collections.ArrayList
    {

        /// <remarks/>
        public tFSAntwortCollection()
        {
        }

        #region BIND METHODS

        public tFSAntwort Add(tFSAntwort obj)
        {
            base.Add(obj);
            return obj;
        }

        public tFSAntwort Add()
        {
            return this.Add(new tFSAntwort());
        }

        public void Insert(int index, tFSAntwort obj)
        {
            base.Insert(index, obj);
        }

        public new void Remove(tFSAntwort obj)
        {
            base.Remove(obj);
        }

        public new tFSAntwort this[int index]
        {
            get
            {
                // Throws InvalidCastException when an entry of another type was stored through the
                // inherited object-typed methods.
                return (tFSAntwort)base[index];
            }
            set
            {
                base[index] = value;
            }
        }

         #endregion
    }
}
