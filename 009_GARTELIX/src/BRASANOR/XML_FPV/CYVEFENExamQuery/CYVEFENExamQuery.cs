/*
 * Maps one exam question to and from XML with XmlSerializer: a question record with an ID block,
 * two numbers, binary images and video, a question text with its answer texts, and a list of
 * true/false flags. Each serialized value sits in a public field whose name starts with two
 * underscores. The matching property is XmlIgnore, and its getter creates an empty child object on
 * first read. MakeSchemaCompliant, called on the question, reaches every required child through
 * those getters and fills it in. After it runs, a question has an ID, a question text, at least
 * one answer and at least one flag. DepthFirstTraversal visits the same tree in pre-order through
 * the fields only, raising each class's static event with the node, its parent and a
 * caller-supplied context, and creates nothing.
 */
namespace BRASANOR.XML_FPV.CYVEFENExamQuery {
    using System.Xml.Serialization;
    using System.Collections;
    
    /// <summary>
    /// One question record; each value is written once, from its double-underscore field, because
    /// the same-named property is XmlIgnore.
    /// </summary>
    [System.Xml.Serialization.XmlTypeAttribute("tFSPruefFrage")]
    [System.SerializableAttribute()]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    public class tFSPruefFrage {
        
        /// <summary>
        /// Written as an IDSER element whose ID, SN and VERSION are attributes; with
        /// IsNullable=false a null field is left out instead of being written as xsi:nil.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute("IDSER", typeof(tFSSerializedID), IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public tFSSerializedID __IDSER;
        
        /// <summary>
        /// Written as an xs:unsignedLong element only while __LfdNrSpecified is true; XmlSerializer
        /// pairs the flag with this field by its name.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute("LfdNr", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified, DataType="unsignedLong")]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public ulong __LfdNr;
        
        /// <summary>
        /// Not serialized itself; the constructor sets it true, so LfdNr is written as 0 even if
        /// never assigned, and only clearing this flag by hand leaves the element out.
        /// </summary>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public bool __LfdNrSpecified;
        
        /// <summary>
        /// Same pairing as LfdNr: __FragetypSpecified decides whether the Fragetyp element is
        /// written.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute("Fragetyp", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified, DataType="unsignedLong")]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public ulong __Fragetyp;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public bool __FragetypSpecified;
        
        /// <summary>
        /// The byte arrays are written as base64 text; no default array is ever created for them,
        /// so a null one is just omitted.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute("BildKlein", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified, DataType="base64Binary")]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public byte[] __BildKlein;
        
        [System.Xml.Serialization.XmlElementAttribute("BildKleinAnimation", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified, DataType="base64Binary")]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public byte[] __BildKleinAnimation;
        
        [System.Xml.Serialization.XmlElementAttribute("BildGross", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified, DataType="base64Binary")]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public byte[] __BildGross;
        
        [System.Xml.Serialization.XmlElementAttribute("BildGrossAnimation", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified, DataType="base64Binary")]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public byte[] __BildGrossAnimation;
        
        /// <summary>
        /// Like the images, this is a single base64 value, not a list.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute("VideoDateien", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified, DataType="base64Binary")]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public byte[] __VideoDateien;
        
        /// <summary>
        /// Holds the question text and the answers; MakeSchemaCompliant creates it through the lazy
        /// property when it is null.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute("FrageText", typeof(tFSFrageText), IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public tFSFrageText __FrageText;
        
        /// <summary>
        /// The correctness flags; MakeSchemaCompliant makes sure at least one is present.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute("AntwortRichtig", typeof(tFSRichtig), IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public tFSRichtig __AntwortRichtig;
        
        /// <summary>
        /// Marks both number elements as present from the start, so a new question writes LfdNr and
        /// Fragetyp as 0 instead of omitting them.
        /// </summary>
        public tFSPruefFrage() {
            this.__LfdNrSpecified = true;
            this.__FragetypSpecified = true;
        }
        
        /// <summary>
        /// Reading creates an empty tFSSerializedID when none is set, so a mere read makes IDSER
        /// appear in the output; assigning null removes it only until the next read.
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
        public ulong LfdNr {
            get {
                return this.__LfdNr;
            }
            set {
                this.__LfdNr = value;
                this.__LfdNrSpecified = true;
            }
        }
        
        /// <summary>
        /// Like LfdNr, the setter also sets the flag back to true.
        /// </summary>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public ulong Fragetyp {
            get {
                return this.__Fragetyp;
            }
            set {
                this.__Fragetyp = value;
                this.__FragetypSpecified = true;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public byte[] BildKlein {
            get {
                return this.__BildKlein;
            }
            set {
                this.__BildKlein = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public byte[] BildKleinAnimation {
            get {
                return this.__BildKleinAnimation;
            }
            set {
                this.__BildKleinAnimation = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public byte[] BildGross {
            get {
                return this.__BildGross;
            }
            set {
                this.__BildGross = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public byte[] BildGrossAnimation {
            get {
                return this.__BildGrossAnimation;
            }
            set {
                this.__BildGrossAnimation = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public byte[] VideoDateien {
            get {
                return this.__VideoDateien;
            }
            set {
                this.__VideoDateien = value;
            }
        }
        
        /// <summary>
        /// Lazily created like IDSER; reading it adds a FrageText element to the output.
        /// </summary>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public tFSFrageText FrageText {
            get {
                if ((this.__FrageText == null)) {
                    this.__FrageText = new tFSFrageText();
                }
                return this.__FrageText;
            }
            set {
                this.__FrageText = value;
            }
        }
        
        /// <summary>
        /// Lazily created like IDSER; reading it makes AntwortRichtig present.
        /// </summary>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public tFSRichtig AntwortRichtig {
            get {
                if ((this.__AntwortRichtig == null)) {
                    this.__AntwortRichtig = new tFSRichtig();
                }
                return this.__AntwortRichtig;
            }
            set {
                this.__AntwortRichtig = value;
            }
        }
        
        /// <summary>
        /// Reads all three child properties, which creates any missing child, and then lets each
        /// child complete itself. For a new question this yields an IDSER with three attributes of
        /// 0, a question text with one answer entry and a single false flag. The byte arrays and
        /// numbers are left unchanged.
        /// </summary>
        public void MakeSchemaCompliant() {
            this.IDSER.MakeSchemaCompliant();
            this.FrageText.MakeSchemaCompliant();
            this.AntwortRichtig.MakeSchemaCompliant();
        }
        
        // ########################################################	
        // Event Implementation {
        public static  event DepthFirstTraversalDelegate DepthFirstTraversalEvent;
        
        /// <summary>
        /// Raises this class's static event for the question first, then descends into IDSER,
        /// FrageText and AntwortRichtig in that order, with this question as their parent and the
        /// same context. The event is static, so one subscription fires for every question
        /// traversed. Fields are read instead of properties, so missing children are skipped and
        /// the walk itself creates nothing.
        /// </summary>
        public void DepthFirstTraversal(System.Object parent, System.Object context) {
            // Without subscribers the event is null and invoking it would throw
            // NullReferenceException.
            if ((null != DepthFirstTraversalEvent)) {
                DepthFirstTraversalEvent(this, parent, context);
            }
            if ((null != this.__IDSER)) {
                this.__IDSER.DepthFirstTraversal(this, context);
            }
            if ((null != this.__FrageText)) {
                this.__FrageText.DepthFirstTraversal(this, context);
            }
            if ((null != this.__AntwortRichtig)) {
                this.__AntwortRichtig.DepthFirstTraversal(this, context);
            }
        }
        // ########################################################	
    }
    
    /// <summary>
    /// ArrayList of questions with typed Add, Insert, Remove and indexer; the inherited object
    /// overloads still accept any type, which the typed indexer then fails to cast.
    /// </summary>
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.SerializableAttribute()]
    public class tFSPruefFrageCollection : System.Collections.ArrayList {
        
        public tFSPruefFrageCollection() : 
                base() {
        }
        
        /// <summary>
        /// Returns the added question rather than the index that ArrayList.Add reports, so the
        /// caller can go on filling it in.
        /// </summary>
        public tFSPruefFrage Add(tFSPruefFrage obj) {
            int i = base.Add(obj);
            return obj;
        }
        
        /// <summary>
        /// Appends a new question, with both number flags already set, and returns it.
        /// </summary>
        public tFSPruefFrage Add() {
            return this.Add(new tFSPruefFrage());
        }
        
        /// <summary>
        /// An index equal to Count appends; a larger or negative index throws
        /// ArgumentOutOfRangeException.
        /// </summary>
        public void Insert(int index, tFSPruefFrage obj) {
            base.Insert(index, obj);
        }
        
        /// <summary>
        /// Removes the first element equal to obj, which is reference equality because
        /// tFSPruefFrage has no Equals override; an absent obj changes nothing.
        /// </summary>
        public void Remove(tFSPruefFrage obj) {
            base.Remove(obj);
        }
        
        /// <summary>
        /// new hides ArrayList's object indexer; the getter casts, so an element of another type
        /// throws InvalidCastException, and a bad index throws ArgumentOutOfRangeException.
        /// </summary>
        public new tFSPruefFrage this[int index] {
            get {
                return ((tFSPruefFrage)(base[index]));
            }
            set {
                base[index] = value;
            }
        }
    }
    
    /// <summary>
    /// Question text plus its answer texts. Its list-style members all forward to
    /// AntwortTextCollection, so any of them creates the empty list on first use.
    /// </summary>
    [System.Xml.Serialization.XmlTypeAttribute("tFSFrageText")]
    [System.SerializableAttribute()]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    public class tFSFrageText {
        
        /// <summary>
        /// The single question-text element; its Text is non-null from construction.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute("FrageText", typeof(tFSMultimediaText), IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public tFSMultimediaText __FrageText;
        
        /// <summary>
        /// XmlElement on a list writes each entry as its own AntwortText element directly under
        /// this one, with no wrapper element; an empty list writes nothing.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute("AntwortText", typeof(tFSMultimediaText), IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public tFSMultimediaTextCollection __AntwortTextCollection;
        
        /// <summary>
        /// DispId -4 is the COM id for the enumerator member; the public GetEnumerator also lets C#
        /// foreach run over a tFSFrageText directly.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(-4)]
        public System.Collections.IEnumerator GetEnumerator() {
            return this.AntwortTextCollection.GetEnumerator();
        }
        
        /// <summary>
        /// Returns the added answer, as tFSMultimediaTextCollection.Add does.
        /// </summary>
        public tFSMultimediaText Add(tFSMultimediaText obj) {
            return this.AntwortTextCollection.Add(obj);
        }
        
        /// <summary>
        /// Get-only; an answer is replaced through AntwortTextCollection's own indexer.
        /// </summary>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public tFSMultimediaText this[int index] {
            get {
                return this.AntwortTextCollection[index];
            }
        }
        
        /// <summary>
        /// Reading Count creates the empty list if none exists, but that still writes no
        /// AntwortText element.
        /// </summary>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public int Count {
            get {
                return this.AntwortTextCollection.Count;
            }
        }
        
        public void Clear() {
            this.AntwortTextCollection.Clear();
        }
        
        /// <summary>
        /// Looks the entry up by index, so a bad index throws before anything is removed. It then
        /// removes by reference, and ArrayList.Remove takes the first match: for [A, B, A],
        /// Remove(2) returns A and leaves [B, A].
        /// </summary>
        public tFSMultimediaText Remove(int index) {
            tFSMultimediaText result = this.AntwortTextCollection[index];
            this.AntwortTextCollection.Remove(result);
            return result;
        }
        
        /// <summary>
        /// Removes the first entry equal to obj; if obj is not in the list, nothing changes.
        /// </summary>
        public void Remove(System.Object obj) {
            this.AntwortTextCollection.Remove(obj);
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public tFSMultimediaText FrageText {
            get {
                if ((this.__FrageText == null)) {
                    this.__FrageText = new tFSMultimediaText();
                }
                return this.__FrageText;
            }
            set {
                this.__FrageText = value;
            }
        }
        
        /// <summary>
        /// Lazily created; assigning null drops all answers until the next read recreates an empty
        /// list.
        /// </summary>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public tFSMultimediaTextCollection AntwortTextCollection {
            get {
                if ((this.__AntwortTextCollection == null)) {
                    this.__AntwortTextCollection = new tFSMultimediaTextCollection();
                }
                return this.__AntwortTextCollection;
            }
            set {
                this.__AntwortTextCollection = value;
            }
        }
        
        /// <summary>
        /// Completes the question text, then makes sure there is at least one answer. With 0
        /// answers, one new entry is added and completed. With 3 answers, each is completed in list
        /// order and the count stays 3.
        /// </summary>
        public void MakeSchemaCompliant() {
            this.FrageText.MakeSchemaCompliant();
            if ((this.AntwortTextCollection.Count == 0)) {
                this.AntwortTextCollection.Add().MakeSchemaCompliant();
            }
            else {
                foreach (tFSMultimediaText i in this.AntwortTextCollection) {
                    i.MakeSchemaCompliant();
                }
            }
        }
        
        // ########################################################	
        // Event Implementation {
        public static  event DepthFirstTraversalDelegate DepthFirstTraversalEvent;
        
        /// <summary>
        /// Raises this class's static event, then walks the question text and every answer in list
        /// order, each with this object as parent; fields are read directly, so nothing is created.
        /// </summary>
        public void DepthFirstTraversal(System.Object parent, System.Object context) {
            if ((null != DepthFirstTraversalEvent)) {
                DepthFirstTraversalEvent(this, parent, context);
            }
            if ((this.__FrageText != null)) {
                this.__FrageText.DepthFirstTraversal(this, context);
            }
            if ((this.__AntwortTextCollection != null)) {
                // If a handler adds or removes answers during the walk, the ArrayList enumerator
                // throws InvalidOperationException.
                foreach (tFSMultimediaText i in this.__AntwortTextCollection) {
                    i.DepthFirstTraversal(this, context);
                }
            }
        }
        // ########################################################	
    }
    
    /// <summary>
    /// A text entry used both for the question and for each answer: string Text and DGSVideo,
    /// base64 Audio and Video.
    /// </summary>
    [System.SerializableAttribute()]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.Xml.Serialization.XmlTypeAttribute("tFSMultimediaText")]
    public class tFSMultimediaText {
        
        /// <summary>
        /// Because the constructor sets Text to a non-null value, a Text element is always written
        /// unless Text is set to null later.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute("Text", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified, DataType="string")]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public string __Text;
        
        [System.Xml.Serialization.XmlElementAttribute("Audio", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified, DataType="base64Binary")]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public byte[] __Audio;
        
        [System.Xml.Serialization.XmlElementAttribute("Video", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified, DataType="base64Binary")]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public byte[] __Video;

        /// <summary>
        /// Written as a plain string element, not as base64 like Audio and Video; null leaves it
        /// out.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute("DGSVideo", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified, DataType="string")]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public string __DGSVideo;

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
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public byte[] Audio {
            get {
                return this.__Audio;
            }
            set {
                this.__Audio = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public byte[] Video {
            get {
                return this.__Video;
            }
            set {
                this.__Video = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public string DGSVideo {
            get {
                return this.__DGSVideo;
            }
            set {
                this.__DGSVideo = value;
            }
        }

        /// <summary>
        /// Has no children to create and changes nothing; tFSFrageText.MakeSchemaCompliant still
        /// calls it for every entry.
        /// </summary>
        public void MakeSchemaCompliant() {
        }
        
        // ########################################################	
        // Event Implementation {
        public static  event DepthFirstTraversalDelegate DepthFirstTraversalEvent;
        
        /// <summary>
        /// A leaf: raises only its own static event with the given parent.
        /// </summary>
        public void DepthFirstTraversal(System.Object parent, System.Object context) {
            if ((null != DepthFirstTraversalEvent)) {
                DepthFirstTraversalEvent(this, parent, context);
            }
        }
        // ########################################################	
    }
    
    /// <summary>
    /// Same typed ArrayList wrapper as tFSPruefFrageCollection, holding text entries.
    /// </summary>
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.SerializableAttribute()]
    public class tFSMultimediaTextCollection : System.Collections.ArrayList {
        
        public tFSMultimediaTextCollection() : 
                base() {
        }
        
        public tFSMultimediaText Add(tFSMultimediaText obj) {
            int i = base.Add(obj);
            return obj;
        }
        
        /// <summary>
        /// tFSFrageText.MakeSchemaCompliant uses this to supply the one required answer; the new
        /// entry already has a non-null Text.
        /// </summary>
        public tFSMultimediaText Add() {
            return this.Add(new tFSMultimediaText());
        }
        
        public void Insert(int index, tFSMultimediaText obj) {
            base.Insert(index, obj);
        }
        
        public void Remove(tFSMultimediaText obj) {
            base.Remove(obj);
        }
        
        public new tFSMultimediaText this[int index] {
            get {
                return ((tFSMultimediaText)(base[index]));
            }
            set {
                base[index] = value;
            }
        }
    }
    
    /// <summary>
    /// List of correctness flags; like tFSFrageText, it forwards its list-style members to a lazily
    /// created RichtigCollection.
    /// </summary>
    [System.Xml.Serialization.XmlTypeAttribute("tFSRichtig")]
    [System.SerializableAttribute()]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    public class tFSRichtig {
        
        /// <summary>
        /// typeof(bool) with DataType boolean writes each flag as its own Richtig element directly
        /// under this one; for [true, false] that gives two Richtig elements, true then false.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute("Richtig", typeof(bool), IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified, DataType="boolean")]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public RichtigCollection __RichtigCollection;
        
        [System.Runtime.InteropServices.DispIdAttribute(-4)]
        public System.Collections.IEnumerator GetEnumerator() {
            return this.RichtigCollection.GetEnumerator();
        }
        
        /// <summary>
        /// Returns the value added, not its index.
        /// </summary>
        public bool Add(bool obj) {
            return this.RichtigCollection.Add(obj);
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool this[int index] {
            get {
                return this.RichtigCollection[index];
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public int Count {
            get {
                return this.RichtigCollection.Count;
            }
        }
        
        public void Clear() {
            this.RichtigCollection.Clear();
        }
        
        /// <summary>
        /// Removes by position with RemoveAt, so equal values elsewhere don't matter: for [true,
        /// true], Remove(1) returns true and leaves [true].
        /// </summary>
        public bool Remove(int index) {
            bool result = this.RichtigCollection[index];
            this.RichtigCollection.RemoveAt(index);
            return result;
        }
        
        /// <summary>
        /// An object argument selects ArrayList.Remove(object), which compares boxed values: for
        /// [false, true, true], Remove((object)true) leaves [false, true].
        /// </summary>
        public void Remove(System.Object obj) {
            this.RichtigCollection.Remove(obj);
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public RichtigCollection RichtigCollection {
            get {
                if ((this.__RichtigCollection == null)) {
                    this.__RichtigCollection = new RichtigCollection();
                }
                return this.__RichtigCollection;
            }
            set {
                this.__RichtigCollection = value;
            }
        }
        
        /// <summary>
        /// Adds a single false only when the list is empty, so at least one Richtig element is
        /// written.
        /// </summary>
        public void MakeSchemaCompliant() {
            if ((this.RichtigCollection.Count == 0)) {
                this.RichtigCollection.Add();
            }
        }
        
        // ########################################################	
        // Event Implementation {
        public static  event DepthFirstTraversalDelegate DepthFirstTraversalEvent;
        
        /// <summary>
        /// Raises only its own event; the bool entries are not visited.
        /// </summary>
        public void DepthFirstTraversal(System.Object parent, System.Object context) {
            if ((null != DepthFirstTraversalEvent)) {
                DepthFirstTraversalEvent(this, parent, context);
            }
        }
        // ########################################################	
    }
    
    /// <summary>
    /// ArrayList of boxed bools; the typed indexer unboxes, so a non-bool added through the base
    /// API throws InvalidCastException.
    /// </summary>
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.SerializableAttribute()]
    public class RichtigCollection : System.Collections.ArrayList {
        
        public RichtigCollection() : 
                base() {
        }
        
        /// <summary>
        /// Boxes the value and returns obj instead of the index.
        /// </summary>
        public bool Add(bool obj) {
            int i = base.Add(obj);
            return obj;
        }
        
        /// <summary>
        /// Appends false and returns it.
        /// </summary>
        public bool Add() {
            return ((bool)(this.Add(false)));
        }
        
        public void Insert(int index, bool obj) {
            base.Insert(index, obj);
        }
        
        /// <summary>
        /// Boxes obj and removes the first entry with the same value; a value not in the list is
        /// ignored.
        /// </summary>
        public void Remove(bool obj) {
            base.Remove(obj);
        }
        
        public new bool this[int index] {
            get {
                return ((bool)(base[index]));
            }
            set {
                base[index] = value;
            }
        }
    }
    
    /// <summary>
    /// Identifier written as three unqualified attributes, ID, SN and VERSION, on the element that
    /// holds it; each is an xs:unsignedLong controlled by its own Specified flag.
    /// </summary>
    [System.Xml.Serialization.XmlTypeAttribute("tFSSerializedID")]
    [System.SerializableAttribute()]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    public class tFSSerializedID {
        
        [System.Xml.Serialization.XmlAttributeAttribute("ID", Form=System.Xml.Schema.XmlSchemaForm.Unqualified, DataType="unsignedLong")]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public ulong __ID;
        
        /// <summary>
        /// Decides whether the ID attribute is written, using the same name pairing as the element
        /// flags in tFSPruefFrage.
        /// </summary>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public bool __IDSpecified;
        
        /// <summary>
        /// SN is written only while __SNSpecified is true.
        /// </summary>
        [System.Xml.Serialization.XmlAttributeAttribute("SN", Form=System.Xml.Schema.XmlSchemaForm.Unqualified, DataType="unsignedLong")]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public ulong __SN;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public bool __SNSpecified;
        
        [System.Xml.Serialization.XmlAttributeAttribute("VERSION", Form=System.Xml.Schema.XmlSchemaForm.Unqualified, DataType="unsignedLong")]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public ulong __VERSION;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public bool __VERSIONSpecified;
        
        /// <summary>
        /// Flags all three attributes as present, so a new ID is written with ID, SN and VERSION
        /// all 0.
        /// </summary>
        public tFSSerializedID() {
            this.__IDSpecified = true;
            this.__SNSpecified = true;
            this.__VERSIONSpecified = true;
        }
        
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
        public ulong SN {
            get {
                return this.__SN;
            }
            set {
                this.__SN = value;
                this.__SNSpecified = true;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public ulong VERSION {
            get {
                return this.__VERSION;
            }
            set {
                this.__VERSION = value;
                this.__VERSIONSpecified = true;
            }
        }
        
        /// <summary>
        /// Empty, because the constructor already marks every attribute as present.
        /// </summary>
        public void MakeSchemaCompliant() {
        }
        
        // ########################################################	
        // Event Implementation {
        public static  event DepthFirstTraversalDelegate DepthFirstTraversalEvent;
        
        /// <summary>
        /// A leaf: raises only its own static event.
        /// </summary>
        public void DepthFirstTraversal(System.Object parent, System.Object context) {
            if ((null != DepthFirstTraversalEvent)) {
                DepthFirstTraversalEvent(this, parent, context);
            }
        }
        // ########################################################	
    }
}
