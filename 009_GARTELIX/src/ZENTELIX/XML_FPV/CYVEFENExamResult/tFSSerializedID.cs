/*
 * Carries three unsigned numbers, ID, SN and VERSION, which the serializer writes as unqualified
 * XML attributes on the IDSER element rather than as child elements. Each has a presence flag that
 * XmlSerializer reads to decide whether to emit the attribute. The constructor turns all three
 * flags on, and each setter turns its own flag back on. The type has no children, so
 * MakeSchemaCompliant has nothing to add and DepthFirstTraversal only fires this type's handlers.
 */
namespace ZENTELIX.XML_FPV.CYVEFENExamResult
{
    using System;
    using System.Xml.Serialization;
    using System.Xml.Schema;
    using System.ComponentModel;
    using ZENTELIX.XML_PS.CYVEFENExamResultList;


    /// <remarks/>
    [Serializable]
    [XmlTypeAttribute(TypeName="tFSSerializedID")]
    [EditorBrowsable(EditorBrowsableState.Advanced)]

    public class tFSSerializedID
    {
        #region FIELDS

        /// <remarks/>
        [EditorBrowsable(EditorBrowsableState.Advanced)]

        [XmlAttribute(AttributeName="ID", DataType="unsignedLong", Form = XmlSchemaForm.Unqualified)]
        public ulong __ID;

        /// <remarks/>
        [XmlIgnore]
        [EditorBrowsable(EditorBrowsableState.Advanced)]

        public bool __IDSpecified;

        /// <remarks/>
        [XmlAttribute(AttributeName="SN", DataType="unsignedLong", Form = XmlSchemaForm.Unqualified)]
        [EditorBrowsable(EditorBrowsableState.Advanced)]

        public ulong __SN;

        /// <remarks/>
        [EditorBrowsable(EditorBrowsableState.Advanced)]

        [XmlIgnore]
        public bool __SNSpecified;

        /// <remarks/>
        [EditorBrowsable(EditorBrowsableState.Advanced)]

        [XmlAttribute(AttributeName="VERSION", DataType="unsignedLong", Form = XmlSchemaForm.Unqualified)]
        public ulong __VERSION;

        /// <remarks/>
        [XmlIgnore]
        [EditorBrowsable(EditorBrowsableState.Advanced)]

        public bool __VERSIONSpecified;
#pragma warning restore 1591
        #endregion

        #region CONSTRUCTORS

        /// <remarks/>
        public tFSSerializedID()
        {
        
            // With all three flags on, a fresh instance writes ID, SN and VERSION as 0. To omit
            // one, set its public flag to false after construction and after any later assignment.
            this.__IDSpecified = true;
        
            this.__SNSpecified = true;
        
            this.__VERSIONSpecified = true;
        
        }
        #endregion

        #region PROPERTIES - INTERFACE

        /// <remarks/>
        [XmlIgnore]
        public ulong ID
        {
            get
            {
                return this.__ID;
            }
            set
            {
                this.__ID = value;
                // Any assignment, 0 included, turns the flag back on; SN and VERSION below behave
                // the same way.
                this.__IDSpecified = true;
            }
        }

        /// <remarks/>
        [XmlIgnore]
        public ulong SN
        {
            get
            {
                return this.__SN;
            }
            set
            {
                this.__SN = value;
                this.__SNSpecified = true;
            }
        }

        /// <remarks/>
        [XmlIgnore]
        public ulong VERSION
        {
            get
            {
                return this.__VERSION;
            }
            set
            {
                this.__VERSION = value;
                this.__VERSIONSpecified = true;
            }
        }
        #endregion

        #region METHODS - INTERFACE

        /// <remarks/>
        public void MakeSchemaCompliant()
        {
        }
        #endregion

        #region CUSTOM CODE

        /// <summary>
        /// Handler chain shared by every tFSSerializedID in the process, separate from the chains
        /// of the other types.
        /// </summary>
        private static DepthFirstTraversalDelegate traversalHandlers = null; // must be null

        /// <summary>
        /// Participate using tFSSerializedID.DepthFirstTraversalEvent += myMethod;
        /// Your method must have signature (tree, parent, context) where tree is of the form this.{type}
        /// </summary>
        public static event DepthFirstTraversalDelegate DepthFirstTraversalEvent
        {
            // Reads the chain, builds a new combined delegate and publishes it with
            // CompareExchange only if the field still holds what was read. A concurrent change
            // makes the loop retry with the newer chain.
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
            // Same retry loop using Delegate.Remove. Unsubscribing a handler that was never added
            // leaves the chain as it was.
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
            // When reached through tFSAntwort, the parent is that answer entry and context is
            // whatever the top-level caller passed in.
            if (traversalHandlers != null)
            {
              traversalHandlers(this, parent, context);
            }
        }
        #endregion
    }
}
