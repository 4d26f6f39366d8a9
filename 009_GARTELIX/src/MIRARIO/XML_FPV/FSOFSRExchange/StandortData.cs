/*
 * Maps a StandorteBenutzer XML document onto objects for XmlSerializer, with every element and
 * attribute in the empty namespace. The root carries a StatusCode and a StatusMessage as
 * attributes, plus repeated Standort elements and one SystemInfo element, which in turn holds
 * version and user attributes. As elsewhere, underscore fields carry the mapping, and the
 * same-named properties are excluded from serialization and only forward to them.
 * DepthFirstTraversal raises each class's static event at the node, then moves on to its Standort
 * children in order and finally to SystemInfo.
 */
namespace MIRARIO.XML_FPV.FSOFSRExchange {
    using System.ComponentModel;
    using System.Xml.Serialization;
    /// <summary>
    /// Nothing is initialized in the constructor, so a new instance has a null status message, no
    /// Standort list and no SystemInfo until they are set or read.
    /// </summary>
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlRootAttribute(ElementName="StandorteBenutzer", Namespace="", IsNullable=false)]
    public class StandorteBenutzer {
        /// <summary>
        /// Written as an attribute only when __StatusCodeSpecified is true; that flag starts false
        /// and is raised by the StatusCode setter.
        /// </summary>
        [System.Xml.Serialization.XmlAttributeAttribute(AttributeName="StatusCode", Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Namespace="")]
        [System.ComponentModel.EditorBrowsable(EditorBrowsableState.Advanced)]
        public Status __StatusCode;
        
        [System.Xml.Serialization.XmlIgnore()]
        [System.ComponentModel.EditorBrowsable(EditorBrowsableState.Advanced)]
        public bool __StatusCodeSpecified;
        
        /// <summary>
        /// A null message leaves the attribute out of the output.
        /// </summary>
        [System.Xml.Serialization.XmlAttributeAttribute(AttributeName="StatusMessage", Form=System.Xml.Schema.XmlSchemaForm.Unqualified, DataType="string", Namespace="")]
        [System.ComponentModel.EditorBrowsable(EditorBrowsableState.Advanced)]
        public string __StatusMessage;
        
        /// <summary>
        /// Each Standort is written as a sibling element directly under the root, with no wrapper
        /// element for the list.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Type=typeof(Standort), ElementName="Standort", Form=System.Xml.Schema.XmlSchemaForm.Qualified, Namespace="", IsNullable=false)]
        [System.ComponentModel.EditorBrowsable(EditorBrowsableState.Advanced)]
        public StandortCollection __StandortCollection;
        
        [System.Xml.Serialization.XmlElementAttribute(Type=typeof(SystemInfo), ElementName="SystemInfo", Form=System.Xml.Schema.XmlSchemaForm.Qualified, Namespace="", IsNullable=false)]
        [System.ComponentModel.EditorBrowsable(EditorBrowsableState.Advanced)]
        public SystemInfo __SystemInfo;
        public StandorteBenutzer() {
        }
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public Status StatusCode {
            get {
                return this.__StatusCode;
            }
            set {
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
        /// <summary>
        /// Reading this property or SystemInfo creates an empty object when none exists, so a later
        /// serialization then includes it even if the input had none.
        /// </summary>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public StandortCollection StandortCollection {
            get {
                if ((this.__StandortCollection == null)) {
                    this.__StandortCollection = new StandortCollection();
                }
                return this.__StandortCollection;
            }
            set {
                this.__StandortCollection = value;
            }
        }
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public SystemInfo SystemInfo {
            get {
                if ((this.__SystemInfo == null)) {
                    this.__SystemInfo = new SystemInfo();
                }
                return this.__SystemInfo;
            }
            set {
                this.__SystemInfo = value;
            }
        }
        /// <summary>
        /// Left empty here, so calling it changes nothing, even for an instance with no Standort
        /// entries or SystemInfo.
        /// </summary>
        public void MakeSchemaCompliant() {
        }
        public static event DepthFirstTraversalDelegate DepthFirstTraversalEvent;
        /// <summary>
        /// Uses the fields, not the lazy properties, so the walk never creates a missing list or
        /// SystemInfo; the Standort entries are visited before SystemInfo.
        /// </summary>
        public void DepthFirstTraversal(object parent, object context) {
            DepthFirstTraversalDelegate localDepthFirstTraversalEvent = DepthFirstTraversalEvent;
            if ((localDepthFirstTraversalEvent != null)) {
                localDepthFirstTraversalEvent(this, parent, context);
            }
            if ((this.__StandortCollection != null)) {
                foreach (object __temp_obj in this.__StandortCollection) {
                    ((Standort)(__temp_obj)).DepthFirstTraversal(this, context);
                }
            }
            if ((this.__SystemInfo != null)) {
                this.__SystemInfo.DepthFirstTraversal(this, context);
            }
        }
    }
    
    /// <summary>
    /// Carries its data only as attributes and has no child elements, so its traversal stops at
    /// this node.
    /// </summary>
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlRootAttribute(ElementName="SystemInfo", Namespace="", IsNullable=false)]
    public class SystemInfo {
        [System.Xml.Serialization.XmlAttributeAttribute(AttributeName="VersionFSR", Form=System.Xml.Schema.XmlSchemaForm.Unqualified, DataType="string", Namespace="")]
        [System.ComponentModel.EditorBrowsable(EditorBrowsableState.Advanced)]
        public string __VersionFSR;
        
        [System.Xml.Serialization.XmlAttributeAttribute(AttributeName="VersionClient", Form=System.Xml.Schema.XmlSchemaForm.Unqualified, DataType="string", Namespace="")]
        [System.ComponentModel.EditorBrowsable(EditorBrowsableState.Advanced)]
        public string __VersionClient;
        
        /// <summary>
        /// Not set by the constructor, so it stays null and the UserId attribute is left out until
        /// a value is assigned.
        /// </summary>
        [System.Xml.Serialization.XmlAttributeAttribute(AttributeName="UserId", Form=System.Xml.Schema.XmlSchemaForm.Unqualified, DataType="string", Namespace="")]
        [System.ComponentModel.EditorBrowsable(EditorBrowsableState.Advanced)]
        public string __UserId;
        /// <summary>
        /// Starts both version attributes as empty strings, so they are written as empty attributes
        /// instead of being left out.
        /// </summary>
        public SystemInfo() {
            this.VersionFSR = System.String.Empty;
            this.VersionClient = System.String.Empty;
        }
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public string VersionFSR {
            get {
                return this.__VersionFSR;
            }
            set {
                this.__VersionFSR = value;
            }
        }
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public string VersionClient {
            get {
                return this.__VersionClient;
            }
            set {
                this.__VersionClient = value;
            }
        }
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public string UserId {
            get {
                return this.__UserId;
            }
            set {
                this.__UserId = value;
            }
        }
        public void MakeSchemaCompliant() {
        }
        public static event DepthFirstTraversalDelegate DepthFirstTraversalEvent;
        /// <summary>
        /// Only raises the event with this node, its parent and the context; there are no children
        /// to visit.
        /// </summary>
        public void DepthFirstTraversal(object parent, object context) {
            DepthFirstTraversalDelegate localDepthFirstTraversalEvent = DepthFirstTraversalEvent;
            if ((localDepthFirstTraversalEvent != null)) {
                localDepthFirstTraversalEvent(this, parent, context);
            }
        }
    }
}
