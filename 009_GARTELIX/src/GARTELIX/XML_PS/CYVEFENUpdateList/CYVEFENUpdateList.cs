/*
 * Defines the Update record and its typed list as XmlSerializer mappings. Each public
 * double-underscore field carries an XML attribute name and type, while the properties of the same
 * name are marked XmlIgnore and only read or write those fields. Setting InstallationBis through
 * either of its properties also raises __InstallationBisSpecified, which decides whether the
 * serializer writes that attribute. UpdateCollection narrows ArrayList to Update for adding,
 * inserting, removing and indexing. DepthFirstTraversal passes each instance to one static event
 * shared by every Update.
 */
namespace GARTELIX.XML_PS.CYVEFENUpdateList {
    using System.Xml.Serialization;
    
    
    /// <summary>
    /// The serializer reads and writes only the public fields below, so a new XML attribute needs a
    /// field with XmlAttributeAttribute; adding a property alone writes nothing.
    /// </summary>
    [System.Xml.Serialization.XmlTypeAttribute(TypeName="Update")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.SerializableAttribute()]
    public class Update {
        
        [System.Xml.Serialization.XmlAttributeAttribute(AttributeName="Programm", Form=System.Xml.Schema.XmlSchemaForm.Unqualified, DataType="string")]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public string __Programm;
        
        /// <summary>
        /// Both versions are kept as plain strings, so nothing here parses or compares them.
        /// </summary>
        [System.Xml.Serialization.XmlAttributeAttribute(AttributeName="VersionAktuell", Form=System.Xml.Schema.XmlSchemaForm.Unqualified, DataType="string")]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public string __VersionAktuell;
        
        [System.Xml.Serialization.XmlAttributeAttribute(AttributeName="VersionNeu", Form=System.Xml.Schema.XmlSchemaForm.Unqualified, DataType="string")]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public string __VersionNeu;
        
        [System.Xml.Serialization.XmlAttributeAttribute(AttributeName="UpdateURL", Form=System.Xml.Schema.XmlSchemaForm.Unqualified, DataType="string")]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public string __UpdateURL;
        
        /// <summary>
        /// DataType dateTime writes this as xs:dateTime text, and the flag below decides whether
        /// the attribute appears at all.
        /// </summary>
        [System.Xml.Serialization.XmlAttributeAttribute(AttributeName="InstallationBis", Form=System.Xml.Schema.XmlSchemaForm.Unqualified, DataType="dateTime")]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.DateTime __InstallationBis;
        
        /// <summary>
        /// Follows the XmlSerializer naming rule of member name plus Specified: when false, the
        /// InstallationBis attribute is left out on writing, and on reading the serializer sets it
        /// true if the attribute is present.
        /// </summary>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public bool __InstallationBisSpecified;
        
        /// <summary>
        /// These three strings are not set in the constructor and start as null, so they are
        /// omitted on writing, while the four strings the constructor sets to string.Empty are
        /// written as empty attributes.
        /// </summary>
        [System.Xml.Serialization.XmlAttributeAttribute(AttributeName="RequiredDBVersion", Form=System.Xml.Schema.XmlSchemaForm.Unqualified, DataType="string")]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public string __RequiredDBVersion;
        
        [System.Xml.Serialization.XmlAttributeAttribute(AttributeName="InstallInfoText", Form=System.Xml.Schema.XmlSchemaForm.Unqualified, DataType="string")]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public string __InstallInfoText;
        
        [System.Xml.Serialization.XmlAttributeAttribute(AttributeName="InstallInfoURL", Form=System.Xml.Schema.XmlSchemaForm.Unqualified, DataType="string")]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public string __InstallInfoURL;

        /// <summary>
        /// Assigning InstallationBis through its property also sets the Specified flag, so a new
        /// Update always writes that attribute. XmlSerializer runs this constructor before reading,
        /// so an input without InstallationBis still gets a value: the local time at which it was
        /// read.
        /// </summary>
        public Update() {
            this.Programm = string.Empty;
            this.VersionAktuell = string.Empty;
            this.VersionNeu = string.Empty;
            this.UpdateURL = string.Empty;
            this.InstallationBis = System.DateTime.Now;
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public string Programm {
            get {
                return this.__Programm;
            }
            set {
                this.__Programm = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public string VersionAktuell {
            get {
                return this.__VersionAktuell;
            }
            set {
                this.__VersionAktuell = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public string VersionNeu {
            get {
                return this.__VersionNeu;
            }
            set {
                this.__VersionNeu = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public string UpdateURL {
            get {
                return this.__UpdateURL;
            }
            set {
                this.__UpdateURL = value;
            }
        }
        
        /// <summary>
        /// Writing this property marks the value as present; writing __InstallationBis directly
        /// leaves the flag as it was.
        /// </summary>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public System.DateTime InstallationBis {
            get {
                return this.__InstallationBis;
            }
            set {
                this.__InstallationBis = value;
                this.__InstallationBisSpecified = true;
            }
        }

        /// <summary>
        /// The field stays in local time, and this property converts on the way in and out: in a
        /// zone at UTC+1, setting 12:00 UTC stores 13:00, and reading it gives back 12:00.
        /// ToLocalTime treats an Unspecified Kind as UTC and ToUniversalTime treats it as local,
        /// while a value already of the target Kind comes back unchanged.
        /// </summary>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public System.DateTime InstallationBisUtc {
            get {
                return this.__InstallationBis.ToUniversalTime();
            }
            set {
                this.__InstallationBis = value.ToLocalTime();
                this.__InstallationBisSpecified = true;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public string RequiredDBVersion {
            get {
                return this.__RequiredDBVersion;
            }
            set {
                this.__RequiredDBVersion = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public string InstallInfoText {
            get {
                return this.__InstallInfoText;
            }
            set {
                this.__InstallInfoText = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public string InstallInfoURL {
            get {
                return this.__InstallInfoURL;
            }
            set {
                this.__InstallInfoURL = value;
            }
        }
        
        /// <summary>
        /// Has no body; UpdateList.MakeSchemaCompliant calls it on each entry, so anything added
        /// here runs for every Update in the list.
        /// </summary>
        public void MakeSchemaCompliant() {
        }
        
        /// <summary>
        /// Static, so one handler list serves all Update instances and stays subscribed until it is
        /// removed.
        /// </summary>
        public static event DepthFirstTraversalDelegate DepthFirstTraversalEvent;
        
        /// <summary>
        /// Update has no child nodes, so traversal stops here: the handler gets this instance, the
        /// parent that was passed in and the unchanged context, and nothing runs when no handler is
        /// attached.
        /// </summary>
        public void DepthFirstTraversal(object parent, object context) {
            if ((Update.DepthFirstTraversalEvent != null)) {
                Update.DepthFirstTraversalEvent(this, parent, context);
            }
        }
    }
    
    /// <summary>
    /// Inherits every untyped ArrayList member, so other objects can still be stored through
    /// ArrayList.Add(object) or an ArrayList reference; the typed indexer then throws
    /// InvalidCastException when it reads them.
    /// </summary>
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.SerializableAttribute()]
    public class UpdateCollection : System.Collections.ArrayList {

        public UpdateCollection() {
        }
        
        /// <summary>
        /// Returns the stored instance so a caller can fill it in after adding, as Add() and
        /// UpdateList.MakeSchemaCompliant do.
        /// </summary>
        public Update Add(Update obj) {
            base.Add(obj);
            return obj;
        }
        
        public Update Add() {
            return this.Add(new Update());
        }
        
        /// <summary>
        /// Index may equal Count to append; a value below zero or above Count makes ArrayList throw
        /// ArgumentOutOfRangeException.
        /// </summary>
        public void Insert(int index, Update obj) {
            base.Insert(index, obj);
        }
        
        /// <summary>
        /// ArrayList.Remove drops only the first entry equal to obj, and Update keeps
        /// Object.Equals, so the match is by reference; an absent item is ignored.
        /// </summary>
        public void Remove(Update obj) {
            base.Remove(obj);
        }

        /// <summary>
        /// Hides rather than overrides the ArrayList indexer, so code that holds the list as
        /// ArrayList or IList gets the untyped indexer without the cast.
        /// </summary>
        public new Update this[int index] {
            get {
                return ((Update)(base[index]));
            }
            set {
                base[index] = value;
            }
        }
    }
}
