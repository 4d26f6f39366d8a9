/*
 * Wraps a list of boolean Richtig values as the tFSRichtig XML type. The serializer writes the
 * list field as repeated Richtig elements with no wrapper element. Every bind method forwards to
 * the RichtigCollection property, which creates the list on first use, so any of them, even Count,
 * leaves a non-null list behind. MakeSchemaCompliant ensures at least one value.
 * DepthFirstTraversal reports only this node; the booleans themselves are not visited.
 */
namespace ZENTELIX.XML_FPV.CYVEFENExamResult
{
    using System;
    using System.Xml.Serialization;
    using System.Collections;
    using System.Xml.Schema;
    using System.Runtime.InteropServices;
    using System.ComponentModel;
    using ZENTELIX.XML_PS.CYVEFENExamResultList;


    /// <remarks/>
    [Serializable]
    [XmlTypeAttribute(TypeName="tFSRichtig")]
    [EditorBrowsable(EditorBrowsableState.Advanced)]

    public class tFSRichtig
    {

        #region FIELDS

        /// <remarks/>

        [XmlElement(Type=typeof(bool), ElementName="Richtig", DataType="boolean", Form = XmlSchemaForm.Qualified, IsNullable=false)]
        [EditorBrowsable(EditorBrowsableState.Advanced)]

        public RichtigCollection __RichtigCollection;
        #endregion

        #region CONSTRUCTORS

        /// <remarks/>
        public tFSRichtig()
        {
        }
        #endregion

        #region BIND METHODS

        /// <summary>
        /// DispId -4 is the COM enumerator id, letting COM clients iterate the values. In C# this
        /// method also lets foreach run over the booleans, which arrive boxed as object.
        /// </summary>
        [DispId(-4)]
        public System.Collections.IEnumerator GetEnumerator()
        {
            return this.RichtigCollection.GetEnumerator();
        }

        /// <summary>
        /// Returns the value that was added, not its index as ArrayList.Add would.
        /// </summary>
        public bool Add(bool obj)
        {
            return this.RichtigCollection.Add(obj);
        }

        [XmlIgnore]
        public bool this[int index]
        {
            get
            {
                return this.RichtigCollection[index];
            }
        }

        [XmlIgnore]
        public int Count
        {
            get
            {
                return this.RichtigCollection.Count;
            }
        }

        public void Clear()
        {
            this.RichtigCollection.Clear();
        }

        /// <summary>
        /// Reads the value before removing so it can be returned. An index outside 0 to Count-1
        /// throws ArgumentOutOfRangeException from the list.
        /// </summary>
        public bool Remove(int index)
        {
            bool obj = this.RichtigCollection[index];
            this.RichtigCollection.RemoveAt(index);
            return obj;
        }

        /// <summary>
        /// Removes the first element equal to obj. For a boxed bool that is the first matching true
        /// or false; nothing happens when none matches.
        /// </summary>
        public void Remove(object obj)
        {
            this.RichtigCollection.Remove(obj);
        }

        [XmlIgnore]
        public RichtigCollection RichtigCollection
        {
            get
            {
                if (this.__RichtigCollection == null)
                {
                    this.__RichtigCollection = new RichtigCollection();
                }
                return __RichtigCollection;
            }
            set
            {
                this.__RichtigCollection = value;
            }
        }

         #endregion

        #region CUSTOM CODE

        private static DepthFirstTraversalDelegate traversalHandlers = null; // must be null

        /// <summary>
        /// Participate using tFSRichtig.DepthFirstTraversalEvent += myMethod;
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
                    newValue = (DepthFirstTraversalDelegate) System.Delegate.Combine(originalValue, value);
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
            // Handlers receive this node with the owning tFSAntwort as parent; no further calls
            // follow.
            if (traversalHandlers != null)
            {
              traversalHandlers(this, parent, context);
            }
        }
        #endregion

        #region METHODS - INTERFACE

        /// <remarks/>
        public void MakeSchemaCompliant()
        {

            // An empty list gets a single false entry, so the serialized element carries at least
            // one Richtig child. A non-empty list is left unchanged.
            if (this.RichtigCollection.Count == 0)
            {
                this.RichtigCollection.Add();
            }
        }
        #endregion
    }
}
