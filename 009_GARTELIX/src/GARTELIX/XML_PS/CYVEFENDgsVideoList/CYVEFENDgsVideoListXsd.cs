namespace GARTELIX.XML_PS.CYVEFENDgsVideoList {
    using System.Xml.Serialization;
    
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="", IsNullable=false)]
    public partial class DgsVideoList {
        
        private DgsVideoListDgsVideoPackage[] dgsVideoPackageField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("DgsVideoPackage")]
        public DgsVideoListDgsVideoPackage[] DgsVideoPackage {
            get {
                return this.dgsVideoPackageField;
            }
            set {
                this.dgsVideoPackageField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    public partial class DgsVideoListDgsVideoPackage {
        
        private DgsVideoListDgsVideoPackageDgsVideo[] dgsVideoField;
        
        private long frageNrField;
        
        private ulong dgsSeriennummerField;
        
        private long idField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("DgsVideo")]
        public DgsVideoListDgsVideoPackageDgsVideo[] DgsVideo {
            get {
                return this.dgsVideoField;
            }
            set {
                this.dgsVideoField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public long FrageNr {
            get {
                return this.frageNrField;
            }
            set {
                this.frageNrField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public ulong DgsSeriennummer {
            get {
                return this.dgsSeriennummerField;
            }
            set {
                this.dgsSeriennummerField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public long ID {
            get {
                return this.idField;
            }
            set {
                this.idField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    public partial class DgsVideoListDgsVideoPackageDgsVideo {
        
        private DgsVideoTyp dgsVideoTypField;
        
        private string fileNameField;
        
        private byte[] videoDataField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public DgsVideoTyp DgsVideoTyp {
            get {
                return this.dgsVideoTypField;
            }
            set {
                this.dgsVideoTypField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string FileName {
            get {
                return this.fileNameField;
            }
            set {
                this.fileNameField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute(DataType="base64Binary")]
        public byte[] VideoData {
            get {
                return this.videoDataField;
            }
            set {
                this.videoDataField = value;
            }
        }
    }
}
