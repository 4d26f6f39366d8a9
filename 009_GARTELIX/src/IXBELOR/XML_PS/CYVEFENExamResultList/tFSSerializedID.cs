/*
 * Holds three unsigned 64-bit values, ID, SN and VERSION, that XmlSerializer reads and writes as
 * unqualified attributes. Each value has a public backing field that carries the attribute
 * mapping, and an XmlIgnore property whose setter also sets the matching Specified flag. A static
 * event lets callers register handlers, and DepthFirstTraversal invokes them with this instance, a
 * parent and a context; the type has no child objects, so the walk stops here.
 */
namespace IXBELOR.XML_PS.CYVEFENExamResultList {
    using System;
    using System.ComponentModel;
    using System.Xml.Serialization;
    using System.Xml.Schema;


    /// <summary>
    /// The typing class for a tFSSerializedID.
    /// </summary>
    [Serializable()]
    [XmlType(TypeName="tFSSerializedID")]
    [EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
    public class tFSSerializedID {
        /// <summary>
        /// XmlSerializer pairs each flag with the field of the same name by its Specified
        /// convention: a false flag leaves the attribute out on write, and the serializer sets the
        /// flag when the attribute is read.
        /// </summary>
        [XmlIgnore()]
        [EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
        public bool __IDSpecified;

        [XmlIgnore()]
        [EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
        public bool __SNSpecified;

        [XmlIgnore()]
        [EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
        public bool __VERSIONSpecified;

        /// <summary>
        /// Mapped to xs:unsignedLong, so the whole ulong range round-trips; a negative or oversized
        /// value in incoming XML makes deserialization throw.
        /// </summary>
        [XmlAttributeAttribute(AttributeName="ID", Form=XmlSchemaForm.Unqualified, DataType="unsignedLong")]
        [EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
        public ulong __ID;

        [XmlAttributeAttribute(AttributeName="SN", Form=XmlSchemaForm.Unqualified, DataType="unsignedLong")]
        [EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
        public ulong __SN;

        [XmlAttributeAttribute(AttributeName="VERSION", Form=XmlSchemaForm.Unqualified, DataType="unsignedLong")]
        [EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
        public ulong __VERSION;

        /// <summary>
        /// All flags start true, so a fresh instance serializes as ID="0" SN="0" VERSION="0" before
        /// any property is set.
        /// </summary>
        public tFSSerializedID() {
            this.__IDSpecified = true;
            this.__SNSpecified = true;
            this.__VERSIONSpecified = true;
        }

        [XmlIgnore()]
        public ulong ID {
            get {
                return this.__ID;
            }
            // Any write through the property marks the attribute for output again, even after a
            // manual reset of the flag.
            set {
                this.__ID = value;
                this.__IDSpecified = true;
            }
        }

        [XmlIgnore()]
        public ulong SN {
            get {
                return this.__SN;
            }
            set {
                this.__SN = value;
                this.__SNSpecified = true;
            }
        }

        [XmlIgnore()]
        public ulong VERSION {
            get {
                return this.__VERSION;
            }
            set {
                this.__VERSION = value;
                this.__VERSIONSpecified = true;
            }
        }

        /// This method was created to make sure that your schema is compliant.
        public void MakeSchemaCompliant() {
        }
        
        /// <summary>
        /// Static, so the handlers registered here fire for every tFSSerializedID in the process;
        /// null means there are no subscribers.
        /// </summary>
        private static DepthFirstTraversalDelegate traversalHandlers;
        public static event DepthFirstTraversalDelegate DepthFirstTraversalEvent {
            // Lock-free subscribe: the code combines the handler with a snapshot and publishes the
            // result only if the field still holds that snapshot. Otherwise CompareExchange
            // returns the newer value and the loop retries with it.
            add {
                DepthFirstTraversalDelegate tmp, current;
                current = IXBELOR.XML_PS.CYVEFENExamResultList.tFSSerializedID.traversalHandlers;
                do {
                    tmp = current;
                    DepthFirstTraversalDelegate newDel  = (DepthFirstTraversalDelegate)System.Delegate.Combine(tmp, value);
                    current = System.Threading.Interlocked.CompareExchange(ref IXBELOR.XML_PS.CYVEFENExamResultList.tFSSerializedID.traversalHandlers, 
                    newDel, tmp);
                } while (!object.ReferenceEquals(current, tmp));
            }
            remove {
                DepthFirstTraversalDelegate tmp, current;
                current = IXBELOR.XML_PS.CYVEFENExamResultList.tFSSerializedID.traversalHandlers;
                do {
                    tmp = current;
                    DepthFirstTraversalDelegate newDel  = (DepthFirstTraversalDelegate)System.Delegate.Remove(tmp, value);
                    current = System.Threading.Interlocked.CompareExchange(ref IXBELOR.XML_PS.CYVEFENExamResultList.tFSSerializedID.traversalHandlers, 
                    newDel, tmp);
                } while (!object.ReferenceEquals(current, tmp));
            }
        }
        
        /// <summary>
        /// This method was created to fire an event for every class that is enumerated in
        /// a depth first traversal manner. 
        /// </summary>
        /// <param name="parent">The object's parent.</param>
        /// <param name="context">The context object for the schema class</param>
        public void DepthFirstTraversal(object parent, object context) {
            // With no subscribers nothing runs.
            if ((IXBELOR.XML_PS.CYVEFENExamResultList.tFSSerializedID.traversalHandlers != null)) {
                IXBELOR.XML_PS.CYVEFENExamResultList.tFSSerializedID.traversalHandlers(this, parent, context);
            }
        }
    }
}
