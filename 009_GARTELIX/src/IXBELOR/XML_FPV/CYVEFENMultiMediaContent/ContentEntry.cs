/*
 * Holds one file name as a FileName child element inside a ContentEntry element, which can also be
 * a document root on its own. The constructor sets the name to an empty string, so a new entry
 * writes an empty FileName element.
 */
namespace IXBELOR.XML_FPV.CYVEFENMultiMediaContent {
    using System.Xml.Serialization;
    using System;
    using System.Xml.Schema;
    using System.ComponentModel;
    
    
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlRootAttribute(ElementName="ContentEntry", IsNullable=false)]
    public class ContentEntry {
        
        /// <summary>
        /// An element, not an attribute; with IsNullable=false a null name leaves the FileName
        /// element out instead of writing it as nil.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(ElementName="FileName", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified, DataType="string")]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public string __FileName;
        
        public ContentEntry() {
            this.FileName = string.Empty;
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public string FileName {
            get {
                return this.__FileName;
            }
            set {
                this.__FileName = value;
            }
        }
        
        public void MakeSchemaCompliant() {
        }

        public static event DepthFirstTraversalDelegate DepthFirstTraversalEvent;

        /// <summary>
        /// Raises the static event for this entry only; the entry has no child nodes to visit.
        /// </summary>
        public void DepthFirstTraversal(Object parent, Object context) {
            if (DepthFirstTraversalEvent != null){
                DepthFirstTraversalEvent(this, parent, context);
            }
        }
    }
}
