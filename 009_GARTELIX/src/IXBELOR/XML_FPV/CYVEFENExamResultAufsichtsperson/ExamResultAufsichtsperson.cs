/*
 * Maps the ExamResultAufsichtsperson XML root for XmlSerializer as a flat record of three
 * unsignedLong elements and three string elements, all qualified. Serialization reads and writes
 * only the public double-underscore fields. The properties of the same names are ignored by the
 * serializer and just wrap those fields, and the numeric setters also raise the matching Specified
 * flag. DepthFirstTraversal reports this single node to a static event shared by every instance.
 */
namespace IXBELOR.XML_FPV.CYVEFENExamResultAufsichtsperson {
    using System.Xml.Serialization;
    
    [System.Xml.Serialization.XmlRootAttribute(ElementName="ExamResultAufsichtsperson", IsNullable=false)]
    [System.SerializableAttribute()]
    public class ExamResultAufsichtsperson {
        
        /// <summary>
        /// unsignedLong maps to ulong, so a negative value or one above 18446744073709551615 in the
        /// input makes deserialization fail.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(ElementName="ID", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified, DataType="unsignedLong")]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public ulong __ID;
        
        /// <summary>
        /// XmlSerializer's Specified rule for __ID: false leaves the ID element out on writing, and
        /// reading sets it true when the element is present; the same holds for the other two
        /// flags.
        /// </summary>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public bool __IDSpecified;
        
        [System.Xml.Serialization.XmlElementAttribute(ElementName="Version", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified, DataType="unsignedLong")]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public ulong __Version;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public bool __VersionSpecified;
        
        [System.Xml.Serialization.XmlElementAttribute(ElementName="Seriennummer", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified, DataType="unsignedLong")]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public ulong __Seriennummer;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public bool __SeriennummerSpecified;
        
        /// <summary>
        /// With IsNullable=false a null string leaves the element out entirely, while the
        /// string.Empty set by the constructor writes an empty element.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(ElementName="Vorname", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified, DataType="string")]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public string __Vorname;
        
        [System.Xml.Serialization.XmlElementAttribute(ElementName="Nachname", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified, DataType="string")]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public string __Nachname;
        
        [System.Xml.Serialization.XmlElementAttribute(ElementName="BPK", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified, DataType="string")]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public string __BPK;
        
        /// <summary>
        /// The three flags start true while the numbers are 0, so a new instance writes ID, Version
        /// and Seriennummer as 0. The serializer builds the object with this constructor, so a
        /// numeric element missing from the input also comes back as 0 with its flag true.
        /// </summary>
        public ExamResultAufsichtsperson() {
            this.__IDSpecified = true;
            this.__VersionSpecified = true;
            this.__SeriennummerSpecified = true;
            this.Vorname = string.Empty;
            this.Nachname = string.Empty;
            this.BPK = string.Empty;
        }
        
        /// <summary>
        /// As with Version and Seriennummer, the setter marks the value as present; only a direct
        /// write to the flag clears it.
        /// </summary>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public ulong ID {
            get {
                return this.__ID;
            }
            set {
                this.__ID = value;
                this.__IDSpecified = true;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public ulong Version {
            get {
                return this.__Version;
            }
            set {
                this.__Version = value;
                this.__VersionSpecified = true;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public ulong Seriennummer {
            get {
                return this.__Seriennummer;
            }
            set {
                this.__Seriennummer = value;
                this.__SeriennummerSpecified = true;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public string Vorname {
            get {
                return this.__Vorname;
            }
            set {
                this.__Vorname = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public string Nachname {
            get {
                return this.__Nachname;
            }
            set {
                this.__Nachname = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public string BPK {
            get {
                return this.__BPK;
            }
            set {
                this.__BPK = value;
            }
        }
        
        /// <summary>
        /// Has no body, so calling it changes nothing.
        /// </summary>
        public void MakeSchemaCompliant() {
        }
        
        /// <summary>
        /// Static, so one handler list serves every ExamResultAufsichtsperson instance.
        /// </summary>
        public static event DepthFirstTraversalDelegate DepthFirstTraversalEvent;
        
        /// <summary>
        /// Raises the event with this instance, the parent that was passed in and the context;
        /// there are no child nodes to visit.
        /// </summary>
        public void DepthFirstTraversal(object parent, object context) {
            if ((ExamResultAufsichtsperson.DepthFirstTraversalEvent != null)) {
                ExamResultAufsichtsperson.DepthFirstTraversalEvent(this, parent, context);
            }
        }
    }
}
