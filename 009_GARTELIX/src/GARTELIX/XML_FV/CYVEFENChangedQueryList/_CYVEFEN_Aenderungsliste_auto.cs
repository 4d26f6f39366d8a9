/*
 * Maps two XML documents, rooted at Pruefungsmodelle and Schwierigkeiten, onto object trees.
 * XmlSerializer reads and writes these trees through public double-underscore fields, while
 * same-named properties marked XmlIgnore create missing children on first read. Root and list
 * nodes wrap ArrayList-derived typed collections and forward Add, Remove, Count, indexing and
 * enumeration to them. MakeSchemaCompliant walks down the tree and fills in absent children,
 * adding one default item to an empty list. DepthFirstTraversal visits each node before its
 * children and raises a static per-class event for it, passing its parent and a caller-supplied
 * context.
 */
namespace GARTELIX.XML_FV.CYVEFENChangedQueryList {
    using System.Xml.Serialization;
    using System;
    using System.Runtime.InteropServices;
    using System.ComponentModel;
    
    
    /// <remarks/>
    [XmlRootAttribute(ElementName="Pruefungsmodelle", IsNullable=false)]
    [Serializable()]
    public class Pruefungsmodelle
    {
        /// <summary>
        /// Written as a flat run of PruefungsmodellEntries elements directly under the root, with
        /// no wrapper element, because XmlElement is applied to a collection member; a null field
        /// produces no elements. Other code should use the PruefungsmodellEntriesCollection
        /// property, which does not hand back null.
        /// </summary>
        [XmlElementAttribute(Type=typeof(PruefungsmodellEntries), ElementName="PruefungsmodellEntries", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public PruefungsmodellEntriesCollection __PruefungsmodellEntriesCollection;
        
        /// <summary>
        /// Static, so one handler list is shared by every Pruefungsmodelle instance: handlers added
        /// once fire while traversing any tree. Being static, it is not part of the
        /// binary-serialized state.
        /// </summary>
        private static DepthFirstTraversalDelegate DepthFirstTraversalEvent_;

        /// <summary>
        /// XmlSerializer needs this public parameterless constructor; the collection field stays
        /// null until it is first read through the property.
        /// </summary>
        public Pruefungsmodelle() { }

        /// <summary>
        /// DispId -4 is the COM enumerator id, so COM clients can iterate the entries; in C#, this
        /// public GetEnumerator also lets foreach run directly over a Pruefungsmodelle.
        /// </summary>
        [DispId(-4)]
        public System.Collections.IEnumerator GetEnumerator()
        {
            // Goes through the lazy property, so enumerating a fresh object yields nothing instead
            // of throwing. As with any ArrayList enumerator, changing the list during enumeration
            // makes the next MoveNext throw InvalidOperationException.
            return this.PruefungsmodellEntriesCollection.GetEnumerator();
        }

        /// <summary>
        /// Returns the same object it was given rather than the index ArrayList.Add gives, so calls
        /// can be chained, e.g. Add(x).MakeSchemaCompliant().
        /// </summary>
        public PruefungsmodellEntries Add(PruefungsmodellEntries obj)
        {
            return this.PruefungsmodellEntriesCollection.Add(obj);
        }

        /// <summary>
        /// Read-only typed access. An index outside 0..Count-1 makes the ArrayList indexer throw
        /// ArgumentOutOfRangeException, and an element of another type put in through the untyped
        /// ArrayList members makes the cast throw InvalidCastException.
        /// </summary>
        [XmlIgnore]
        public PruefungsmodellEntries this[int index]
        {
            get
            {
                return (GARTELIX.XML_FV.CYVEFENChangedQueryList.PruefungsmodellEntries)(this.PruefungsmodellEntriesCollection[index]);
            }
        }

        /// <summary>
        /// Reading Count on a fresh object creates the empty collection as a side effect. This does
        /// not change the XML, because an empty inline collection writes no elements.
        /// </summary>
        [XmlIgnore]
        public int Count
        {
            get
            {
                return this.PruefungsmodellEntriesCollection.Count;
            }
        }

        /// <summary>
        /// Empties the list but keeps the same collection instance, so references obtained earlier
        /// from PruefungsmodellEntriesCollection stay valid and see the empty list.
        /// </summary>
        public void Clear()
        {
            this.PruefungsmodellEntriesCollection.Clear();
        }

        /// <summary>
        /// Looks up the element at index, removes it by value through the typed Remove and returns
        /// it. Example: with entries [a, b, c], Remove(1) returns b and leaves [a, c]. An
        /// out-of-range index throws before anything is removed.
        /// </summary>
        public PruefungsmodellEntries Remove(int index)
        {
            PruefungsmodellEntries tempObject = (GARTELIX.XML_FV.CYVEFENChangedQueryList.PruefungsmodellEntries)(this.PruefungsmodellEntriesCollection[index]);
            this.PruefungsmodellEntriesCollection.Remove(tempObject);
            return tempObject;
        }

        /// <summary>
        /// Casts to ArrayList to reach the untyped Remove, so any object can be passed; an object
        /// not in the list leaves it unchanged without an error.
        /// </summary>
        public void Remove(object obj)
        {
            ((System.Collections.ArrayList)(this.PruefungsmodellEntriesCollection)).Remove(obj);
        }

        /// <summary>
        /// Lazy accessor over the serialized field: the getter creates an empty collection when the
        /// field is null, so callers never see null. The setter stores whatever it gets, including
        /// null, which the next get replaces with a new empty collection.
        /// </summary>
        [XmlIgnore]
        public PruefungsmodellEntriesCollection PruefungsmodellEntriesCollection
        {
            get
            {
                if ((this.__PruefungsmodellEntriesCollection == null))
                {
                    this.__PruefungsmodellEntriesCollection = new PruefungsmodellEntriesCollection();
                }
                return this.__PruefungsmodellEntriesCollection;
            }
            set
            {
                this.__PruefungsmodellEntriesCollection = value;
            }
        }

        /// <summary>
        /// After this call the entry list holds at least one entry, and MakeSchemaCompliant has
        /// been called on every entry in it.
        /// </summary>
        public void MakeSchemaCompliant()
        {
            // Empty case: one default entry is appended and prepared, so Count goes from 0 to 1. A
            // non-empty list keeps its size.
            if ((this.PruefungsmodellEntriesCollection.Count == 0))
            {
                // Add() creates a new PruefungsmodellEntries and returns it, which is why
                // MakeSchemaCompliant can be chained onto the result.
                this.PruefungsmodellEntriesCollection.Add().MakeSchemaCompliant();
            }
            else
            {
                // Each existing entry is prepared in place. Nothing is added or removed from this
                // list here, so the foreach enumerator stays valid.
                foreach (PruefungsmodellEntries tempObject in this.PruefungsmodellEntriesCollection)
                {
                    tempObject.MakeSchemaCompliant();
                }
            }
        }

        /// <summary>
        /// Subscribing here affects every Pruefungsmodelle instance, because the handler list
        /// behind this event is static.
        /// </summary>
        public static event DepthFirstTraversalDelegate DepthFirstTraversalEvent
        {
            add
            {
                // Lock-free update: read the current handler list, build a combined list, and
                // publish it only if the field still holds what was read.
                DepthFirstTraversalDelegate eventHandlerTemp = DepthFirstTraversalEvent_;
                DepthFirstTraversalDelegate previousEventHandler;
                do
                {
                    previousEventHandler = eventHandlerTemp;
                    DepthFirstTraversalDelegate newEventHandler = ((DepthFirstTraversalDelegate)(System.Delegate.Combine(previousEventHandler, value)));
                    // CompareExchange returns the field's value from before the call. If another
                    // thread changed the field in between, that newer value differs from
                    // previousEventHandler and the loop retries with it, so no concurrent
                    // subscription is lost.
                    eventHandlerTemp = System.Threading.Interlocked.CompareExchange(ref DepthFirstTraversalEvent_, newEventHandler, previousEventHandler);
                }
                while (((object)eventHandlerTemp != (object)previousEventHandler));
            }
            remove
            {
                DepthFirstTraversalDelegate eventHandlerTemp = DepthFirstTraversalEvent_;
                DepthFirstTraversalDelegate previousEventHandler;
                do
                {
                    previousEventHandler = eventHandlerTemp;
                    // Same retry loop as add, but with Delegate.Remove. Removing a handler that
                    // was never added leaves the list unchanged, and removing the last one sets
                    // the field to null.
                    DepthFirstTraversalDelegate newEventHandler = ((DepthFirstTraversalDelegate)(System.Delegate.Remove(previousEventHandler, value)));
                    eventHandlerTemp = System.Threading.Interlocked.CompareExchange(ref DepthFirstTraversalEvent_, newEventHandler, previousEventHandler);
                }
                while (((object)eventHandlerTemp != (object)previousEventHandler));
            }
        }

        /// <summary>
        /// Pre-order walk: the event for this node fires before any child is visited. Each child
        /// receives this node as its parent, and context is passed down unchanged.
        /// </summary>
        public void DepthFirstTraversal(object parent, object context)
        {
            if ((DepthFirstTraversalEvent_ != null))
            {
                DepthFirstTraversalEvent_(this, parent, context);
            }
            // Reads the field, not the property, so traversal never creates an empty collection as
            // a side effect, and a null field simply ends the walk here.
            if ((this.__PruefungsmodellEntriesCollection != null))
            {
                foreach (PruefungsmodellEntries tempObject in this.__PruefungsmodellEntriesCollection)
                {
                    // Children are visited in list order. Each entry raises its own class's static
                    // event, so a handler registered only on Pruefungsmodelle sees only the root
                    // nodes.
                    tempObject.DepthFirstTraversal(this, context);
                }
            }
        }
    }

    /// <remarks/>
    [XmlTypeAttribute(TypeName="PruefungsmodellEntryNew")]
    [Serializable()]
    public class PruefungsmodellEntryNew
    {
        /// <summary>
        /// Written as a single Pruefungsmodell element. Because IsNullable is false, a null field
        /// leaves the element out rather than writing it as nil.
        /// </summary>
        [XmlElementAttribute(Type=typeof(tFSPruefungsmodell), ElementName="Pruefungsmodell", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public tFSPruefungsmodell __Pruefungsmodell;
        
        /// <summary>
        /// This handler list is separate from PruefungsmodellEntryOld's, even though both classes
        /// carry the same element name.
        /// </summary>
        private static DepthFirstTraversalDelegate DepthFirstTraversalEvent_;

        public PruefungsmodellEntryNew() { }

        /// <summary>
        /// Reading this property on an object whose field is null creates a default
        /// tFSPruefungsmodell, so the Pruefungsmodell element appears in later output. To check
        /// presence without that side effect, test __Pruefungsmodell directly.
        /// </summary>
        [XmlIgnore]
        public tFSPruefungsmodell Pruefungsmodell
        {
            get
            {
                if ((this.__Pruefungsmodell == null))
                {
                    this.__Pruefungsmodell = new tFSPruefungsmodell();
                }
                return this.__Pruefungsmodell;
            }
            set
            {
                this.__Pruefungsmodell = value;
            }
        }

        /// <summary>
        /// Delegates to the child through the property, so a missing child is created first and
        /// __Pruefungsmodell is non-null after the call.
        /// </summary>
        public void MakeSchemaCompliant()
        {
            this.Pruefungsmodell.MakeSchemaCompliant();
        }

        /// <summary>
        /// Subscribe and unsubscribe use the same compare-and-swap retry loop as Pruefungsmodelle.
        /// Handlers fire for every PruefungsmodellEntryNew in any tree.
        /// </summary>
        public static event DepthFirstTraversalDelegate DepthFirstTraversalEvent
        {
            add
            {
                DepthFirstTraversalDelegate eventHandlerTemp = DepthFirstTraversalEvent_;
                DepthFirstTraversalDelegate previousEventHandler;
                do
                {
                    previousEventHandler = eventHandlerTemp;
                    DepthFirstTraversalDelegate newEventHandler = ((DepthFirstTraversalDelegate)(System.Delegate.Combine(previousEventHandler, value)));
                    eventHandlerTemp = System.Threading.Interlocked.CompareExchange(ref DepthFirstTraversalEvent_, newEventHandler, previousEventHandler);
                }
                while (((object)eventHandlerTemp != (object)previousEventHandler));
            }
            remove
            {
                DepthFirstTraversalDelegate eventHandlerTemp = DepthFirstTraversalEvent_;
                DepthFirstTraversalDelegate previousEventHandler;
                do
                {
                    previousEventHandler = eventHandlerTemp;
                    DepthFirstTraversalDelegate newEventHandler = ((DepthFirstTraversalDelegate)(System.Delegate.Remove(previousEventHandler, value)));
                    eventHandlerTemp = System.Threading.Interlocked.CompareExchange(ref DepthFirstTraversalEvent_, newEventHandler, previousEventHandler);
                }
                while (((object)eventHandlerTemp != (object)previousEventHandler));
            }
        }

        /// <summary>
        /// Raises this class's event with the caller as parent, then hands itself to the child as
        /// that child's parent.
        /// </summary>
        public void DepthFirstTraversal(object parent, object context)
        {
            if ((DepthFirstTraversalEvent_ != null))
            {
                DepthFirstTraversalEvent_(this, parent, context);
            }
            // Checks the field instead of the property, so an absent child is skipped and not
            // created.
            if ((this.__Pruefungsmodell != null))
            {
                this.__Pruefungsmodell.DepthFirstTraversal(this, context);
            }
        }
    }

    /// <remarks/>
    [XmlTypeAttribute(TypeName="PruefungsmodellEntryOld")]
    [Serializable()]
    public class PruefungsmodellEntryOld
    {
        /// <summary>
        /// Same element name and type as in PruefungsmodellEntryNew. The two classes differ only in
        /// their XML type name and in having separate static event lists.
        /// </summary>
        [XmlElementAttribute(Type=typeof(tFSPruefungsmodell), ElementName="Pruefungsmodell", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public tFSPruefungsmodell __Pruefungsmodell;
        
        private static DepthFirstTraversalDelegate DepthFirstTraversalEvent_;

        public PruefungsmodellEntryOld() { }

        /// <summary>
        /// Lazy getter: it creates a default child on first read, which makes the element appear
        /// when the object is serialized later.
        /// </summary>
        [XmlIgnore]
        public tFSPruefungsmodell Pruefungsmodell
        {
            get
            {
                if ((this.__Pruefungsmodell == null))
                {
                    this.__Pruefungsmodell = new tFSPruefungsmodell();
                }
                return this.__Pruefungsmodell;
            }
            set
            {
                this.__Pruefungsmodell = value;
            }
        }

        /// <summary>
        /// Creates the child if it is missing, then lets the child prepare itself.
        /// </summary>
        public void MakeSchemaCompliant()
        {
            this.Pruefungsmodell.MakeSchemaCompliant();
        }

        /// <summary>
        /// Static, lock-free subscription shared across all PruefungsmodellEntryOld instances.
        /// </summary>
        public static event DepthFirstTraversalDelegate DepthFirstTraversalEvent
        {
            add
            {
                DepthFirstTraversalDelegate eventHandlerTemp = DepthFirstTraversalEvent_;
                DepthFirstTraversalDelegate previousEventHandler;
                do
                {
                    previousEventHandler = eventHandlerTemp;
                    DepthFirstTraversalDelegate newEventHandler = ((DepthFirstTraversalDelegate)(System.Delegate.Combine(previousEventHandler, value)));
                    eventHandlerTemp = System.Threading.Interlocked.CompareExchange(ref DepthFirstTraversalEvent_, newEventHandler, previousEventHandler);
                }
                while (((object)eventHandlerTemp != (object)previousEventHandler));
            }
            remove
            {
                DepthFirstTraversalDelegate eventHandlerTemp = DepthFirstTraversalEvent_;
                DepthFirstTraversalDelegate previousEventHandler;
                do
                {
                    previousEventHandler = eventHandlerTemp;
                    DepthFirstTraversalDelegate newEventHandler = ((DepthFirstTraversalDelegate)(System.Delegate.Remove(previousEventHandler, value)));
                    eventHandlerTemp = System.Threading.Interlocked.CompareExchange(ref DepthFirstTraversalEvent_, newEventHandler, previousEventHandler);
                }
                while (((object)eventHandlerTemp != (object)previousEventHandler));
            }
        }

        /// <summary>
        /// Visits this node, then its single child if one is present; nothing is created during
        /// traversal.
        /// </summary>
        public void DepthFirstTraversal(object parent, object context)
        {
            if ((DepthFirstTraversalEvent_ != null))
            {
                DepthFirstTraversalEvent_(this, parent, context);
            }
            if ((this.__Pruefungsmodell != null))
            {
                this.__Pruefungsmodell.DepthFirstTraversal(this, context);
            }
        }
    }

    /// <remarks/>
    [XmlTypeAttribute(TypeName="PruefungsmodellEntriesAenderungsliste")]
    [Serializable()]
    public class PruefungsmodellEntriesAenderungsliste
    {
        /// <summary>
        /// Each item in the collection becomes one Feldname element written directly inside this
        /// element, with no extra wrapper.
        /// </summary>
        [XmlElementAttribute(Type=typeof(FeldnameTypePruefungsmodell), ElementName="Feldname", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public FeldnameTypePruefungsmodellCollection __FeldnameCollection;
        
        private static DepthFirstTraversalDelegate DepthFirstTraversalEvent_;

        public PruefungsmodellEntriesAenderungsliste() { }

        /// <summary>
        /// COM enumerator id; the public GetEnumerator also makes foreach work directly over the
        /// Feldname items.
        /// </summary>
        [DispId(-4)]
        public System.Collections.IEnumerator GetEnumerator()
        {
            return this.FeldnameCollection.GetEnumerator();
        }

        /// <summary>
        /// Appends the item and returns it for chaining. The parameter type keeps other item types
        /// out through this method.
        /// </summary>
        public FeldnameTypePruefungsmodell Add(FeldnameTypePruefungsmodell obj)
        {
            return this.FeldnameCollection.Add(obj);
        }

        /// <summary>
        /// The index must be in 0..Count-1; otherwise ArrayList throws ArgumentOutOfRangeException.
        /// </summary>
        [XmlIgnore]
        public FeldnameTypePruefungsmodell this[int index]
        {
            get
            {
                return (GARTELIX.XML_FV.CYVEFENChangedQueryList.FeldnameTypePruefungsmodell)(this.FeldnameCollection[index]);
            }
        }

        [XmlIgnore]
        public int Count
        {
            get
            {
                return this.FeldnameCollection.Count;
            }
        }

        public void Clear()
        {
            this.FeldnameCollection.Clear();
        }

        /// <summary>
        /// Returns the removed item. Example: with [x, y], Remove(0) returns x and leaves [y]. An
        /// out-of-range index throws before anything is removed.
        /// </summary>
        public FeldnameTypePruefungsmodell Remove(int index)
        {
            FeldnameTypePruefungsmodell tempObject = (GARTELIX.XML_FV.CYVEFENChangedQueryList.FeldnameTypePruefungsmodell)(this.FeldnameCollection[index]);
            this.FeldnameCollection.Remove(tempObject);
            return tempObject;
        }

        /// <summary>
        /// Untyped removal through the ArrayList base; a value not in the list is ignored.
        /// </summary>
        public void Remove(object obj)
        {
            ((System.Collections.ArrayList)(this.FeldnameCollection)).Remove(obj);
        }

        /// <summary>
        /// Does not return null on read, because a missing collection is created on demand.
        /// Assigning one collection to two parents makes both see the same items.
        /// </summary>
        [XmlIgnore]
        public FeldnameTypePruefungsmodellCollection FeldnameCollection
        {
            get
            {
                if ((this.__FeldnameCollection == null))
                {
                    this.__FeldnameCollection = new FeldnameTypePruefungsmodellCollection();
                }
                return this.__FeldnameCollection;
            }
            set
            {
                this.__FeldnameCollection = value;
            }
        }

        /// <summary>
        /// Leaves at least one Feldname item: an empty list receives one new, prepared item;
        /// otherwise every existing item is prepared in place.
        /// </summary>
        public void MakeSchemaCompliant()
        {
            if ((this.FeldnameCollection.Count == 0))
            {
                this.FeldnameCollection.Add().MakeSchemaCompliant();
            }
            else
            {
                foreach (FeldnameTypePruefungsmodell tempObject in this.FeldnameCollection)
                {
                    tempObject.MakeSchemaCompliant();
                }
            }
        }

        /// <summary>
        /// Handler list shared by every instance of this change-list type, updated with the same
        /// compare-and-swap loop.
        /// </summary>
        public static event DepthFirstTraversalDelegate DepthFirstTraversalEvent
        {
            add
            {
                DepthFirstTraversalDelegate eventHandlerTemp = DepthFirstTraversalEvent_;
                DepthFirstTraversalDelegate previousEventHandler;
                do
                {
                    previousEventHandler = eventHandlerTemp;
                    DepthFirstTraversalDelegate newEventHandler = ((DepthFirstTraversalDelegate)(System.Delegate.Combine(previousEventHandler, value)));
                    eventHandlerTemp = System.Threading.Interlocked.CompareExchange(ref DepthFirstTraversalEvent_, newEventHandler, previousEventHandler);
                }
                while (((object)eventHandlerTemp != (object)previousEventHandler));
            }
            remove
            {
                DepthFirstTraversalDelegate eventHandlerTemp = DepthFirstTraversalEvent_;
                DepthFirstTraversalDelegate previousEventHandler;
                do
                {
                    previousEventHandler = eventHandlerTemp;
                    DepthFirstTraversalDelegate newEventHandler = ((DepthFirstTraversalDelegate)(System.Delegate.Remove(previousEventHandler, value)));
                    eventHandlerTemp = System.Threading.Interlocked.CompareExchange(ref DepthFirstTraversalEvent_, newEventHandler, previousEventHandler);
                }
                while (((object)eventHandlerTemp != (object)previousEventHandler));
            }
        }

        /// <summary>
        /// Fires the event for this node first, then for each Feldname item in order, passing this
        /// node as their parent.
        /// </summary>
        public void DepthFirstTraversal(object parent, object context)
        {
            if ((DepthFirstTraversalEvent_ != null))
            {
                DepthFirstTraversalEvent_(this, parent, context);
            }
            // Only an existing collection is walked. A null field means no items, and none is
            // created.
            if ((this.__FeldnameCollection != null))
            {
                foreach (FeldnameTypePruefungsmodell tempObject in this.__FeldnameCollection)
                {
                    tempObject.DepthFirstTraversal(this, context);
                }
            }
        }
    }

    /// <remarks/>
    [EditorBrowsable(EditorBrowsableState.Advanced)]
    [Serializable()]
    public class PruefungsmodellEntriesCollection : System.Collections.ArrayList
    {
        /// <summary>
        /// Typed overload of ArrayList.Add that returns the added object instead of its index, so
        /// the caller can keep working on it.
        /// </summary>
        public PruefungsmodellEntries Add(PruefungsmodellEntries obj)
        {
            base.Add(obj);
            return obj;
        }

        /// <summary>
        /// Appends a brand-new default entry; Pruefungsmodelle.MakeSchemaCompliant uses it when the
        /// list is empty.
        /// </summary>
        public PruefungsmodellEntries Add()
        {
            return this.Add(new PruefungsmodellEntries());
        }

        /// <summary>
        /// Valid indices run from 0 to Count inclusive, where Count appends at the end; any other
        /// index makes ArrayList throw ArgumentOutOfRangeException.
        /// </summary>
        public void Insert(int index, PruefungsmodellEntries obj)
        {
            base.Insert(index, obj);
        }

        /// <summary>
        /// Removes the first element that equals obj; if none matches, the list stays as it is.
        /// </summary>
        public void Remove(PruefungsmodellEntries obj)
        {
            base.Remove(obj);
        }

        /// <summary>
        /// The new keyword hides ArrayList's object indexer with a typed one. The getter's cast
        /// throws InvalidCastException for an element of another type stored through the base
        /// class. Code that holds the collection as ArrayList still reaches the untyped indexer.
        /// </summary>
        public new PruefungsmodellEntries this[int index]
        {
            get
            {
                return ((PruefungsmodellEntries)(base[index]));
            }
            set
            {
                base[index] = value;
            }
        }
    }

    /// <remarks/>
    [EditorBrowsable(EditorBrowsableState.Advanced)]
    [Serializable()]
    public class RichtigCollection : System.Collections.ArrayList
    {
        /// <summary>
        /// Stores the value boxed and returns the value itself, not the index ArrayList.Add would
        /// give.
        /// </summary>
        public bool Add(bool obj)
        {
            base.Add(obj);
            return obj;
        }

        /// <summary>
        /// Appends false as the default item and returns false.
        /// </summary>
        public bool Add()
        {
            return this.Add(false);
        }

        /// <summary>
        /// Accepts an index from 0 to Count; e.g. on [true], Insert(0, false) gives [false, true].
        /// </summary>
        public void Insert(int index, bool obj)
        {
            base.Insert(index, obj);
        }

        /// <summary>
        /// Removes only the first stored value equal to obj: [true, false, true] with Remove(true)
        /// becomes [false, true].
        /// </summary>
        public void Remove(bool obj)
        {
            base.Remove(obj);
        }

        /// <summary>
        /// Unboxes on read. An element that is not a bool, added through the untyped ArrayList
        /// members, makes the cast throw InvalidCastException.
        /// </summary>
        public new bool this[int index]
        {
            get
            {
                return ((bool)(base[index]));
            }
            set
            {
                base[index] = value;
            }
        }
    }

    /// <remarks/>
    [XmlRootAttribute(ElementName="Schwierigkeiten", IsNullable=false)]
    [Serializable()]
    public class Schwierigkeiten
    {
        /// <summary>
        /// Items are written as repeated SchwierigkeitenEntries elements directly under the
        /// Schwierigkeiten root, with no wrapper element.
        /// </summary>
        [XmlElementAttribute(Type=typeof(SchwierigkeitenEntries), ElementName="SchwierigkeitenEntries", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public SchwierigkeitenEntriesCollection __SchwierigkeitenEntriesCollection;
        
        /// <summary>
        /// One static handler list, shared by every Schwierigkeiten root.
        /// </summary>
        private static DepthFirstTraversalDelegate DepthFirstTraversalEvent_;

        public Schwierigkeiten() { }
        
        /// <summary>
        /// COM enumerator id; together with this method it lets both foreach and COM clients
        /// iterate the entries.
        /// </summary>
        [DispId(-4)]
        public System.Collections.IEnumerator GetEnumerator()
        {
            return this.SchwierigkeitenEntriesCollection.GetEnumerator();
        }

        public SchwierigkeitenEntries Add(SchwierigkeitenEntries obj)
        {
            return this.SchwierigkeitenEntriesCollection.Add(obj);
        }

        [XmlIgnore]
        public SchwierigkeitenEntries this[int index]
        {
            get
            {
                return (GARTELIX.XML_FV.CYVEFENChangedQueryList.SchwierigkeitenEntries)(this.SchwierigkeitenEntriesCollection[index]);
            }
        }

        [XmlIgnore]
        public int Count
        {
            get
            {
                return this.SchwierigkeitenEntriesCollection.Count;
            }
        }

        public void Clear()
        {
            this.SchwierigkeitenEntriesCollection.Clear();
        }

        /// <summary>
        /// Fetches the entry, removes it by value and returns it. Example: [a, b] with Remove(1)
        /// returns b and leaves [a].
        /// </summary>
        public SchwierigkeitenEntries Remove(int index)
        {
            SchwierigkeitenEntries tempObject = (GARTELIX.XML_FV.CYVEFENChangedQueryList.SchwierigkeitenEntries)(this.SchwierigkeitenEntriesCollection[index]);
            this.SchwierigkeitenEntriesCollection.Remove(tempObject);
            return tempObject;
        }

        public void Remove(object obj)
        {
            ((System.Collections.ArrayList)(this.SchwierigkeitenEntriesCollection)).Remove(obj);
        }

        /// <summary>
        /// Creates the empty collection on first read. Assigning null resets it, and the next read
        /// makes a new empty one.
        /// </summary>
        [XmlIgnore]
        public SchwierigkeitenEntriesCollection SchwierigkeitenEntriesCollection
        {
            get
            {
                if ((this.__SchwierigkeitenEntriesCollection == null))
                {
                    this.__SchwierigkeitenEntriesCollection = new SchwierigkeitenEntriesCollection();
                }
                return this.__SchwierigkeitenEntriesCollection;
            }
            set
            {
                this.__SchwierigkeitenEntriesCollection = value;
            }
        }

        /// <summary>
        /// Follows the same rule as Pruefungsmodelle: an empty list gets one new, prepared entry,
        /// otherwise each entry is prepared. Every entry then fills in its Old, New and
        /// Aenderungsliste children.
        /// </summary>
        public void MakeSchemaCompliant()
        {
            if ((this.SchwierigkeitenEntriesCollection.Count == 0))
            {
                this.SchwierigkeitenEntriesCollection.Add().MakeSchemaCompliant();
            }
            else
            {
                foreach (SchwierigkeitenEntries tempObject in this.SchwierigkeitenEntriesCollection)
                {
                    tempObject.MakeSchemaCompliant();
                }
            }
        }

        /// <summary>
        /// Lock-free add and remove on the static handler list; a lost race retries with the newer
        /// list.
        /// </summary>
        public static event DepthFirstTraversalDelegate DepthFirstTraversalEvent
        {
            add
            {
                DepthFirstTraversalDelegate eventHandlerTemp = DepthFirstTraversalEvent_;
                DepthFirstTraversalDelegate previousEventHandler;
                do
                {
                    previousEventHandler = eventHandlerTemp;
                    DepthFirstTraversalDelegate newEventHandler = ((DepthFirstTraversalDelegate)(System.Delegate.Combine(previousEventHandler, value)));
                    eventHandlerTemp = System.Threading.Interlocked.CompareExchange(ref DepthFirstTraversalEvent_, newEventHandler, previousEventHandler);
                }
                while (((object)eventHandlerTemp != (object)previousEventHandler));
            }
            remove
            {
                DepthFirstTraversalDelegate eventHandlerTemp = DepthFirstTraversalEvent_;
                DepthFirstTraversalDelegate previousEventHandler;
                do
                {
                    previousEventHandler = eventHandlerTemp;
                    DepthFirstTraversalDelegate newEventHandler = ((DepthFirstTraversalDelegate)(System.Delegate.Remove(previousEventHandler, value)));
                    eventHandlerTemp = System.Threading.Interlocked.CompareExchange(ref DepthFirstTraversalEvent_, newEventHandler, previousEventHandler);
                }
                while (((object)eventHandlerTemp != (object)previousEventHandler));
            }
        }

        /// <summary>
        /// Raises the root's event with whatever parent the caller passes, then walks each entry
        /// with the root as parent.
        /// </summary>
        public void DepthFirstTraversal(object parent, object context)
        {
            if ((DepthFirstTraversalEvent_ != null))
            {
                DepthFirstTraversalEvent_(this, parent, context);
            }
            if ((this.__SchwierigkeitenEntriesCollection != null))
            {
                foreach (SchwierigkeitenEntries tempObject in this.__SchwierigkeitenEntriesCollection)
                {
                    tempObject.DepthFirstTraversal(this, context);
                }
            }
        }
    }

    /// <remarks/>
    [XmlTypeAttribute(TypeName="SchwierigkeitenEntries")]
    [Serializable()]
    public class SchwierigkeitenEntries
    {
        /// <summary>
        /// The first of three optional child elements. Because IsNullable is false, each null field
        /// is omitted from the XML.
        /// </summary>
        [XmlElementAttribute(Type=typeof(SchwierigkeitenEntryOld), ElementName="SchwierigkeitenEntryOld", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public SchwierigkeitenEntryOld __SchwierigkeitenEntryOld;
        
        [XmlElementAttribute(Type=typeof(SchwierigkeitenEntryNew), ElementName="SchwierigkeitenEntryNew", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public SchwierigkeitenEntryNew __SchwierigkeitenEntryNew;
        
        /// <summary>
        /// Mapped to the element name Aenderungsliste, while the XML type of its content is
        /// SchwierigkeitenEntriesAenderungsliste.
        /// </summary>
        [XmlElementAttribute(Type=typeof(SchwierigkeitenEntriesAenderungsliste), ElementName="Aenderungsliste", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public SchwierigkeitenEntriesAenderungsliste __Aenderungsliste;
        
        private static DepthFirstTraversalDelegate DepthFirstTraversalEvent_;

        public SchwierigkeitenEntries() { }

        /// <summary>
        /// Lazy getter: reading SchwierigkeitenEntryOld on an entry that lacks it creates one, so
        /// the element is written afterwards. Read the field to test presence.
        /// </summary>
        [XmlIgnore]
        public SchwierigkeitenEntryOld SchwierigkeitenEntryOld
        {
            get
            {
                if ((this.__SchwierigkeitenEntryOld == null))
                {
                    this.__SchwierigkeitenEntryOld = new SchwierigkeitenEntryOld();
                }
                return this.__SchwierigkeitenEntryOld;
            }
            set
            {
                this.__SchwierigkeitenEntryOld = value;
            }
        }

        [XmlIgnore]
        public SchwierigkeitenEntryNew SchwierigkeitenEntryNew
        {
            get
            {
                if ((this.__SchwierigkeitenEntryNew == null))
                {
                    this.__SchwierigkeitenEntryNew = new SchwierigkeitenEntryNew();
                }
                return this.__SchwierigkeitenEntryNew;
            }
            set
            {
                this.__SchwierigkeitenEntryNew = value;
            }
        }

        /// <summary>
        /// Same lazy creation for the change list. A change list created here still writes an
        /// Aenderungsliste element, though with no Feldname children until items are added.
        /// </summary>
        [XmlIgnore]
        public SchwierigkeitenEntriesAenderungsliste Aenderungsliste
        {
            get
            {
                if ((this.__Aenderungsliste == null))
                {
                    this.__Aenderungsliste = new SchwierigkeitenEntriesAenderungsliste();
                }
                return this.__Aenderungsliste;
            }
            set
            {
                this.__Aenderungsliste = value;
            }
        }

        /// <summary>
        /// Each property read creates its child if missing, so after this call all three fields are
        /// non-null. The change list's own MakeSchemaCompliant also leaves it holding at least one
        /// Feldname item.
        /// </summary>
        public void MakeSchemaCompliant()
        {
            this.SchwierigkeitenEntryOld.MakeSchemaCompliant();
            this.SchwierigkeitenEntryNew.MakeSchemaCompliant();
            this.Aenderungsliste.MakeSchemaCompliant();
        }

        /// <summary>
        /// Shared by all SchwierigkeitenEntries instances and updated by the same
        /// retry-until-unchanged swap.
        /// </summary>
        public static event DepthFirstTraversalDelegate DepthFirstTraversalEvent
        {
            add
            {
                DepthFirstTraversalDelegate eventHandlerTemp = DepthFirstTraversalEvent_;
                DepthFirstTraversalDelegate previousEventHandler;
                do
                {
                    previousEventHandler = eventHandlerTemp;
                    DepthFirstTraversalDelegate newEventHandler = ((DepthFirstTraversalDelegate)(System.Delegate.Combine(previousEventHandler, value)));
                    eventHandlerTemp = System.Threading.Interlocked.CompareExchange(ref DepthFirstTraversalEvent_, newEventHandler, previousEventHandler);
                }
                while (((object)eventHandlerTemp != (object)previousEventHandler));
            }
            remove
            {
                DepthFirstTraversalDelegate eventHandlerTemp = DepthFirstTraversalEvent_;
                DepthFirstTraversalDelegate previousEventHandler;
                do
                {
                    previousEventHandler = eventHandlerTemp;
                    DepthFirstTraversalDelegate newEventHandler = ((DepthFirstTraversalDelegate)(System.Delegate.Remove(previousEventHandler, value)));
                    eventHandlerTemp = System.Threading.Interlocked.CompareExchange(ref DepthFirstTraversalEvent_, newEventHandler, previousEventHandler);
                }
                while (((object)eventHandlerTemp != (object)previousEventHandler));
            }
        }

        /// <summary>
        /// Raises this entry's event, then visits Old, New and the change list in that order, each
        /// with this entry as parent.
        /// </summary>
        public void DepthFirstTraversal(object parent, object context)
        {
            if ((DepthFirstTraversalEvent_ != null))
            {
                DepthFirstTraversalEvent_(this, parent, context);
            }
            // Checks fields, not properties, so missing children are skipped and the walk adds no
            // elements to the XML.
            if ((this.__SchwierigkeitenEntryOld != null))
            {
                this.__SchwierigkeitenEntryOld.DepthFirstTraversal(this, context);
            }
            if ((this.__SchwierigkeitenEntryNew != null))
            {
                this.__SchwierigkeitenEntryNew.DepthFirstTraversal(this, context);
            }
            if ((this.__Aenderungsliste != null))
            {
                this.__Aenderungsliste.DepthFirstTraversal(this, context);
            }
        }
    }

    /// <remarks/>
    [XmlTypeAttribute(TypeName="SchwierigkeitenEntriesAenderungsliste")]
    [Serializable()]
    public class SchwierigkeitenEntriesAenderungsliste
    {
        /// <summary>
        /// Each item becomes a Feldname element inline under Aenderungsliste. The item type here is
        /// FeldnameTypeSchwierigkeit, not the Pruefungsmodell variant.
        /// </summary>
        [XmlElementAttribute(Type=typeof(FeldnameTypeSchwierigkeit), ElementName="Feldname", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public FeldnameTypeSchwierigkeitCollection __FeldnameCollection;
        
        private static DepthFirstTraversalDelegate DepthFirstTraversalEvent_;

        public SchwierigkeitenEntriesAenderungsliste() { }

        /// <summary>
        /// COM enumerator id. Enumeration goes through the lazy property, so it also works on a
        /// list that was never created.
        /// </summary>
        [DispId(-4)]
        public System.Collections.IEnumerator GetEnumerator()
        {
            return this.FeldnameCollection.GetEnumerator();
        }

        /// <summary>
        /// Returns the added item rather than an index, for chaining.
        /// </summary>
        public FeldnameTypeSchwierigkeit Add(FeldnameTypeSchwierigkeit obj)
        {
            return this.FeldnameCollection.Add(obj);
        }

        [XmlIgnore]
        public FeldnameTypeSchwierigkeit this[int index]
        {
            get
            {
                return (GARTELIX.XML_FV.CYVEFENChangedQueryList.FeldnameTypeSchwierigkeit)(this.FeldnameCollection[index]);
            }
        }

        [XmlIgnore]
        public int Count
        {
            get
            {
                return this.FeldnameCollection.Count;
            }
        }

        public void Clear()
        {
            this.FeldnameCollection.Clear();
        }

        /// <summary>
        /// An out-of-range index throws from the indexer before any removal; otherwise the item is
        /// removed by value and returned.
        /// </summary>
        public FeldnameTypeSchwierigkeit Remove(int index)
        {
            FeldnameTypeSchwierigkeit tempObject = (GARTELIX.XML_FV.CYVEFENChangedQueryList.FeldnameTypeSchwierigkeit)(this.FeldnameCollection[index]);
            this.FeldnameCollection.Remove(tempObject);
            return tempObject;
        }

        public void Remove(object obj)
        {
            ((System.Collections.ArrayList)(this.FeldnameCollection)).Remove(obj);
        }

        /// <summary>
        /// Not null on read: a null field is replaced by a new empty collection.
        /// </summary>
        [XmlIgnore]
        public FeldnameTypeSchwierigkeitCollection FeldnameCollection
        {
            get
            {
                if ((this.__FeldnameCollection == null))
                {
                    this.__FeldnameCollection = new FeldnameTypeSchwierigkeitCollection();
                }
                return this.__FeldnameCollection;
            }
            set
            {
                this.__FeldnameCollection = value;
            }
        }

        /// <summary>
        /// Leaves at least one Feldname item. An empty list gains one new, prepared item, while a
        /// list of three items has each of the three prepared and stays at three.
        /// </summary>
        public void MakeSchemaCompliant()
        {
            if ((this.FeldnameCollection.Count == 0))
            {
                this.FeldnameCollection.Add().MakeSchemaCompliant();
            }
            else
            {
                foreach (FeldnameTypeSchwierigkeit tempObject in this.FeldnameCollection)
                {
                    tempObject.MakeSchemaCompliant();
                }
            }
        }

        /// <summary>
        /// Lock-free subscription on a handler list shared across all instances of this change-list
        /// type.
        /// </summary>
        public static event DepthFirstTraversalDelegate DepthFirstTraversalEvent
        {
            add
            {
                DepthFirstTraversalDelegate eventHandlerTemp = DepthFirstTraversalEvent_;
                DepthFirstTraversalDelegate previousEventHandler;
                do
                {
                    previousEventHandler = eventHandlerTemp;
                    DepthFirstTraversalDelegate newEventHandler = ((DepthFirstTraversalDelegate)(System.Delegate.Combine(previousEventHandler, value)));
                    eventHandlerTemp = System.Threading.Interlocked.CompareExchange(ref DepthFirstTraversalEvent_, newEventHandler, previousEventHandler);
                }
                while (((object)eventHandlerTemp != (object)previousEventHandler));
            }
            remove
            {
                DepthFirstTraversalDelegate eventHandlerTemp = DepthFirstTraversalEvent_;
                DepthFirstTraversalDelegate previousEventHandler;
                do
                {
                    previousEventHandler = eventHandlerTemp;
                    DepthFirstTraversalDelegate newEventHandler = ((DepthFirstTraversalDelegate)(System.Delegate.Remove(previousEventHandler, value)));
                    eventHandlerTemp = System.Threading.Interlocked.CompareExchange(ref DepthFirstTraversalEvent_, newEventHandler, previousEventHandler);
                }
                while (((object)eventHandlerTemp != (object)previousEventHandler));
            }
        }

        /// <summary>
        /// Pre-order: this node's event fires first, then each Feldname item is visited with this
        /// node as parent.
        /// </summary>
        public void DepthFirstTraversal(object parent, object context)
        {
            if ((DepthFirstTraversalEvent_ != null))
            {
                DepthFirstTraversalEvent_(this, parent, context);
            }
            if ((this.__FeldnameCollection != null))
            {
                foreach (FeldnameTypeSchwierigkeit tempObject in this.__FeldnameCollection)
                {
                    tempObject.DepthFirstTraversal(this, context);
                }
            }
        }
    }

    /// <remarks/>
    [EditorBrowsable(EditorBrowsableState.Advanced)]
    [Serializable()]
    public class SchwierigkeitenEntriesCollection : System.Collections.ArrayList
    {
        /// <summary>
        /// Returns the stored object, not its index.
        /// </summary>
        public SchwierigkeitenEntries Add(SchwierigkeitenEntries obj)
        {
            base.Add(obj);
            return obj;
        }

        /// <summary>
        /// Appends a new default entry; Schwierigkeiten.MakeSchemaCompliant relies on getting it
        /// back so it can prepare it.
        /// </summary>
        public SchwierigkeitenEntries Add()
        {
            return this.Add(new SchwierigkeitenEntries());
        }

        public void Insert(int index, SchwierigkeitenEntries obj)
        {
            base.Insert(index, obj);
        }

        public void Remove(SchwierigkeitenEntries obj)
        {
            base.Remove(obj);
        }

        /// <summary>
        /// Typed indexer hiding ArrayList's. Reads throw ArgumentOutOfRangeException outside
        /// 0..Count-1 and InvalidCastException for elements of another type.
        /// </summary>
        public new SchwierigkeitenEntries this[int index]
        {
            get
            {
                return ((SchwierigkeitenEntries)(base[index]));
            }
            set
            {
                base[index] = value;
            }
        }
    }

    /// <remarks/>
    [XmlTypeAttribute(TypeName="SchwierigkeitenEntryNew")]
    [Serializable()]
    public class SchwierigkeitenEntryNew
    {
        /// <summary>
        /// A single Schwierigkeit element, omitted from the XML when null.
        /// </summary>
        [XmlElementAttribute(Type=typeof(tFSSchwierigkeit), ElementName="Schwierigkeit", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public tFSSchwierigkeit __Schwierigkeit;
        
        private static DepthFirstTraversalDelegate DepthFirstTraversalEvent_;

        public SchwierigkeitenEntryNew() { }

        /// <summary>
        /// Creates a default tFSSchwierigkeit on first read, so reading the property is enough to
        /// make the element appear in the output.
        /// </summary>
        [XmlIgnore]
        public tFSSchwierigkeit Schwierigkeit
        {
            get
            {
                if ((this.__Schwierigkeit == null))
                {
                    this.__Schwierigkeit = new tFSSchwierigkeit();
                }
                return this.__Schwierigkeit;
            }
            set
            {
                this.__Schwierigkeit = value;
            }
        }

        /// <summary>
        /// Creates the child if it is absent, then delegates to it.
        /// </summary>
        public void MakeSchemaCompliant()
        {
            this.Schwierigkeit.MakeSchemaCompliant();
        }

        /// <summary>
        /// Static handlers shared by all SchwierigkeitenEntryNew objects; one subscription observes
        /// every instance during any traversal.
        /// </summary>
        public static event DepthFirstTraversalDelegate DepthFirstTraversalEvent
        {
            add
            {
                DepthFirstTraversalDelegate eventHandlerTemp = DepthFirstTraversalEvent_;
                DepthFirstTraversalDelegate previousEventHandler;
                do
                {
                    previousEventHandler = eventHandlerTemp;
                    DepthFirstTraversalDelegate newEventHandler = ((DepthFirstTraversalDelegate)(System.Delegate.Combine(previousEventHandler, value)));
                    eventHandlerTemp = System.Threading.Interlocked.CompareExchange(ref DepthFirstTraversalEvent_, newEventHandler, previousEventHandler);
                }
                while (((object)eventHandlerTemp != (object)previousEventHandler));
            }
            remove
            {
                DepthFirstTraversalDelegate eventHandlerTemp = DepthFirstTraversalEvent_;
                DepthFirstTraversalDelegate previousEventHandler;
                do
                {
                    previousEventHandler = eventHandlerTemp;
                    DepthFirstTraversalDelegate newEventHandler = ((DepthFirstTraversalDelegate)(System.Delegate.Remove(previousEventHandler, value)));
                    eventHandlerTemp = System.Threading.Interlocked.CompareExchange(ref DepthFirstTraversalEvent_, newEventHandler, previousEventHandler);
                }
                while (((object)eventHandlerTemp != (object)previousEventHandler));
            }
        }

        /// <summary>
        /// Raises the event for this node first, then visits its child with this node as parent.
        /// </summary>
        public void DepthFirstTraversal(object parent, object context)
        {
            if ((DepthFirstTraversalEvent_ != null))
            {
                DepthFirstTraversalEvent_(this, parent, context);
            }
            // The child is only visited if present; a missing child is not created.
            if ((this.__Schwierigkeit != null))
            {
                this.__Schwierigkeit.DepthFirstTraversal(this, context);
            }
        }
    }

}
