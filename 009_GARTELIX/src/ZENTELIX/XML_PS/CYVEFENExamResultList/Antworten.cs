/*
 * Holds the list of answer entries for an ExamResult, serialized as repeated FragenAntwort
 * elements directly inside the Antworten element. The bind methods forward to a
 * tFSAntwortCollection that the FragenAntwortCollection property creates on first access.
 * MakeSchemaCompliant guarantees at least one entry and makes each entry compliant.
 * DepthFirstTraversal fires this type's handlers before visiting every entry, with this object as
 * their parent.
 */
namespace ZENTELIX.XML_PS.CYVEFENExamResultList
{
    using System;
    using System.Xml.Serialization;
    using System.Xml.Schema;
    using System.Collections;
    using System.Runtime.InteropServices;
    using System.ComponentModel;
    using ZENTELIX.XML_FPV.CYVEFENExamResult;


    /// <remarks/>
    [Serializable]
    [XmlTypeAttribute(TypeName="Antworten")]
    public class Antworten
    {

        #region FIELDS

        /// <remarks/>

        [XmlElement(Type=typeof(tFSAntwort), ElementName="FragenAntwort", Form = XmlSchemaForm.Qualified, IsNullable=false)]
        [EditorBrowsable(EditorBrowsableState.Advanced)]

        public tFSAntwortCollection __FragenAntwortCollection;
#pragma warning restore 1591
        #endregion

        #region CONSTRUCTORS

        /// <remarks/>
        public Antworten()
        {
        }
        #endregion

        #region BIND METHODS

        /// <summary>
        /// Lets foreach iterate the entries directly on an Antworten; DispId -4 marks this as the
        /// enumerator for COM clients.
        /// </summary>
        [DispId(-4)]
        public System.Collections.IEnumerator GetEnumerator()
        {
            return this.FragenAntwortCollection.GetEnumerator();
        }

        public tFSAntwort Add(tFSAntwort obj)
        {
            // Returns the entry passed in, as the typed collection's Add does, so a caller can
            // chain on it.
            return this.FragenAntwortCollection.Add(obj);
        }

        [XmlIgnore]
        public tFSAntwort this[int index]
        {
            get
            {
                return this.FragenAntwortCollection[index];
            }
        }

        [XmlIgnore]
        public int Count
        {
            get
            {
                return this.FragenAntwortCollection.Count;
            }
        }

        public void Clear()
        {
            this.FragenAntwortCollection.Clear();
        }

        /// <summary>
        /// Fetches the entry at index, then removes it through the collection's object Remove,
        /// which deletes the first element equal to it; the fetched entry is returned. An index
        /// outside 0 to Count-1 throws ArgumentOutOfRangeException.
        /// </summary>
        public tFSAntwort Remove(int index)
        {
            tFSAntwort obj = this.FragenAntwortCollection[index];
            this.FragenAntwortCollection.Remove(obj);
            return obj;
        }

        public void Remove(object obj)
        {
            this.FragenAntwortCollection.Remove(obj);
        }

        [XmlIgnore]
        public tFSAntwortCollection FragenAntwortCollection
        {
            get
            {
                if (this.__FragenAntwortCollection == null)
                {
                    // Reading Count, enumerating or calling any bind method creates the list.
                    // After that the serializer sees a non-null but possibly empty list.
                    this.__FragenAntwortCollection = new tFSAntwortCollection();
                }
                return __FragenAntwortCollection;
            }
            set
            {
                this.__FragenAntwortCollection = value;
            }
        }

         #endregion

        #region METHODS - INTERFACE

        /// <remarks/>
        public void MakeSchemaCompliant()
        {
            if (this.FragenAntwortCollection.Count == 0)
            {
			    // An empty list gets one new default entry, which is then made compliant so it
			    // also gains an IDSER child. For example, an empty Antworten leaves with Count 1.
			    this.FragenAntwortCollection.Add().MakeSchemaCompliant();
            }
            else
            {
                // Otherwise every existing entry is made compliant and no entries are added.
                foreach (tFSAntwort o in this.FragenAntwortCollection)
                {
                    o.MakeSchemaCompliant();
                }
            }
        }
        #endregion

        #region CUSTOM CODE

        private static DepthFirstTraversalDelegate traversalHandlers = null; // must be null

        /// <summary>
        /// Participate using Antworten.DepthFirstTraversalEvent += myMethod;
        /// Your method must have signature (tree, parent, context) where tree is of the form this.{type}
        /// </summary>
        public static event DepthFirstTraversalDelegate DepthFirstTraversalEvent
        {
            add
            {
                // cannot use += here for thread-safety
                DepthFirstTraversalDelegate originalValue;
                DepthFirstTraversalDelegate newValue;
                do
                {
                    originalValue = traversalHandlers;
                    newValue = (DepthFirstTraversalDelegate)  System.Delegate.Combine(originalValue, value);
                } while (
                    (object)System.Threading.Interlocked.CompareExchange(ref traversalHandlers, newValue, originalValue) != (object)originalValue);
            }
            remove
            {
                // cannot use -= here for thread-safety
                DepthFirstTraversalDelegate originalValue;
                DepthFirstTraversalDelegate newValue;
                do
                {
                    originalValue = traversalHandlers;
                    newValue = (DepthFirstTraversalDelegate)  System.Delegate.Remove(originalValue, value);
                } while (
                    (object)System.Threading.Interlocked.CompareExchange(ref traversalHandlers, newValue, originalValue) != (object)originalValue);
            }
        }

        /// <summary>
        /// This method takes a object parent and
        /// performs a depth first traversal through
        /// all children of this class firing the
        /// DepthFirstTraversalEvent along the way.
        /// </summary>
        public void DepthFirstTraversal(object parent, object context)
        {
            // Fires for the Antworten node first, with the ExamResult that called it as parent.
            if (traversalHandlers != null)
            {
              traversalHandlers(this, parent, context);
            }

            // Uses the field so a null list is not created. Each element is cast to tFSAntwort, so
            // an element of another type added through the untyped ArrayList methods throws
            // InvalidCastException here.
            if (this.__FragenAntwortCollection != null)
                foreach(object o in this.__FragenAntwortCollection)
                    ((tFSAntwort)o).DepthFirstTraversal(this, context);
        }
        #endregion
    }
}
