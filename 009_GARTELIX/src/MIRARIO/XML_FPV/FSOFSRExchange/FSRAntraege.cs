/*
 * Maps an XML document with root FSRAntraege to and from objects through XmlSerializer. The
 * document holds a site id, an optional status code and message, a list of Antrag elements and a
 * SystemInfo element. The serializer reads and writes the public double-underscore fields, and the
 * like-named properties marked XmlIgnore wrap those same fields for code. DepthFirstTraversal
 * walks the object tree: it raises a static event for this node, then hands itself as parent to
 * each Antrag and then to SystemInfo.
 */
namespace MIRARIO.XML_FPV.FSOFSRExchange {
    using System.Xml.Serialization;
    
    
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlRootAttribute(ElementName="FSRAntraege", Namespace="", IsNullable=false)]
    public class FSRAntraege {
        /// <summary>
        /// Held as text although the schema type is xs:integer, so no numeric range is applied
        /// here. A null value leaves the attribute out of the output.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        [System.Xml.Serialization.XmlAttributeAttribute(AttributeName="StandortId", Form=System.Xml.Schema.XmlSchemaForm.Unqualified, DataType="integer", Namespace="")]
        public string __StandortId;
        
        [System.Xml.Serialization.XmlAttributeAttribute(AttributeName="StatusCode", Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Namespace="")]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public Status __StatusCode;
        
        /// <summary>
        /// XmlSerializer pairs this flag with __StatusCode through the Specified name suffix.
        /// StatusCode is written only while the flag is true, and the flag is set on input when the
        /// attribute is present. Assigning __StatusCode directly leaves the flag alone, but the
        /// StatusCode property sets it.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool __StatusCodeSpecified;
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        [System.Xml.Serialization.XmlAttributeAttribute(AttributeName="StatusMessage", Form=System.Xml.Schema.XmlSchemaForm.Unqualified, DataType="string", Namespace="")]
        public string __StatusMessage;
        
        /// <summary>
        /// Each item is written as a sibling Antrag element directly under the root, with no
        /// wrapper element around the list.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Type=typeof(Antrag), ElementName="Antrag", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified, Namespace="")]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public AntragCollection __AntragCollection;
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        [System.Xml.Serialization.XmlElementAttribute(Type=typeof(SystemInfo), ElementName="SystemInfo", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified, Namespace="")]
        public SystemInfo __SystemInfo;
        
        public FSRAntraege() {
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public string StandortId {
            get {
                return this.__StandortId;
            }
            set {
                this.__StandortId = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public Status StatusCode {
            get {
                return this.__StatusCode;
            }
            set {
                // Setting the value through the property makes the attribute appear in the output,
                // even when the value equals the enum default.
                this.__StatusCode = value;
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
        public AntragCollection AntragCollection {
            get {
                // The collection is created on first read so callers can add items without a null
                // check. From then on the field is non-null.
                if ((this.__AntragCollection == null)) {
                    this.__AntragCollection = new AntragCollection();
                }
                return this.__AntragCollection;
            }
            set {
                this.__AntragCollection = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public SystemInfo SystemInfo {
            get {
                // A SystemInfo created here by a plain read stays in the field. It is then written
                // as a SystemInfo element even if nothing was filled in.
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
				/// The event is static, so one set of handlers serves every FSRAntraege instance.
				/// Each handler receives the visited node, its parent and the caller's context.
				/// </summary>
				public static event DepthFirstTraversalDelegate DepthFirstTraversalEvent;

		public void DepthFirstTraversal(object parent, object context) {
			if (DepthFirstTraversalEvent != null) {
				DepthFirstTraversalEvent(this, parent, context);
			}
			// The walk reads the backing fields, not the properties, so it never creates empty
			// children. Children are visited after this node: first the Antrag items in list
			// order, then SystemInfo.
			if (__AntragCollection != null) {
				foreach (Antrag __dotnetfield in __AntragCollection) {
					__dotnetfield.DepthFirstTraversal((FSRAntraege)this, context);
				}
			}
			if (__SystemInfo != null) {
				__SystemInfo.DepthFirstTraversal((FSRAntraege)this, context);
			}
		}
    }
}
