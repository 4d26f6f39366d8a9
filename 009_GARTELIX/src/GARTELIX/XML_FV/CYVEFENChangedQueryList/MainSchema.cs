/*
 * Defines XmlSerializer-mapped classes for three root documents, Sprachen, Themen and
 * ThemenGruppen, plus the nested wrapper and list types they contain. Each class keeps its child
 * data in public double-underscore fields that carry the XmlElement mapping. XmlIgnore properties
 * with matching names create a child or collection the first time they are read.
 * MakeSchemaCompliant works downward through those properties, creating missing children and
 * putting one default item into any empty list, so it fills in the tree as it goes.
 * DepthFirstTraversal raises the class's static event for a node before visiting its children, and
 * it reads only the fields, so it never creates anything.
 */
namespace GARTELIX.XML_FV.CYVEFENChangedQueryList
{
    using System.Xml.Serialization;

    [System.Serializable()]
    [System.Xml.Serialization.XmlType(TypeName = "SchwierigkeitenEntryOld")]
    public class SchwierigkeitenEntryOld
    {

        /// <summary>
        /// Static, so one subscription receives every SchwierigkeitenEntryOld reached by any
        /// traversal in any tree. The handler gets this node, its parent and the caller's context
        /// object. The class keeps a reference to each handler until that handler is removed.
        /// </summary>
        public static event DepthFirstTraversalDelegate DepthFirstTraversalEvent;

        /// <summary>
        /// XmlSerializer reads and writes this public field, not the property below. With
        /// IsNullable false, a null value is left out of the output instead of being written as a
        /// nil element. Form Qualified writes the Schwierigkeit element namespace-qualified rather
        /// than unqualified.
        /// </summary>
        [System.Xml.Serialization.XmlElement(Type = typeof(tFSSchwierigkeit), ElementName = "Schwierigkeit", IsNullable = false, Form = System.Xml.Schema.XmlSchemaForm.Qualified)]
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Advanced)]
        public tFSSchwierigkeit __Schwierigkeit;

        public SchwierigkeitenEntryOld()
        {
        }

        [System.Xml.Serialization.XmlIgnore()]
        public tFSSchwierigkeit Schwierigkeit
        {
            // Reading this property has a side effect. When the field is null it stores a new
            // tFSSchwierigkeit, so merely inspecting Schwierigkeit on a fresh object makes the
            // serializer write an empty Schwierigkeit element later. Check __Schwierigkeit
            // directly when the element must stay absent.
            get
            {
                if (__Schwierigkeit == null)
                {
                    __Schwierigkeit = new tFSSchwierigkeit();
                }
                return __Schwierigkeit;
            }
            set
            {
                // Assigning null is accepted and drops the element from output, but the next read
                // of the property creates a fresh one again.
                __Schwierigkeit = value;
            }
        }

        /// <summary>
        /// Goes through the property, so a missing child is created first and is then made
        /// compliant in turn.
        /// </summary>
        public void MakeSchemaCompliant()
        {
            Schwierigkeit.MakeSchemaCompliant();
        }
        
        /// <summary>
        /// Pre-order: this node is reported before its child. The child receives this object as its
        /// parent, while context is passed down unchanged, so the same context object reaches every
        /// handler in the tree.
        /// </summary>
        public void DepthFirstTraversal(object parent, object context)
        {
            // An event with no subscribers is null, so the check only skips raising it; the child
            // is still visited either way.
            if (DepthFirstTraversalEvent != null)
            {
                DepthFirstTraversalEvent(this, parent, context);
            }
			// Uses the field rather than the property, so traversing does not create a
			// Schwierigkeit that was never set.
			if (__Schwierigkeit != null)
			{
				__Schwierigkeit.DepthFirstTraversal(this, context);
			}
		}
    }

    /// <summary>
    /// XmlRoot lets Sprachen be the top element of its own document. The class is a thin list
    /// wrapper that hands every list operation on to SpracheCollection.
    /// </summary>
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlRootAttribute(ElementName = "Sprachen", IsNullable = false)]
    public class Sprachen
    {

        public static event DepthFirstTraversalDelegate DepthFirstTraversalEvent;

        /// <summary>
        /// XmlElement on a collection field makes the serializer write each item as its own Sprache
        /// element directly inside Sprachen, with no extra element wrapping the list.
        /// </summary>
        [System.Xml.Serialization.XmlElement(Type = typeof(tFSSprache), ElementName = "Sprache", IsNullable = false, Form = System.Xml.Schema.XmlSchemaForm.Qualified)]
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Advanced)]
        public tFSSpracheCollection __SpracheCollection;

        public Sprachen()
        {
        }

        /// <summary>
        /// DispId -4 marks GetEnumerator as the COM enumeration member, and the method also lets
        /// foreach iterate a Sprachen directly. It reads through the property, so it creates an
        /// empty collection if none exists yet.
        /// </summary>
        [System.Runtime.InteropServices.DispId(-4)]
        public System.Collections.IEnumerator GetEnumerator()
        {
            return SpracheCollection.GetEnumerator();
        }

        public tFSSprache Add(tFSSprache obj)
        {
            return SpracheCollection.Add(obj);
        }

        [System.Xml.Serialization.XmlIgnore()]
        public tFSSprache this[int index]
        {
            get
            {
                return SpracheCollection[index];
            }
        }

        [System.Xml.Serialization.XmlIgnore()]
        public int Count
        {
            get
            {
                return SpracheCollection.Count;
            }
        }

        public void Clear()
        {
            SpracheCollection.Clear();
        }

        /// <summary>
        /// Fetches the item first so it can be returned after removal. The removal itself is by
        /// value, not by position.
        /// </summary>
        public tFSSprache Remove(int index)
        {
            tFSSprache obj = SpracheCollection[index];
            SpracheCollection.Remove(obj);
            return obj;
        }

        public void Remove(object obj)
        {
            SpracheCollection.Remove(obj);
        }

        /// <summary>
        /// Replacing the collection swaps the whole list. Assigning null drops every Sprache
        /// element from output, and the next read creates an empty list.
        /// </summary>
        [System.Xml.Serialization.XmlIgnore()]
        public tFSSpracheCollection SpracheCollection
        {
            get
            {
                if (__SpracheCollection == null)
                {
                    __SpracheCollection = new tFSSpracheCollection();
                }
                return __SpracheCollection;
            }
            set
            {
                __SpracheCollection = value;
            }
        }

        /// <summary>
        /// An empty list gets exactly one default Sprache, which is then made compliant. A
        /// non-empty list keeps its length and only its items are adjusted. For example, Count 0
        /// becomes 1, while Count 3 stays 3.
        /// </summary>
        public void MakeSchemaCompliant()
        {
            if (SpracheCollection.Count == 0)
            {
                SpracheCollection.Add().MakeSchemaCompliant();
            }
            else
            {
                foreach (tFSSprache item in SpracheCollection)
                {
                    item.MakeSchemaCompliant();
                }
            }
        }

        public void DepthFirstTraversal(object parent, object context)
        {
            if (DepthFirstTraversalEvent != null)
			{
				DepthFirstTraversalEvent(this, parent, context);
			}
			// A null collection field means there are no children, and none is created here. Items
			// are visited in list order with this Sprachen as their parent.
			if (__SpracheCollection != null)
			{
				foreach (tFSSprache item in __SpracheCollection)
				{
					item.DepthFirstTraversal(this, context);
				}
			}
		}
    }

    /// <summary>
    /// Groups an old entry, a new entry and a change list. The serializer writes fields in
    /// declaration order, so ThemaEntryOld, ThemaEntryNew and Aenderungsliste appear in that order
    /// inside a ThemaEntries element.
    /// </summary>
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlType(TypeName = "ThemaEntries")]
    public class ThemaEntries
    {

        public static event DepthFirstTraversalDelegate DepthFirstTraversalEvent;

        /// <summary>
        /// ThemaEntryOld and ThemaEntryNew both wrap a tFSThema. Using two types gives the two
        /// fields distinct element names while their inner Thema content has the same shape.
        /// </summary>
        [System.Xml.Serialization.XmlElement(Type = typeof(ThemaEntryOld), ElementName = "ThemaEntryOld", IsNullable = false, Form = System.Xml.Schema.XmlSchemaForm.Qualified)]
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Advanced)]
        public ThemaEntryOld __ThemaEntryOld;

        [System.Xml.Serialization.XmlElement(Type = typeof(ThemaEntryNew), ElementName = "ThemaEntryNew", IsNullable = false, Form = System.Xml.Schema.XmlSchemaForm.Qualified)]
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Advanced)]
        public ThemaEntryNew __ThemaEntryNew;

        [System.Xml.Serialization.XmlElement(Type = typeof(ThemaEntriesAenderungsliste), ElementName = "Aenderungsliste", IsNullable = false, Form = System.Xml.Schema.XmlSchemaForm.Qualified)]
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Advanced)]
        public ThemaEntriesAenderungsliste __Aenderungsliste;

        public ThemaEntries()
        {
        }

        /// <summary>
        /// Like the other lazy properties, a read creates and keeps an empty ThemaEntryOld, which
        /// then appears in serialized output.
        /// </summary>
        [System.Xml.Serialization.XmlIgnore()]
        public ThemaEntryOld ThemaEntryOld
        {
            get
            {
                if (__ThemaEntryOld == null)
                {
                    __ThemaEntryOld = new ThemaEntryOld();
                }
                return __ThemaEntryOld;
            }
            set
            {
                __ThemaEntryOld = value;
            }
        }

        [System.Xml.Serialization.XmlIgnore()]
        public ThemaEntryNew ThemaEntryNew
        {
            get
            {
                if (__ThemaEntryNew == null)
                {
                    __ThemaEntryNew = new ThemaEntryNew();
                }
                return __ThemaEntryNew;
            }
            set
            {
                __ThemaEntryNew = value;
            }
        }

        [System.Xml.Serialization.XmlIgnore()]
        public ThemaEntriesAenderungsliste Aenderungsliste
        {
            get
            {
                if (__Aenderungsliste == null)
                {
                    __Aenderungsliste = new ThemaEntriesAenderungsliste();
                }
                return __Aenderungsliste;
            }
            set
            {
                __Aenderungsliste = value;
            }
        }

        /// <summary>
        /// Creates all three children if they are missing. After this call, a ThemaEntries
        /// serializes with an old entry, a new entry and a change list holding at least one
        /// Feldname.
        /// </summary>
        public void MakeSchemaCompliant()
        {
            ThemaEntryOld.MakeSchemaCompliant();
            ThemaEntryNew.MakeSchemaCompliant();
            Aenderungsliste.MakeSchemaCompliant();
        }

        /// <summary>
        /// Children are visited as old entry, new entry, then change list, matching their
        /// serialized order. Each child is skipped when its field is null.
        /// </summary>
        public void DepthFirstTraversal(object parent, object context)
        {
            if (DepthFirstTraversalEvent != null)
			{
				DepthFirstTraversalEvent(this, parent, context);
			}
			if (__ThemaEntryOld != null)
			{
				__ThemaEntryOld.DepthFirstTraversal(this, context);
			}
			if (__ThemaEntryNew != null)
			{
				__ThemaEntryNew.DepthFirstTraversal(this, context);
			}
			if (__Aenderungsliste != null)
			{
				__Aenderungsliste.DepthFirstTraversal(this, context);
			}
		}
    }

    /// <summary>
    /// A list of FeldnameTypeThema items, each written as a repeated Feldname element directly
    /// inside Aenderungsliste. It follows the same wrapper pattern as Sprachen over a different
    /// item type.
    /// </summary>
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlType(TypeName = "ThemaEntriesAenderungsliste")]
    public class ThemaEntriesAenderungsliste
    {

        public static event DepthFirstTraversalDelegate DepthFirstTraversalEvent;

        [System.Xml.Serialization.XmlElement(Type = typeof(FeldnameTypeThema), ElementName = "Feldname", IsNullable = false, Form = System.Xml.Schema.XmlSchemaForm.Qualified)]
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Advanced)]
        public FeldnameTypeThemaCollection __FeldnameCollection;

        public ThemaEntriesAenderungsliste()
        {
        }

        [System.Runtime.InteropServices.DispId(-4)]
        public System.Collections.IEnumerator GetEnumerator()
        {
            return FeldnameCollection.GetEnumerator();
        }

        public FeldnameTypeThema Add(FeldnameTypeThema obj)
        {
            return FeldnameCollection.Add(obj);
        }

        [System.Xml.Serialization.XmlIgnore()]
        public FeldnameTypeThema this[int index]
        {
            get
            {
                return FeldnameCollection[index];
            }
        }

        [System.Xml.Serialization.XmlIgnore()]
        public int Count
        {
            get
            {
                return FeldnameCollection.Count;
            }
        }

        public void Clear()
        {
            FeldnameCollection.Clear();
        }

        /// <summary>
        /// Looks the item up by index, removes it by value, and returns it.
        /// </summary>
        public FeldnameTypeThema Remove(int index)
        {
            FeldnameTypeThema obj = FeldnameCollection[index];
            FeldnameCollection.Remove(obj);
            return obj;
        }

        public void Remove(object obj)
        {
            FeldnameCollection.Remove(obj);
        }

        [System.Xml.Serialization.XmlIgnore()]
        public FeldnameTypeThemaCollection FeldnameCollection
        {
            get
            {
                if (__FeldnameCollection == null)
                {
                    __FeldnameCollection = new FeldnameTypeThemaCollection();
                }
                return __FeldnameCollection;
            }
            set
            {
                __FeldnameCollection = value;
            }
        }

        /// <summary>
        /// Guarantees at least one Feldname. Count 0 becomes 1 with a default item that is made
        /// compliant; any other count is left unchanged and each item is adjusted.
        /// </summary>
        public void MakeSchemaCompliant()
        {
            if (FeldnameCollection.Count == 0)
            {
                FeldnameCollection.Add().MakeSchemaCompliant();
            }
            else
            {
                foreach (FeldnameTypeThema item in FeldnameCollection)
                {
                    item.MakeSchemaCompliant();
                }
            }
        }

        public void DepthFirstTraversal(object parent, object context)
        {
            if (DepthFirstTraversalEvent != null)
			{
				DepthFirstTraversalEvent(this, parent, context);
			}
			// Reads the field, so a change list that was never filled is not given an empty
			// collection by traversal.
			if (__FeldnameCollection != null)
			{
				foreach (FeldnameTypeThema item in __FeldnameCollection)
				{
					item.DepthFirstTraversal(this, context);
				}
			}
		}
    }

    /// <summary>
    /// A collection of "ThemaEntriesCollection" is implemented as a subclass of "System.Collections.ArrayList".
    /// </summary>
    [System.Serializable()]
    [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Advanced)]
    public class ThemaEntriesCollection : System.Collections.ArrayList
    {

        public ThemaEntriesCollection()
            : base()
        {
        }

        /// <summary>
        /// The new modifier hides ArrayList.Add, which returns an index, and returns the added
        /// object instead. The hiding only applies through a ThemaEntriesCollection reference.
        /// Through an ArrayList or IList reference, the base Add runs and accepts any object.
        /// </summary>
        public new ThemaEntries Add(ThemaEntries obj)
        {
            base.Add(obj);
            return obj;
        }

        /// <summary>
        /// Creates a default ThemaEntries, appends it at the end and returns it.
        /// Themen.MakeSchemaCompliant relies on this to fill an empty list.
        /// </summary>
        public new ThemaEntries Add()
        {
            return Add(new ThemaEntries());
        }

        /// <summary>
        /// The index may range from 0 to Count, where Count appends. ArrayList throws
        /// ArgumentOutOfRangeException for any index outside that range.
        /// </summary>
        public new void Insert(int index, ThemaEntries obj)
        {
            base.Insert(index, obj);
        }

        /// <summary>
        /// ArrayList.Remove searches from the start with Equals, which here is reference equality,
        /// and removes only the first match. An object that is not in the list leaves it unchanged
        /// and raises no error.
        /// </summary>
        public void Remove(ThemaEntries obj)
        {
            base.Remove(obj);
        }

        /// <summary>
        /// This subclass overrides "System.Collections.ArrayList.this" with
        /// the exact same functionality but with a more specific return type.
        /// </summary>
        public new ThemaEntries this[int index]
        {
            get
            {
                // The cast throws InvalidCastException if a non-ThemaEntries object was stored
                // through a base-typed reference.
                return (ThemaEntries)base[index];
            }
            set
            {
                base[index] = value;
            }
        }

    }

    /// <summary>
    /// Same shape as ThemaEntryOld, wrapping one tFSThema under the element Thema. Only the type
    /// and its static event differ.
    /// </summary>
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlType(TypeName = "ThemaEntryNew")]
    public class ThemaEntryNew
    {

        /// <summary>
        /// Separate from ThemaEntryOld's event, so a handler subscribed here is not raised for old
        /// entries.
        /// </summary>
        public static event DepthFirstTraversalDelegate DepthFirstTraversalEvent;

        [System.Xml.Serialization.XmlElement(Type = typeof(tFSThema), ElementName = "Thema", IsNullable = false, Form = System.Xml.Schema.XmlSchemaForm.Qualified)]
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Advanced)]
        public tFSThema __Thema;

        public ThemaEntryNew()
        {
        }

        [System.Xml.Serialization.XmlIgnore()]
        public tFSThema Thema
        {
            get
            {
                if (__Thema == null)
                {
                    __Thema = new tFSThema();
                }
                return __Thema;
            }
            set
            {
                __Thema = value;
            }
        }

        /// <summary>
        /// Creates Thema if it is missing and then makes it compliant.
        /// </summary>
        public void MakeSchemaCompliant()
        {
            Thema.MakeSchemaCompliant();
        }

        public void DepthFirstTraversal(object parent, object context)
        {
            if (DepthFirstTraversalEvent != null)
			{
				DepthFirstTraversalEvent(this, parent, context);
			}
			// Reads the field, so a never-set Thema stays absent during traversal.
			if (__Thema != null)
			{
				__Thema.DepthFirstTraversal(this, context);
			}
		}
    }

    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlType(TypeName = "ThemaEntryOld")]
    public class ThemaEntryOld
    {

        /// <summary>
        /// A handler that must see both old and new entries has to subscribe to this event and to
        /// ThemaEntryNew's.
        /// </summary>
        public static event DepthFirstTraversalDelegate DepthFirstTraversalEvent;

        [System.Xml.Serialization.XmlElement(Type = typeof(tFSThema), ElementName = "Thema", IsNullable = false, Form = System.Xml.Schema.XmlSchemaForm.Qualified)]
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Advanced)]
        public tFSThema __Thema;

        public ThemaEntryOld()
        {
        }

        [System.Xml.Serialization.XmlIgnore()]
        public tFSThema Thema
        {
            get
            {
                if (__Thema == null)
                {
                    __Thema = new tFSThema();
                }
                return __Thema;
            }
            set
            {
                __Thema = value;
            }
        }

        public void MakeSchemaCompliant()
        {
            // Like ThemaEntryNew, creates the Thema child on demand before adjusting it.
            Thema.MakeSchemaCompliant();
        }

        public void DepthFirstTraversal(object parent, object context)
        {
            if (DepthFirstTraversalEvent != null)
			{
				DepthFirstTraversalEvent(this, parent, context);
			}
			if (__Thema != null)
			{
				__Thema.DepthFirstTraversal(this, context);
			}
		}
    }

    /// <summary>
    /// Sets an XmlType name but no XmlRoot element name, unlike Sprachen, Themen and ThemenGruppen.
    /// The list members hand on to ThemaGruppeCollection.
    /// </summary>
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlType(TypeName = "ThemaGruppen")]
    public class ThemaGruppen
    {

        public static event DepthFirstTraversalDelegate DepthFirstTraversalEvent;

        [System.Xml.Serialization.XmlElement(Type = typeof(tFSThemaGruppe), ElementName = "ThemaGruppe", IsNullable = false, Form = System.Xml.Schema.XmlSchemaForm.Qualified)]
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Advanced)]
        public tFSThemaGruppeCollection __ThemaGruppeCollection;

        public ThemaGruppen()
        {
        }

        [System.Runtime.InteropServices.DispId(-4)]
        public System.Collections.IEnumerator GetEnumerator()
        {
            return ThemaGruppeCollection.GetEnumerator();
        }

        public tFSThemaGruppe Add(tFSThemaGruppe obj)
        {
            return ThemaGruppeCollection.Add(obj);
        }

        [System.Xml.Serialization.XmlIgnore()]
        public tFSThemaGruppe this[int index]
        {
            get
            {
                return ThemaGruppeCollection[index];
            }
        }

        [System.Xml.Serialization.XmlIgnore()]
        public int Count
        {
            get
            {
                return ThemaGruppeCollection.Count;
            }
        }

        public void Clear()
        {
            ThemaGruppeCollection.Clear();
        }

        /// <summary>
        /// Looks the item up by index, removes it by value, and returns it.
        /// </summary>
        public tFSThemaGruppe Remove(int index)
        {
            tFSThemaGruppe obj = ThemaGruppeCollection[index];
            ThemaGruppeCollection.Remove(obj);
            return obj;
        }

        public void Remove(object obj)
        {
            ThemaGruppeCollection.Remove(obj);
        }

        [System.Xml.Serialization.XmlIgnore()]
        public tFSThemaGruppeCollection ThemaGruppeCollection
        {
            get
            {
                if (__ThemaGruppeCollection == null)
                {
                    __ThemaGruppeCollection = new tFSThemaGruppeCollection();
                }
                return __ThemaGruppeCollection;
            }
            set
            {
                __ThemaGruppeCollection = value;
            }
        }

        /// <summary>
        /// An empty list gets one default ThemaGruppe. Otherwise every existing group is adjusted
        /// and the count is unchanged.
        /// </summary>
        public void MakeSchemaCompliant()
        {
            if (ThemaGruppeCollection.Count == 0)
            {
                ThemaGruppeCollection.Add().MakeSchemaCompliant();
            }
            else
            {
                foreach (tFSThemaGruppe item in ThemaGruppeCollection)
                {
                    item.MakeSchemaCompliant();
                }
            }
        }

        public void DepthFirstTraversal(object parent, object context)
        {
            if (DepthFirstTraversalEvent != null)
			{
				DepthFirstTraversalEvent(this, parent, context);
			}
			if (__ThemaGruppeCollection != null)
			{
				foreach (tFSThemaGruppe item in __ThemaGruppeCollection)
				{
					item.DepthFirstTraversal(this, context);
				}
			}
		}
    }

    /// <summary>
    /// Root element Themen holds repeated ThemaEntries elements directly, stored in a
    /// ThemaEntriesCollection.
    /// </summary>
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlRootAttribute(ElementName = "Themen", IsNullable = false)]
    public class Themen
    {

        public static event DepthFirstTraversalDelegate DepthFirstTraversalEvent;

        [System.Xml.Serialization.XmlElement(Type = typeof(ThemaEntries), ElementName = "ThemaEntries", IsNullable = false, Form = System.Xml.Schema.XmlSchemaForm.Qualified)]
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Advanced)]
        public ThemaEntriesCollection __ThemaEntriesCollection;

        public Themen()
        {
        }

        [System.Runtime.InteropServices.DispId(-4)]
        public System.Collections.IEnumerator GetEnumerator()
        {
            return ThemaEntriesCollection.GetEnumerator();
        }

        public ThemaEntries Add(ThemaEntries obj)
        {
            return ThemaEntriesCollection.Add(obj);
        }

        [System.Xml.Serialization.XmlIgnore()]
        public ThemaEntries this[int index]
        {
            get
            {
                return ThemaEntriesCollection[index];
            }
        }

        [System.Xml.Serialization.XmlIgnore()]
        public int Count
        {
            get
            {
                return ThemaEntriesCollection.Count;
            }
        }

        public void Clear()
        {
            ThemaEntriesCollection.Clear();
        }

        /// <summary>
        /// Removal goes through ThemaEntriesCollection.Remove, which takes out the first
        /// reference-equal entry, not necessarily the one at index. If the same ThemaEntries object
        /// sits at indices 0 and 2, Remove(2) returns it but removes position 0, leaving that
        /// object at index 1.
        /// </summary>
        public ThemaEntries Remove(int index)
        {
            ThemaEntries obj = ThemaEntriesCollection[index];
            ThemaEntriesCollection.Remove(obj);
            return obj;
        }

        public void Remove(object obj)
        {
            ThemaEntriesCollection.Remove(obj);
        }

        [System.Xml.Serialization.XmlIgnore()]
        public ThemaEntriesCollection ThemaEntriesCollection
        {
            get
            {
                if (__ThemaEntriesCollection == null)
                {
                    __ThemaEntriesCollection = new ThemaEntriesCollection();
                }
                return __ThemaEntriesCollection;
            }
            set
            {
                __ThemaEntriesCollection = value;
            }
        }

        /// <summary>
        /// An empty Themen gets one ThemaEntries, and that entry's own MakeSchemaCompliant adds
        /// old, new and change-list children. A single call on an empty root therefore builds a
        /// minimal complete tree.
        /// </summary>
        public void MakeSchemaCompliant()
        {
            if (ThemaEntriesCollection.Count == 0)
            {
                ThemaEntriesCollection.Add().MakeSchemaCompliant();
            }
            else
            {
                foreach (ThemaEntries item in ThemaEntriesCollection)
                {
                    item.MakeSchemaCompliant();
                }
            }
        }

        /// <summary>
        /// Handlers see nodes in pre-order. For one entry the order is Themen, ThemaEntries,
        /// ThemaEntryOld with its Thema, ThemaEntryNew with its Thema, then Aenderungsliste with
        /// its Feldname items. Each node is given its immediate container as parent.
        /// </summary>
        public void DepthFirstTraversal(object parent, object context)
        {
            if (DepthFirstTraversalEvent != null)
			{
				DepthFirstTraversalEvent(this, parent, context);
			}
			if (__ThemaEntriesCollection != null)
			{
				foreach (ThemaEntries item in __ThemaEntriesCollection)
				{
					item.DepthFirstTraversal(this, context);
				}
			}
		}
    }

    /// <summary>
    /// Root element ThemenGruppen holds repeated ThemenGruppenEntries elements directly, following
    /// the same wrapper pattern as Themen.
    /// </summary>
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlRootAttribute(ElementName = "ThemenGruppen", IsNullable = false)]
    public class ThemenGruppen
    {

        public static event DepthFirstTraversalDelegate DepthFirstTraversalEvent;

        [System.Xml.Serialization.XmlElement(Type = typeof(ThemenGruppenEntries), ElementName = "ThemenGruppenEntries", IsNullable = false, Form = System.Xml.Schema.XmlSchemaForm.Qualified)]
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Advanced)]
        public ThemenGruppenEntriesCollection __ThemenGruppenEntriesCollection;

        public ThemenGruppen()
        {
        }

        [System.Runtime.InteropServices.DispId(-4)]
        public System.Collections.IEnumerator GetEnumerator()
        {
            return ThemenGruppenEntriesCollection.GetEnumerator();
        }

        public ThemenGruppenEntries Add(ThemenGruppenEntries obj)
        {
            return ThemenGruppenEntriesCollection.Add(obj);
        }

        [System.Xml.Serialization.XmlIgnore()]
        public ThemenGruppenEntries this[int index]
        {
            get
            {
                return ThemenGruppenEntriesCollection[index];
            }
        }

        [System.Xml.Serialization.XmlIgnore()]
        public int Count
        {
            get
            {
                return ThemenGruppenEntriesCollection.Count;
            }
        }

        public void Clear()
        {
            ThemenGruppenEntriesCollection.Clear();
        }

        /// <summary>
        /// Looks the item up by index, removes it by value, and returns it.
        /// </summary>
        public ThemenGruppenEntries Remove(int index)
        {
            ThemenGruppenEntries obj = ThemenGruppenEntriesCollection[index];
            ThemenGruppenEntriesCollection.Remove(obj);
            return obj;
        }

        public void Remove(object obj)
        {
            ThemenGruppenEntriesCollection.Remove(obj);
        }

        [System.Xml.Serialization.XmlIgnore()]
        public ThemenGruppenEntriesCollection ThemenGruppenEntriesCollection
        {
            get
            {
                if (__ThemenGruppenEntriesCollection == null)
                {
                    __ThemenGruppenEntriesCollection = new ThemenGruppenEntriesCollection();
                }
                return __ThemenGruppenEntriesCollection;
            }
            set
            {
                __ThemenGruppenEntriesCollection = value;
            }
        }

        /// <summary>
        /// Guarantees at least one ThemenGruppenEntries. Count 0 becomes 1, and any larger count is
        /// kept while each item is adjusted.
        /// </summary>
        public void MakeSchemaCompliant()
        {
            if (ThemenGruppenEntriesCollection.Count == 0)
            {
                ThemenGruppenEntriesCollection.Add().MakeSchemaCompliant();
            }
            else
            {
                foreach (ThemenGruppenEntries item in ThemenGruppenEntriesCollection)
                {
                    item.MakeSchemaCompliant();
                }
            }
        }

        /// <summary>
        /// Reports this root first, then each ThemenGruppenEntries in list order with this as
        /// parent. A null collection field is left null.
        /// </summary>
        public void DepthFirstTraversal(object parent, object context)
        {
            if (DepthFirstTraversalEvent != null)
			{
				DepthFirstTraversalEvent(this, parent, context);
			}
			if (__ThemenGruppenEntriesCollection != null)
			{
				foreach (ThemenGruppenEntries item in __ThemenGruppenEntriesCollection)
				{
					item.DepthFirstTraversal(this, context);
				}
			}
		}
    }
}
