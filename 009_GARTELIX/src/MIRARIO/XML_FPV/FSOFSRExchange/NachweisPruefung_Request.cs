/*
 * Maps the NachweisPruefung_Request root element to and from objects through XmlSerializer. The
 * element holds a list of NachweisPruefungDaten elements and a SystemInfo element, and has no
 * attributes of its own. The XmlIgnore properties create each child on first read.
 * DepthFirstTraversal raises the static event for the request, then visits every
 * NachweisPruefungDaten and then SystemInfo with the request as parent, and those children in turn
 * reach each Nachweis.
 */
namespace MIRARIO.XML_FPV.FSOFSRExchange {
    using System.Xml.Serialization;
    
    
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlRootAttribute(ElementName="NachweisPruefung_Request", Namespace="", IsNullable=false)]
    public class NachweisPruefung_Request {
        /// <summary>
        /// Each entry is written as a NachweisPruefungDaten element directly under the root, with
        /// no wrapper element.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Type=typeof(NachweisPruefungDaten), ElementName="NachweisPruefungDaten", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified, Namespace="")]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public NachweisPruefungDatenCollection __NachweisPruefungDatenCollection;
        
        [System.Xml.Serialization.XmlElementAttribute(Type=typeof(SystemInfo), ElementName="SystemInfo", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified, Namespace="")]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public SystemInfo __SystemInfo;
        
        public NachweisPruefung_Request() {
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public NachweisPruefungDatenCollection NachweisPruefungDatenCollection {
            get {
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
                // A SystemInfo created by a plain read stays in the field and is serialized as a
                // SystemInfo element even if it was never filled in.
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
        /// Static, so the same handlers are raised for every request object visited.
        /// </summary>
        public static event DepthFirstTraversalDelegate DepthFirstTraversalEvent;

		public void DepthFirstTraversal(object parent, object context) {
			if (DepthFirstTraversalEvent != null) {
				DepthFirstTraversalEvent(this, parent, context);
			}
			// The backing fields are used so that the walk never creates empty children. Data
			// items come first in list order, then SystemInfo.
			if (__NachweisPruefungDatenCollection != null) {
				foreach (NachweisPruefungDaten __dotnetfield in __NachweisPruefungDatenCollection) {
					__dotnetfield.DepthFirstTraversal((NachweisPruefung_Request)this, context);
				}
			}
			if (__SystemInfo != null) {
				__SystemInfo.DepthFirstTraversal((NachweisPruefung_Request)this, context);
			}
		}
    }
}
