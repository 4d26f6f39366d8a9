/*
 * Models the root pruefungstermin element for the XmlSerializer. Public fields with a
 * double-underscore prefix carry the serialized data, and same-named properties without the prefix
 * are ignored by the serializer and wrap those fields. The date and the start time are each kept
 * as one local DateTime, with Utc properties converting on the way in and out. Specified flags
 * decide whether those two elements are written. The candidate list is created lazily by its
 * property, MakeSchemaCompliant forwards to it, and DepthFirstTraversal raises the static event
 * for this node before passing itself as parent to the candidates.
 */
namespace GARTELIX.XML_FPV.FPVExamExport
{
    using System;
    using System.Xml.Serialization;
    using System.Xml.Schema;
    using System.ComponentModel;
    
    
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlRootAttribute(ElementName="pruefungstermin", IsNullable=false)]
    public class pruefungstermin {
        
        /// <summary>
        /// Written as a qualified kandidaten element; with IsNullable false, a null reference
        /// produces no element at all.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(ElementName="kandidaten", Type=typeof(tfsKandidaten), IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public tfsKandidaten __kandidaten;
        
        /// <summary>
        /// DataType date makes the serializer write only the calendar part of this DateTime, so any
        /// time of day held here is dropped from the XML.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(ElementName="datum", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified, DataType="date")]
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public System.DateTime __datum;
        
        /// <summary>
        /// Paired with __datum by the serializer's member-plus-Specified naming rule: when false,
        /// the datum element is left out of the output.
        /// </summary>
        [System.Xml.Serialization.XmlIgnore()]
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public bool __datumSpecified;
        
        /// <summary>
        /// DataType time writes only the time-of-day part; the date portion of this DateTime is not
        /// serialized.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(ElementName="beginn", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified, DataType="time")]
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public System.DateTime __beginn;
        
        [System.Xml.Serialization.XmlIgnore()]
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public bool __beginnSpecified;
        
        [System.Xml.Serialization.XmlElementAttribute(ElementName="prüfstelle", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified, DataType="string")]
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public string __prüfstelle;
        
        /// <summary>
        /// Assigning through the properties rather than the fields also sets both Specified flags,
        /// so a new object writes today's date and the current time unless changed; prüfstelle
        /// starts empty, not null, so its element is written too.
        /// </summary>
        public pruefungstermin() {
            this.datum = System.DateTime.Now;
            this.beginn = System.DateTime.Now;
            this.prüfstelle = System.String.Empty;
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public tfsKandidaten kandidaten {
            get {
                // Lazy creation means reading this property never returns null, but it also
                // attaches an empty candidate list that is then serialized.
                if ((this.__kandidaten == null)) {
                    this.__kandidaten = new tfsKandidaten();
                }
                return this.__kandidaten;
            }
            set {
                this.__kandidaten = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public System.DateTime datum {
            get {
                return this.__datum;
            }
            set {
                this.__datum = value;
                this.__datumSpecified = true;
            }
        }

        /// <summary>
        /// Stores local time: with a local offset of +1 hour, setting 09:00 UTC stores 10:00, and
        /// reading gives 09:00 again. A value of Kind Unspecified is treated as UTC when set.
        /// </summary>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public System.DateTime datumUtc
        {
            get
            {
                return this.__datum.ToUniversalTime();
            }
            set
            {
                this.__datum = value.ToLocalTime();
                this.__datumSpecified = true;
            }
        }

        [System.Xml.Serialization.XmlIgnore()]
        public System.DateTime beginn {
            get {
                return this.__beginn;
            }
            set {
                this.__beginn = value;
                this.__beginnSpecified = true;
            }
        }

        /// <summary>
        /// Same conversion as datumUtc, applied to the start time and its flag.
        /// </summary>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public System.DateTime beginnUtc
        {
            get
            {
                return this.__beginn.ToUniversalTime();
            }
            set
            {
                this.__beginn = value.ToLocalTime();
                this.__beginnSpecified = true;
            }
        }

        [System.Xml.Serialization.XmlIgnore()]
        public string prüfstelle {
            get {
                return this.__prüfstelle;
            }
            set {
                this.__prüfstelle = value;
            }
        }
        
        /// <summary>
        /// Make sure this object and all of its descendents are ready for a schema compliant serialization
        /// </summary>
        public void MakeSchemaCompliant() {
            // Goes through the property, so a missing candidate list is created first and then
            // brought into shape.
            this.kandidaten.MakeSchemaCompliant();
        }

        /// <summary>
        /// Static, so one handler list is shared by every pruefungstermin instance; handlers get
        /// the node, its parent and the caller's context.
        /// </summary>
        public static event DepthFirstTraversalDelegate DepthFirstTraversalEvent;

        public void DepthFirstTraversal(object parent, object context) 
        {
            if (DepthFirstTraversalEvent != null) 
            {
                DepthFirstTraversalEvent(this, parent, context);
            }
            // Reads the field, not the property, so traversal does not create a candidate list
            // that was never set.
            if (this.__kandidaten != null) {
                this.__kandidaten.DepthFirstTraversal(this,context);
            }
        }
    }    
}
