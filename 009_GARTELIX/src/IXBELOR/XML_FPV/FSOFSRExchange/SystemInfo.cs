/*
 * Describes the SystemInfo element that the request and response classes nest, holding three
 * string attributes. The serializer uses the double-underscore fields, and the properties wrap
 * them. Its traversal has no children, so it only raises its own static event.
 */
namespace IXBELOR.XML_FPV.FSOFSRExchange
{
    using System.ComponentModel;
    using System.Xml.Serialization;
    using System;


    [System.Xml.Serialization.XmlRootAttribute(ElementName="SystemInfo", Namespace="", IsNullable=false)]
    [System.Serializable()]
    public class SystemInfo {
        [System.Xml.Serialization.XmlAttributeAttribute(AttributeName="VersionFSR", Form=System.Xml.Schema.XmlSchemaForm.Unqualified, DataType="string", Namespace="")]
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public string __VersionFSR;

        [System.Xml.Serialization.XmlAttributeAttribute(AttributeName="VersionClient", Form=System.Xml.Schema.XmlSchemaForm.Unqualified, DataType="string", Namespace="")]
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public string __VersionClient;

        /// <summary>
        /// No default is set for UserId, so the attribute is left out while this is null.
        /// </summary>
        [System.Xml.Serialization.XmlAttributeAttribute(AttributeName="UserId", Form=System.Xml.Schema.XmlSchemaForm.Unqualified, DataType="string", Namespace="")]
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public string __UserId;

        /// <summary>
        /// Presets both version strings to empty, so they are always written as attributes,
        /// possibly empty, unless later set to null.
        /// </summary>
        public SystemInfo() {
            this.VersionFSR = "";
            this.VersionClient = "";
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

        /// <summary>
        /// Static, so handlers attached here receive every SystemInfo reached by any traversal,
        /// together with the object passed as its parent.
        /// </summary>
        public static event DepthFirstTraversalDelegate DepthFirstTraversalEvent;

        public void DepthFirstTraversal(object parent, object context) {
            if ((DepthFirstTraversalEvent != null)) {
                DepthFirstTraversalEvent(this, parent, context);
            }
        }
    }
}
