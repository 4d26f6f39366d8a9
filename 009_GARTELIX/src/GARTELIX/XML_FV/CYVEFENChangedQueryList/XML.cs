/*
 * Maps the Fragen XML document onto classes for XmlSerializer. A Fragen root holds a list of
 * FragenEntries, and each entry pairs a FragenEntryOld and a FragenEntryNew question with an
 * Aenderungsliste; the Feldname types carry text content and optional attributes. The serializer
 * reads and writes the public double-underscore fields, while the XmlIgnore properties wrap them,
 * create missing children on first read and set the Specified flags. MakeSchemaCompliant goes down
 * through those properties and fills in missing required children. DepthFirstTraversal walks only
 * the fields already set and raises each class's static event for a node before its children.
 */
namespace GARTELIX.XML_FV.CYVEFENChangedQueryList {
    using System.Xml.Serialization;
    using System.Collections;
    using System.Xml.Schema;
    using System;
    using System.ComponentModel;

    

    /// <summary>
    /// Element with text content and two optional long attributes. Each attribute is written only
    /// while its Specified flag is true, and the character data between the tags goes to
    /// __MixedValue.
    /// </summary>
    [System.Xml.Serialization.XmlTypeAttribute(TypeName="FeldnameTypePruefungsmodell")]
    [System.ComponentModel.EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
    [System.Serializable()]
    public class FeldnameTypePruefungsmodell {
        
        /// <summary>
        /// Serialized as the unqualified Klassen_Id attribute. XmlSerializer pairs this field with
        /// __Klassen_IdSpecified by name, so the value is left out of the output unless that flag
        /// is true.
        /// </summary>
        [System.Xml.Serialization.XmlAttributeAttribute(AttributeName="Klassen_Id", DataType="long", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        [System.ComponentModel.EditorBrowsable(EditorBrowsableState.Advanced)]
        public long __Klassen_Id;

        /// <summary>
        /// False on a new instance, so the attribute is omitted. XmlSerializer sets it to true when
        /// the attribute is present in parsed input, and XmlIgnore keeps the flag itself out of the
        /// XML.
        /// </summary>
        [System.Xml.Serialization.XmlIgnore()]
        [System.ComponentModel.EditorBrowsable(EditorBrowsableState.Advanced)]
        public bool __Klassen_IdSpecified;

        /// <summary>
        /// Same pattern as Klassen_Id: written as the Position attribute only while
        /// __PositionSpecified is true.
        /// </summary>
        [System.Xml.Serialization.XmlAttributeAttribute(AttributeName="Position", DataType="long", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        [System.ComponentModel.EditorBrowsable(EditorBrowsableState.Advanced)]
        public long __Position;

        /// <summary>
        /// Example: setting Position = 3 through the property sets this flag and the output carries
        /// Position="3". Assigning __Position = 3 directly leaves the flag false, so the attribute
        /// is dropped even though the field holds 3.
        /// </summary>
        [System.Xml.Serialization.XmlIgnore()]
        [System.ComponentModel.EditorBrowsable(EditorBrowsableState.Advanced)]
        public bool __PositionSpecified;

        /// <summary>
        /// Receives the character data inside the element, both when reading and when writing.
        /// </summary>
        [System.Xml.Serialization.XmlText(DataType="string")]
        [System.ComponentModel.EditorBrowsable(EditorBrowsableState.Advanced)]
        public string __MixedValue;

        /// <summary>
        /// Static, so it is shared by every instance: one subscription receives the callback for
        /// each FeldnameTypePruefungsmodell node traversed, whichever thread runs the traversal.
        /// </summary>
        static DepthFirstTraversalDelegate _depthFirstTraversalEvent;



        /// <summary>
        /// Code-facing accessor. XmlIgnore stops the serializer from writing the value a second
        /// time next to the field it wraps.
        /// </summary>
        [System.Xml.Serialization.XmlIgnore()]
        public long Klassen_Id {
            get {
                return this.__Klassen_Id;
            }
            // Any assignment marks the attribute as present, including 0. To omit the attribute
            // again, the Specified field has to be cleared directly.
            set {
                this.__Klassen_Id = value;
                this.__Klassen_IdSpecified = true;
            }
        }
        
        [System.Xml.Serialization.XmlIgnore()]
        public long Position {
            get {
                return this.__Position;
            }
            set {
                // Writing the value and then the flag keeps both in step for single-threaded use.
                // The getter ignores the flag and returns 0 for an attribute that was never set.
                this.__Position = value;
                this.__PositionSpecified = true;
            }
        }
        
        [System.Xml.Serialization.XmlIgnore()]
        public string MixedValue {
            get {
                return this.__MixedValue;
            }
            set {
                // No Specified flag here. Whether text is written depends only on the string
                // itself.
                this.__MixedValue = value;
            }
        }

        /// <summary>
        /// Empty: this type has no children to create, so a parent that calls it gets no change
        /// from it.
        /// </summary>
        public void MakeSchemaCompliant() {
        }

        /// <summary>
        /// Custom accessors keep the static delegate field consistent when several threads
        /// subscribe or unsubscribe at the same time.
        /// </summary>
        public static event DepthFirstTraversalDelegate DepthFirstTraversalEvent {
            add {
                DepthFirstTraversalDelegate initialEvent;
                DepthFirstTraversalDelegate capturedEvent; 
                do {
                    // Lock-free update. The loop builds the combined delegate from a snapshot and
                    // publishes it only if the field still holds that snapshot. Otherwise it
                    // retries with the current value, so a change made by another thread is not
                    // overwritten.
                    initialEvent = _depthFirstTraversalEvent;
                    DepthFirstTraversalDelegate newEvent = (DepthFirstTraversalDelegate)System.Delegate.Combine(initialEvent, value);
                    capturedEvent = System.Threading.Interlocked.CompareExchange( ref _depthFirstTraversalEvent, newEvent, initialEvent );
                } while ( capturedEvent != initialEvent );
            }

            // Uses the same retry loop. Delegate.Remove drops the last matching subscription and
            // leaves the list unchanged if the handler was never added.
            remove {
                DepthFirstTraversalDelegate initialEvent;
                DepthFirstTraversalDelegate capturedEvent;
                do { 
                    initialEvent = _depthFirstTraversalEvent;
                    DepthFirstTraversalDelegate newEvent = (DepthFirstTraversalDelegate)System.Delegate.Remove(initialEvent, value);
                    capturedEvent = System.Threading.Interlocked.CompareExchange( ref _depthFirstTraversalEvent, newEvent, initialEvent );
                } while ( capturedEvent != initialEvent );
            }        
        }

        /// <summary>
        /// Leaf node: raises the event with this node, the given parent and the caller's context,
        /// and has no children to visit. With no subscribers it does nothing.
        /// </summary>
        public void DepthFirstTraversal(System.Object parent, System.Object context) {
            if ((null != _depthFirstTraversalEvent)) {
                _depthFirstTraversalEvent(this, parent, context);
            }
        }
    }

    /// <summary>
    /// Typed wrapper over ArrayList. These members shadow the object-typed ArrayList members, so
    /// code that holds the list as ArrayList or IList reaches the untyped base versions instead.
    /// </summary>
    [System.ComponentModel.EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
    [System.Serializable()]
    public class FeldnameTypePruefungsmodellCollection : ArrayList {
        
        public FeldnameTypePruefungsmodellCollection() {
        }
        
        /// <summary>
        /// Returns the added item so a caller can add and configure it in one expression. ArrayList
        /// also accepts and stores null here.
        /// </summary>
        public FeldnameTypePruefungsmodell Add(FeldnameTypePruefungsmodell obj) {
            base.Add(obj);
            return obj;
        }
        
        /// <summary>
        /// Creates a default instance, appends it at the end and returns it.
        /// </summary>
        public FeldnameTypePruefungsmodell Add() {
            return this.Add(new FeldnameTypePruefungsmodell());
        }
        
        /// <summary>
        /// ArrayList.Insert accepts an index equal to Count, which appends. Outside 0..Count it
        /// throws ArgumentOutOfRangeException.
        /// </summary>
        public void Insert(int index, FeldnameTypePruefungsmodell obj) {
            base.Insert(index, obj);
        }
        
        /// <summary>
        /// Removes the first element that Equals obj. This class does not override Equals, so that
        /// means the same instance; if the item is absent, nothing happens.
        /// </summary>
        public void Remove(FeldnameTypePruefungsmodell obj) {
            base.Remove(obj);
        }

        /// <summary>
        /// The getter casts, so an element of another type added through the untyped base members
        /// throws InvalidCastException on read. An index outside 0..Count-1 throws
        /// ArgumentOutOfRangeException.
        /// </summary>
        public FeldnameTypePruefungsmodell this[int index]  {
            get {
                return ((FeldnameTypePruefungsmodell)(base[index]));
            }
            set {
                base[index] = value;
            }
        }
    }

    /// <summary>
    /// Text-only element with no attributes: its whole content is __MixedValue. Its
    /// MakeSchemaCompliant does nothing, and its traversal only raises this class's own event.
    /// </summary>
    [System.Xml.Serialization.XmlTypeAttribute(TypeName="FeldnameTypeSchwierigkeit")]
    [System.ComponentModel.EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
    [System.Serializable()]
    public class FeldnameTypeSchwierigkeit {
        
        [System.Xml.Serialization.XmlText(DataType="string")]
        [System.ComponentModel.EditorBrowsable(EditorBrowsableState.Advanced)]
        public string __MixedValue;

        /// <summary>
        /// Separate from the other classes' events: handlers subscribed here see only
        /// FeldnameTypeSchwierigkeit nodes.
        /// </summary>
        static DepthFirstTraversalDelegate _depthFirstTraversalEvent;



        [System.Xml.Serialization.XmlIgnore()]
        public string MixedValue {
            get {
                return this.__MixedValue;
            }
            set {
                this.__MixedValue = value;
            }
        }

        /// <summary>
        /// Empty: the element has no children to create.
        /// </summary>
        public void MakeSchemaCompliant() {
        }

        public static event DepthFirstTraversalDelegate DepthFirstTraversalEvent {
            add {
                DepthFirstTraversalDelegate initialEvent;
                DepthFirstTraversalDelegate capturedEvent; 
                // Same compare-and-swap loop as the other classes. A retry happens only when
                // another thread changed the field between the read and the exchange.
                do {
                    initialEvent = _depthFirstTraversalEvent;
                    DepthFirstTraversalDelegate newEvent = (DepthFirstTraversalDelegate)System.Delegate.Combine(initialEvent, value);
                    capturedEvent = System.Threading.Interlocked.CompareExchange( ref _depthFirstTraversalEvent, newEvent, initialEvent );
                } while ( capturedEvent != initialEvent );
            }

            remove {
                DepthFirstTraversalDelegate initialEvent;
                DepthFirstTraversalDelegate capturedEvent;
                do { 
                    initialEvent = _depthFirstTraversalEvent;
                    DepthFirstTraversalDelegate newEvent = (DepthFirstTraversalDelegate)System.Delegate.Remove(initialEvent, value);
                    capturedEvent = System.Threading.Interlocked.CompareExchange( ref _depthFirstTraversalEvent, newEvent, initialEvent );
                } while ( capturedEvent != initialEvent );
            }        
        }

        /// <summary>
        /// Raises the event and stops. The parent and context arguments are passed on unchanged.
        /// </summary>
        public void DepthFirstTraversal(System.Object parent, System.Object context) {
            if ((null != _depthFirstTraversalEvent)) {
                _depthFirstTraversalEvent(this, parent, context);
            }
        }
    }

    /// <summary>
    /// Same typed ArrayList wrapper, for FeldnameTypeSchwierigkeit items.
    /// </summary>
    [System.ComponentModel.EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
    [System.Serializable()]
    public class FeldnameTypeSchwierigkeitCollection : ArrayList {
        
        public FeldnameTypeSchwierigkeitCollection() {
        }
        
        public FeldnameTypeSchwierigkeit Add(FeldnameTypeSchwierigkeit obj) {
            base.Add(obj);
            return obj;
        }
        
        /// <summary>
        /// Example: on an empty collection this returns the new item, Count becomes 1 and the item
        /// sits at index 0.
        /// </summary>
        public FeldnameTypeSchwierigkeit Add() {
            return this.Add(new FeldnameTypeSchwierigkeit());
        }
        
        public void Insert(int index, FeldnameTypeSchwierigkeit obj) {
            base.Insert(index, obj);
        }
        
        public void Remove(FeldnameTypeSchwierigkeit obj) {
            base.Remove(obj);
        }

        /// <summary>
        /// Casting getter. The setter stores the value unchecked, so null is allowed.
        /// </summary>
        public FeldnameTypeSchwierigkeit this[int index]  {
            get {
                return ((FeldnameTypeSchwierigkeit)(base[index]));
            }
            set {
                base[index] = value;
            }
        }
    }

    /// <summary>
    /// Another text-only element, shaped like FeldnameTypeSchwierigkeit. It is a distinct type with
    /// its own event subscribers and its own collection.
    /// </summary>
    [System.Xml.Serialization.XmlTypeAttribute(TypeName="FeldnameTypeThema")]
    [System.ComponentModel.EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
    [System.Serializable()]
    public class FeldnameTypeThema {
        
        [System.Xml.Serialization.XmlText(DataType="string")]
        [System.ComponentModel.EditorBrowsable(EditorBrowsableState.Advanced)]
        public string __MixedValue;

        /// <summary>
        /// Static and private to FeldnameTypeThema: each class in this namespace keeps its own
        /// delegate field.
        /// </summary>
        static DepthFirstTraversalDelegate _depthFirstTraversalEvent;



        [System.Xml.Serialization.XmlIgnore()]
        public string MixedValue {
            get {
                return this.__MixedValue;
            }
            set {
                this.__MixedValue = value;
            }
        }

        /// <summary>
        /// Empty: there is no child to create.
        /// </summary>
        public void MakeSchemaCompliant() {
        }

        public static event DepthFirstTraversalDelegate DepthFirstTraversalEvent {
            add {
                DepthFirstTraversalDelegate initialEvent;
                DepthFirstTraversalDelegate capturedEvent; 
                // Snapshot, combine, compare-and-swap and retry, as in the other event accessors.
                do {
                    initialEvent = _depthFirstTraversalEvent;
                    DepthFirstTraversalDelegate newEvent = (DepthFirstTraversalDelegate)System.Delegate.Combine(initialEvent, value);
                    capturedEvent = System.Threading.Interlocked.CompareExchange( ref _depthFirstTraversalEvent, newEvent, initialEvent );
                } while ( capturedEvent != initialEvent );
            }

            remove {
                DepthFirstTraversalDelegate initialEvent;
                DepthFirstTraversalDelegate capturedEvent;
                do { 
                    initialEvent = _depthFirstTraversalEvent;
                    DepthFirstTraversalDelegate newEvent = (DepthFirstTraversalDelegate)System.Delegate.Remove(initialEvent, value);
                    capturedEvent = System.Threading.Interlocked.CompareExchange( ref _depthFirstTraversalEvent, newEvent, initialEvent );
                } while ( capturedEvent != initialEvent );
            }        
        }

        /// <summary>
        /// A leaf in the pre-order walk: only the event is raised.
        /// </summary>
        public void DepthFirstTraversal(System.Object parent, System.Object context) {
            if ((null != _depthFirstTraversalEvent)) {
                _depthFirstTraversalEvent(this, parent, context);
            }
        }
    }

    /// <summary>
    /// Typed list of FeldnameTypeThema. Adding through these members keeps the indexer's cast
    /// valid.
    /// </summary>
    [System.ComponentModel.EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
    [System.Serializable()]
    public class FeldnameTypeThemaCollection : ArrayList {
        
        public FeldnameTypeThemaCollection() {
        }
        
        public FeldnameTypeThema Add(FeldnameTypeThema obj) {
            base.Add(obj);
            return obj;
        }
        
        public FeldnameTypeThema Add() {
            return this.Add(new FeldnameTypeThema());
        }
        
        /// <summary>
        /// Shifts the item at index and every later item up by one. Example: Insert(0, x) on a
        /// two-item list puts x at index 0 and moves the old items to 1 and 2.
        /// </summary>
        public void Insert(int index, FeldnameTypeThema obj) {
            base.Insert(index, obj);
        }
        
        public void Remove(FeldnameTypeThema obj) {
            base.Remove(obj);
        }

        public FeldnameTypeThema this[int index]  {
            get {
                return ((FeldnameTypeThema)(base[index]));
            }
            set {
                base[index] = value;
            }
        }
    }

    /// <summary>
    /// Text-only element of the same shape as FeldnameTypeThema, with a separate type, event and
    /// collection.
    /// </summary>
    [System.Xml.Serialization.XmlTypeAttribute(TypeName="FeldnameTypeThemenGruppe")]
    [System.ComponentModel.EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
    [System.Serializable()]
    public class FeldnameTypeThemenGruppe {
        
        [System.Xml.Serialization.XmlText(DataType="string")]
        [System.ComponentModel.EditorBrowsable(EditorBrowsableState.Advanced)]
        public string __MixedValue;

        /// <summary>
        /// Handlers subscribed here fire for every FeldnameTypeThemenGruppe node traversed, on any
        /// instance.
        /// </summary>
        static DepthFirstTraversalDelegate _depthFirstTraversalEvent;



        [System.Xml.Serialization.XmlIgnore()]
        public string MixedValue {
            get {
                return this.__MixedValue;
            }
            set {
                this.__MixedValue = value;
            }
        }

        /// <summary>
        /// Empty: the element has no children to create.
        /// </summary>
        public void MakeSchemaCompliant() {
        }

        public static event DepthFirstTraversalDelegate DepthFirstTraversalEvent {
            add {
                DepthFirstTraversalDelegate initialEvent;
                DepthFirstTraversalDelegate capturedEvent; 
                // Same lock-free subscription loop as the other classes.
                do {
                    initialEvent = _depthFirstTraversalEvent;
                    DepthFirstTraversalDelegate newEvent = (DepthFirstTraversalDelegate)System.Delegate.Combine(initialEvent, value);
                    capturedEvent = System.Threading.Interlocked.CompareExchange( ref _depthFirstTraversalEvent, newEvent, initialEvent );
                } while ( capturedEvent != initialEvent );
            }

            remove {
                DepthFirstTraversalDelegate initialEvent;
                DepthFirstTraversalDelegate capturedEvent;
                do { 
                    initialEvent = _depthFirstTraversalEvent;
                    DepthFirstTraversalDelegate newEvent = (DepthFirstTraversalDelegate)System.Delegate.Remove(initialEvent, value);
                    capturedEvent = System.Threading.Interlocked.CompareExchange( ref _depthFirstTraversalEvent, newEvent, initialEvent );
                } while ( capturedEvent != initialEvent );
            }        
        }

        /// <summary>
        /// Raises the event for this node only, since it holds no child objects.
        /// </summary>
        public void DepthFirstTraversal(System.Object parent, System.Object context) {
            if ((null != _depthFirstTraversalEvent)) {
                _depthFirstTraversalEvent(this, parent, context);
            }
        }
    }

    /// <summary>
    /// Typed ArrayList wrapper for FeldnameTypeThemenGruppe items.
    /// </summary>
    [System.ComponentModel.EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
    [System.Serializable()]
    public class FeldnameTypeThemenGruppeCollection : ArrayList {
        
        public FeldnameTypeThemenGruppeCollection() {
        }
        
        public FeldnameTypeThemenGruppe Add(FeldnameTypeThemenGruppe obj) {
            base.Add(obj);
            return obj;
        }
        
        /// <summary>
        /// Appends a new default item and returns it for further setup.
        /// </summary>
        public FeldnameTypeThemenGruppe Add() {
            return this.Add(new FeldnameTypeThemenGruppe());
        }
        
        public void Insert(int index, FeldnameTypeThemenGruppe obj) {
            base.Insert(index, obj);
        }
        
        /// <summary>
        /// Removes the same instance if present, and otherwise changes nothing.
        /// </summary>
        public void Remove(FeldnameTypeThemenGruppe obj) {
            base.Remove(obj);
        }

        /// <summary>
        /// An index outside 0..Count-1 throws ArgumentOutOfRangeException from ArrayList.
        /// </summary>
        public FeldnameTypeThemenGruppe this[int index]  {
            get {
                return ((FeldnameTypeThemenGruppe)(base[index]));
            }
            set {
                base[index] = value;
            }
        }
    }

    /// <summary>
    /// Container element whose only content is a repeated FrageText child. Its list operations are
    /// forwarded to a lazily created tFSFrageTexteCollection, so callers can treat the container as
    /// the list.
    /// </summary>
    [System.Xml.Serialization.XmlTypeAttribute(TypeName="FrageTexte")]
    [System.Serializable()]
    public class FrageTexte {
        
        /// <summary>
        /// Each list item is written as its own qualified FrageText element directly inside
        /// FrageTexte, with no extra wrapper element around the list.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(ElementName="FrageText", Type=typeof(tFSFrageTexte), Form=System.Xml.Schema.XmlSchemaForm.Qualified, IsNullable=false)]
        [System.ComponentModel.EditorBrowsable(EditorBrowsableState.Advanced)]
        public tFSFrageTexteCollection __FrageTextCollection;

        /// <summary>
        /// Shared by all FrageTexte instances: it fires once per container traversed, before that
        /// container's items.
        /// </summary>
        static DepthFirstTraversalDelegate _depthFirstTraversalEvent;

        
        /// <summary>
        /// DispId -4 is the COM DISPID_NEWENUM slot, which marks this method as the enumerator for
        /// COM clients. In C# it also lets foreach run directly over a FrageTexte.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(-4)]
        public System.Collections.IEnumerator GetEnumerator() {
            // Goes through the property, so enumerating an instance whose list is null first
            // creates an empty list.
            return this.FrageTextCollection.GetEnumerator();
        }
        
        /// <summary>
        /// Returns whatever the collection's Add returns for obj.
        /// </summary>
        public tFSFrageTexte Add(tFSFrageTexte obj) {
            return this.FrageTextCollection.Add(obj);
        }

        [System.Xml.Serialization.XmlIgnore()]
        public tFSFrageTexte this[int index]  {
            get {
                return this.FrageTextCollection[index];
            }
        }

        [System.Xml.Serialization.XmlIgnore()]
        public int Count {
            get {
                return this.FrageTextCollection.Count;
            }
        }

        public void Clear() {
            this.FrageTextCollection.Clear();
        }
        
        /// <summary>
        /// Looks the item up by index, removes it by value and returns it to the caller.
        /// </summary>
        public tFSFrageTexte Remove(int index)  {
            tFSFrageTexte obj = this.FrageTextCollection[index];
            this.FrageTextCollection.Remove(obj);
            return obj;
        }

        /// <summary>
        /// Takes any object and passes it straight to the collection's Remove.
        /// </summary>
        public void Remove(object obj) {
            this.FrageTextCollection.Remove(obj);
        }
        
        /// <summary>
        /// The getter never returns null: a null field is replaced by a new empty list on first
        /// read. The setter may store null again, and the next read then replaces it.
        /// </summary>
        [System.Xml.Serialization.XmlIgnore()]
        public tFSFrageTexteCollection FrageTextCollection {
            get {
                if ((this.__FrageTextCollection == null)) {
                    this.__FrageTextCollection = new tFSFrageTexteCollection();
                }
                return this.__FrageTextCollection;
            }
            set {
                this.__FrageTextCollection = value;
            }
        }

        /// <summary>
        /// The FrageText list must not be empty. When it is, one default item is added and made
        /// compliant, and the method returns without a second pass; otherwise every existing item
        /// is made compliant. Example: Count 0 becomes 1, while Count 2 stays 2.
        /// </summary>
        public void MakeSchemaCompliant() {
            if ((this.FrageTextCollection.Count == 0)) {
                this.FrageTextCollection.Add().MakeSchemaCompliant();
                return ;
            }
            // Casts each entry to tFSFrageTexte, so a null entry or one of another type makes this
            // loop throw.
            foreach (Object item in this.FrageTextCollection) {
                ((tFSFrageTexte)(item)).MakeSchemaCompliant();
            }
        }

        public static event DepthFirstTraversalDelegate DepthFirstTraversalEvent {
            add {
                DepthFirstTraversalDelegate initialEvent;
                DepthFirstTraversalDelegate capturedEvent; 
                // Same snapshot-and-exchange subscription loop as the other classes.
                do {
                    initialEvent = _depthFirstTraversalEvent;
                    DepthFirstTraversalDelegate newEvent = (DepthFirstTraversalDelegate)System.Delegate.Combine(initialEvent, value);
                    capturedEvent = System.Threading.Interlocked.CompareExchange( ref _depthFirstTraversalEvent, newEvent, initialEvent );
                } while ( capturedEvent != initialEvent );
            }

            remove {
                DepthFirstTraversalDelegate initialEvent;
                DepthFirstTraversalDelegate capturedEvent;
                do { 
                    initialEvent = _depthFirstTraversalEvent;
                    DepthFirstTraversalDelegate newEvent = (DepthFirstTraversalDelegate)System.Delegate.Remove(initialEvent, value);
                    capturedEvent = System.Threading.Interlocked.CompareExchange( ref _depthFirstTraversalEvent, newEvent, initialEvent );
                } while ( capturedEvent != initialEvent );
            }        
        }

        /// <summary>
        /// Raises the event for this container, then visits each FrageText item in list order, with
        /// this container as the parent.
        /// </summary>
        public void DepthFirstTraversal(System.Object parent, System.Object context) {
            if ((null != _depthFirstTraversalEvent)) {
                _depthFirstTraversalEvent(this, parent, context);
            }
            // Reads the field rather than the property, so a traversal never creates an empty list
            // as a side effect.
            if ((null != this.__FrageTextCollection)) {
                foreach (Object item in this.__FrageTextCollection) {
                    ((tFSFrageTexte)(item)).DepthFirstTraversal(this, context);
                }
            }
        }
    }

    /// <summary>
    /// Document root and the only class here marked XmlRoot. It holds the FragenEntries list and
    /// offers the same forwarding list API as FrageTexte.
    /// </summary>
    [System.Xml.Serialization.XmlRootAttribute(ElementName="Fragen", IsNullable=false)]
    [System.Serializable()]
    public class Fragen {
        
        /// <summary>
        /// Entries are serialized as repeated qualified FragenEntries elements directly under
        /// Fragen.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(ElementName="FragenEntries", Type=typeof(FragenEntries), Form=System.Xml.Schema.XmlSchemaForm.Qualified, IsNullable=false)]
        [System.ComponentModel.EditorBrowsable(EditorBrowsableState.Advanced)]
        public FragenEntriesCollection __FragenEntriesCollection;

        /// <summary>
        /// Fires once per Fragen traversed, before any of its entries.
        /// </summary>
        static DepthFirstTraversalDelegate _depthFirstTraversalEvent;

        
        [System.Runtime.InteropServices.DispIdAttribute(-4)]
        public System.Collections.IEnumerator GetEnumerator() {
            // Creates an empty list on first use if needed, then enumerates it.
            return this.FragenEntriesCollection.GetEnumerator();
        }
        
        /// <summary>
        /// Returns obj itself, because FragenEntriesCollection.Add returns its argument.
        /// </summary>
        public FragenEntries Add(FragenEntries obj) {
            return this.FragenEntriesCollection.Add(obj);
        }

        [System.Xml.Serialization.XmlIgnore()]
        public FragenEntries this[int index]  {
            get {
                return this.FragenEntriesCollection[index];
            }
        }

        [System.Xml.Serialization.XmlIgnore()]
        public int Count {
            get {
                return this.FragenEntriesCollection.Count;
            }
        }

        /// <summary>
        /// Empties the list but keeps the collection object. If the field was null, a new empty
        /// list is created first.
        /// </summary>
        public void Clear() {
            this.FragenEntriesCollection.Clear();
        }
        
        /// <summary>
        /// Example: with entries A, B, C, Remove(1) fetches B, removes that same instance and
        /// returns it, leaving A, C. An index out of range throws before anything is removed.
        /// </summary>
        public FragenEntries Remove(int index)  {
            FragenEntries obj = this.FragenEntriesCollection[index];
            this.FragenEntriesCollection.Remove(obj);
            return obj;
        }

        /// <summary>
        /// ArrayList.Remove ignores items that are not in the list.
        /// </summary>
        public void Remove(object obj) {
            this.FragenEntriesCollection.Remove(obj);
        }
        
        /// <summary>
        /// Lazy getter that never returns null, so callers can add to a fresh Fragen without
        /// creating the list themselves.
        /// </summary>
        [System.Xml.Serialization.XmlIgnore()]
        public FragenEntriesCollection FragenEntriesCollection {
            get {
                if ((this.__FragenEntriesCollection == null)) {
                    this.__FragenEntriesCollection = new FragenEntriesCollection();
                }
                return this.__FragenEntriesCollection;
            }
            set {
                this.__FragenEntriesCollection = value;
            }
        }

        /// <summary>
        /// At least one FragenEntries is required. An empty root gets a single default entry, whose
        /// own MakeSchemaCompliant gives it an old question, a new question and an Aenderungsliste.
        /// </summary>
        public void MakeSchemaCompliant() {
            if ((this.FragenEntriesCollection.Count == 0)) {
                this.FragenEntriesCollection.Add().MakeSchemaCompliant();
                return ;
            }
            // Each entry is cast to FragenEntries, so a null entry or a foreign object throws
            // here.
            foreach (Object item in this.FragenEntriesCollection) {
                ((FragenEntries)(item)).MakeSchemaCompliant();
            }
        }

        public static event DepthFirstTraversalDelegate DepthFirstTraversalEvent {
            add {
                DepthFirstTraversalDelegate initialEvent;
                DepthFirstTraversalDelegate capturedEvent; 
                // Same retry loop as the other event accessors: it publishes only if no other
                // thread changed the field in between.
                do {
                    initialEvent = _depthFirstTraversalEvent;
                    DepthFirstTraversalDelegate newEvent = (DepthFirstTraversalDelegate)System.Delegate.Combine(initialEvent, value);
                    capturedEvent = System.Threading.Interlocked.CompareExchange( ref _depthFirstTraversalEvent, newEvent, initialEvent );
                } while ( capturedEvent != initialEvent );
            }

            remove {
                DepthFirstTraversalDelegate initialEvent;
                DepthFirstTraversalDelegate capturedEvent;
                do { 
                    initialEvent = _depthFirstTraversalEvent;
                    DepthFirstTraversalDelegate newEvent = (DepthFirstTraversalDelegate)System.Delegate.Remove(initialEvent, value);
                    capturedEvent = System.Threading.Interlocked.CompareExchange( ref _depthFirstTraversalEvent, newEvent, initialEvent );
                } while ( capturedEvent != initialEvent );
            }        
        }

        /// <summary>
        /// Pre-order: the root's event fires with the caller's parent, then each entry is visited
        /// with the root as its parent.
        /// </summary>
        public void DepthFirstTraversal(System.Object parent, System.Object context) {
            if ((null != _depthFirstTraversalEvent)) {
                _depthFirstTraversalEvent(this, parent, context);
            }
            // The field is checked directly, so traversing a fresh Fragen visits no entries and
            // creates no list.
            if ((null != this.__FragenEntriesCollection)) {
                foreach (Object item in this.__FragenEntriesCollection) {
                    ((FragenEntries)(item)).DepthFirstTraversal(this, context);
                }
            }
        }
    }

    /// <summary>
    /// One change record: the question before, the question after and the change list, written as
    /// three qualified child elements.
    /// </summary>
    [System.Xml.Serialization.XmlTypeAttribute(TypeName="FragenEntries")]
    [System.Serializable()]
    public class FragenEntries {
        
        /// <summary>
        /// Written as the FragenEntryOld child. With IsNullable=false, a null field leaves the
        /// element out instead of writing an xsi:nil element.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(ElementName="FragenEntryOld", Type=typeof(FragenEntryOld), Form=System.Xml.Schema.XmlSchemaForm.Qualified, IsNullable=false)]
        [System.ComponentModel.EditorBrowsable(EditorBrowsableState.Advanced)]
        public FragenEntryOld __FragenEntryOld;

        /// <summary>
        /// Written as the FragenEntryNew child and omitted while the field is null.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(ElementName="FragenEntryNew", Type=typeof(FragenEntryNew), Form=System.Xml.Schema.XmlSchemaForm.Qualified, IsNullable=false)]
        [System.ComponentModel.EditorBrowsable(EditorBrowsableState.Advanced)]
        public FragenEntryNew __FragenEntryNew;

        /// <summary>
        /// Written as the Aenderungsliste child and omitted while the field is null.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(ElementName="Aenderungsliste", Type=typeof(Aenderungsliste), Form=System.Xml.Schema.XmlSchemaForm.Qualified, IsNullable=false)]
        [System.ComponentModel.EditorBrowsable(EditorBrowsableState.Advanced)]
        public Aenderungsliste __Aenderungsliste;

        /// <summary>
        /// Fires once per FragenEntries traversed, before its three children.
        /// </summary>
        static DepthFirstTraversalDelegate _depthFirstTraversalEvent;



        /// <summary>
        /// Reading this property is enough to create an empty FragenEntryOld, which then appears in
        /// the serialized output. To test only whether the child is present, check the field.
        /// </summary>
        [System.Xml.Serialization.XmlIgnore()]
        public FragenEntryOld FragenEntryOld {
            get {
                if ((this.__FragenEntryOld == null)) {
                    this.__FragenEntryOld = new FragenEntryOld();
                }
                return this.__FragenEntryOld;
            }
            set {
                this.__FragenEntryOld = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnore()]
        public FragenEntryNew FragenEntryNew {
            get {
                if ((this.__FragenEntryNew == null)) {
                    this.__FragenEntryNew = new FragenEntryNew();
                }
                return this.__FragenEntryNew;
            }
            set {
                this.__FragenEntryNew = value;
            }
        }
        
        /// <summary>
        /// Same lazy creation: reading the property alone adds an empty Aenderungsliste to the
        /// output.
        /// </summary>
        [System.Xml.Serialization.XmlIgnore()]
        public Aenderungsliste Aenderungsliste {
            get {
                if ((this.__Aenderungsliste == null)) {
                    this.__Aenderungsliste = new Aenderungsliste();
                }
                return this.__Aenderungsliste;
            }
            set {
                this.__Aenderungsliste = value;
            }
        }

        /// <summary>
        /// Works in order: old, new, then the change list, each created through its getter if
        /// missing. After this call none of the three fields is null.
        /// </summary>
        public void MakeSchemaCompliant() {
            this.FragenEntryOld.MakeSchemaCompliant();
            this.FragenEntryNew.MakeSchemaCompliant();
            this.Aenderungsliste.MakeSchemaCompliant();
        }

        public static event DepthFirstTraversalDelegate DepthFirstTraversalEvent {
            add {
                DepthFirstTraversalDelegate initialEvent;
                DepthFirstTraversalDelegate capturedEvent; 
                do {
                    initialEvent = _depthFirstTraversalEvent;
                    DepthFirstTraversalDelegate newEvent = (DepthFirstTraversalDelegate)System.Delegate.Combine(initialEvent, value);
                    capturedEvent = System.Threading.Interlocked.CompareExchange( ref _depthFirstTraversalEvent, newEvent, initialEvent );
                } while ( capturedEvent != initialEvent );
            }

            remove {
                DepthFirstTraversalDelegate initialEvent;
                DepthFirstTraversalDelegate capturedEvent;
                do { 
                    initialEvent = _depthFirstTraversalEvent;
                    DepthFirstTraversalDelegate newEvent = (DepthFirstTraversalDelegate)System.Delegate.Remove(initialEvent, value);
                    capturedEvent = System.Threading.Interlocked.CompareExchange( ref _depthFirstTraversalEvent, newEvent, initialEvent );
                } while ( capturedEvent != initialEvent );
            }        
        }

        /// <summary>
        /// Visits the three children in the order they are declared, skipping any that were never
        /// set. Each child receives this entry as its parent.
        /// </summary>
        public void DepthFirstTraversal(System.Object parent, System.Object context) {
            if ((null != _depthFirstTraversalEvent)) {
                _depthFirstTraversalEvent(this, parent, context);
            }
            if ((null != this.__FragenEntryOld)) {
                this.__FragenEntryOld.DepthFirstTraversal(this, context);
            }
            if ((null != this.__FragenEntryNew)) {
                this.__FragenEntryNew.DepthFirstTraversal(this, context);
            }
            if ((null != this.__Aenderungsliste)) {
                this.__Aenderungsliste.DepthFirstTraversal(this, context);
            }
        }
    }

    /// <summary>
    /// Typed ArrayList of FragenEntries used by Fragen. Its Add() is what MakeSchemaCompliant calls
    /// on an empty root.
    /// </summary>
    [System.ComponentModel.EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
    [System.Serializable()]
    public class FragenEntriesCollection : ArrayList {
        
        public FragenEntriesCollection() {
        }
        
        /// <summary>
        /// Returns the same object it stores, which Fragen.Add passes back to its caller.
        /// </summary>
        public FragenEntries Add(FragenEntries obj) {
            base.Add(obj);
            return obj;
        }
        
        /// <summary>
        /// Creates an empty FragenEntries, appends it and returns it.
        /// </summary>
        public FragenEntries Add() {
            return this.Add(new FragenEntries());
        }
        
        public void Insert(int index, FragenEntries obj) {
            base.Insert(index, obj);
        }
        
        public void Remove(FragenEntries obj) {
            base.Remove(obj);
        }

        /// <summary>
        /// The getter casts each element to FragenEntries, so a foreign element added through
        /// ArrayList members throws InvalidCastException on read.
        /// </summary>
        public FragenEntries this[int index]  {
            get {
                return ((FragenEntries)(base[index]));
            }
            set {
                base[index] = value;
            }
        }
    }

    /// <summary>
    /// Wraps the changed question as a single Frage element of type tFSFrage. It matches
    /// FragenEntryOld in structure but is a separate type with its own event.
    /// </summary>
    [System.Xml.Serialization.XmlTypeAttribute(TypeName="FragenEntryNew")]
    [System.Serializable()]
    public class FragenEntryNew {
        
        /// <summary>
        /// Written as a qualified Frage element, and omitted while the field is null.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(ElementName="Frage", Type=typeof(tFSFrage), Form=System.Xml.Schema.XmlSchemaForm.Qualified, IsNullable=false)]
        [System.ComponentModel.EditorBrowsable(EditorBrowsableState.Advanced)]
        public tFSFrage __Frage;

        static DepthFirstTraversalDelegate _depthFirstTraversalEvent;



        /// <summary>
        /// Lazy getter: the first read creates an empty tFSFrage, which is then serialized.
        /// </summary>
        [System.Xml.Serialization.XmlIgnore()]
        public tFSFrage Frage {
            get {
                if ((this.__Frage == null)) {
                    this.__Frage = new tFSFrage();
                }
                return this.__Frage;
            }
            set {
                this.__Frage = value;
            }
        }

        /// <summary>
        /// Creates the Frage if missing and hands compliance on to it.
        /// </summary>
        public void MakeSchemaCompliant() {
            this.Frage.MakeSchemaCompliant();
        }

        public static event DepthFirstTraversalDelegate DepthFirstTraversalEvent {
            add {
                DepthFirstTraversalDelegate initialEvent;
                DepthFirstTraversalDelegate capturedEvent; 
                do {
                    // Same compare-and-swap subscription loop as the rest of the namespace.
                    initialEvent = _depthFirstTraversalEvent;
                    DepthFirstTraversalDelegate newEvent = (DepthFirstTraversalDelegate)System.Delegate.Combine(initialEvent, value);
                    capturedEvent = System.Threading.Interlocked.CompareExchange( ref _depthFirstTraversalEvent, newEvent, initialEvent );
                } while ( capturedEvent != initialEvent );
            }

            remove {
                DepthFirstTraversalDelegate initialEvent;
                DepthFirstTraversalDelegate capturedEvent;
                do { 
                    initialEvent = _depthFirstTraversalEvent;
                    DepthFirstTraversalDelegate newEvent = (DepthFirstTraversalDelegate)System.Delegate.Remove(initialEvent, value);
                    capturedEvent = System.Threading.Interlocked.CompareExchange( ref _depthFirstTraversalEvent, newEvent, initialEvent );
                } while ( capturedEvent != initialEvent );
            }        
        }

        /// <summary>
        /// Raises this wrapper's event, then passes this wrapper as the parent to an existing
        /// Frage. A missing Frage is not created.
        /// </summary>
        public void DepthFirstTraversal(System.Object parent, System.Object context) {
            if ((null != _depthFirstTraversalEvent)) {
                _depthFirstTraversalEvent(this, parent, context);
            }
            if ((null != this.__Frage)) {
                this.__Frage.DepthFirstTraversal(this, context);
            }
        }
    }

    /// <summary>
    /// Same single-Frage wrapper as FragenEntryNew, for the question as it was before the change.
    /// The two are told apart only by element name and type.
    /// </summary>
    [System.Xml.Serialization.XmlTypeAttribute(TypeName="FragenEntryOld")]
    [System.Serializable()]
    public class FragenEntryOld {
        
        [System.Xml.Serialization.XmlElementAttribute(ElementName="Frage", Type=typeof(tFSFrage), Form=System.Xml.Schema.XmlSchemaForm.Qualified, IsNullable=false)]
        [System.ComponentModel.EditorBrowsable(EditorBrowsableState.Advanced)]
        public tFSFrage __Frage;

        /// <summary>
        /// Not shared with FragenEntryNew: handlers here see only old-side wrappers.
        /// </summary>
        static DepthFirstTraversalDelegate _depthFirstTraversalEvent;



        [System.Xml.Serialization.XmlIgnore()]
        public tFSFrage Frage {
            get {
                // The first read creates an empty tFSFrage, so afterwards the old question element
                // appears in the output.
                if ((this.__Frage == null)) {
                    this.__Frage = new tFSFrage();
                }
                return this.__Frage;
            }
            set {
                this.__Frage = value;
            }
        }

        /// <summary>
        /// Ensures a Frage exists and delegates compliance to it.
        /// </summary>
        public void MakeSchemaCompliant() {
            this.Frage.MakeSchemaCompliant();
        }

        public static event DepthFirstTraversalDelegate DepthFirstTraversalEvent {
            add {
                DepthFirstTraversalDelegate initialEvent;
                DepthFirstTraversalDelegate capturedEvent; 
                do {
                    // Lock-free add, identical to the other classes' accessors.
                    initialEvent = _depthFirstTraversalEvent;
                    DepthFirstTraversalDelegate newEvent = (DepthFirstTraversalDelegate)System.Delegate.Combine(initialEvent, value);
                    capturedEvent = System.Threading.Interlocked.CompareExchange( ref _depthFirstTraversalEvent, newEvent, initialEvent );
                } while ( capturedEvent != initialEvent );
            }

            remove {
                DepthFirstTraversalDelegate initialEvent;
                DepthFirstTraversalDelegate capturedEvent;
                do { 
                    initialEvent = _depthFirstTraversalEvent;
                    DepthFirstTraversalDelegate newEvent = (DepthFirstTraversalDelegate)System.Delegate.Remove(initialEvent, value);
                    capturedEvent = System.Threading.Interlocked.CompareExchange( ref _depthFirstTraversalEvent, newEvent, initialEvent );
                } while ( capturedEvent != initialEvent );
            }        
        }

        /// <summary>
        /// Pre-order: the wrapper's event fires first, then its Frage, if set, is visited with the
        /// wrapper as parent.
        /// </summary>
        public void DepthFirstTraversal(System.Object parent, System.Object context) {
            if ((null != _depthFirstTraversalEvent)) {
                _depthFirstTraversalEvent(this, parent, context);
            }
            if ((null != this.__Frage)) {
                this.__Frage.DepthFirstTraversal(this, context);
            }
        }
    }

    /// <summary>
    /// IDSER element type that reuses the content of tFSSerializedID and adds only its own
    /// traversal event.
    /// </summary>
    [System.Xml.Serialization.XmlTypeAttribute(TypeName="IDSER")]
    [System.Serializable()]
    public class IDSER : tFSSerializedID {

        /// <summary>
        /// Belongs to IDSER alone: handlers subscribed here are separate from any on the base type.
        /// </summary>
        static DepthFirstTraversalDelegate _depthFirstTraversalEvent;

        
        /// <summary>
        /// Adds nothing of its own and leaves the work to the base class.
        /// </summary>
        public void MakeSchemaCompliant() {
            base.MakeSchemaCompliant();
        }

        public static event DepthFirstTraversalDelegate DepthFirstTraversalEvent {
            add {
                DepthFirstTraversalDelegate initialEvent;
                DepthFirstTraversalDelegate capturedEvent; 
                do {
                    // Same retry loop as the other classes.
                    initialEvent = _depthFirstTraversalEvent;
                    DepthFirstTraversalDelegate newEvent = (DepthFirstTraversalDelegate)System.Delegate.Combine(initialEvent, value);
                    capturedEvent = System.Threading.Interlocked.CompareExchange( ref _depthFirstTraversalEvent, newEvent, initialEvent );
                } while ( capturedEvent != initialEvent );
            }

            remove {
                DepthFirstTraversalDelegate initialEvent;
                DepthFirstTraversalDelegate capturedEvent;
                do { 
                    initialEvent = _depthFirstTraversalEvent;
                    DepthFirstTraversalDelegate newEvent = (DepthFirstTraversalDelegate)System.Delegate.Remove(initialEvent, value);
                    capturedEvent = System.Threading.Interlocked.CompareExchange( ref _depthFirstTraversalEvent, newEvent, initialEvent );
                } while ( capturedEvent != initialEvent );
            }        
        }

        /// <summary>
        /// Raises IDSER's event first, then calls the base traversal with the same parent and
        /// context rather than this.
        /// </summary>
        public void DepthFirstTraversal(System.Object parent, System.Object context) {
            if ((null != _depthFirstTraversalEvent)) {
                _depthFirstTraversalEvent(this, parent, context);
            }
            base.DepthFirstTraversal(parent, context);
        }
    }
}
