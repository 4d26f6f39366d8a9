/*
 * Models the PruefListe_Response XML document for XmlSerializer. It carries the same root
 * attributes as the request plus StatusCode and StatusMessage, and child elements for the returned
 * AntragPruefung items and SystemInfo. Serialized state sits in the double-underscore fields. The
 * ignored properties wrap those fields, raise the Specified flags for Datum, Uhrzeit, Art and
 * StatusCode, and create the collection and SystemInfo when first read. A traversal fires this
 * class's static event for the response first, then descends into every AntragPruefung item in
 * collection order, and finally into SystemInfo, each time naming the response as parent.
 */
namespace IXBELOR.XML_FPV.FSOFSRExchange
{
    using System.ComponentModel;
    using System.Xml.Serialization;
    using System;

    [System.Xml.Serialization.XmlRootAttribute(ElementName="PruefListe_Response", Namespace="", IsNullable=false)]
    [System.Serializable()]
    public class PruefListe_Response {
        
        /// <summary>
        /// Null after construction, so no Id attribute is written until one is set.
        /// </summary>
        [System.Xml.Serialization.XmlAttributeAttribute(AttributeName="Id", Form=System.Xml.Schema.XmlSchemaForm.Unqualified, DataType="string", Namespace="")]
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public string __Id;
        
        /// <summary>
        /// Only the date part is serialized because of DataType date; the time of day is carried
        /// separately by __Uhrzeit.
        /// </summary>
        [System.Xml.Serialization.XmlAttributeAttribute(AttributeName="Datum", Form=System.Xml.Schema.XmlSchemaForm.Unqualified, DataType="date", Namespace="")]
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public System.DateTime __Datum;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public bool __DatumSpecified;
        
        [System.Xml.Serialization.XmlAttributeAttribute(AttributeName="Uhrzeit", Form=System.Xml.Schema.XmlSchemaForm.Unqualified, DataType="time", Namespace="")]
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public System.DateTime __Uhrzeit;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public bool __UhrzeitSpecified;
        
        /// <summary>
        /// Nr is text typed as XML integer; it is written as stored, with no numeric conversion in
        /// this class.
        /// </summary>
        [System.Xml.Serialization.XmlAttributeAttribute(AttributeName="Nr", Form=System.Xml.Schema.XmlSchemaForm.Unqualified, DataType="integer", Namespace="")]
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public string __Nr;
        
        [System.Xml.Serialization.XmlAttributeAttribute(AttributeName="Art", Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Namespace="")]
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public PruefArt __Art;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public bool __ArtSpecified;
        
        [System.Xml.Serialization.XmlAttributeAttribute(AttributeName="Plz", Form=System.Xml.Schema.XmlSchemaForm.Unqualified, DataType="integer", Namespace="")]
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public string __Plz;
        
        [System.Xml.Serialization.XmlAttributeAttribute(AttributeName="Strasse", Form=System.Xml.Schema.XmlSchemaForm.Unqualified, DataType="string", Namespace="")]
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public string __Strasse;
        
        [System.Xml.Serialization.XmlAttributeAttribute(AttributeName="Ort", Form=System.Xml.Schema.XmlSchemaForm.Unqualified, DataType="string", Namespace="")]
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public string __Ort;
        
        /// <summary>
        /// The Status enum value written as the StatusCode attribute, paired with
        /// __StatusCodeSpecified by name.
        /// </summary>
        [System.Xml.Serialization.XmlAttributeAttribute(AttributeName="StatusCode", Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Namespace="")]
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public Status __StatusCode;
        
        /// <summary>
        /// Set true by the constructor, so a response always has a StatusCode attribute unless a
        /// caller clears this flag; on read, XmlSerializer sets it only when the attribute is
        /// present.
        /// </summary>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public bool __StatusCodeSpecified;
        
        /// <summary>
        /// Free-text status. It has no Specified flag and is omitted while null, which is its state
        /// after construction.
        /// </summary>
        [System.Xml.Serialization.XmlAttributeAttribute(AttributeName="StatusMessage", Form=System.Xml.Schema.XmlSchemaForm.Unqualified, DataType="string", Namespace="")]
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public string __StatusMessage;
        
        /// <summary>
        /// Each item is written as a separate AntragPruefung element directly below the root, with
        /// no wrapper element; on read, every such element is added to this collection.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(ElementName="AntragPruefung", Form=System.Xml.Schema.XmlSchemaForm.Qualified, Namespace="", IsNullable=false, Type=typeof(AntragPruefung))]
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public AntragPruefungCollection __AntragPruefungCollection;
        
        [System.Xml.Serialization.XmlElementAttribute(ElementName="SystemInfo", Form=System.Xml.Schema.XmlSchemaForm.Qualified, Namespace="", IsNullable=false, Type=typeof(SystemInfo))]
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public SystemInfo __SystemInfo;
        
        /// <summary>
        /// Stamps the response with the local date and time, gives Nr, Plz, Strasse and Ort empty
        /// strings, and marks Art and StatusCode as specified, so a fresh response already writes
        /// all of those attributes.
        /// </summary>
        public PruefListe_Response() {
            this.Datum = DateTime.Now;
            this.Uhrzeit = DateTime.Now;
            this.Nr = "";
            this.__ArtSpecified = true;
            this.Plz = "";
            this.Strasse = "";
            this.Ort = "";
            // The flag is set but no value is assigned, so the default Status value is what gets
            // written until StatusCode is set.
            this.__StatusCodeSpecified = true;
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public string Id {
            get {
                return this.__Id;
            }
            set {
                this.__Id = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public System.DateTime Datum {
            get {
                return this.__Datum;
            }
            set {
                this.__Datum = value;
                this.__DatumSpecified = true;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public System.DateTime DatumUtc {
            get {
                return this.__Datum.ToUniversalTime();
            }
            set {
                this.__Datum = value.ToLocalTime();
                this.__DatumSpecified = true;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public System.DateTime Uhrzeit {
            get {
                return this.__Uhrzeit;
            }
            set {
                this.__Uhrzeit = value;
                this.__UhrzeitSpecified = true;
            }
        }
        
        /// <summary>
        /// Same conversion as DatumUtc, applied to the time. For example, one hour ahead of UTC,
        /// assigning 08:15 UTC stores 09:15 local, and the Uhrzeit attribute then carries 09:15.
        /// </summary>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public System.DateTime UhrzeitUtc {
            get {
                return this.__Uhrzeit.ToUniversalTime();
            }
            set {
                this.__Uhrzeit = value.ToLocalTime();
                this.__UhrzeitSpecified = true;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public string Nr {
            get {
                return this.__Nr;
            }
            set {
                this.__Nr = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public PruefArt Art {
            get {
                return this.__Art;
            }
            set {
                this.__Art = value;
                this.__ArtSpecified = true;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public string Plz {
            get {
                return this.__Plz;
            }
            set {
                this.__Plz = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public string Strasse {
            get {
                return this.__Strasse;
            }
            set {
                this.__Strasse = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public string Ort {
            get {
                return this.__Ort;
            }
            set {
                this.__Ort = value;
            }
        }
        
        /// <summary>
        /// Assigning through this property sets the value and marks it specified in one step, so
        /// the attribute is written even if the flag had been cleared before.
        /// </summary>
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
        /// First read replaces a null field with an empty collection; an empty collection writes no
        /// AntragPruefung elements.
        /// </summary>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public AntragPruefungCollection AntragPruefungCollection {
            get {
                if ((this.__AntragPruefungCollection == null)) {
                    this.__AntragPruefungCollection = new AntragPruefungCollection();
                }
                return this.__AntragPruefungCollection;
            }
            set {
                this.__AntragPruefungCollection = value;
            }
        }
        
        /// <summary>
        /// Reading this property attaches an empty SystemInfo, which is then written as an element
        /// with empty VersionFSR and VersionClient attributes.
        /// </summary>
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
        
        public void MakeSchemaCompliant() {
        }
        
        /// <summary>
        /// One static handler list for all responses, separate from the events declared by the
        /// request and SystemInfo classes.
        /// </summary>
        public static event DepthFirstTraversalDelegate DepthFirstTraversalEvent;
        
        /// <summary>
        /// Depth-first and pre-order: the response is reported with the given parent, then each
        /// AntragPruefung item runs its own traversal with this response as parent, then
        /// SystemInfo.
        /// </summary>
        public void DepthFirstTraversal(object parent, object context) {
            if ((DepthFirstTraversalEvent != null)) {
                DepthFirstTraversalEvent(this, parent, context);
            }
            
            // Uses the field so that the walk never creates an empty collection on an object that
            // had none.
            if ((this.__AntragPruefungCollection != null)) {
                foreach (AntragPruefung __AntragPruefungItem in this.__AntragPruefungCollection) {
                    __AntragPruefungItem.DepthFirstTraversal(this, context);
                }
            }
            
            if ((this.__SystemInfo != null)) {
                this.__SystemInfo.DepthFirstTraversal(this, context);
            }
        }
    }
}
