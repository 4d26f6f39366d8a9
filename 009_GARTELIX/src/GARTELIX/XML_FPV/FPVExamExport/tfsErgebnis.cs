/*
 * One Ergebnis record with Klasse, Gesamtsumme and Erreicht, each kept as a string although the
 * XML declares it integer, so values are written as given without parsing. The constructor sets
 * all three to empty strings so that every element is written. As a leaf, MakeSchemaCompliant does
 * nothing and traversal only raises the static event.
 */
namespace GARTELIX.XML_FPV.FPVExamExport
{
    using System;
    using System.Xml.Serialization;
    using System.Xml.Schema;
    using System.ComponentModel;
    
    
    [System.SerializableAttribute()]
    [EditorBrowsable(EditorBrowsableState.Advanced)]
    [System.Xml.Serialization.XmlTypeAttribute(TypeName = "tfsErgebnis")]
    public class tfsErgebnis {

        /// <summary>
        /// Declared integer here, unlike the string-typed Klasse in tfsDetailergebnisEntry; a value
        /// such as "3" is written verbatim.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(ElementName="Klasse", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified, DataType="integer")]
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public string __Klasse;
        
        /// <summary>
        /// Gesamtsumme and Erreicht are independent strings; nothing here compares Erreicht against
        /// Gesamtsumme.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(ElementName="Gesamtsumme", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified, DataType="integer")]
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public string __Gesamtsumme;
        
        [System.Xml.Serialization.XmlElementAttribute(ElementName="Erreicht", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified, DataType="integer")]
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public string __Erreicht;
        
        public tfsErgebnis() {
            this.Klasse = System.String.Empty;
            this.Gesamtsumme = System.String.Empty;
            this.Erreicht = System.String.Empty;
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
        public string Gesamtsumme {
            get {
                return this.__Gesamtsumme;
            }
            set {
                this.__Gesamtsumme = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public string Erreicht {
            get {
                return this.__Erreicht;
            }
            set {
                this.__Erreicht = value;
            }
        }
        
        /// <summary>
        /// Make sure this object and all of its descendents are ready for a schema compliant serialization
        /// </summary>
        public void MakeSchemaCompliant() {
        }

        /// <summary>
        /// Static, so a handler receives every tfsErgebnis visited by any traversal.
        /// </summary>
        public static event DepthFirstTraversalDelegate DepthFirstTraversalEvent;

        /// <summary>
        /// Called by tfsErgebnisse with itself as parent; visits no children.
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
