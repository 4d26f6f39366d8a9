/*
 * An ArrayList of boolean values with bool-typed Add, Insert, Remove and indexer, so tFSRichtig
 * can use it without casts. The parameterless Add appends false.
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
    public class RichtigCollection : System.Collections.ArrayList
    {

        /// <remarks/>
        public RichtigCollection()
        {
        }

        #region BIND METHODS

        public bool Add(bool obj)
        {
            base.Add(obj);
            return obj;
        }

        public bool Add()
        {
            return this.Add(false);
        }

        public void Insert(int index, bool obj)
        {
            base.Insert(index, obj);
        }

        public new void Remove(bool obj)
        {
            // Boxed booleans compare by value, so this removes the first entry equal to obj and
            // does nothing if none matches.
            base.Remove(obj);
        }

        public new bool this[int index]
        {
            get
            {
                // The cast throws InvalidCastException if a non-bool entry was stored through the
                // inherited object-typed ArrayList methods.
                return (bool)base[index];
            }
            set
            {
                base[index] = value;
            }
        }

         #endregion
    }
}
