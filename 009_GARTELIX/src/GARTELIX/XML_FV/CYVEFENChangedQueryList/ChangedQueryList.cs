/*
 * Maps a changed-query XML document to objects for XmlSerializer. ChangedQueryList is the root and
 * holds up to eight child elements, each of its own type, reached through a property that creates
 * it on first read. Aenderungsliste is a list of FeldnameTypeFrage items, and FeldnameTypeKlasse
 * with its collection is the same item without the language id attribute. As with the log types,
 * the serializer works on the public double-underscore fields while the XmlIgnore properties are
 * the view for code. MakeSchemaCompliant fills in missing parts top down, and DepthFirstTraversal
 * raises each type's static event node first, then descends only into children that already exist,
 * passing the current node as parent.
 */
namespace GARTELIX.XML_FV.CYVEFENChangedQueryList {
    using System;
    
    
    /// <summary>
    /// Serialized under the type name Aenderungsliste; its items appear as repeated Feldname
    /// elements with no wrapper element around them.
    /// </summary>
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(TypeName="Aenderungsliste")]
    public class Aenderungsliste {
        
        /// <summary>
        /// Each FeldnameTypeFrage in the collection is written as one Feldname element; a null
        /// collection writes none.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Type=typeof(FeldnameTypeFrage), ElementName="Feldname", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public FeldnameTypeFrageCollection __FeldnameCollection;
        
        public Aenderungsliste() {
        }
        
        /// <summary>
        /// DispId -4 is the COM enumerator id, and the method also enables foreach. It goes through
        /// FeldnameCollection, so it creates an empty list when the field is null.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(-4)]
        public System.Collections.IEnumerator GetEnumerator() {
            return this.FeldnameCollection.GetEnumerator();
        }
        
        /// <summary>
        /// Returns the item it was given, so the caller can keep configuring the instance that was
        /// stored.
        /// </summary>
        public FeldnameTypeFrage Add(FeldnameTypeFrage obj) {
            return this.FeldnameCollection.Add(obj);
        }
        
        /// <summary>
        /// Read-only from this class; to replace an item, use FeldnameCollection's setter-backed
        /// indexer.
        /// </summary>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public FeldnameTypeFrage this[int index] {
            get {
                return this.FeldnameCollection[index];
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public int Count {
            get {
                return this.FeldnameCollection.Count;
            }
        }
        
        public void Clear() {
            this.FeldnameCollection.Clear();
        }
        
        /// <summary>
        /// Reads the item first so it can be returned; an index outside 0..Count-1 throws there,
        /// before anything is removed.
        /// </summary>
        public FeldnameTypeFrage Remove(int index) {
            FeldnameTypeFrage tmp = this.FeldnameCollection[index];
            this.FeldnameCollection.Remove(tmp);
            return tmp;
        }
        
        /// <summary>
        /// Forwards to ArrayList.Remove, which accepts any object and does nothing when no element
        /// equals it.
        /// </summary>
        public void Remove(object obj) {
            this.FeldnameCollection.Remove(obj);
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public FeldnameTypeFrageCollection FeldnameCollection {
            get {
                if (this.__FeldnameCollection == null) {
                    this.__FeldnameCollection = new FeldnameTypeFrageCollection();
                }
                return this.__FeldnameCollection;
            }
            set {
                this.__FeldnameCollection = value;
            }
        }
        
        /// <summary>
        /// Guarantees at least one Feldname by adding an empty FeldnameTypeFrage when the list is
        /// empty. That new item has its Sprachen_ID flag false and null text, so it serializes as a
        /// bare Feldname element. Otherwise each existing item's method is called.
        /// </summary>
        public void MakeSchemaCompliant()
        {
            if ((this.FeldnameCollection.Count == 0))
            {
                this.FeldnameCollection.Add().MakeSchemaCompliant();
                return;
            }
            foreach (object item in this.FeldnameCollection)
            {
                ((FeldnameTypeFrage)(item)).MakeSchemaCompliant();
            }
        }
        
        /// <summary>
        /// The event is static, so handlers attached here fire for every Aenderungsliste instance,
        /// not just one.
        /// </summary>
        public static event DepthFirstTraversalDelegate DepthFirstTraversalEvent;
        
        /// <summary>
        /// Pre-order: it raises the event for this list, then traverses each item with this list as
        /// parent. It reads the field, so a list that was never touched is not created by the
        /// traversal.
        /// </summary>
        public void DepthFirstTraversal(object parent, object context)
        {
            if (DepthFirstTraversalEvent != null)
            {
                DepthFirstTraversalEvent(this, parent, context);
            }
            if ((this.__FeldnameCollection != null))
            {
                foreach (object item in this.__FeldnameCollection)
                {
                    ((FeldnameTypeFrage)(item)).DepthFirstTraversal(this, context);
                }
            }
        }
    }
    
    /// <summary>
    /// Root element named ChangedQueryList that may not be written as nil. It has no attributes of
    /// its own, only the eight optional child elements below.
    /// </summary>
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlRootAttribute(ElementName="ChangedQueryList", IsNullable=false)]
    public class ChangedQueryList {
        
        /// <summary>
        /// A null child field is omitted from the output; the matching property creates the child
        /// on first read, which changes that.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Type=typeof(Sprachen), ElementName="Sprachen", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public Sprachen __Sprachen;
        
        [System.Xml.Serialization.XmlElementAttribute(Type=typeof(Klassen), ElementName="Klassen", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public Klassen __Klassen;
        
        [System.Xml.Serialization.XmlElementAttribute(Type=typeof(ThemenGruppen), ElementName="ThemenGruppen", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public ThemenGruppen __ThemenGruppen;
        
        [System.Xml.Serialization.XmlElementAttribute(Type=typeof(Themen), ElementName="Themen", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public Themen __Themen;
        
        [System.Xml.Serialization.XmlElementAttribute(Type=typeof(Pruefungsmodelle), ElementName="Pruefungsmodelle", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public Pruefungsmodelle __Pruefungsmodelle;
        
        [System.Xml.Serialization.XmlElementAttribute(Type=typeof(Schwierigkeiten), ElementName="Schwierigkeiten", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public Schwierigkeiten __Schwierigkeiten;
        
        [System.Xml.Serialization.XmlElementAttribute(Type=typeof(Fragen), ElementName="Fragen", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public Fragen __Fragen;
        
        [System.Xml.Serialization.XmlElementAttribute(Type=typeof(MedienObjekte), ElementName="MedienObjekte", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public MedienObjekte __MedienObjekte;
        
        public ChangedQueryList() {
        }
        
        /// <summary>
        /// The same lazy pattern applies to all eight properties. Reading never yields null, so
        /// code can drill in directly, but a read also creates an empty child that is then
        /// serialized.
        /// </summary>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public Sprachen Sprachen {
            get {
                if (this.__Sprachen == null) {
                    this.__Sprachen = new Sprachen();
                }
                return this.__Sprachen;
            }
            set {
                this.__Sprachen = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public Klassen Klassen {
            get {
                if (this.__Klassen == null) {
                    this.__Klassen = new Klassen();
                }
                return this.__Klassen;
            }
            set {
                this.__Klassen = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public ThemenGruppen ThemenGruppen {
            get {
                if (this.__ThemenGruppen == null) {
                    this.__ThemenGruppen = new ThemenGruppen();
                }
                return this.__ThemenGruppen;
            }
            set {
                this.__ThemenGruppen = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public Themen Themen {
            get {
                if (this.__Themen == null) {
                    this.__Themen = new Themen();
                }
                return this.__Themen;
            }
            set {
                this.__Themen = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public Pruefungsmodelle Pruefungsmodelle {
            get {
                if (this.__Pruefungsmodelle == null) {
                    this.__Pruefungsmodelle = new Pruefungsmodelle();
                }
                return this.__Pruefungsmodelle;
            }
            set {
                this.__Pruefungsmodelle = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public Schwierigkeiten Schwierigkeiten {
            get {
                if (this.__Schwierigkeiten == null) {
                    this.__Schwierigkeiten = new Schwierigkeiten();
                }
                return this.__Schwierigkeiten;
            }
            set {
                this.__Schwierigkeiten = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public Fragen Fragen {
            get {
                if (this.__Fragen == null) {
                    this.__Fragen = new Fragen();
                }
                return this.__Fragen;
            }
            set {
                this.__Fragen = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public MedienObjekte MedienObjekte {
            get {
                if (this.__MedienObjekte == null) {
                    this.__MedienObjekte = new MedienObjekte();
                }
                return this.__MedienObjekte;
            }
            set {
                this.__MedienObjekte = value;
            }
        }
        
        /// <summary>
        /// Calls each child's method through its property, so after this call all eight children
        /// exist and will be serialized, including any that were null before.
        /// </summary>
        public void MakeSchemaCompliant()
        {
            this.Sprachen.MakeSchemaCompliant();
            this.Klassen.MakeSchemaCompliant();
            this.ThemenGruppen.MakeSchemaCompliant();
            this.Themen.MakeSchemaCompliant();
            this.Pruefungsmodelle.MakeSchemaCompliant();
            this.Schwierigkeiten.MakeSchemaCompliant();
            this.Fragen.MakeSchemaCompliant();
            this.MedienObjekte.MakeSchemaCompliant();
        }
        
        public static event DepthFirstTraversalDelegate DepthFirstTraversalEvent;
        
        /// <summary>
        /// Raises the event for the root first, then traverses each child that is already present,
        /// in the same order that MakeSchemaCompliant uses. It reads the fields, so absent children
        /// are skipped rather than created.
        /// </summary>
        public void DepthFirstTraversal(object parent, object context)
        {
            if (DepthFirstTraversalEvent != null)
            {
                DepthFirstTraversalEvent(this, parent, context);
            }
            if ((this.__Sprachen != null))
            {
                this.__Sprachen.DepthFirstTraversal(this, context);
            }
            if ((this.__Klassen != null))
            {
                this.__Klassen.DepthFirstTraversal(this, context);
            }
            if ((this.__ThemenGruppen != null))
            {
                this.__ThemenGruppen.DepthFirstTraversal(this, context);
            }
            if ((this.__Themen != null))
            {
                this.__Themen.DepthFirstTraversal(this, context);
            }
            if ((this.__Pruefungsmodelle != null))
            {
                this.__Pruefungsmodelle.DepthFirstTraversal(this, context);
            }
            if ((this.__Schwierigkeiten != null))
            {
                this.__Schwierigkeiten.DepthFirstTraversal(this, context);
            }
            if ((this.__Fragen != null))
            {
                this.__Fragen.DepthFirstTraversal(this, context);
            }
            if ((this.__MedienObjekte != null))
            {
                this.__MedienObjekte.DepthFirstTraversal(this, context);
            }
        }
    }
    
    /// <summary>
    /// Item type for Feldname elements: an optional Sprachen_ID attribute plus the element's text
    /// content.
    /// </summary>
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(TypeName="FeldnameTypeFrage")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    public class FeldnameTypeFrage {
        
        /// <summary>
        /// Written as an xs:long attribute, but only while __Sprachen_IDSpecified is true.
        /// </summary>
        [System.Xml.Serialization.XmlAttributeAttribute(AttributeName="Sprachen_ID", Form=System.Xml.Schema.XmlSchemaForm.Unqualified, DataType="long")]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public long __Sprachen_ID;
        
        /// <summary>
        /// Paired by name with __Sprachen_ID. The constructor leaves it false, so a new item writes
        /// no Sprachen_ID until the property is set, even when it is set to 0. On reading, the
        /// serializer sets it when the attribute is present.
        /// </summary>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public bool __Sprachen_IDSpecified;
        
        /// <summary>
        /// XmlText makes this string the element's character content. For example, &lt;Feldname
        /// Sprachen_ID="2"&gt;Name&lt;/Feldname&gt; reads as Sprachen_ID 2 and MixedValue "Name"; a
        /// null value writes no text.
        /// </summary>
        [System.Xml.Serialization.XmlTextAttribute(DataType="string")]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public string __MixedValue;
        
        public FeldnameTypeFrage() {
        }
        
        /// <summary>
        /// Setting the property, unlike writing the field directly, also marks the id as specified,
        /// which makes the attribute appear in the output.
        /// </summary>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public long Sprachen_ID {
            get {
                return this.__Sprachen_ID;
            }
            set {
                this.__Sprachen_ID = value;
                this.__Sprachen_IDSpecified = true;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public string MixedValue {
            get {
                return this.__MixedValue;
            }
            set {
                this.__MixedValue = value;
            }
        }
        
        /// <summary>
        /// Has no children to fill in; it exists so that Aenderungsliste.MakeSchemaCompliant can
        /// call it on each item in the same way.
        /// </summary>
        public void MakeSchemaCompliant()
        {
        }
        
        /// <summary>
        /// Static event shared by all FeldnameTypeFrage instances; when called from
        /// Aenderungsliste's traversal, handlers receive the item with the owning list as parent.
        /// </summary>
        public static event DepthFirstTraversalDelegate DepthFirstTraversalEvent;
        
        /// <summary>
        /// Leaf node: it raises the event for itself only when a handler is attached and has
        /// nothing to descend into.
        /// </summary>
        public void DepthFirstTraversal(object parent, object context)
        {
            if (DepthFirstTraversalEvent != null)
            {
                DepthFirstTraversalEvent(this, parent, context);
            }
        }
    }
    
    /// <summary>
    /// Typed ArrayList for Feldname items. Its typed members only forward or cast, so anything
    /// added through the untyped base methods makes the indexer throw InvalidCastException on read.
    /// </summary>
    [System.SerializableAttribute()]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    public class FeldnameTypeFrageCollection : System.Collections.ArrayList {
        
        public FeldnameTypeFrageCollection() {
        }
        
        public FeldnameTypeFrage Add(FeldnameTypeFrage obj) {
            base.Add(obj);
            return obj;
        }
        
        /// <summary>
        /// Appends a new empty item and returns it; Aenderungsliste.MakeSchemaCompliant uses this
        /// for an empty list.
        /// </summary>
        public FeldnameTypeFrage Add() {
            return this.Add(new FeldnameTypeFrage());
        }
        
        public void Insert(int index, FeldnameTypeFrage obj) {
            base.Insert(index, obj);
        }
        
        public void Remove(FeldnameTypeFrage obj) {
            base.Remove(obj);
        }
        
        /// <summary>
        /// Hides the object indexer with a typed one; an index outside 0..Count-1 throws
        /// ArgumentOutOfRangeException.
        /// </summary>
        public new FeldnameTypeFrage this[int index] {
            get {
                return ((FeldnameTypeFrage)(base[index]));
            }
            set {
                base[index] = value;
            }
        }
    }
    
    /// <summary>
    /// Text-only counterpart of FeldnameTypeFrage, with no attribute and just the element's
    /// character content in MixedValue.
    /// </summary>
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(TypeName="FeldnameTypeKlasse")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    public class FeldnameTypeKlasse {
        
        [System.Xml.Serialization.XmlTextAttribute(DataType="string")]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public string __MixedValue;
        
        public FeldnameTypeKlasse() {
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public string MixedValue {
            get {
                return this.__MixedValue;
            }
            set {
                this.__MixedValue = value;
            }
        }
        
        /// <summary>
        /// Has nothing to fill in, since the only member is optional text.
        /// </summary>
        public void MakeSchemaCompliant()
        {
        }
        
        public static event DepthFirstTraversalDelegate DepthFirstTraversalEvent;
        
        /// <summary>
        /// Leaf node: it raises its own static event when a handler is attached and has no children
        /// to visit.
        /// </summary>
        public void DepthFirstTraversal(object parent, object context)
        {
            if (DepthFirstTraversalEvent != null)
            {
                DepthFirstTraversalEvent(this, parent, context);
            }
        }
    }
    
    /// <summary>
    /// Typed ArrayList for FeldnameTypeKlasse items, built the same way as
    /// FeldnameTypeFrageCollection; an item added through untyped methods fails the indexer's cast.
    /// </summary>
    [System.SerializableAttribute()]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    public class FeldnameTypeKlasseCollection : System.Collections.ArrayList {
        
        public FeldnameTypeKlasseCollection() {
        }
        
        public FeldnameTypeKlasse Add(FeldnameTypeKlasse obj) {
            base.Add(obj);
            return obj;
        }
        
        public FeldnameTypeKlasse Add() {
            return this.Add(new FeldnameTypeKlasse());
        }
        
        public void Insert(int index, FeldnameTypeKlasse obj) {
            base.Insert(index, obj);
        }
        
        /// <summary>
        /// ArrayList.Remove drops the first element equal to obj, which is reference equality
        /// because the item type does not override Equals, and does nothing when no element
        /// matches.
        /// </summary>
        public void Remove(FeldnameTypeKlasse obj) {
            base.Remove(obj);
        }
        
        /// <summary>
        /// Hides the object indexer with a typed one; the getter casts and throws
        /// InvalidCastException if the slot holds another type.
        /// </summary>
        public new FeldnameTypeKlasse this[int index] {
            get {
                return ((FeldnameTypeKlasse)(base[index]));
            }
            set {
                base[index] = value;
            }
        }
    }
}
