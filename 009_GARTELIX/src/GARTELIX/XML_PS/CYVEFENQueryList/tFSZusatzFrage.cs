/*
 * Defines an XML record holding Fragen_Level, AKTIV and ZusatzFragen_Id. Each is a backing field
 * whose paired Specified flag decides whether XmlSerializer writes the element. The properties
 * raise the flag on assignment. A static event receives the instance whenever DepthFirstTraversal
 * is called on it.
 */
namespace GARTELIX.XML_PS.CYVEFENQueryList {
    using System.Xml.Serialization;
    using System.ComponentModel;
    using System.Xml;
    
    
    /// <remarks/>
    [System.SerializableAttribute()]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.Xml.Serialization.XmlTypeAttribute(TypeName="tFSZusatzFrage")]
    public partial class tFSZusatzFrage {
        
        /// <remarks/>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        [System.Xml.Serialization.XmlElementAttribute(ElementName="Fragen_Level", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified, DataType="unsignedLong")]
        public ulong __Fragen_Level;
        
        /// <remarks/>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool __Fragen_LevelSpecified;
        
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
        [System.Xml.Serialization.XmlElementAttribute(ElementName="ZusatzFragen_Id", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified, DataType="long")]
        public long __ZusatzFragen_Id;
        
        /// <remarks/>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool __ZusatzFragen_IdSpecified;
        
        /// <summary>
        /// Fragen_Level and AKTIV are flagged from the start and so are written by default (as 0
        /// and false). ZusatzFragen_Id stays unflagged and is omitted until its setter runs or it
        /// is read from XML.
        /// </summary>
        public tFSZusatzFrage() {
            this.__Fragen_LevelSpecified = true;
            this.__AKTIVSpecified = true;
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public ulong Fragen_Level {
            get {
                return this.__Fragen_Level;
            }
            // Fragen_Level is a ulong mapped to xs:unsignedLong, so it cannot hold a negative
            // level.
            set {
                this.__Fragen_Level = value;
                this.__Fragen_LevelSpecified = true;
            }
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
        public long ZusatzFragen_Id {
            get {
                return this.__ZusatzFragen_Id;
            }
            // Assigning ZusatzFragen_Id = 42 here stores the value and raises the flag, so
            // <ZusatzFragen_Id>42</ZusatzFragen_Id> appears on output. Writing the field directly
            // would leave it omitted.
            set {
                this.__ZusatzFragen_Id = value;
                this.__ZusatzFragen_IdSpecified = true;
            }
        }
        
        /// <summary>
        /// All members are value types, so there are no nested children to create or complete.
        /// </summary>
        public void MakeSchemaCompliant() {
        }
        
        /// <summary>
        /// Static: one handler list for all tFSZusatzFrage instances.
        /// </summary>
        private static DepthFirstTraversalDelegate onDepthFirstTraversal;

        public static event DepthFirstTraversalDelegate DepthFirstTraversalEvent {
            // Retries the combine until CompareExchange confirms that no other thread replaced the
            // delegate in between.
            add {
                DepthFirstTraversalDelegate currentHandler;
                DepthFirstTraversalDelegate newHandler;
                do {
                    currentHandler = onDepthFirstTraversal;
                    newHandler = (DepthFirstTraversalDelegate) System.Delegate.Combine(currentHandler, value);
                } while (currentHandler != System.Threading.Interlocked.CompareExchange(ref onDepthFirstTraversal, newHandler, currentHandler));
            }
            // Same loop with Delegate.Remove; unsubscribing a handler that was never added leaves
            // the list unchanged.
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
        /// Leaf node: only this type's handlers run, receiving the instance, the caller's parent
        /// and context. Without subscribers nothing happens.
        /// </summary>
        public void DepthFirstTraversal(object parent, object context) {
            if ((onDepthFirstTraversal != null)) {
                onDepthFirstTraversal(this, parent, context);
            }
        }
    }
}
