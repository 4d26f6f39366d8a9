/*
 * Maps an FSRErrorMessage root element to and from objects through XmlSerializer. The element
 * carries a status code, a web service method name, a status message and a SystemInfo child.
 * Public double-underscore fields carry the XML and XmlIgnore properties wrap them.
 * DepthFirstTraversal raises a static event for this node and then visits SystemInfo with this
 * object as parent.
 */
namespace MIRARIO.XML_FPV.FSOFSRExchange {
    using System.Xml.Serialization;
    
    
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlRootAttribute(ElementName="FSRErrorMessage", Namespace="", IsNullable=false)]
    public class FSRErrorMessage {
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        [System.Xml.Serialization.XmlAttributeAttribute(AttributeName="StatusCode", Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Namespace="")]
        public Status __StatusCode;
        
        /// <summary>
        /// XmlSerializer matches this flag to __StatusCode by its Specified suffix. The status
        /// attribute is written only while the flag is true, and only the StatusCode setter turns
        /// it on.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool __StatusCodeSpecified;
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        [System.Xml.Serialization.XmlAttributeAttribute(AttributeName="WSMethod", Form=System.Xml.Schema.XmlSchemaForm.Unqualified, DataType="string", Namespace="")]
        public string __WSMethod;
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        [System.Xml.Serialization.XmlAttributeAttribute(AttributeName="StatusMessage", Form=System.Xml.Schema.XmlSchemaForm.Unqualified, DataType="string", Namespace="")]
        public string __StatusMessage;
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        [System.Xml.Serialization.XmlElementAttribute(Type=typeof(SystemInfo), ElementName="SystemInfo", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified, Namespace="")]
        public SystemInfo __SystemInfo;
        
        public FSRErrorMessage() {
            // Starting at an empty string means the WSMethod attribute is written with an empty
            // value when no method name is assigned. A null value would leave the attribute out
            // instead.
            this.WSMethod = string.Empty;
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public Status StatusCode {
            get {
                return this.__StatusCode;
            }
            set {
                this.__StatusCode = value;
                // Marking the value as specified here is what puts StatusCode into the output.
                this.__StatusCodeSpecified = true;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public string WSMethod {
            get {
                return this.__WSMethod;
            }
            set {
                this.__WSMethod = value;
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
        public SystemInfo SystemInfo {
            get {
                // Reading the property leaves a non-null SystemInfo in the field, which is then
                // serialized as an element even if it is empty.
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
        /// One static handler list serves all FSRErrorMessage instances and receives the node, its
        /// parent and the caller's context.
        /// </summary>
        public static event DepthFirstTraversalDelegate DepthFirstTraversalEvent;

		public void DepthFirstTraversal(object parent, object context) {
			if (DepthFirstTraversalEvent != null) {
				DepthFirstTraversalEvent(this, parent, context);
			}
			// The walk uses the backing field, so a SystemInfo that was never created is skipped
			// instead of being made.
			if (__SystemInfo != null) {
				__SystemInfo.DepthFirstTraversal((FSRErrorMessage)this, context);
			}
		}
    }
}
