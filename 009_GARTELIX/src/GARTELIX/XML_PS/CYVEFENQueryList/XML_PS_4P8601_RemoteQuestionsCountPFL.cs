/*
 * Defines an XML-serializable record with five values, read from or written to elements named
 * AKTIV, THEMAID, THEMENGRUPPEID, Anzahl and Position, and an ArrayList-based collection typed to
 * that record. Each value sits in a public backing field paired with a Specified flag.
 * XmlSerializer writes an element only while its flag is true, and sets the flag when it reads
 * that element. The public properties wrap those fields and raise the flag on assignment, while a
 * static event lets outside code see each instance when DepthFirstTraversal is called on it.
 */
namespace GARTELIX.XML_PS.CYVEFENQueryList {
    using System.Xml.Serialization;
    using System.ComponentModel;
    using System.Xml;
    
    
    /// <remarks/>
    [System.SerializableAttribute()]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.Xml.Serialization.XmlTypeAttribute(TypeName="tFSThemaGruppe")]
    public partial class tFSThemaGruppe {
        
        /// <remarks/>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        [System.Xml.Serialization.XmlElementAttribute(ElementName="AKTIV", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified, DataType="boolean")]
        public bool __AKTIV;
        
        /// <remarks/>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool __AKTIVSpecified;
        
        /// <remarks/>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        [System.Xml.Serialization.XmlElementAttribute(ElementName="THEMAID", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified, DataType="long")]
        public long __THEMAID;
        
        /// <remarks/>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool __THEMAIDSpecified;
        
        /// <remarks/>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        [System.Xml.Serialization.XmlElementAttribute(ElementName="THEMENGRUPPEID", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified, DataType="long")]
        public long __THEMENGRUPPEID;
        
        /// <remarks/>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool __THEMENGRUPPEIDSpecified;
        
        /// <remarks/>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        [System.Xml.Serialization.XmlElementAttribute(ElementName="Anzahl", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified, DataType="unsignedLong")]
        public ulong __Anzahl;
        
        /// <remarks/>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool __AnzahlSpecified;
        
        /// <remarks/>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        [System.Xml.Serialization.XmlElementAttribute(ElementName="Position", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified, DataType="unsignedLong")]
        public ulong __Position;
        
        /// <remarks/>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool __PositionSpecified;
        
        /// <summary>
        /// AKTIV, Anzahl and Position start flagged, so a fresh instance writes them (as false and
        /// 0) even if they were never set. THEMAID and THEMENGRUPPEID start unflagged and are left
        /// out until their setters run or deserialization finds them.
        /// </summary>
        public tFSThemaGruppe() {
            this.__AKTIVSpecified = true;
            this.__AnzahlSpecified = true;
            this.__PositionSpecified = true;
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool AKTIV {
            get {
                return this.__AKTIV;
            }
            set {
                this.__AKTIV = value;
                this.__AKTIVSpecified = true;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public long THEMAID {
            get {
                return this.__THEMAID;
            }
            // Setting THEMAID = 5 through this setter makes <THEMAID>5</THEMAID> appear on output.
            // Assigning __THEMAID = 5 directly leaves __THEMAIDSpecified false, so the element
            // would still be omitted.
            set {
                this.__THEMAID = value;
                this.__THEMAIDSpecified = true;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public long THEMENGRUPPEID {
            get {
                return this.__THEMENGRUPPEID;
            }
            set {
                this.__THEMENGRUPPEID = value;
                this.__THEMENGRUPPEIDSpecified = true;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public ulong Anzahl {
            get {
                return this.__Anzahl;
            }
            // Anzahl and Position are ulong, mapped to xs:unsignedLong, so they range from 0
            // upward and cannot hold a negative value.
            set {
                this.__Anzahl = value;
                this.__AnzahlSpecified = true;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public ulong Position {
            get {
                return this.__Position;
            }
            set {
                this.__Position = value;
                this.__PositionSpecified = true;
            }
        }
        
        /// <summary>
        /// Every member is a value type, so there is no null child element to create or complete
        /// here.
        /// </summary>
        public void MakeSchemaCompliant() {
        }
        
        /// <summary>
        /// Static, so one handler list serves every tFSThemaGruppe instance, apart from the lists
        /// kept by the other types in this namespace.
        /// </summary>
        private static DepthFirstTraversalDelegate onDepthFirstTraversal;

        public static event DepthFirstTraversalDelegate DepthFirstTraversalEvent {
            // Lock-free subscribe: combine the handler into a snapshot and publish it with
            // CompareExchange. If another thread replaced the field in the meantime, the
            // comparison fails and the loop retries with the fresh value, so no concurrent
            // subscription is lost.
            add {
                DepthFirstTraversalDelegate currentHandler;
                DepthFirstTraversalDelegate newHandler;
                do {
                    currentHandler = onDepthFirstTraversal;
                    newHandler = (DepthFirstTraversalDelegate) System.Delegate.Combine(currentHandler, value);
                } while (currentHandler != System.Threading.Interlocked.CompareExchange(ref onDepthFirstTraversal, newHandler, currentHandler));
            }
            // Same retry loop as add. Delegate.Remove takes out the last occurrence of value and
            // returns the list unchanged if value was never subscribed.
            remove {
                DepthFirstTraversalDelegate currentHandler;
                DepthFirstTraversalDelegate newHandler;
                do {
                    currentHandler = onDepthFirstTraversal;
                    newHandler = (DepthFirstTraversalDelegate) System.Delegate.Remove(currentHandler, value);
                } while (currentHandler != System.Threading.Interlocked.CompareExchange(ref onDepthFirstTraversal, newHandler, currentHandler));
            }
        }
        
        /// <summary>
        /// A leaf of the traversal: handlers receive this object, the caller's parent and context,
        /// and there are no child elements to visit afterwards. With no subscribers the call does
        /// nothing.
        /// </summary>
        public void DepthFirstTraversal(object parent, object context) {
            if ((onDepthFirstTraversal != null)) {
                onDepthFirstTraversal(this, parent, context);
            }
        }
    }
    
    /// <remarks/>
    [System.SerializableAttribute()]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    public partial class tFSThemaGruppeCollection : System.Collections.ArrayList {
        
        /// <summary>
        /// Typed view over ArrayList; the inherited untyped members still accept any object.
        /// </summary>
        public tFSThemaGruppeCollection() {
        }
        
        /// <remarks/>
        public tFSThemaGruppe Add(tFSThemaGruppe obj) {
            // The cast to object makes overload resolution pick ArrayList.Add(object) instead of
            // recursing into this method. The returned index is dropped and the same instance is
            // handed back.
            this.Add(((object)(obj)));
            return obj;
        }
        
        /// <remarks/>
        public tFSThemaGruppe Add() {
            // Appends a new instance with the constructor's defaults and returns it, so the caller
            // can fill it in place.
            return this.Add(new tFSThemaGruppe());
        }
        
        /// <remarks/>
        public void Insert(int index, tFSThemaGruppe obj) {
            // The object cast routes to ArrayList.Insert. An index equal to Count appends, and one
            // outside 0..Count throws ArgumentOutOfRangeException.
            this.Insert(index, ((object)(obj)));
        }
        
        /// <remarks/>
        public void Remove(tFSThemaGruppe obj) {
            base.Remove(obj);
        }
        
        /// <remarks/>
        public new tFSThemaGruppe this[int index] {
            get {
                // Throws InvalidCastException if an entry of another type was stored through the
                // untyped base members; a null entry comes back as null.
                return ((tFSThemaGruppe)(base[index]));
            }
            set {
                base[index] = value;
            }
        }
    }
}
