/*
 * Holds the reply to a delete request as an XML document with root element
 * PruefListe_Delete_Response, read and written through XmlSerializer. The values live in public
 * double-underscore fields that carry the XML mapping. The matching properties are ignored by the
 * serializer and give code a way to read and write those fields. Assigning Datum, Uhrzeit, Art or
 * StatusCode through its property also sets the matching Specified flag, which decides whether
 * that attribute is written. DepthFirstTraversal raises a static event for this object and then
 * visits the nested SystemInfo element, if one exists.
 */
namespace IXBELOR.XML_FPV.FSOFSRExchange
{
    using System.ComponentModel;
    using System.Xml.Serialization;
    using System;



    [System.Xml.Serialization.XmlRootAttribute(ElementName="PruefListe_Delete_Response", Namespace="", IsNullable=false)]
    [System.Serializable()]
    public class PruefListe_Delete_Response {
        /// <summary>
        /// Written as the Id attribute. The constructor leaves it null, and XmlSerializer writes no
        /// attribute for a null string, so Id appears only after a value is assigned.
        /// </summary>
        [System.Xml.Serialization.XmlAttributeAttribute(AttributeName="Id", Form=System.Xml.Schema.XmlSchemaForm.Unqualified, DataType="string", Namespace="")]
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public string __Id;

        /// <summary>
        /// Because of DataType date, only the date part of this value reaches the XML, and any time
        /// of day held here is dropped.
        /// </summary>
        [System.Xml.Serialization.XmlAttributeAttribute(AttributeName="Datum", Form=System.Xml.Schema.XmlSchemaForm.Unqualified, DataType="date", Namespace="")]
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public System.DateTime __Datum;

        /// <summary>
        /// XmlSerializer pairs this flag with __Datum by its name. When it is false, the Datum
        /// attribute is left out on write, and it is set to true when the attribute is found on
        /// read.
        /// </summary>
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
        /// Kept as a string although the XML type is integer, so the text is written exactly as
        /// given and this class never parses it as a number.
        /// </summary>
        [System.Xml.Serialization.XmlAttributeAttribute(AttributeName="Nr", Form=System.Xml.Schema.XmlSchemaForm.Unqualified, DataType="integer", Namespace="")]
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public string __Nr;

        /// <summary>
        /// The constructor sets this flag to true, so Art is written even if it is never assigned,
        /// and then carries the enum's default value.
        /// </summary>
        [System.Xml.Serialization.XmlAttributeAttribute(AttributeName="Art", Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Namespace="")]
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public IXBELOR.XML_FPV.FSOFSRExchange.PruefArt __Art;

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

        [System.Xml.Serialization.XmlAttributeAttribute(AttributeName="StatusCode", Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Namespace="")]
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public Status __StatusCode;

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public bool __StatusCodeSpecified;

        [System.Xml.Serialization.XmlAttributeAttribute(AttributeName="StatusMessage", Form=System.Xml.Schema.XmlSchemaForm.Unqualified, DataType="string", Namespace="")]
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public string __StatusMessage;

        /// <summary>
        /// Child element; while this field is null no SystemInfo element is written. The traversal
        /// reads this field, not the property, so walking the tree never creates one.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(ElementName="SystemInfo", Form=System.Xml.Schema.XmlSchemaForm.Qualified, Namespace="", IsNullable=false, Type=typeof(IXBELOR.XML_FPV.FSOFSRExchange.SystemInfo))]
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public IXBELOR.XML_FPV.FSOFSRExchange.SystemInfo __SystemInfo;

        /// <summary>
        /// Gives each new reply the current local date and time and empty Nr, Plz, Strasse and Ort,
        /// so those attributes are written as empty strings instead of being left out.
        /// </summary>
        public PruefListe_Delete_Response() {
            // Assigned through the property so that __DatumSpecified becomes true; the Uhrzeit
            // line below works the same way.
            this.Datum = DateTime.Now;
            this.Uhrzeit = DateTime.Now;
            this.Nr = "";
            this.__ArtSpecified = true;
            this.Plz = "";
            this.Strasse = "";
            this.Ort = "";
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

        /// <summary>
        /// Returns the stored value converted to UTC and stores assigned values converted to local
        /// time. For example, in a zone one hour ahead of UTC, assigning 23:30 UTC stores 00:30
        /// local on the next day, and only that next day's date reaches the Datum attribute.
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
        public IXBELOR.XML_FPV.FSOFSRExchange.PruefArt Art {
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

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public IXBELOR.XML_FPV.FSOFSRExchange.Status StatusCode {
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
        /// Creates an empty SystemInfo on first read, so merely reading this property makes a
        /// SystemInfo element appear in the next serialized output.
        /// </summary>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public IXBELOR.XML_FPV.FSOFSRExchange.SystemInfo SystemInfo {
            get {
                if ((this.__SystemInfo == null)) {
                    this.__SystemInfo = new IXBELOR.XML_FPV.FSOFSRExchange.SystemInfo();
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
        /// Static, so one set of handlers serves every instance of this class. Handlers stay
        /// attached until removed and are separate from the events of the other classes.
        /// </summary>
        public static event DepthFirstTraversalDelegate DepthFirstTraversalEvent;

        /// <summary>
        /// Pre-order walk: the handler sees this object and its given parent before any child, then
        /// SystemInfo receives this object as parent along with the same context.
        /// </summary>
        public void DepthFirstTraversal(object parent, object context) {
            if ((DepthFirstTraversalEvent != null)) {
                DepthFirstTraversalEvent(this, parent, context);
            }

            if ((this.__SystemInfo != null)) {
                this.__SystemInfo.DepthFirstTraversal(this, context);
            }
        }
    }
}
