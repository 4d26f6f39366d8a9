/*
 * Maps one XML record to objects for XmlSerializer. The record holds a three-attribute ID, two
 * unsigned numbers, several base64 binary payloads, a text block with one question text and a
 * repeated list of answer texts, and a repeated list of booleans. Public double-underscore fields
 * carry the XML mapping. The XmlIgnore properties wrap them and create child objects the first
 * time they are read. MakeSchemaCompliant walks down through those properties, filling in missing
 * children and one default entry in each empty list, so call it before serializing when every
 * child element must appear. DepthFirstTraversal walks the existing fields in pre-order and raises
 * each type's static event without creating anything.
 */
using System;
using System.Xml.Serialization;
using System.ComponentModel;
namespace ZENTELIX.XML_FPV.CYVEFENExamQuery {

    /// <summary>
    /// XmlSerializer reads and writes only the attributed public fields. The same-named properties
    /// are marked XmlIgnore, so no value is written twice.
    /// </summary>
    [Serializable]
    [XmlType(TypeName="tFSPruefFrage")]
    [EditorBrowsable(EditorBrowsableState.Advanced)]
    public class tFSPruefFrage {
        /// <summary>
        /// Because IsNullable is false, a null field is left out of the output rather than written
        /// as a nil element. Reading the IDSER property creates an instance, and that alone is
        /// enough to make the element appear.
        /// </summary>
        [XmlElement(Type=typeof(tFSSerializedID),IsNullable=false,ElementName="IDSER",Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public tFSSerializedID __IDSER;
        /// <summary>
        /// The unsignedLong type matches ulong. XmlSerializer finds __LfdNrSpecified by its name
        /// and uses it to decide whether to write this element, and it sets the flag when reading.
        /// </summary>
        [XmlElementAttribute(DataType="unsignedLong",IsNullable=false,ElementName="LfdNr",Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public ulong __LfdNr;
        [XmlElementAttribute(DataType="unsignedLong",IsNullable=false,ElementName="Fragetyp",Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public ulong __Fragetyp;
        /// <summary>
        /// Each binary field is written as base64 text. None of them is created on demand, so a
        /// null array stays absent from the output.
        /// </summary>
        [XmlElementAttribute(DataType="base64Binary",IsNullable=false,ElementName="BildKlein",Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public byte[] __BildKlein;
        [XmlElementAttribute(DataType="base64Binary",IsNullable=false,ElementName="BildKleinAnimation",Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public byte[] __BildKleinAnimation;
        [XmlElementAttribute(DataType="base64Binary",IsNullable=false,ElementName="BildGross",Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public byte[] __BildGross;
        [XmlElementAttribute(DataType="base64Binary",IsNullable=false,ElementName="BildGrossAnimation",Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public byte[] __BildGrossAnimation;
        [XmlElementAttribute(DataType="base64Binary",IsNullable=false,ElementName="VideoDateien",Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public byte[] __VideoDateien;
        [XmlElement(Type=typeof(tFSFrageText),IsNullable=false,ElementName="FrageText",Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public tFSFrageText __FrageText;
        [XmlElement(Type=typeof(tFSRichtig),IsNullable=false,ElementName="AntwortRichtig",Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public tFSRichtig __AntwortRichtig;

        /// <summary>
        /// Setting both flags means the two numbers are written even at their default of 0.
        /// Clearing a flag drops that element from the output.
        /// </summary>
        public tFSPruefFrage() {
            __LfdNrSpecified = true;
            __FragetypSpecified = true;
        }
        [XmlIgnore]
        public tFSSerializedID IDSER {
            get {
                if (__IDSER == null) {
                    __IDSER = new tFSSerializedID();
                }
                return __IDSER;
            }
            set {
                __IDSER = value;
            }
        }
        [XmlIgnore]
        public ulong LfdNr {
            get {
                return __LfdNr;
            }
            // The setter raises the flag again, so an assigned value is written even if the flag
            // had been cleared.
            set {
                __LfdNr = value;
                __LfdNrSpecified = true;
            }
        }
        /// <summary>
        /// This flag is marked XmlIgnore, so it is never written as an element itself.
        /// </summary>
        [XmlIgnore]
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public bool __LfdNrSpecified;
        [XmlIgnore]
        public ulong Fragetyp {
            get {
                return __Fragetyp;
            }
            set {
                __Fragetyp = value;
                __FragetypSpecified = true;
            }
        }
        [XmlIgnore]
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public bool __FragetypSpecified;
        /// <summary>
        /// The binary properties hand out and store the array reference directly. Changing the
        /// returned array changes this object's data.
        /// </summary>
        [XmlIgnore]
        public byte[] BildKlein {
            get {
                return __BildKlein;
            }
            set {
                __BildKlein = value;
            }
        }
        [XmlIgnore]
        public byte[] BildKleinAnimation {
            get {
                return __BildKleinAnimation;
            }
            set {
                __BildKleinAnimation = value;
            }
        }
        [XmlIgnore]
        public byte[] BildGross {
            get {
                return __BildGross;
            }
            set {
                __BildGross = value;
            }
        }
        [XmlIgnore]
        public byte[] BildGrossAnimation {
            get {
                return __BildGrossAnimation;
            }
            set {
                __BildGrossAnimation = value;
            }
        }
        [XmlIgnore]
        public byte[] VideoDateien {
            get {
                return __VideoDateien;
            }
            set {
                __VideoDateien = value;
            }
        }
        [XmlIgnore]
        public tFSFrageText FrageText {
            get {
                if (__FrageText == null) {
                    __FrageText = new tFSFrageText();
                }
                return __FrageText;
            }
            set {
                __FrageText = value;
            }
        }
        [XmlIgnore]
        public tFSRichtig AntwortRichtig {
            get {
                if (__AntwortRichtig == null) {
                    __AntwortRichtig = new tFSRichtig();
                }
                return __AntwortRichtig;
            }
            set {
                __AntwortRichtig = value;
            }
        }
        /// <summary>
        /// Going through the properties creates each of the three children if it is missing, and
        /// then lets each one fill itself in. The binary fields are not touched. For example, on a
        /// fresh instance this leaves FrageText with one empty AntwortText entry and AntwortRichtig
        /// with one entry from its collection's parameterless Add.
        /// </summary>
        public void MakeSchemaCompliant() {
            IDSER.MakeSchemaCompliant();
            FrageText.MakeSchemaCompliant();
            AntwortRichtig.MakeSchemaCompliant();
        }
        /// <summary>
        /// The event is static, so one handler list serves every instance of this type. Handlers
        /// receive the node, its parent and the caller's context.
        /// </summary>
        public static event DepthFirstTraversalDelegate DepthFirstTraversalEvent;
        /// <summary>
        /// The event fires before the children are visited, giving pre-order. Children are visited
        /// in the order IDSER, FrageText, AntwortRichtig, and each receives this node as parent and
        /// the same context. Only fields are read, so absent children are skipped rather than
        /// created. Binary fields are not visited.
        /// </summary>
        public void DepthFirstTraversal(object parent, object context) {
            if (tFSPruefFrage.DepthFirstTraversalEvent != null) {
                tFSPruefFrage.DepthFirstTraversalEvent(this, parent, context);
            }
            if (__IDSER != null) {
                __IDSER.DepthFirstTraversal(this, context);
            }
            if (__FrageText != null) {
                __FrageText.DepthFirstTraversal(this, context);
            }
            if (__AntwortRichtig != null) {
                __AntwortRichtig.DepthFirstTraversal(this, context);
            }
        }
    }

    /// <summary>
    /// The base is an untyped ArrayList, so base members can still store other types. The typed
    /// indexer then throws InvalidCastException when it reads such an element.
    /// </summary>
    [Serializable]
    [EditorBrowsable(EditorBrowsableState.Advanced)]
    public class tFSPruefFrageCollection : System.Collections.ArrayList {

        public tFSPruefFrageCollection() {
        }

        /// <summary>
        /// Returns the argument so the caller can keep configuring the same object. ArrayList also
        /// accepts null here.
        /// </summary>
        public tFSPruefFrage Add(tFSPruefFrage obj) {
            base.Add(obj);
            return obj;
        }

        /// <summary>
        /// Appends a fresh default instance, with both flags already set by its constructor, and
        /// returns it.
        /// </summary>
        public tFSPruefFrage Add() {
            return this.Add(new tFSPruefFrage());
        }

        public void Insert(int index, tFSPruefFrage obj) {
            base.Insert(index, obj);
        }

        /// <summary>
        /// ArrayList.Remove removes only the first match. tFSPruefFrage does not override Equals,
        /// so matching is by reference.
        /// </summary>
        public void Remove(tFSPruefFrage obj) {
            base.Remove(obj);
        }

        /// <summary>
        /// An index outside 0..Count-1 throws ArgumentOutOfRangeException from the ArrayList base.
        /// </summary>
        public tFSPruefFrage this[int index] {
            get {
                return ((tFSPruefFrage)(base[index]));
            }
            set {
                base[index] = value;
            }
        }
    }

    /// <summary>
    /// Holds three unsigned numbers written as attributes of its element rather than as child
    /// elements.
    /// </summary>
    [Serializable]
    [XmlType(TypeName="tFSSerializedID")]
    [EditorBrowsable(EditorBrowsableState.Advanced)]
    public class tFSSerializedID {
        [XmlAttributeAttribute(AttributeName="ID",DataType="unsignedLong",Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public ulong __ID;
        [XmlAttributeAttribute(AttributeName="SN",DataType="unsignedLong",Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public ulong __SN;
        [XmlAttributeAttribute(AttributeName="VERSION",DataType="unsignedLong",Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public ulong __VERSION;
        
        /// <summary>
        /// All three flags start true, so ID, SN and VERSION are written even when they are 0.
        /// </summary>
        public tFSSerializedID() {
            __IDSpecified = true;
            __SNSpecified = true;
            __VERSIONSpecified = true;
        }
        [XmlIgnore]
        public ulong ID {
            get {
                return __ID;
            }
            set {
                __ID = value;
                __IDSpecified = true;
            }
        }
        [XmlIgnore]
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public bool __IDSpecified;
        [XmlIgnore]
        public ulong SN {
            get {
                return __SN;
            }
            set {
                __SN = value;
                __SNSpecified = true;
            }
        }
        [XmlIgnore]
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public bool __SNSpecified;
        [XmlIgnore]
        public ulong VERSION {
            get {
                return __VERSION;
            }
            set {
                __VERSION = value;
                __VERSIONSpecified = true;
            }
        }
        [XmlIgnore]
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public bool __VERSIONSpecified;
        
        /// <summary>
        /// There is nothing to fill in, because the type has no child elements or lists.
        /// </summary>
        public void MakeSchemaCompliant() {
        }
        public static event DepthFirstTraversalDelegate DepthFirstTraversalEvent;
        /// <summary>
        /// This is a leaf in the traversal: it only raises its own event.
        /// </summary>
        public void DepthFirstTraversal(object parent, object context) {
            if (tFSSerializedID.DepthFirstTraversalEvent != null) {
                tFSSerializedID.DepthFirstTraversalEvent(this, parent, context);
            }
        }
    }

    [Serializable]
    [XmlType(TypeName="tFSFrageText")]
    [EditorBrowsable(EditorBrowsableState.Advanced)]
    public class tFSFrageText {
        [XmlElement(Type=typeof(tFSMultimediaText),IsNullable=false,ElementName="FrageText",Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public tFSMultimediaText __FrageText;
        /// <summary>
        /// Putting XmlElement on the collection writes each item as a sibling AntwortText element
        /// with no wrapper element. Three items produce three AntwortText elements.
        /// </summary>
        [XmlElement(Type=typeof(tFSMultimediaText),IsNullable=false,ElementName="AntwortText",Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public tFSMultimediaTextCollection __AntwortTextCollection;
        
        public tFSFrageText() {
        }
        /// <summary>
        /// DispId -4 is the COM new-enumerator id, which lets COM clients enumerate the object. It
        /// enumerates only the answer texts, not FrageText.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(-4)]
        public System.Collections.IEnumerator GetEnumerator() {
            return this.AntwortTextCollection.GetEnumerator();
        }
        /// <summary>
        /// The list members all go through the AntwortTextCollection property, so the first call to
        /// any of them creates the collection.
        /// </summary>
        public tFSMultimediaText Add(tFSMultimediaText obj) {
            return this.AntwortTextCollection.Add(obj);
        }
        [XmlIgnore]
        public tFSMultimediaText this[int index] {
            get {
                return this.AntwortTextCollection[index];
            }
        }
        [XmlIgnore]
        public int Count {
            get {
                return this.AntwortTextCollection.Count;
            }
        }
        public void Clear() {
            this.AntwortTextCollection.Clear();
        }
        /// <summary>
        /// The item is looked up by index and then removed by value, which removes the first
        /// occurrence of that instance. An index out of range throws before anything is removed.
        /// </summary>
        public tFSMultimediaText Remove(int index) {
            tFSMultimediaText tmp = this.AntwortTextCollection[index];
            this.AntwortTextCollection.Remove(tmp);
            return tmp;
        }
        public void Remove(object obj) {
            this.AntwortTextCollection.Remove(obj);
        }
        [XmlIgnore]
        public tFSMultimediaText FrageText {
            get {
                if (__FrageText == null) {
                    __FrageText = new tFSMultimediaText();
                }
                return __FrageText;
            }
            set {
                __FrageText = value;
            }
        }
        [XmlIgnore]
        public tFSMultimediaTextCollection AntwortTextCollection {
            get {
                if (__AntwortTextCollection == null) {
                    __AntwortTextCollection = new tFSMultimediaTextCollection();
                }
                return __AntwortTextCollection;
            }
            set {
                __AntwortTextCollection = value;
            }
        }
        /// <summary>
        /// The question text is always created. An empty answer list gets one new empty entry and
        /// the method returns early. Otherwise every existing entry is processed. For example, 0
        /// answers become 1 and 2 answers stay 2.
        /// </summary>
        public void MakeSchemaCompliant() {
            FrageText.MakeSchemaCompliant();
            if ((AntwortTextCollection.Count == 0)) {
                AntwortTextCollection.Add().MakeSchemaCompliant();
                return ;
            }
            foreach (tFSMultimediaText item in AntwortTextCollection) {
                item.MakeSchemaCompliant();
            }
        }
        public static event DepthFirstTraversalDelegate DepthFirstTraversalEvent;
        /// <summary>
        /// The null check on the field keeps the traversal from creating an empty answer list. The
        /// question text is visited before the answers, in list order.
        /// </summary>
        public void DepthFirstTraversal(object parent, object context) {
            if (tFSFrageText.DepthFirstTraversalEvent != null) {
                tFSFrageText.DepthFirstTraversalEvent(this, parent, context);
            }
            if (__FrageText != null) {
                __FrageText.DepthFirstTraversal(this, context);
            }
            if (__AntwortTextCollection != null) {
                foreach (tFSMultimediaText tmp in this.AntwortTextCollection) {
                    tmp.DepthFirstTraversal(this, context);
                }
            }
        }
    }

    /// <summary>
    /// Holds a text string plus optional base64 audio and video payloads.
    /// </summary>
    [Serializable]
    [XmlType(TypeName="tFSMultimediaText")]
    [EditorBrowsable(EditorBrowsableState.Advanced)]
    public class tFSMultimediaText {
        [XmlElementAttribute(DataType="string",IsNullable=false,ElementName="Text",Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public string __Text;
        [XmlElementAttribute(DataType="base64Binary",IsNullable=false,ElementName="Audio",Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public byte[] __Audio;
        [XmlElementAttribute(DataType="base64Binary",IsNullable=false,ElementName="Video",Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public byte[] __Video;
        
        /// <summary>
        /// Starting Text as string.Empty means a new instance writes an empty Text element, while
        /// null Audio and Video are left out.
        /// </summary>
        public tFSMultimediaText() {
            Text = string.Empty;
        }
        [XmlIgnore]
        public string Text {
            get {
                return __Text;
            }
            set {
                __Text = value;
            }
        }
        [XmlIgnore]
        public byte[] Audio {
            get {
                return __Audio;
            }
            set {
                __Audio = value;
            }
        }
        [XmlIgnore]
        public byte[] Video {
            get {
                return __Video;
            }
            set {
                __Video = value;
            }
        }
        public void MakeSchemaCompliant() {
        }
        public static event DepthFirstTraversalDelegate DepthFirstTraversalEvent;
        public void DepthFirstTraversal(object parent, object context) {
            if (tFSMultimediaText.DepthFirstTraversalEvent != null) {
                tFSMultimediaText.DepthFirstTraversalEvent(this, parent, context);
            }
        }
    }

    /// <summary>
    /// A typed wrapper over ArrayList with the same Add, Insert, Remove and indexer behavior as
    /// tFSPruefFrageCollection.
    /// </summary>
    [Serializable]
    [EditorBrowsable(EditorBrowsableState.Advanced)]
    public class tFSMultimediaTextCollection : System.Collections.ArrayList {

        public tFSMultimediaTextCollection() {
        }

        public tFSMultimediaText Add(tFSMultimediaText obj) {
            base.Add(obj);
            return obj;
        }

        public tFSMultimediaText Add() {
            return this.Add(new tFSMultimediaText());
        }

        public void Insert(int index, tFSMultimediaText obj) {
            base.Insert(index, obj);
        }

        public void Remove(tFSMultimediaText obj) {
            base.Remove(obj);
        }

        public tFSMultimediaText this[int index] {
            get {
                return ((tFSMultimediaText)(base[index]));
            }
            set {
                base[index] = value;
            }
        }
    }

    [Serializable]
    [XmlType(TypeName="tFSRichtig")]
    [EditorBrowsable(EditorBrowsableState.Advanced)]
    public class tFSRichtig {
        /// <summary>
        /// Each boolean is written as its own Richtig element directly inside this element, with no
        /// wrapper.
        /// </summary>
        [XmlElementAttribute(Type=typeof(bool),DataType="boolean",IsNullable=false,ElementName="Richtig",Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public RichtigCollection __RichtigCollection;
        
        public tFSRichtig() {
        }
        [System.Runtime.InteropServices.DispIdAttribute(-4)]
        public System.Collections.IEnumerator GetEnumerator() {
            return this.RichtigCollection.GetEnumerator();
        }
        public bool Add(bool obj) {
            return this.RichtigCollection.Add(obj);
        }
        [XmlIgnore]
        public bool this[int index] {
            get {
                return this.RichtigCollection[index];
            }
        }
        [XmlIgnore]
        public int Count {
            get {
                return this.RichtigCollection.Count;
            }
        }
        public void Clear() {
            this.RichtigCollection.Clear();
        }
        /// <summary>
        /// This removes by position through RemoveAt. Removing by value would instead take the
        /// first entry holding the same bool, which is likely an earlier one.
        /// </summary>
        public bool Remove(int index) {
            bool tmp = this.RichtigCollection[index];
            this.RichtigCollection.RemoveAt(index);
            return tmp;
        }
        public void Remove(object obj) {
            this.RichtigCollection.Remove(obj);
        }
        [XmlIgnore]
        public RichtigCollection RichtigCollection {
            get {
                if (__RichtigCollection == null) {
                    __RichtigCollection = new RichtigCollection();
                }
                return __RichtigCollection;
            }
            set {
                __RichtigCollection = value;
            }
        }
        /// <summary>
        /// An empty list gets one entry from the collection's parameterless Add. Existing entries
        /// need no work.
        /// </summary>
        public void MakeSchemaCompliant() {
            if ((this.RichtigCollection.Count == 0)) {
                this.RichtigCollection.Add();
            }
        }
        public static event DepthFirstTraversalDelegate DepthFirstTraversalEvent;
        /// <summary>
        /// This is a leaf in the traversal: its booleans are not visited.
        /// </summary>
        public void DepthFirstTraversal(object parent, object context) {
            if (tFSRichtig.DepthFirstTraversalEvent != null) {
                tFSRichtig.DepthFirstTraversalEvent(this, parent, context);
            }
        }
    }
}
