/*
 * Maps an XML element for a media object, with an identifier, an active flag, binary content and a
 * file path, and adds a typed list of such elements. The binary content is written as base64, and
 * the path as a string. The identifier is created on first read. MakeSchemaCompliant makes sure
 * only the identifier exists, and DepthFirstTraversal reports this node and then the identifier if
 * present.
 */
#pragma warning disable 1591

namespace GARTELIX.XML_FV.CYVEFENChangedQueryList {
    using System.Xml.Serialization;
    
    
    [System.SerializableAttribute()]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.Xml.Serialization.XmlType(TypeName="tFSMedienObjekt")]
    public class tFSMedienObjekt {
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
        /// Has no Specified flag and is not set by the constructor, so the Objekt element is left
        /// out until bytes are assigned. The bytes are written as one base64 text.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        [System.Xml.Serialization.XmlElementAttribute(ElementName="Objekt", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified, DataType="base64Binary")]
        public byte[] __Objekt;

        /// <summary>
        /// Set to the empty string by the constructor, so an empty FilePath element is written
        /// unless it is set to null.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        [System.Xml.Serialization.XmlElementAttribute(ElementName="FilePath", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified, DataType="string")]
        public string __FilePath;
        
        /// <summary>
        /// AKTIV is marked as specified, so false is written by default. The identifier stays null
        /// here.
        /// </summary>
        public tFSMedienObjekt() {
            this.__AKTIVSpecified = true;
            this.FilePath = System.String.Empty;
        }
        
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
        /// The setter stores the array reference it is given, so later changes to that array appear
        /// in what is serialized.
        /// </summary>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public byte[] Objekt {
            get {
                return this.__Objekt;
            }
            set {
                this.__Objekt = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public string FilePath {
            get {
                return this.__FilePath;
            }
            set {
                this.__FilePath = value;
            }
        }
        
        /// <summary>
        /// Creates the identifier if needed and makes it compliant. Objekt and FilePath are left as
        /// they are.
        /// </summary>
        public void MakeSchemaCompliant() {
            this.IDSER.MakeSchemaCompliant();
        }
        
        public static event DepthFirstTraversalDelegate DepthFirstTraversalEvent;
        
        /// <summary>
        /// The identifier is visited only if it already exists, so traversal does not create one.
        /// </summary>
        public void DepthFirstTraversal(object parent, object context) {
            if ((DepthFirstTraversalEvent != null)) {
                DepthFirstTraversalEvent(this, parent, context);
            }
            if ((this.__IDSER != null)) {
                this.__IDSER.DepthFirstTraversal(this, context);
            }
        }
    }
    
    /// <summary>
    /// A typed ArrayList of media objects. The indexer cast fails for any other type added through
    /// the base ArrayList members.
    /// </summary>
    [System.SerializableAttribute()]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    public class tFSMedienObjektCollection : System.Collections.ArrayList {
        public tFSMedienObjektCollection() {
        }
        
        public tFSMedienObjekt Add(tFSMedienObjekt obj) {
            base.Add(((object)(obj)));
            return obj;
        }
        
        /// <summary>
        /// Appends a new media object with AKTIV already specified and returns it.
        /// </summary>
        public tFSMedienObjekt Add() {
            return this.Add(new tFSMedienObjekt());
        }
        
        public void Insert(int index, tFSMedienObjekt obj) {
            base.Insert(index, ((object)(obj)));
        }
        
        public void Remove(tFSMedienObjekt obj) {
            base.Remove(((object)(obj)));
        }
        
        public new tFSMedienObjekt this[int index] {
            get {
                return ((tFSMedienObjekt)(base[index]));
            }
            set {
                base[index] = ((object)(value));
            }
        }
    }
}

#pragma warning restore 1591
