/*
 * Maps an XML element that describes a class entry: an identifier, an active flag, a short code, a
 * description, a boolean ZIVIL and a validity range. Fields carry the serializer mapping, and the
 * properties wrap them; the AKTIV and ZIVIL setters raise their Specified flags. The identifier
 * and the range are created on first read through their properties. MakeSchemaCompliant forces
 * both to exist before writing, and DepthFirstTraversal reports this node and then visits
 * whichever of the two are present.
 */
#pragma warning disable 1591

namespace GARTELIX.XML_FV.CYVEFENChangedQueryList {
    using System.Xml.Serialization;
    
    
    [System.SerializableAttribute()]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.Xml.Serialization.XmlType(TypeName="tFSKlasse")]
    public class tFSKlasse {
        /// <summary>
        /// Left null until the IDSER property is read. While it is null the IDSER element is not
        /// written.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        [System.Xml.Serialization.XmlElementAttribute(Type=typeof(tFSSerializedID), ElementName="IDSER", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
        public tFSSerializedID __IDSER;

        [System.Xml.Serialization.XmlElementAttribute(ElementName="AKTIV", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified, DataType="boolean")]
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Advanced)]
        public bool __AKTIV;

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool __AKTIVSpecified;

        /// <summary>
        /// Strings have no Specified flag here. A null value leaves the element out, while the
        /// empty string set by the constructor writes an empty element.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(ElementName="Kurzzeichen", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified, DataType="string")]
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Advanced)]
        public string __Kurzzeichen;

        [System.Xml.Serialization.XmlElementAttribute(ElementName="Bezeichnung", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified, DataType="string")]
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Advanced)]
        public string __Bezeichnung;

        /// <summary>
        /// Written only while __ZIVILSpecified is true. The constructor raises that flag, so false
        /// is written by default.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(ElementName="ZIVIL", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified, DataType="boolean")]
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Advanced)]
        public bool __ZIVIL;

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool __ZIVILSpecified;

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        [System.Xml.Serialization.XmlElementAttribute(Type=typeof(tFSGueltig), ElementName="Gueltig", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
        public tFSGueltig __Gueltig;
        
        /// <summary>
        /// The flags and the strings are set here, but IDSER and Gueltig stay null until they are
        /// read or until MakeSchemaCompliant runs.
        /// </summary>
        public tFSKlasse() {
            this.__AKTIVSpecified = true;
            this.Kurzzeichen = System.String.Empty;
            this.Bezeichnung = System.String.Empty;
            this.__ZIVILSpecified = true;
        }
        
        /// <summary>
        /// Lazily creates the identifier. Just reading this property adds an IDSER element to the
        /// output.
        /// </summary>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public tFSSerializedID IDSER {			
            get {
                if ((this.__IDSER == null)) {
                    this.__IDSER = new tFSSerializedID();
                }
                return this.__IDSER;
            }
            set {
                this.__IDSER = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool AKTIV {
            get {
                return this.__AKTIV;
            }
            set {
                this.__AKTIV = value;
                this.__AKTIVSpecified = true;
            }
        }
        
        /// <summary>
        /// The setter accepts null, which leaves the Kurzzeichen element out on writing.
        /// </summary>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public string Kurzzeichen {
            get {
                return this.__Kurzzeichen;
            }
            set {
                this.__Kurzzeichen = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public string Bezeichnung {
            get {
                return this.__Bezeichnung;
            }
            set {
                this.__Bezeichnung = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool ZIVIL {
            get {
                return this.__ZIVIL;
            }
            set {
                this.__ZIVIL = value;
                this.__ZIVILSpecified = true;
            }
        }
        
        /// <summary>
        /// A range created here starts and ends at the moment of first access, because the
        /// constructor of tFSGueltig stamps the current time.
        /// </summary>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public tFSGueltig Gueltig {			
            get {
                if ((this.__Gueltig == null)) {
                    this.__Gueltig = new tFSGueltig();
                }
                return this.__Gueltig;
            }
            set {
                this.__Gueltig = value;
            }
        }
        
        /// <summary>
        /// Reads through the properties, so a missing identifier or range is created before it is
        /// made compliant. The identifier is handled first, then the range.
        /// </summary>
        public void MakeSchemaCompliant() {
            this.IDSER.MakeSchemaCompliant();
            this.Gueltig.MakeSchemaCompliant();
        }
        
        public static event DepthFirstTraversalDelegate DepthFirstTraversalEvent;
        
        /// <summary>
        /// Pre-order: this node, then IDSER, then Gueltig. Null children are skipped, so a
        /// traversal never adds elements.
        /// </summary>
        public void DepthFirstTraversal(object parent, object context) {
            if ((DepthFirstTraversalEvent != null)) {
                DepthFirstTraversalEvent(this, parent, context);
            }
            if ((this.__IDSER != null)) {
                this.__IDSER.DepthFirstTraversal(this, context);
            }
            if ((this.__Gueltig != null)) {
                this.__Gueltig.DepthFirstTraversal(this, context);
            }
        }
    }
}

#pragma warning restore 1591
