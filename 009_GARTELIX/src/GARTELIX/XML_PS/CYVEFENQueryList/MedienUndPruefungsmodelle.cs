/*
 * Plain data classes that XmlSerializer maps to and from XML elements, with a typed ArrayList
 * collection for each. Each class keeps its serialized state in public double-underscore fields,
 * and hides its public properties from the serializer so every element is written exactly once.
 * Value-type elements are paired with a bool Specified flag that the property setters turn on and
 * the serializer reads to decide whether to write the element. Child objects are created lazily by
 * property getters; MakeSchemaCompliant reaches them through those getters, while
 * DepthFirstTraversal reads the raw fields and visits only children that already exist.
 */
namespace GARTELIX.XML_PS.CYVEFENQueryList
{
	using System;
	using System.Xml.Serialization;
	using System.Xml;
	using System.Collections;
	using System.ComponentModel;
	using System.Xml.Schema;


  /// <summary>
  /// Maps to the XML type tFSMedienObjekt. A fresh instance serializes with AKTIV written as false
  /// and FilePath as an empty element, while IDSER and Objekt are left out until something assigns
  /// them or reads the IDSER property.
  /// </summary>
  [System.Xml.Serialization.XmlTypeAttribute(TypeName="tFSMedienObjekt")]
  [System.Serializable()]
  [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
  public class tFSMedienObjekt {
    /// <summary>
    /// Written only when not null: with IsNullable false, a null reference produces no element at
    /// all rather than an xsi:nil one.
    /// </summary>
    [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Qualified, IsNullable=false, ElementName="IDSER", Type=typeof(tFSSerializedID))]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    public tFSSerializedID __IDSER;
    /// <summary>
    /// Whether this value reaches the XML is decided by __AKTIVSpecified, not by the value itself,
    /// so false and "absent" are kept apart.
    /// </summary>
    [System.Xml.Serialization.XmlElementAttribute(DataType="boolean", Form=System.Xml.Schema.XmlSchemaForm.Qualified, IsNullable=false, ElementName="AKTIV")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    public bool __AKTIV;
    /// <summary>
    /// XmlSerializer links this flag to __AKTIV by the member name plus "Specified", writes the
    /// element only when the flag is true and sets it to true when it reads the element. Because
    /// the constructor already sets it, reading XML that has no AKTIV element still leaves it true,
    /// and writing that object again emits AKTIV as false.
    /// </summary>
    [System.Xml.Serialization.XmlIgnoreAttribute()]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    public bool __AKTIVSpecified;
    /// <summary>
    /// Held as raw bytes and written as base64 text; a null array leaves the element out, while an
    /// empty array writes an empty element.
    /// </summary>
    [System.Xml.Serialization.XmlElementAttribute(DataType="base64Binary", Form=System.Xml.Schema.XmlSchemaForm.Qualified, IsNullable=false, ElementName="Objekt")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    public byte[] __Objekt;
    /// <summary>
    /// Strings have no Specified flag, so presence depends only on null: null drops the element and
    /// any other value, even empty, writes it.
    /// </summary>
    [System.Xml.Serialization.XmlElementAttribute(DataType="string", Form=System.Xml.Schema.XmlSchemaForm.Qualified, IsNullable=false, ElementName="FilePath")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    public string __FilePath;
    /// <summary>
    /// Sets the flag directly instead of through the AKTIV property so the value stays at its
    /// default false while still being marked for output, and gives FilePath an empty value so the
    /// element is present from the start.
    /// </summary>
    public tFSMedienObjekt() {
      this.__AKTIVSpecified = true;
      this.FilePath = string.Empty;
    }
    /// <summary>
    /// Never returns null: the first read creates an empty tFSSerializedID and stores it in the
    /// field, so merely reading this property makes IDSER appear in the next serialized output.
    /// </summary>
    [System.Xml.Serialization.XmlIgnoreAttribute()]
    public GARTELIX.XML_PS.CYVEFENQueryList.tFSSerializedID IDSER {
      get {
        if ((this.__IDSER == null)) {
          this.__IDSER = new GARTELIX.XML_PS.CYVEFENQueryList.tFSSerializedID();
        }
        return this.__IDSER;
      }
      set {
        this.__IDSER = value;
      }
    }

    /// <summary>
    /// Assigning any value, including false, marks the element as present; nothing clears the flag
    /// again except writing __AKTIVSpecified directly.
    /// </summary>
    [System.Xml.Serialization.XmlIgnoreAttribute()]
    public bool AKTIV {
      get {
        return this.__AKTIV;
      }
      set {
        this.__AKTIV = value;
        this.__AKTIVSpecified = true;
      }
    }

    [System.Xml.Serialization.XmlIgnoreAttribute()]
    public byte[] Objekt {
      get {
        return this.__Objekt;
      }
      set {
        this.__Objekt = value;
      }
    }

    [System.Xml.Serialization.XmlIgnoreAttribute()]
    public string FilePath {
      get {
        return this.__FilePath;
      }
      set {
        this.__FilePath = value;
      }
    }

    /// <summary>
    /// Goes through the IDSER property, so a missing IDSER is created first and then completed by
    /// its own MakeSchemaCompliant; the other members need no work because the constructor already
    /// set them.
    /// </summary>
    public void MakeSchemaCompliant() {
      this.IDSER.MakeSchemaCompliant();
    }

    /// <summary>
    /// Handlers receive the visited node, the object that called it (the caller's parent argument)
    /// and a context that is passed down unchanged through the whole walk.
    /// </summary>
    public delegate void DepthFirstTraversalDelegate(tFSMedienObjekt obj, object parent, object context);
    /// <summary>
    /// Static, so one handler list serves every tFSMedienObjekt: a handler added once is called for
    /// every instance visited by any traversal until it is removed.
    /// </summary>
    public static event DepthFirstTraversalDelegate DepthFirstTraversalEvent;

    /// <summary>
    /// Pre-order: handlers see this object before its child, and the child then receives this
    /// object as its parent. If a handler throws, the walk stops and IDSER is not visited.
    /// </summary>
    public void DepthFirstTraversal(Object parent,Object context)
    {
      if(DepthFirstTraversalEvent != null) {
        DepthFirstTraversalEvent(this, parent, context);
      }
      // Reads the field rather than the IDSER property so the walk never creates an IDSER that was
      // not already there.
      if((this.__IDSER != null)) {
        this.__IDSER.DepthFirstTraversal(this,context);
      }
    }
  }

  /// <summary>
  /// ArrayList with typed wrappers for tFSMedienObjekt. The object overloads of ArrayList stay
  /// callable, so other kinds of items can still be stored through them.
  /// </summary>
  [System.Serializable()]
  [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
  public class tFSMedienObjektCollection : System.Collections.ArrayList {
    public tFSMedienObjektCollection() {
    }
    /// <summary>
    /// Returns the same instance it stored, so a caller can add and then fill in an object in one
    /// expression; null is accepted and stored like any other item.
    /// </summary>
    public GARTELIX.XML_PS.CYVEFENQueryList.tFSMedienObjekt Add(GARTELIX.XML_PS.CYVEFENQueryList.tFSMedienObjekt obj) {
      base.Add(obj);
      return obj;
    }
    /// <summary>
    /// Appends a new default tFSMedienObjekt, set up as its constructor leaves it, and returns it
    /// for the caller to fill.
    /// </summary>
    public GARTELIX.XML_PS.CYVEFENQueryList.tFSMedienObjekt Add() {
      return this.Add(new GARTELIX.XML_PS.CYVEFENQueryList.tFSMedienObjekt());
    }
    /// <summary>
    /// Valid indexes run from 0 to Count inclusive; Count appends at the end and anything outside
    /// that range makes ArrayList throw ArgumentOutOfRangeException.
    /// </summary>
    public void Insert(int index, GARTELIX.XML_PS.CYVEFENQueryList.tFSMedienObjekt obj) {
      base.Insert(index, obj);
    }
    /// <summary>
    /// Removes only the first item equal to obj; if none matches the list is left unchanged and no
    /// error is raised.
    /// </summary>
    public void Remove(GARTELIX.XML_PS.CYVEFENQueryList.tFSMedienObjekt obj) {
      base.Remove(obj);
    }
    /// <summary>
    /// Hides the untyped indexer and casts on read, so an item stored through an object overload
    /// that is not a tFSMedienObjekt makes the getter throw InvalidCastException; a stored null
    /// comes back as null.
    /// </summary>
    public new GARTELIX.XML_PS.CYVEFENQueryList.tFSMedienObjekt this[int index] {
      get {
        return ((GARTELIX.XML_PS.CYVEFENQueryList.tFSMedienObjekt)(base[index]));
      }
      set {
        base[index] = value;
      }
    }
  }

  /// <summary>
  /// Maps to the XML type tFSMultimediaText. It has no child objects, so it only carries a text
  /// value and two optional numbers.
  /// </summary>
  [System.Xml.Serialization.XmlTypeAttribute(TypeName="tFSMultimediaText")]
  [System.Serializable()]
  [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
  public class tFSMultimediaText {
    /// <summary>
    /// Set to an empty string by the constructor, so Text is written as an element unless a caller
    /// assigns null.
    /// </summary>
    [System.Xml.Serialization.XmlElementAttribute(DataType="string", Form=System.Xml.Schema.XmlSchemaForm.Qualified, IsNullable=false, ElementName="Text")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    public string __Text;
    /// <summary>
    /// Unlike AKTIV in the other types, this flag is not set by the constructor, so Audio is left
    /// out of the output until a value is assigned.
    /// </summary>
    [System.Xml.Serialization.XmlElementAttribute(DataType="long", Form=System.Xml.Schema.XmlSchemaForm.Qualified, IsNullable=false, ElementName="Audio")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    public long __Audio;
    /// <summary>
    /// Starts false. Example: a new instance serializes with only an empty Text element; after
    /// Audio = 5 the output also has an Audio element holding 5, and Video stays absent.
    /// </summary>
    [System.Xml.Serialization.XmlIgnoreAttribute()]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    public bool __AudioSpecified;
    /// <summary>
    /// Follows the same rule as Audio: written only once __VideoSpecified has been set by the
    /// setter, by the serializer or directly.
    /// </summary>
    [System.Xml.Serialization.XmlElementAttribute(DataType="long", Form=System.Xml.Schema.XmlSchemaForm.Qualified, IsNullable=false, ElementName="Video")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    public long __Video;
    [System.Xml.Serialization.XmlIgnoreAttribute()]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    public bool __VideoSpecified;
    /// <summary>
    /// Only Text gets a value here; Audio and Video stay 0 and are not marked for output.
    /// </summary>
    public tFSMultimediaText() {
      this.Text = string.Empty;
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
    /// Setting any value, including 0, marks Audio as present, so a written 0 and an absent Audio
    /// stay distinct.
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

    /// <summary>
    /// Nothing to do: the class holds no child object that could be missing, and its required Text
    /// is already set by the constructor.
    /// </summary>
    public void MakeSchemaCompliant() {
    }

    public delegate void DepthFirstTraversalDelegate(tFSMultimediaText obj, object parent, object context);
    public static event DepthFirstTraversalDelegate DepthFirstTraversalEvent;

    /// <summary>
    /// A leaf in the traversal: the handlers are called for this object and nothing further is
    /// visited.
    /// </summary>
    public void DepthFirstTraversal(Object parent,Object context)
    {
      if(DepthFirstTraversalEvent != null) {
        DepthFirstTraversalEvent(this, parent, context);
      }
    }
  }

  /// <summary>
  /// Typed ArrayList for tFSMultimediaText with the same Add, Insert, Remove and indexer rules as
  /// tFSMedienObjektCollection.
  /// </summary>
  [System.Serializable()]
  [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
  public class tFSMultimediaTextCollection : System.Collections.ArrayList {
    public tFSMultimediaTextCollection() {
    }
    public GARTELIX.XML_PS.CYVEFENQueryList.tFSMultimediaText Add(GARTELIX.XML_PS.CYVEFENQueryList.tFSMultimediaText obj) {
      base.Add(obj);
      return obj;
    }
    public GARTELIX.XML_PS.CYVEFENQueryList.tFSMultimediaText Add() {
      return this.Add(new GARTELIX.XML_PS.CYVEFENQueryList.tFSMultimediaText());
    }
    public void Insert(int index, GARTELIX.XML_PS.CYVEFENQueryList.tFSMultimediaText obj) {
      base.Insert(index, obj);
    }
    public void Remove(GARTELIX.XML_PS.CYVEFENQueryList.tFSMultimediaText obj) {
      base.Remove(obj);
    }
    public new GARTELIX.XML_PS.CYVEFENQueryList.tFSMultimediaText this[int index] {
      get {
        return ((GARTELIX.XML_PS.CYVEFENQueryList.tFSMultimediaText)(base[index]));
      }
      set {
        base[index] = value;
      }
    }
  }

  /// <summary>
  /// Maps to the XML type tFSPMKlasse. Every numeric and boolean element is marked present from
  /// construction, so even a new instance writes them all, as zeros and false.
  /// </summary>
  [System.Xml.Serialization.XmlTypeAttribute(TypeName="tFSPMKlasse")]
  [System.Serializable()]
  [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
  public class tFSPMKlasse {
    /// <summary>
    /// Typed long, so negative values are allowed and written as they are.
    /// </summary>
    [System.Xml.Serialization.XmlElementAttribute(DataType="long", Form=System.Xml.Schema.XmlSchemaForm.Qualified, IsNullable=false, ElementName="KLASSENID")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    public long __KLASSENID;
    [System.Xml.Serialization.XmlIgnoreAttribute()]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    public bool __KLASSENIDSpecified;
    [System.Xml.Serialization.XmlElementAttribute(DataType="boolean", Form=System.Xml.Schema.XmlSchemaForm.Qualified, IsNullable=false, ElementName="AKTIV")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    public bool __AKTIV;
    [System.Xml.Serialization.XmlIgnoreAttribute()]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    public bool __AKTIVSpecified;
    /// <summary>
    /// This and the AnzMittel, AnzSchwer and Limit counts are ulong, so they cannot be negative and
    /// can go up to 18446744073709551615.
    /// </summary>
    [System.Xml.Serialization.XmlElementAttribute(DataType="unsignedLong", Form=System.Xml.Schema.XmlSchemaForm.Qualified, IsNullable=false, ElementName="AnzLeicht")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    public ulong __AnzLeicht;
    [System.Xml.Serialization.XmlIgnoreAttribute()]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    public bool __AnzLeichtSpecified;
    [System.Xml.Serialization.XmlElementAttribute(DataType="unsignedLong", Form=System.Xml.Schema.XmlSchemaForm.Qualified, IsNullable=false, ElementName="AnzMittel")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    public ulong __AnzMittel;
    [System.Xml.Serialization.XmlIgnoreAttribute()]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    public bool __AnzMittelSpecified;
    [System.Xml.Serialization.XmlElementAttribute(DataType="unsignedLong", Form=System.Xml.Schema.XmlSchemaForm.Qualified, IsNullable=false, ElementName="AnzSchwer")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    public ulong __AnzSchwer;
    [System.Xml.Serialization.XmlIgnoreAttribute()]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    public bool __AnzSchwerSpecified;
    /// <summary>
    /// Like the three counts above, its flag is set in the constructor, so it is written as 0
    /// unless a value is assigned.
    /// </summary>
    [System.Xml.Serialization.XmlElementAttribute(DataType="unsignedLong", Form=System.Xml.Schema.XmlSchemaForm.Qualified, IsNullable=false, ElementName="Limit")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    public ulong __Limit;
    [System.Xml.Serialization.XmlIgnoreAttribute()]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    public bool __LimitSpecified;
    /// <summary>
    /// Null until assigned or until the ThemaGruppen property is read; while null no ThemaGruppen
    /// element is written and the traversal skips it.
    /// </summary>
    [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Qualified, IsNullable=false, ElementName="ThemaGruppen", Type=typeof(ThemaGruppen))]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    public ThemaGruppen __ThemaGruppen;
    /// <summary>
    /// Turns on all six Specified flags without touching the values, so every one of these elements
    /// is written with its default.
    /// </summary>
    public tFSPMKlasse() {
      this.__KLASSENIDSpecified = true;
      this.__AKTIVSpecified = true;
      this.__AnzLeichtSpecified = true;
      this.__AnzMittelSpecified = true;
      this.__AnzSchwerSpecified = true;
      this.__LimitSpecified = true;
    }
    [System.Xml.Serialization.XmlIgnoreAttribute()]
    public long KLASSENID {
      get {
        return this.__KLASSENID;
      }
      set {
        this.__KLASSENID = value;
        this.__KLASSENIDSpecified = true;
      }
    }

    [System.Xml.Serialization.XmlIgnoreAttribute()]
    public bool AKTIV {
      get {
        return this.__AKTIV;
      }
      set {
        this.__AKTIV = value;
        this.__AKTIVSpecified = true;
      }
    }

    [System.Xml.Serialization.XmlIgnoreAttribute()]
    public ulong AnzLeicht {
      get {
        return this.__AnzLeicht;
      }
      set {
        this.__AnzLeicht = value;
        this.__AnzLeichtSpecified = true;
      }
    }

    [System.Xml.Serialization.XmlIgnoreAttribute()]
    public ulong AnzMittel {
      get {
        return this.__AnzMittel;
      }
      set {
        this.__AnzMittel = value;
        this.__AnzMittelSpecified = true;
      }
    }

    [System.Xml.Serialization.XmlIgnoreAttribute()]
    public ulong AnzSchwer {
      get {
        return this.__AnzSchwer;
      }
      set {
        this.__AnzSchwer = value;
        this.__AnzSchwerSpecified = true;
      }
    }

    [System.Xml.Serialization.XmlIgnoreAttribute()]
    public ulong Limit {
      get {
        return this.__Limit;
      }
      set {
        this.__Limit = value;
        this.__LimitSpecified = true;
      }
    }

    /// <summary>
    /// Creates and stores an empty ThemaGruppen on first read, so reading this property also adds
    /// the element to the output.
    /// </summary>
    [System.Xml.Serialization.XmlIgnoreAttribute()]
    public ThemaGruppen ThemaGruppen {
      get {
        if ((this.__ThemaGruppen == null)) {
          this.__ThemaGruppen = new ThemaGruppen();
        }
        return this.__ThemaGruppen;
      }
      set {
        this.__ThemaGruppen = value;
      }
    }

    /// <summary>
    /// Uses the property, so a missing ThemaGruppen is created before its own MakeSchemaCompliant
    /// is called.
    /// </summary>
    public void MakeSchemaCompliant() {
      this.ThemaGruppen.MakeSchemaCompliant();
    }

    public delegate void DepthFirstTraversalDelegate(tFSPMKlasse obj, object parent, object context);
    public static event DepthFirstTraversalDelegate DepthFirstTraversalEvent;

    /// <summary>
    /// Calls the handlers for this object first, then passes this object as parent to ThemaGruppen
    /// if the field is already set.
    /// </summary>
    public void DepthFirstTraversal(Object parent,Object context)
    {
      if(DepthFirstTraversalEvent != null) {
        DepthFirstTraversalEvent(this, parent, context);
      }
      if((this.__ThemaGruppen != null)) {
        this.__ThemaGruppen.DepthFirstTraversal(this,context);
      }
    }
  }

  /// <summary>
  /// Typed ArrayList for tFSPMKlasse with the same Add, Insert, Remove and indexer rules as the
  /// other collections here.
  /// </summary>
  [System.Serializable()]
  [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
  public class tFSPMKlasseCollection : System.Collections.ArrayList {
    public tFSPMKlasseCollection() {
    }
    public GARTELIX.XML_PS.CYVEFENQueryList.tFSPMKlasse Add(GARTELIX.XML_PS.CYVEFENQueryList.tFSPMKlasse obj) {
      base.Add(obj);
      return obj;
    }
    public GARTELIX.XML_PS.CYVEFENQueryList.tFSPMKlasse Add() {
      return this.Add(new GARTELIX.XML_PS.CYVEFENQueryList.tFSPMKlasse());
    }
    public void Insert(int index, GARTELIX.XML_PS.CYVEFENQueryList.tFSPMKlasse obj) {
      base.Insert(index, obj);
    }
    public void Remove(GARTELIX.XML_PS.CYVEFENQueryList.tFSPMKlasse obj) {
      base.Remove(obj);
    }
    public new GARTELIX.XML_PS.CYVEFENQueryList.tFSPMKlasse this[int index] {
      get {
        return ((GARTELIX.XML_PS.CYVEFENQueryList.tFSPMKlasse)(base[index]));
      }
      set {
        base[index] = value;
      }
    }
  }

  /// <summary>
  /// Maps to the XML type tFSPruefungsmodell, the only class here with three child objects: IDSER,
  /// Gueltig and PMKlassen. Some numbers are marked present from construction and others only after
  /// assignment, so which elements a new instance writes depends on the member.
  /// </summary>
  [System.Xml.Serialization.XmlTypeAttribute(TypeName="tFSPruefungsmodell")]
  [System.Serializable()]
  [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
  public class tFSPruefungsmodell {
    [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Qualified, IsNullable=false, ElementName="IDSER", Type=typeof(tFSSerializedID))]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    public tFSSerializedID __IDSER;
    [System.Xml.Serialization.XmlElementAttribute(DataType="boolean", Form=System.Xml.Schema.XmlSchemaForm.Qualified, IsNullable=false, ElementName="AKTIV")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    public bool __AKTIV;
    [System.Xml.Serialization.XmlIgnoreAttribute()]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    public bool __AKTIVSpecified;
    /// <summary>
    /// Set to an empty string by the constructor, as is Bezeichnung, so both are written even when
    /// nothing has been assigned.
    /// </summary>
    [System.Xml.Serialization.XmlElementAttribute(DataType="string", Form=System.Xml.Schema.XmlSchemaForm.Qualified, IsNullable=false, ElementName="Kurzzeichen")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    public string __Kurzzeichen;
    [System.Xml.Serialization.XmlElementAttribute(DataType="string", Form=System.Xml.Schema.XmlSchemaForm.Qualified, IsNullable=false, ElementName="Bezeichnung")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    public string __Bezeichnung;
    [System.Xml.Serialization.XmlElementAttribute(DataType="unsignedLong", Form=System.Xml.Schema.XmlSchemaForm.Qualified, IsNullable=false, ElementName="Gesamtzeit")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    public ulong __Gesamtzeit;
    [System.Xml.Serialization.XmlIgnoreAttribute()]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    public bool __GesamtzeitSpecified;
    [System.Xml.Serialization.XmlElementAttribute(DataType="unsignedLong", Form=System.Xml.Schema.XmlSchemaForm.Qualified, IsNullable=false, ElementName="MinBildFragen")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    public ulong __MinBildFragen;
    [System.Xml.Serialization.XmlIgnoreAttribute()]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    public bool __MinBildFragenSpecified;
    [System.Xml.Serialization.XmlElementAttribute(DataType="unsignedLong", Form=System.Xml.Schema.XmlSchemaForm.Qualified, IsNullable=false, ElementName="MaxBildFragen")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    public ulong __MaxBildFragen;
    [System.Xml.Serialization.XmlIgnoreAttribute()]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    public bool __MaxBildFragenSpecified;
    /// <summary>
    /// Not set by the constructor, so it stays null and is left out of the output until a string is
    /// assigned.
    /// </summary>
    [System.Xml.Serialization.XmlElementAttribute(DataType="string", Form=System.Xml.Schema.XmlSchemaForm.Qualified, IsNullable=false, ElementName="PV_KlassenText")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    public string __PV_KlassenText;
    /// <summary>
    /// Its flag, like those of both PV_UBVERW values, is not set by the constructor, so these three
    /// numbers are written only after a value is assigned or read from XML.
    /// </summary>
    [System.Xml.Serialization.XmlElementAttribute(DataType="unsignedLong", Form=System.Xml.Schema.XmlSchemaForm.Qualified, IsNullable=false, ElementName="PV_Programm_Code")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    public ulong __PV_Programm_Code;
    [System.Xml.Serialization.XmlIgnoreAttribute()]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    public bool __PV_Programm_CodeSpecified;
    [System.Xml.Serialization.XmlElementAttribute(DataType="unsignedLong", Form=System.Xml.Schema.XmlSchemaForm.Qualified, IsNullable=false, ElementName="PV_UBVERW_Klassen")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    public ulong __PV_UBVERW_Klassen;
    [System.Xml.Serialization.XmlIgnoreAttribute()]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    public bool __PV_UBVERW_KlassenSpecified;
    [System.Xml.Serialization.XmlElementAttribute(DataType="unsignedLong", Form=System.Xml.Schema.XmlSchemaForm.Qualified, IsNullable=false, ElementName="PV_UBVERW_Besitzt")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    public ulong __PV_UBVERW_Besitzt;
    [System.Xml.Serialization.XmlIgnoreAttribute()]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    public bool __PV_UBVERW_BesitztSpecified;
    /// <summary>
    /// Lazily created by the Gueltig property; while the field is null no Gueltig element is
    /// written and the traversal skips it.
    /// </summary>
    [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Qualified, IsNullable=false, ElementName="Gueltig", Type=typeof(tFSGueltig))]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    public tFSGueltig __Gueltig;
    /// <summary>
    /// Same lazy rule as Gueltig: a null field means no PMKlassen element and no traversal into it.
    /// </summary>
    [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Qualified, IsNullable=false, ElementName="PMKlassen", Type=typeof(PMKlassen))]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    public PMKlassen __PMKlassen;
    /// <summary>
    /// Marks AKTIV, Gesamtzeit, MinBildFragen and MaxBildFragen as present with their defaults and
    /// gives both strings empty values; everything else starts absent or null.
    /// </summary>
    public tFSPruefungsmodell() {
      this.__AKTIVSpecified = true;
      this.Kurzzeichen = string.Empty;
      this.Bezeichnung = string.Empty;
      this.__GesamtzeitSpecified = true;
      this.__MinBildFragenSpecified = true;
      this.__MaxBildFragenSpecified = true;
    }
    /// <summary>
    /// First read creates and stores an empty tFSSerializedID, so the property never returns null
    /// but does change what is serialized.
    /// </summary>
    [System.Xml.Serialization.XmlIgnoreAttribute()]
    public GARTELIX.XML_PS.CYVEFENQueryList.tFSSerializedID IDSER {
      get {
        if ((this.__IDSER == null)) {
          this.__IDSER = new GARTELIX.XML_PS.CYVEFENQueryList.tFSSerializedID();
        }
        return this.__IDSER;
      }
      set {
        this.__IDSER = value;
      }
    }

    [System.Xml.Serialization.XmlIgnoreAttribute()]
    public bool AKTIV {
      get {
        return this.__AKTIV;
      }
      set {
        this.__AKTIV = value;
        this.__AKTIVSpecified = true;
      }
    }

    [System.Xml.Serialization.XmlIgnoreAttribute()]
    public string Kurzzeichen {
      get {
        return this.__Kurzzeichen;
      }
      set {
        this.__Kurzzeichen = value;
      }
    }

    [System.Xml.Serialization.XmlIgnoreAttribute()]
    public string Bezeichnung {
      get {
        return this.__Bezeichnung;
      }
      set {
        this.__Bezeichnung = value;
      }
    }

    /// <summary>
    /// The setter marks the element present even for 0; as the constructor already set the flag,
    /// the assignment only changes the value.
    /// </summary>
    [System.Xml.Serialization.XmlIgnoreAttribute()]
    public ulong Gesamtzeit {
      get {
        return this.__Gesamtzeit;
      }
      set {
        this.__Gesamtzeit = value;
        this.__GesamtzeitSpecified = true;
      }
    }

    [System.Xml.Serialization.XmlIgnoreAttribute()]
    public ulong MinBildFragen {
      get {
        return this.__MinBildFragen;
      }
      set {
        this.__MinBildFragen = value;
        this.__MinBildFragenSpecified = true;
      }
    }

    [System.Xml.Serialization.XmlIgnoreAttribute()]
    public ulong MaxBildFragen {
      get {
        return this.__MaxBildFragen;
      }
      set {
        this.__MaxBildFragen = value;
        this.__MaxBildFragenSpecified = true;
      }
    }

    [System.Xml.Serialization.XmlIgnoreAttribute()]
    public string PV_KlassenText {
      get {
        return this.__PV_KlassenText;
      }
      set {
        this.__PV_KlassenText = value;
      }
    }

    /// <summary>
    /// Assigning a value, including 0, is the only way through the property to make this element
    /// appear, as the constructor leaves its flag false.
    /// </summary>
    [System.Xml.Serialization.XmlIgnoreAttribute()]
    public ulong PV_Programm_Code {
      get {
        return this.__PV_Programm_Code;
      }
      set {
        this.__PV_Programm_Code = value;
        this.__PV_Programm_CodeSpecified = true;
      }
    }

    [System.Xml.Serialization.XmlIgnoreAttribute()]
    public ulong PV_UBVERW_Klassen {
      get {
        return this.__PV_UBVERW_Klassen;
      }
      set {
        this.__PV_UBVERW_Klassen = value;
        this.__PV_UBVERW_KlassenSpecified = true;
      }
    }

    [System.Xml.Serialization.XmlIgnoreAttribute()]
    public ulong PV_UBVERW_Besitzt {
      get {
        return this.__PV_UBVERW_Besitzt;
      }
      set {
        this.__PV_UBVERW_Besitzt = value;
        this.__PV_UBVERW_BesitztSpecified = true;
      }
    }

    /// <summary>
    /// Creates and stores an empty tFSGueltig on first read, so it never returns null.
    /// </summary>
    [System.Xml.Serialization.XmlIgnoreAttribute()]
    public GARTELIX.XML_PS.CYVEFENQueryList.tFSGueltig Gueltig {
      get {
        if ((this.__Gueltig == null)) {
          this.__Gueltig = new GARTELIX.XML_PS.CYVEFENQueryList.tFSGueltig();
        }
        return this.__Gueltig;
      }
      set {
        this.__Gueltig = value;
      }
    }

    [System.Xml.Serialization.XmlIgnoreAttribute()]
    public GARTELIX.XML_PS.CYVEFENQueryList.PMKlassen PMKlassen {
      get {
        if ((this.__PMKlassen == null)) {
          this.__PMKlassen = new GARTELIX.XML_PS.CYVEFENQueryList.PMKlassen();
        }
        return this.__PMKlassen;
      }
      set {
        this.__PMKlassen = value;
      }
    }

    /// <summary>
    /// Reads each child through its property, so all three are created if missing and then
    /// completed in the order IDSER, Gueltig, PMKlassen. After this call the traversal will visit
    /// all three.
    /// </summary>
    public void MakeSchemaCompliant() {
      this.IDSER.MakeSchemaCompliant();
      this.Gueltig.MakeSchemaCompliant();
      this.PMKlassen.MakeSchemaCompliant();
    }

    /// <summary>
    /// Own delegate type for this class, so handlers get a typed tFSPruefungsmodell instead of an
    /// object.
    /// </summary>
    public delegate void DepthFirstTraversalDelegate(tFSPruefungsmodell obj, object parent, object context);
    public static event DepthFirstTraversalDelegate DepthFirstTraversalEvent;

    /// <summary>
    /// Pre-order walk: handlers first, then IDSER, Gueltig and PMKlassen, each getting this object
    /// as parent. Example: with only PMKlassen set, the handlers run for this object and then
    /// PMKlassen.DepthFirstTraversal(this, context) runs; IDSER and Gueltig are skipped and not
    /// created.
    /// </summary>
    public void DepthFirstTraversal(Object parent,Object context)
    {
      if(DepthFirstTraversalEvent != null) {
        DepthFirstTraversalEvent(this, parent, context);
      }
      if((this.__IDSER != null)) {
        this.__IDSER.DepthFirstTraversal(this,context);
      }
      if((this.__Gueltig != null)) {
        this.__Gueltig.DepthFirstTraversal(this,context);
      }
      if((this.__PMKlassen != null)) {
        this.__PMKlassen.DepthFirstTraversal(this,context);
      }
    }
  }

  /// <summary>
  /// Typed ArrayList for tFSPruefungsmodell with the same Add, Insert, Remove and indexer rules as
  /// the other collections in this namespace.
  /// </summary>
  [System.Serializable()]
  [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
  public class tFSPruefungsmodellCollection : System.Collections.ArrayList {
    public tFSPruefungsmodellCollection() {
    }
    public GARTELIX.XML_PS.CYVEFENQueryList.tFSPruefungsmodell Add(GARTELIX.XML_PS.CYVEFENQueryList.tFSPruefungsmodell obj) {
      base.Add(obj);
      return obj;
    }
    public GARTELIX.XML_PS.CYVEFENQueryList.tFSPruefungsmodell Add() {
      return this.Add(new GARTELIX.XML_PS.CYVEFENQueryList.tFSPruefungsmodell());
    }
    public void Insert(int index, GARTELIX.XML_PS.CYVEFENQueryList.tFSPruefungsmodell obj) {
      base.Insert(index, obj);
    }
    public void Remove(GARTELIX.XML_PS.CYVEFENQueryList.tFSPruefungsmodell obj) {
      base.Remove(obj);
    }
    /// <summary>
    /// The getter casts, so an item of another type stored through the object overloads throws
    /// InvalidCastException when read here; the setter accepts any tFSPruefungsmodell or null.
    /// </summary>
    public new GARTELIX.XML_PS.CYVEFENQueryList.tFSPruefungsmodell this[int index] {
      get {
        return ((GARTELIX.XML_PS.CYVEFENQueryList.tFSPruefungsmodell)(base[index]));
      }
      set {
        base[index] = value;
      }
    }
  }
}
