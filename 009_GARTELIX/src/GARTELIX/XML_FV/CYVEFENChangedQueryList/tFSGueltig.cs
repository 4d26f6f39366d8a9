/*
 * Holds a validity range as two dates, Von and Bis, written as xs:date elements. Each setter
 * stores the value and raises its Specified flag. The Utc properties convert to and from UTC on
 * the way out and in, while the stored value stays local. The type has no child objects, so
 * MakeSchemaCompliant does nothing and traversal only reports this node.
 */
#pragma warning disable 1591

namespace GARTELIX.XML_FV.CYVEFENChangedQueryList {
    using System.Xml.Serialization;
    
    
    [System.SerializableAttribute()]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.Xml.Serialization.XmlType(TypeName="tFSGueltig")]
    public class tFSGueltig {
        /// <summary>
        /// DataType date writes only the calendar date, so the time of day is lost when the value
        /// is serialized and read back.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        [System.Xml.Serialization.XmlElementAttribute(ElementName="Von", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified, DataType="date")]
        public System.DateTime __Von;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public bool __VonSpecified;
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        [System.Xml.Serialization.XmlElementAttribute(ElementName="Bis", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified, DataType="date")]
        public System.DateTime __Bis;

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public bool __BisSpecified;
        
        /// <summary>
        /// Sets both values through the properties, so both Specified flags are true and a new
        /// range starts and ends at the current local time.
        /// </summary>
        public tFSGueltig() {
            this.Von = System.DateTime.Now;
            this.Bis = System.DateTime.Now;
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public System.DateTime Von {
            get {
                return this.__Von;
            }
            set {
                this.__Von = value;
                this.__VonSpecified = true;
            }
        }
        
        /// <summary>
        /// The getter converts the stored value with ToUniversalTime. The setter stores
        /// value.ToLocalTime(), which treats a value of Unspecified kind as UTC and returns a Local
        /// value unchanged.
        /// </summary>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public System.DateTime VonUtc {
            get {
                return this.__Von.ToUniversalTime();
            }
            set {
                this.__Von = value.ToLocalTime();
                this.__VonSpecified = true;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public System.DateTime Bis {
            get {
                return this.__Bis;
            }
            set {
                this.__Bis = value;
                this.__BisSpecified = true;
            }
        }
        
        /// <summary>
        /// Works like VonUtc for the end date. Both converted values come back in UTC, so they can
        /// be compared with other UTC times.
        /// </summary>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public System.DateTime BisUtc {
            get {
                return this.__Bis.ToUniversalTime();
            }
            set {
                this.__Bis = value.ToLocalTime();
                this.__BisSpecified = true;
            }
        }
        
        public void MakeSchemaCompliant() {
        }
        
        /// <summary>
        /// Static and shared by all instances. DepthFirstTraversal calls it with this range, its
        /// parent and the context.
        /// </summary>
        public static event DepthFirstTraversalDelegate DepthFirstTraversalEvent;
        
        public void DepthFirstTraversal(object parent, object context) {
            if ((DepthFirstTraversalEvent != null)) {
                DepthFirstTraversalEvent(this, parent, context);
            }
        }
    }
}

#pragma warning restore 1591
