/*
 * Holds the data of a PruefListe_Delete_Response element for XmlSerializer: each public
 * double-underscore field maps to one attribute, or to the SystemInfo child, and the property of
 * the same name without underscores is what code reads and sets. For Datum, Uhrzeit, Art and
 * StatusCode, the setter also raises a bool partner named with Specified, and XmlSerializer writes
 * that attribute only while the flag is true. The constructor stamps the current local date and
 * time and fills several text fields, so a fresh response already serializes with those
 * attributes. DepthFirstTraversal reports this node to a static event and then walks into
 * SystemInfo if one is attached.
 */
namespace MIRARIO.XML_FPV.FSOFSRExchange
{
  using System;
  using System.Xml.Serialization;
  using System.ComponentModel;
  

  [Serializable()]
  [System.Xml.Serialization.XmlRootAttribute(ElementName = "PruefListe_Delete_Response", Namespace="", IsNullable=false)]
  public class PruefListe_Delete_Response {
      /// <summary>
      /// The constructor leaves this null, and XmlSerializer skips an attribute whose string is
      /// null, so Id is absent from the XML until a value is assigned.
      /// </summary>
      [System.ComponentModel.EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
      [System.Xml.Serialization.XmlAttributeAttribute(AttributeName="Id", Form=System.Xml.Schema.XmlSchemaForm.Unqualified, DataType="string", Namespace="")]
      public string __Id;
      
      /// <summary>
      /// DataType=date writes only the calendar day of this DateTime, so any time-of-day part is
      /// dropped on write; the time travels separately in __Uhrzeit.
      /// </summary>
      [System.ComponentModel.EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
      [System.Xml.Serialization.XmlAttributeAttribute(AttributeName="Datum", Form=System.Xml.Schema.XmlSchemaForm.Unqualified, DataType="date", Namespace="")]
      public System.DateTime __Datum;
      
      /// <summary>
      /// XmlSerializer pairs this flag with __Datum by name: while it is false the Datum attribute
      /// is not written, and on read it is set true when the attribute is present.
      /// </summary>
      [System.ComponentModel.EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
      [System.Xml.Serialization.XmlIgnoreAttribute()]
      public bool __DatumSpecified;
      
      /// <summary>
      /// DataType=time writes only the time of day from this DateTime; its date part is not carried
      /// by this attribute.
      /// </summary>
      [System.ComponentModel.EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
      [System.Xml.Serialization.XmlAttributeAttribute(AttributeName="Uhrzeit", Form=System.Xml.Schema.XmlSchemaForm.Unqualified, DataType="time", Namespace="")]
      public System.DateTime __Uhrzeit;
      
      [System.ComponentModel.EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
      [System.Xml.Serialization.XmlIgnoreAttribute()]
      public bool __UhrzeitSpecified;
      
      /// <summary>
      /// Typed as string although the schema type is integer, so the text is kept as given and this
      /// class checks no numeric range; the constructor's empty string makes Nr go out as an empty
      /// attribute.
      /// </summary>
      [System.ComponentModel.EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
      [System.Xml.Serialization.XmlAttributeAttribute(AttributeName="Nr", Form=System.Xml.Schema.XmlSchemaForm.Unqualified, DataType="integer", Namespace="")]
      public string __Nr;
      
      [System.ComponentModel.EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
      [System.Xml.Serialization.XmlAttributeAttribute(AttributeName="Art", Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Namespace="")]
      public PruefArt __Art;
      
      /// <summary>
      /// The constructor sets this true without assigning Art, so the attribute is written even
      /// when nobody set a kind, carrying the default PruefArt value.
      /// </summary>
      [System.ComponentModel.EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
      [System.Xml.Serialization.XmlIgnoreAttribute()]
      public bool __ArtSpecified;
      
      /// <summary>
      /// Integer in the schema but held as text, like Nr; starts empty rather than null, as do
      /// Strasse and Ort.
      /// </summary>
      [System.ComponentModel.EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
      [System.Xml.Serialization.XmlAttributeAttribute(AttributeName="Plz", Form=System.Xml.Schema.XmlSchemaForm.Unqualified, DataType="integer", Namespace="")]
      public string __Plz;
      
      [System.ComponentModel.EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
      [System.Xml.Serialization.XmlAttributeAttribute(AttributeName="Strasse", Form=System.Xml.Schema.XmlSchemaForm.Unqualified, DataType="string", Namespace="")]
      public string __Strasse;
      
      [System.ComponentModel.EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
      [System.Xml.Serialization.XmlAttributeAttribute(AttributeName="Ort", Form=System.Xml.Schema.XmlSchemaForm.Unqualified, DataType="string", Namespace="")]
      public string __Ort;
      
      [System.ComponentModel.EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
      [System.Xml.Serialization.XmlAttributeAttribute(AttributeName="StatusCode", Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Namespace="")]
      public Status __StatusCode;
      
      /// <summary>
      /// Set true by the constructor, so StatusCode is written unless a caller clears this flag; an
      /// unassigned status goes out as the default Status value.
      /// </summary>
      [System.ComponentModel.EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
      [System.Xml.Serialization.XmlIgnoreAttribute()]
      public bool __StatusCodeSpecified;
      
      /// <summary>
      /// No default is given, so StatusMessage stays null and is left out of the XML until
      /// assigned.
      /// </summary>
      [System.ComponentModel.EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
      [System.Xml.Serialization.XmlAttributeAttribute(AttributeName="StatusMessage", Form=System.Xml.Schema.XmlSchemaForm.Unqualified, DataType="string", Namespace="")]
      public string __StatusMessage;
      
      /// <summary>
      /// Written as a child element; while this field is null no SystemInfo element is produced.
      /// </summary>
      [System.ComponentModel.EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
      [System.Xml.Serialization.XmlElementAttribute(Type=typeof(SystemInfo), ElementName="SystemInfo", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified, Namespace="")]
      public SystemInfo __SystemInfo;
      
      /// <summary>
      /// Assigns through the properties rather than the fields so the Datum and Uhrzeit flags are
      /// raised too. XmlSerializer runs this constructor before reading, so after deserializing a
      /// document without Datum or Uhrzeit the construction time remains, with its flag still true.
      /// </summary>
      public PruefListe_Delete_Response() {
          this.Datum = System.DateTime.Now;
          this.Uhrzeit = System.DateTime.Now;
          this.Nr = string.Empty;
          this.__ArtSpecified = true;
          this.Plz = string.Empty;
          this.Strasse = string.Empty;
          this.Ort = string.Empty;
          this.__StatusCodeSpecified = true;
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
      /// Converts on every access instead of keeping a second value. The getter treats a Kind of
      /// Unspecified as local time; the setter treats Unspecified as UTC, so in a UTC+1 zone
      /// assigning 10:00 UTC stores 11:00 local in __Datum.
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
      /// Same conversion as DatumUtc applied to __Uhrzeit; because only the time of day is
      /// serialized, a conversion that crosses midnight changes the day in memory but not in the
      /// XML.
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
      public Status StatusCode {
          get {
              return this.__StatusCode;
          }
          set {
              this.__StatusCode = value;
              this.__StatusCodeSpecified = true;
          }
      }
      
      [System.Xml.Serialization.XmlIgnoreAttribute()]
      public string StatusMessage {
          get {
              return this.__StatusMessage;
          }
          set {
              this.__StatusMessage = value;
          }
      }
      
      /// <summary>
      /// Reading this property creates an empty SystemInfo when none is set, and from then on the
      /// element is serialized; test __SystemInfo directly to check presence without that side
      /// effect.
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
      /// Static, so one handler list is shared by every instance of this class and fires for each
      /// such node visited, whatever tree it sits in.
      /// </summary>
      public static event DepthFirstTraversalDelegate DepthFirstTraversalEvent;
      /// <summary>
      /// Pre-order walk: this node is reported with its parent and the caller's context before
      /// SystemInfo is visited with this node as its parent. It reads the field, not the property,
      /// so traversal never creates a SystemInfo.
      /// </summary>
      public void DepthFirstTraversal(object parent, object context) {
          if ((PruefListe_Delete_Response.DepthFirstTraversalEvent != null)) {
              PruefListe_Delete_Response.DepthFirstTraversalEvent(this, parent, context);
          }
          if ((this.__SystemInfo != null)) {
              this.__SystemInfo.DepthFirstTraversal(this, context);
          }
      }
  }
}
