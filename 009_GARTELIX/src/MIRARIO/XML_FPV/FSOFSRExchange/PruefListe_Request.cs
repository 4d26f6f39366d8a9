/*
 * Holds a PruefListe_Request element for XmlSerializer, with attributes for identity, date, time,
 * number, kind, address and StandortId, plus repeated AntragPruefung children and an optional
 * SystemInfo child. Underscored public fields carry the XML mapping, while the plain-named
 * properties are what code uses; the Datum, Uhrzeit and Art setters also raise the Specified flags
 * that decide whether those attributes are written. The constructor fills in the current local
 * date and time and empty strings, so a new request serializes with them. The collection and
 * SystemInfo are created lazily by their getters, and DepthFirstTraversal visits this node, then
 * each AntragPruefung in list order, then SystemInfo.
 */
namespace MIRARIO.XML_FPV.FSOFSRExchange
{
  using System;
  using System.Xml.Serialization;
  using System.ComponentModel;
  

  [Serializable()]
  [System.Xml.Serialization.XmlRootAttribute(ElementName = "PruefListe_Request", Namespace="", IsNullable=false)]
  public class PruefListe_Request {
      /// <summary>
      /// Left null by the constructor, so no Id attribute is emitted until one is assigned.
      /// </summary>
      [System.ComponentModel.EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
      [System.Xml.Serialization.XmlAttributeAttribute(AttributeName="Id", Form=System.Xml.Schema.XmlSchemaForm.Unqualified, DataType="string", Namespace="")]
      public string __Id;
      
      /// <summary>
      /// Only the date part reaches the XML because of DataType=date; the time of day is sent in
      /// the separate Uhrzeit attribute.
      /// </summary>
      [System.ComponentModel.EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
      [System.Xml.Serialization.XmlAttributeAttribute(AttributeName="Datum", Form=System.Xml.Schema.XmlSchemaForm.Unqualified, DataType="date", Namespace="")]
      public System.DateTime __Datum;
      
      /// <summary>
      /// Matched to __Datum by XmlSerializer through its name: false suppresses the Datum attribute
      /// on write, and reading a document that has the attribute sets it true.
      /// </summary>
      [System.ComponentModel.EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
      [System.Xml.Serialization.XmlIgnoreAttribute()]
      public bool __DatumSpecified;
      
      /// <summary>
      /// DataType=time serializes just the time of day, ignoring the date held in this DateTime.
      /// </summary>
      [System.ComponentModel.EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
      [System.Xml.Serialization.XmlAttributeAttribute(AttributeName="Uhrzeit", Form=System.Xml.Schema.XmlSchemaForm.Unqualified, DataType="time", Namespace="")]
      public System.DateTime __Uhrzeit;
      
      [System.ComponentModel.EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
      [System.Xml.Serialization.XmlIgnoreAttribute()]
      public bool __UhrzeitSpecified;
      
      /// <summary>
      /// The schema says integer, but the value is kept as a string, so whatever text is assigned
      /// is written unchanged; the default is empty rather than null.
      /// </summary>
      [System.ComponentModel.EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
      [System.Xml.Serialization.XmlAttributeAttribute(AttributeName="Nr", Form=System.Xml.Schema.XmlSchemaForm.Unqualified, DataType="integer", Namespace="")]
      public string __Nr;
      
      [System.ComponentModel.EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
      [System.Xml.Serialization.XmlAttributeAttribute(AttributeName="Art", Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Namespace="")]
      public PruefArt __Art;
      
      /// <summary>
      /// Raised by the constructor without assigning __Art, so the Art attribute is written with
      /// the default PruefArt value unless a caller clears this flag.
      /// </summary>
      [System.ComponentModel.EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
      [System.Xml.Serialization.XmlIgnoreAttribute()]
      public bool __ArtSpecified;
      
      [System.ComponentModel.EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
      [System.Xml.Serialization.XmlAttributeAttribute(AttributeName="Plz", Form=System.Xml.Schema.XmlSchemaForm.Unqualified, DataType="integer", Namespace="")]
      public string __Plz;
      
      [System.ComponentModel.EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
      [System.Xml.Serialization.XmlAttributeAttribute(AttributeName="Strasse", Form=System.Xml.Schema.XmlSchemaForm.Unqualified, DataType="string", Namespace="")]
      public string __Strasse;
      
      [System.ComponentModel.EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
      [System.Xml.Serialization.XmlAttributeAttribute(AttributeName="Ort", Form=System.Xml.Schema.XmlSchemaForm.Unqualified, DataType="string", Namespace="")]
      public string __Ort;
      
      /// <summary>
      /// Also integer in the schema and held as text; initialised to empty, so StandortId is always
      /// present on a new request as an empty attribute until set.
      /// </summary>
      [System.ComponentModel.EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
      [System.Xml.Serialization.XmlAttributeAttribute(AttributeName="StandortId", Form=System.Xml.Schema.XmlSchemaForm.Unqualified, DataType="integer", Namespace="")]
      public string __StandortId;
      
      /// <summary>
      /// XmlElement on a collection member makes XmlSerializer write each entry as its own
      /// AntragPruefung element straight under the root, without a wrapping element; a null or
      /// empty collection writes none.
      /// </summary>
      [System.ComponentModel.EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
      [System.Xml.Serialization.XmlElementAttribute(Type=typeof(AntragPruefung), ElementName="AntragPruefung", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified, Namespace="")]
      public AntragPruefungCollection __AntragPruefungCollection;
      
      [System.ComponentModel.EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
      [System.Xml.Serialization.XmlElementAttribute(Type=typeof(SystemInfo), ElementName="SystemInfo", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified, Namespace="")]
      public SystemInfo __SystemInfo;
      
      /// <summary>
      /// Goes through the Datum and Uhrzeit setters so their flags become true; since XmlSerializer
      /// calls this constructor before filling in a document, attributes absent from the input keep
      /// these defaults.
      /// </summary>
      public PruefListe_Request() {
          this.Datum = System.DateTime.Now;
          this.Uhrzeit = System.DateTime.Now;
          this.Nr = string.Empty;
          this.__ArtSpecified = true;
          this.Plz = string.Empty;
          this.Strasse = string.Empty;
          this.Ort = string.Empty;
          this.StandortId = string.Empty;
      }
      
      [System.Xml.Serialization.XmlIgnoreAttribute()]
      public string Id {
          get {
              return this.__Id;
          }
          set {
              this.__Id = value;
          }
      }
      
      [System.Xml.Serialization.XmlIgnoreAttribute()]
      public System.DateTime Datum {
          get {
              return this.__Datum;
          }
          set {
              this.__Datum = value;
              this.__DatumSpecified = true;
          }
      }
      
      /// <summary>
      /// The getter converts __Datum to UTC, treating an Unspecified Kind as local; the setter
      /// converts to local, treating Unspecified as UTC, so in a UTC+2 zone setting 08:00 UTC
      /// stores 10:00 local.
      /// </summary>
      [System.Xml.Serialization.XmlIgnoreAttribute()]
      public System.DateTime DatumUtc {
          get {
              return this.__Datum.ToUniversalTime();
          }
          set {
              this.__Datum = value.ToLocalTime();
              this.__DatumSpecified = true;
          }
      }
      
      [System.Xml.Serialization.XmlIgnoreAttribute()]
      public System.DateTime Uhrzeit {
          get {
              return this.__Uhrzeit;
          }
          set {
              this.__Uhrzeit = value;
              this.__UhrzeitSpecified = true;
          }
      }
      
      /// <summary>
      /// Mirrors DatumUtc for __Uhrzeit; a shift past midnight alters only the date part, which the
      /// time attribute does not serialize.
      /// </summary>
      [System.Xml.Serialization.XmlIgnoreAttribute()]
      public System.DateTime UhrzeitUtc {
          get {
              return this.__Uhrzeit.ToUniversalTime();
          }
          set {
              this.__Uhrzeit = value.ToLocalTime();
              this.__UhrzeitSpecified = true;
          }
      }
      
      [System.Xml.Serialization.XmlIgnoreAttribute()]
      public string Nr {
          get {
              return this.__Nr;
          }
          set {
              this.__Nr = value;
          }
      }
      
      [System.Xml.Serialization.XmlIgnoreAttribute()]
      public PruefArt Art {
          get {
              return this.__Art;
          }
          set {
              this.__Art = value;
              this.__ArtSpecified = true;
          }
      }
      
      [System.Xml.Serialization.XmlIgnoreAttribute()]
      public string Plz {
          get {
              return this.__Plz;
          }
          set {
              this.__Plz = value;
          }
      }
      
      [System.Xml.Serialization.XmlIgnoreAttribute()]
      public string Strasse {
          get {
              return this.__Strasse;
          }
          set {
              this.__Strasse = value;
          }
      }
      
      [System.Xml.Serialization.XmlIgnoreAttribute()]
      public string Ort {
          get {
              return this.__Ort;
          }
          set {
              this.__Ort = value;
          }
      }
      
      [System.Xml.Serialization.XmlIgnoreAttribute()]
      public string StandortId {
          get {
              return this.__StandortId;
          }
          set {
              this.__StandortId = value;
          }
      }
      
      /// <summary>
      /// The getter never returns null: the first read allocates an empty AntragPruefungCollection,
      /// which then serializes as zero elements.
      /// </summary>
      [System.Xml.Serialization.XmlIgnoreAttribute()]
      public AntragPruefungCollection AntragPruefungCollection {
          get {
              if ((this.__AntragPruefungCollection == null)) {
                  this.__AntragPruefungCollection = new AntragPruefungCollection();
              }
              return this.__AntragPruefungCollection;
          }
          set {
              this.__AntragPruefungCollection = value;
          }
      }
      
      /// <summary>
      /// Like the collection getter, reading this attaches a new SystemInfo, which makes the
      /// SystemInfo element appear in the output from then on.
      /// </summary>
      [System.Xml.Serialization.XmlIgnoreAttribute()]
      public SystemInfo SystemInfo {
          get {
              if ((this.__SystemInfo == null)) {
                  this.__SystemInfo = new SystemInfo();
              }
              return this.__SystemInfo;
          }
          set {
              this.__SystemInfo = value;
          }
      }
      public void MakeSchemaCompliant() {
      }
      /// <summary>
      /// One static handler list serves all PruefListe_Request instances; handlers receive the
      /// node, its parent and the context passed to DepthFirstTraversal.
      /// </summary>
      public static event DepthFirstTraversalDelegate DepthFirstTraversalEvent;
      /// <summary>
      /// The event for this node fires first, then each AntragPruefung is visited in collection
      /// order with this request as parent, then SystemInfo. Fields are read directly, so no empty
      /// collection or SystemInfo is created during the walk.
      /// </summary>
      public void DepthFirstTraversal(object parent, object context) {
          if ((PruefListe_Request.DepthFirstTraversalEvent != null)) {
              PruefListe_Request.DepthFirstTraversalEvent(this, parent, context);
          }
          if ((this.__AntragPruefungCollection != null)) {
              foreach (AntragPruefung antragPruefung in this.__AntragPruefungCollection) {
                  antragPruefung.DepthFirstTraversal(this, context);
              }
          }
          if ((this.__SystemInfo != null)) {
              this.__SystemInfo.DepthFirstTraversal(this, context);
          }
      }
  }
}
