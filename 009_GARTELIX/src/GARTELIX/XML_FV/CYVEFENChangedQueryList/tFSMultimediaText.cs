/*
 * Maps a text element that may carry an Audio and a Video number, and adds the typed list that
 * tFSFrageTexte uses for its answers. Text is always present after construction. Audio and Video
 * are written only once their properties have been set, because their Specified flags start false.
 * The type has no child objects, so MakeSchemaCompliant does nothing and traversal only reports
 * this node.
 */
#pragma warning disable 1591

namespace GARTELIX.XML_FV.CYVEFENChangedQueryList {
    using System.Xml.Serialization;
    
    
    [System.SerializableAttribute()]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.Xml.Serialization.XmlType(TypeName="tFSMultimediaText")]
    public class tFSMultimediaText {
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        [System.Xml.Serialization.XmlElementAttribute(ElementName="Text", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified, DataType="string")]
        public string __Text;

        /// <summary>
        /// Written as xs:long only when __AudioSpecified is true. The constructor does not raise
        /// it, so a new text leaves out both Audio and Video.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(ElementName="Audio", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified, DataType="long")]
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Advanced)]
        public long __Audio;

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool __AudioSpecified;

        [System.Xml.Serialization.XmlElementAttribute(ElementName="Video", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified, DataType="long")]
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Advanced)]
        public long __Video;

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public bool __VideoSpecified;
        
        /// <summary>
        /// Only Text gets a value, so a new instance writes just an empty Text element.
        /// </summary>
        public tFSMultimediaText() {
            this.Text = System.String.Empty;
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public string Text {
            get {
                return this.__Text;
            }
            set {
                this.__Text = value;
            }
        }
        
        /// <summary>
        /// Setting even 0 raises the flag, so Audio 0 is then written where before the element was
        /// left out.
        /// </summary>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public long Audio {
            get {
                return this.__Audio;
            }
            set {
                this.__Audio = value;
                this.__AudioSpecified = true;
            }
        }
        
        /// <summary>
        /// Works like Audio. Assigning through the property is the only way shown to raise
        /// __VideoSpecified.
        /// </summary>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public long Video {
            get {
                return this.__Video;
            }
            set {
                this.__Video = value;
                this.__VideoSpecified = true;
            }
        }
        
        public void MakeSchemaCompliant() {
        }
        
        /// <summary>
        /// Static and shared by every instance. tFSFrageTexte triggers it for its question text and
        /// for each answer during its traversal.
        /// </summary>
        public static event DepthFirstTraversalDelegate DepthFirstTraversalEvent;
        
        public void DepthFirstTraversal(object parent, object context) {
            if ((DepthFirstTraversalEvent != null)) {
                DepthFirstTraversalEvent(this, parent, context);
            }
        }
    }
    
    /// <summary>
    /// Holds the answer texts of tFSFrageTexte. Its parameterless Add is what MakeSchemaCompliant
    /// uses to supply one default answer.
    /// </summary>
    [System.SerializableAttribute()]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    public class tFSMultimediaTextCollection : System.Collections.ArrayList {
        public tFSMultimediaTextCollection() {
        }
        
        public tFSMultimediaText Add(tFSMultimediaText obj) {
            base.Add(((object)(obj)));
            return obj;
        }
        
        public tFSMultimediaText Add() {
            return this.Add(new tFSMultimediaText());
        }
        
        public void Insert(int index, tFSMultimediaText obj) {
            base.Insert(index, ((object)(obj)));
        }
        
        public void Remove(tFSMultimediaText obj) {
            base.Remove(((object)(obj)));
        }
        
        /// <summary>
        /// Casts each item, so a non-text object added through ArrayList members throws
        /// InvalidCastException when it is read.
        /// </summary>
        public new tFSMultimediaText this[int index] {
            get {
                return ((tFSMultimediaText)(base[index]));
            }
            set {
                base[index] = ((object)(value));
            }
        }
    }
}

#pragma warning restore 1591
