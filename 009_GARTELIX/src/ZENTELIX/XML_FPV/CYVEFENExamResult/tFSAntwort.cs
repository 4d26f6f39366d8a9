/*
 * Models one answer entry, serialized as the tFSAntwort XML type. It holds two unsigned numbers
 * with presence flags, an IDSER child written as XML attributes, and an AntwortRichtig child
 * holding a list of booleans. The properties wrap the serialized fields, set presence flags on
 * assignment and create the two children lazily on first read. Antworten drives
 * MakeSchemaCompliant and DepthFirstTraversal, calling them for each entry in its list.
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
    [XmlTypeAttribute(TypeName="tFSAntwort")]
    [EditorBrowsable(EditorBrowsableState.Advanced)]

    public class tFSAntwort
    {
        #region FIELDS

        /// <remarks/>
        [XmlElement(ElementName="LfdNr", DataType="unsignedLong", Form = XmlSchemaForm.Qualified, IsNullable=false)]
        [EditorBrowsable(EditorBrowsableState.Advanced)]

        public ulong __LfdNr;

        /// <remarks/>
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        [XmlIgnore]

        public bool __LfdNrSpecified;

        /// <remarks/>
        [XmlElement(Type=typeof(tFSSerializedID), ElementName="IDSER", Form = XmlSchemaForm.Qualified, IsNullable=false)]
        [EditorBrowsable(EditorBrowsableState.Advanced)]

        public tFSSerializedID __IDSER;

        /// <remarks/>
        [EditorBrowsable(EditorBrowsableState.Advanced)]

        [XmlElement(Type=typeof(tFSRichtig), ElementName="AntwortRichtig", Form = XmlSchemaForm.Qualified, IsNullable=false)]
        public tFSRichtig __AntwortRichtig;

        /// <remarks/>
        [XmlElement(ElementName="Dauer", DataType="unsignedLong", Form = XmlSchemaForm.Qualified, IsNullable=false)]
        [EditorBrowsable(EditorBrowsableState.Advanced)]

        public ulong __Dauer;

        /// <remarks/>
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        [XmlIgnore]

        public bool __DauerSpecified;
#pragma warning restore 1591
        #endregion

        #region CONSTRUCTORS

        /// <remarks/>
        public tFSAntwort()
        {
        
            // Both numbers are flagged present from construction, so a fresh entry writes LfdNr
            // and Dauer as 0 even if they are never assigned.
            this.__LfdNrSpecified = true;
        
            this.__DauerSpecified = true;
        
        }
        #endregion

        #region PROPERTIES - INTERFACE

        /// <remarks/>
        [XmlIgnore]
        public ulong LfdNr
        {
            get
            {
                return this.__LfdNr;
            }
            set
            {
                this.__LfdNr = value;
                // Assigning any value raises the flag again, which undoes a manual clear of
                // __LfdNrSpecified made earlier.
                this.__LfdNrSpecified = true;
            }
        }

        /// <remarks/>
        [XmlIgnore]
        public tFSSerializedID IDSER
        {
            get
            {
                // Lazily created. Reading IDSER makes the entry serialize an IDSER element whose
                // three attributes are 0, whereas a null field would omit the element.
                if (this.__IDSER == null)
                {
                    this.__IDSER = new tFSSerializedID();
                }
                return __IDSER;
            }
            set
            {
                this.__IDSER = value;
            }
        }

        /// <remarks/>
        [XmlIgnore]
        public tFSRichtig AntwortRichtig
        {
            get
            {
                // Same lazy creation as IDSER. After one read, the entry emits an AntwortRichtig
                // element even when it holds no Richtig values.
                if (this.__AntwortRichtig == null)
                {
                    this.__AntwortRichtig = new tFSRichtig();
                }
                return __AntwortRichtig;
            }
            set
            {
                this.__AntwortRichtig = value;
            }
        }

        /// <remarks/>
        [XmlIgnore]
        public ulong Dauer
        {
            get
            {
                return this.__Dauer;
            }
            set
            {
                this.__Dauer = value;
                this.__DauerSpecified = true;
            }
        }
        #endregion

        #region METHODS - INTERFACE

        /// <remarks/>
        public void MakeSchemaCompliant()
        {

            // Going through the property creates IDSER if needed before its compliance step runs.
            // That step adds nothing, and AntwortRichtig is left as it is by this method.
            this.IDSER.MakeSchemaCompliant();
        }
        #endregion

        #region CUSTOM CODE

        /// <summary>
        /// Shared by all tFSAntwort instances and separate from the chains on the other types, so a
        /// handler subscribed here sees only answer entries.
        /// </summary>
        private static DepthFirstTraversalDelegate traversalHandlers = null; // must be null

        /// <summary>
        /// Participate using tFSAntwort.DepthFirstTraversalEvent += myMethod;
        /// Your method must have signature (tree, parent, context) where tree is of the form this.{type}
        /// </summary>
        public static event DepthFirstTraversalDelegate DepthFirstTraversalEvent
        {
            // Same lock-free read, combine and compare-and-retry loop as in the other types'
            // accessors.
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
            // Fires for this entry first; the parent received here is the Antworten that owns the
            // list.
            if (traversalHandlers != null)
            {
              traversalHandlers(this, parent, context);
            }

            // Children are visited in field order, IDSER first and then AntwortRichtig, each with
            // this entry as parent. Null children are skipped without being created.
            if (this.__IDSER != null)
                this.__IDSER.DepthFirstTraversal(this, context);

            if (this.__AntwortRichtig != null)
                this.__AntwortRichtig.DepthFirstTraversal(this, context);
        }
        #endregion
    }
}
