/*
 * Holds one DetailergebnisEntry record of per-question detail results as serializer-facing fields
 * with thin property wrappers. Almost every value is kept as a string even where the XML type is
 * integer, so the text is written as given, with no numeric parsing or range check here; only
 * BildNr is a real ulong. The constructor gives every string an empty value and marks BildNr as
 * specified, so a new entry writes every element. Entries have no children, so MakeSchemaCompliant
 * does nothing and DepthFirstTraversal only raises the shared event.
 */
namespace GARTELIX.XML_FPV.FPVExamExport
{
    using System;
    using System.Xml.Serialization;
    using System.Xml.Schema;
    using System.ComponentModel;
    
    
    [System.SerializableAttribute()]
    [EditorBrowsable(EditorBrowsableState.Advanced)]
    [System.Xml.Serialization.XmlTypeAttribute(TypeName = "tfsDetailergebnisEntry")]
    public class tfsDetailergebnisEntry {

        /// <summary>
        /// XmlSerializer requires a string member for DataType integer; the text is copied into the
        /// element unchanged, for example "12" is written as 12, and nothing here converts or
        /// checks it.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(ElementName="FrageNr", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified, DataType="integer")]
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public string __FrageNr;
        
        /// <summary>
        /// A plain string in this record, while the Klasse field of tfsErgebnis is declared
        /// integer.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(ElementName="Klasse", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified, DataType="string")]
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public string __Klasse;
        
        /// <summary>
        /// ThemenGruppenNr and ThemaNr follow the same integer-as-string handling as FrageNr.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(ElementName="ThemenGruppenNr", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified, DataType="integer")]
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public string __ThemenGruppenNr;
        
        [System.Xml.Serialization.XmlElementAttribute(ElementName="ThemaNr", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified, DataType="integer")]
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public string __ThemaNr;
        
        /// <summary>
        /// A real numeric field ranging from 0 to 18446744073709551615; the default 0 is written
        /// unless changed.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(ElementName="BildNr", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified, DataType="unsignedLong")]
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public ulong __BildNr;
        
        /// <summary>
        /// Controls whether BildNr is written. Because the constructor sets it true and the setter
        /// sets it again, the element appears even when no image number was assigned.
        /// </summary>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public bool __BildNrSpecified;
        
        /// <summary>
        /// A plain string, unlike the integer-typed text fields around it.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(ElementName="Schwierigkeit", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified, DataType="string")]
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public string __Schwierigkeit;
        
        /// <summary>
        /// The four Antwort fields share the same integer-as-string handling, and none is checked
        /// against the others.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(ElementName="Antwort1", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified, DataType="integer")]
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public string __Antwort1;
        
        [System.Xml.Serialization.XmlElementAttribute(ElementName="Antwort2", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified, DataType="integer")]
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public string __Antwort2;
        
        [System.Xml.Serialization.XmlElementAttribute(ElementName="Antwort3", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified, DataType="integer")]
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public string __Antwort3;
        
        [System.Xml.Serialization.XmlElementAttribute(ElementName="Antwort4", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified, DataType="integer")]
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public string __Antwort4;
        
        /// <summary>
        /// Dauer and Punkte are likewise raw strings carrying integer-typed XML.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(ElementName="Dauer", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified, DataType="integer")]
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public string __Dauer;

        [System.Xml.Serialization.XmlElementAttribute(ElementName="Punkte", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified, DataType="integer")]
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public string __Punkte;
        
        /// <summary>
        /// Every string goes through its property and becomes empty rather than null. With
        /// IsNullable false, a null member would drop its element, so this keeps each element
        /// present as an empty tag unless it is filled. BildNr only gets its flag, so it stays 0.
        /// </summary>
        public tfsDetailergebnisEntry() {
            this.FrageNr = System.String.Empty;
            this.Klasse = System.String.Empty;
            this.ThemenGruppenNr = System.String.Empty;
            this.ThemaNr = System.String.Empty;
            this.__BildNrSpecified = true;
            this.Schwierigkeit = System.String.Empty;
            this.Antwort1 = System.String.Empty;
            this.Antwort2 = System.String.Empty;
            this.Antwort3 = System.String.Empty;
            this.Antwort4 = System.String.Empty;
            this.Dauer = System.String.Empty;
            this.Punkte = System.String.Empty;
        }
        
        /// <summary>
        /// These properties are ignored by the serializer and read or write the fields directly,
        /// with no validation or trimming.
        /// </summary>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public string FrageNr {
            get {
                return this.__FrageNr;
            }
            set {
                this.__FrageNr = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public string Klasse {
            get {
                return this.__Klasse;
            }
            set {
                this.__Klasse = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public string ThemenGruppenNr {
            get {
                return this.__ThemenGruppenNr;
            }
            set {
                this.__ThemenGruppenNr = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public string ThemaNr {
            get {
                return this.__ThemaNr;
            }
            set {
                this.__ThemaNr = value;
            }
        }
        
        /// <summary>
        /// Setting any value, including 0, marks the element as specified.
        /// </summary>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public ulong BildNr {
            get {
                return this.__BildNr;
            }
            set {
                this.__BildNr = value;
                this.__BildNrSpecified = true;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public string Schwierigkeit {
            get {
                return this.__Schwierigkeit;
            }
            set {
                this.__Schwierigkeit = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public string Antwort1 {
            get {
                return this.__Antwort1;
            }
            set {
                this.__Antwort1 = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public string Antwort2 {
            get {
                return this.__Antwort2;
            }
            set {
                this.__Antwort2 = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public string Antwort3 {
            get {
                return this.__Antwort3;
            }
            set {
                this.__Antwort3 = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public string Antwort4 {
            get {
                return this.__Antwort4;
            }
            set {
                this.__Antwort4 = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public string Dauer {
            get {
                return this.__Dauer;
            }
            set {
                this.__Dauer = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public string Punkte {
            get {
                return this.__Punkte;
            }
            set {
                this.__Punkte = value;
            }
        }
        
        /// <summary>
        /// Make sure this object and all of its descendents are ready for a schema compliant serialization
        /// </summary>
        public void MakeSchemaCompliant() {
        }

        /// <summary>
        /// Static and separate from the events on the other classes; a handler subscribed here
        /// receives every entry visited during any traversal.
        /// </summary>
        public static event DepthFirstTraversalDelegate DepthFirstTraversalEvent;

        /// <summary>
        /// Leaf node: raises the event with this entry and the parent passed in by the containing
        /// tfsDetailergebnisse, and visits nothing further.
        /// </summary>
        public void DepthFirstTraversal(object parent, object context) 
        {
            if (DepthFirstTraversalEvent != null) 
            {
                DepthFirstTraversalEvent(this, parent, context);
            }
        }
    }    
}
