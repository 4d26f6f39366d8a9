/*
 * Maps the NachweisPruefung_Response root element to and from objects through XmlSerializer. It
 * has the same NachweisPruefungDaten list and SystemInfo as the request, plus a status code and a
 * status message. Unlike the other classes here, the constructor marks the status code as
 * specified, so a newly constructed response carries a StatusCode attribute. DepthFirstTraversal
 * visits the response, then each NachweisPruefungDaten together with its Nachweis children, then
 * SystemInfo.
 */
namespace MIRARIO.XML_FPV.FSOFSRExchange {
    using System.Xml.Serialization;
    
    
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlRootAttribute(ElementName="NachweisPruefung_Response", Namespace="", IsNullable=false)]
    public class NachweisPruefung_Response {
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        [System.Xml.Serialization.XmlAttributeAttribute(AttributeName="StatusCode", Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Namespace="")]
        public Status __StatusCode;
        
        /// <summary>
        /// The flag starts true from the constructor. Because the serializer also runs the
        /// constructor when reading, a parsed response shows the flag as true even when the input
        /// had no StatusCode attribute; in that case the field keeps the enum default.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool __StatusCodeSpecified;
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        [System.Xml.Serialization.XmlAttributeAttribute(AttributeName="StatusMessage", Form=System.Xml.Schema.XmlSchemaForm.Unqualified, DataType="string", Namespace="")]
        public string __StatusMessage;
        
        /// <summary>
        /// Each entry is written as a sibling NachweisPruefungDaten element under the root, with no
        /// wrapper element.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Type=typeof(NachweisPruefungDaten), ElementName="NachweisPruefungDaten", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified, Namespace="")]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public NachweisPruefungDatenCollection __NachweisPruefungDatenCollection;
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        [System.Xml.Serialization.XmlElementAttribute(Type=typeof(SystemInfo), ElementName="SystemInfo", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified, Namespace="")]
        public SystemInfo __SystemInfo;
        
        public NachweisPruefung_Response() {
            // As a result, the output includes StatusCode even if it is never assigned, and it
            // then holds the enum's default value.
            __StatusCodeSpecified = true;
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public Status StatusCode {
            get {
                return this.__StatusCode;
            }
            set {
                this.__StatusCode = value;
                // Setting the flag again here has no extra effect on a fresh object. It only
                // matters if the flag was cleared directly.
                this.__StatusCodeSpecified = true;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public string StatusMessage {
            get {
                return this.__StatusMessage;
            }
            set {
                this.__StatusMessage = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public NachweisPruefungDatenCollection NachweisPruefungDatenCollection {
            get {
                // The list is created on first read so callers can add results without a null
                // check. An empty list writes no elements.
                if ((this.__NachweisPruefungDatenCollection == null)) {
                    this.__NachweisPruefungDatenCollection = new NachweisPruefungDatenCollection();
                }
                return this.__NachweisPruefungDatenCollection;
            }
            set {
                this.__NachweisPruefungDatenCollection = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public SystemInfo SystemInfo {
            get {
                // A SystemInfo created by reading the property is then written out, even when it
                // is empty.
                if ((this.__SystemInfo == null)) {
                    this.__SystemInfo = new SystemInfo();
                }
                return this.__SystemInfo;
            }
            set {
                this.__SystemInfo = value;
            }
        }

        public void MakeSchemaCompliant() { 
 		}
        
		/// <summary>
		/// Shared by all response instances, so a handler fires for every response visited.
		/// </summary>
		public static event DepthFirstTraversalDelegate DepthFirstTraversalEvent;

		public void DepthFirstTraversal(object parent, object context) {
			if (DepthFirstTraversalEvent != null) {
				DepthFirstTraversalEvent(this, parent, context);
			}
			// Reads the backing fields so that no empty children are created. The data items are
			// walked in list order before SystemInfo.
			if (__NachweisPruefungDatenCollection != null) {
				foreach (NachweisPruefungDaten __dotnetfield in __NachweisPruefungDatenCollection) {
					__dotnetfield.DepthFirstTraversal((NachweisPruefung_Response)this, context);
				}
			}
			if (__SystemInfo != null) {
				__SystemInfo.DepthFirstTraversal((NachweisPruefung_Response)this, context);
			}
		}
    }
}
