/*
 * Describes a PruefListe_Request XML document for XmlSerializer. Scalar values are attributes on
 * the root, and the AntragPruefung items and an optional SystemInfo are child elements. The
 * serializer reads and writes the double-underscore fields, while the ignored properties wrap
 * them, set Specified flags for Datum, Uhrzeit and Art, and create the collection and SystemInfo
 * on first access. DepthFirstTraversal fires this class's static event for the request, then walks
 * each AntragPruefung item in order, then SystemInfo, passing the request as parent.
 */
namespace IXBELOR.XML_FPV.FSOFSRExchange {
    using System.ComponentModel;
    using System.Xml.Serialization;
    using System;


    [System.Xml.Serialization.XmlRootAttribute(ElementName="PruefListe_Request", Namespace="", IsNullable=false)]
    [System.Serializable()]
    public class PruefListe_Request {
        
        /// <summary>
        /// Optional attribute; left null by the constructor and therefore not written until
        /// assigned.
        /// </summary>
        [System.Xml.Serialization.XmlAttributeAttribute(AttributeName="Id", Form=System.Xml.Schema.XmlSchemaForm.Unqualified, DataType="string", Namespace="")]
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public string __Id;
        
        [System.Xml.Serialization.XmlAttributeAttribute(AttributeName="Datum", Form=System.Xml.Schema.XmlSchemaForm.Unqualified, DataType="date", Namespace="")]
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public System.DateTime __Datum;
        
        /// <summary>
        /// Matched to __Datum by its name. XmlSerializer omits the Datum attribute while this is
        /// false and sets it to true when the attribute is present on read.
        /// </summary>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public bool __DatumSpecified;
        
        /// <summary>
        /// DataType time keeps only the time of day, so the date and the time of the request travel
        /// as two separate attributes.
        /// </summary>
        [System.Xml.Serialization.XmlAttributeAttribute(AttributeName="Uhrzeit", Form=System.Xml.Schema.XmlSchemaForm.Unqualified, DataType="time", Namespace="")]
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public System.DateTime __Uhrzeit;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public bool __UhrzeitSpecified;
        
        [System.Xml.Serialization.XmlAttributeAttribute(AttributeName="Nr", Form=System.Xml.Schema.XmlSchemaForm.Unqualified, DataType="integer", Namespace="")]
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public string __Nr;
        
        [System.Xml.Serialization.XmlAttributeAttribute(AttributeName="Art", Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Namespace="")]
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public PruefArt __Art;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public bool __ArtSpecified;
        
        /// <summary>
        /// Plz uses the XML integer type but is stored as text, so any string assigned here is
        /// written unchanged.
        /// </summary>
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
        /// XmlElement on a collection, with no wrapping array element, writes each item as its own
        /// AntragPruefung element directly under the root. A null or empty collection writes none.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(ElementName="AntragPruefung", Form=System.Xml.Schema.XmlSchemaForm.Qualified, Namespace="", IsNullable=false, Type=typeof(AntragPruefung))]
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public AntragPruefungCollection __AntragPruefungCollection;
        
        [System.Xml.Serialization.XmlElementAttribute(ElementName="SystemInfo", Form=System.Xml.Schema.XmlSchemaForm.Qualified, Namespace="", IsNullable=false, Type=typeof(SystemInfo))]
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public SystemInfo __SystemInfo;
        
        /// <summary>
        /// Presets the date and time from the local clock and empty address and number strings. Id,
        /// the collection and SystemInfo stay null, so none of them appears in the output unless
        /// assigned or read through their properties.
        /// </summary>
        public PruefListe_Request() {
            this.Datum = DateTime.Now;
            this.Uhrzeit = DateTime.Now;
            this.Nr = "";
            // Set directly rather than through Art, so Art is written with the enum's default
            // value unless a caller assigns another.
            this.__ArtSpecified = true;
            this.Plz = "";
            this.Strasse = "";
            this.Ort = "";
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
        
        /// <summary>
        /// Converts to UTC on read and to local time on write. A DateTime of Unspecified kind is
        /// treated as local by ToUniversalTime, so the getter shifts it by the local offset.
        /// </summary>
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
        /// Lazily creates an empty collection, so callers can add items without a null check;
        /// assigning null removes all AntragPruefung elements from the output.
        /// </summary>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public IXBELOR.XML_FPV.FSOFSRExchange.AntragPruefungCollection AntragPruefungCollection {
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
        /// Static: every PruefListe_Request shares the same handlers, which receive the node, its
        /// parent and the caller's context.
        /// </summary>
        public static event DepthFirstTraversalDelegate DepthFirstTraversalEvent;
        
        /// <summary>
        /// The request is reported before its children, and its children are reported before
        /// SystemInfo.
        /// </summary>
        public void DepthFirstTraversal(object parent, object context) {
            if ((DepthFirstTraversalEvent != null)) {
                DepthFirstTraversalEvent(this, parent, context);
            }
            
            // Reads the field so an unread collection is not created by the walk. Each item gets
            // this request as parent and the same context.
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
