/*
 * Holds a PruefListe_Response element for XmlSerializer: the request's attributes for identity,
 * date, time, number, kind, address and StandortId, plus a StatusCode and StatusMessage, repeated
 * AntragPruefung children and an optional SystemInfo child. Each underscored public field holds
 * the XML mapping and the matching plain-named property is the code-facing accessor; the Datum,
 * Uhrzeit, Art and StatusCode setters also set the Specified flags that XmlSerializer checks
 * before writing those attributes. The constructor stamps the current local time, empties the text
 * fields and marks Art and StatusCode as present. DepthFirstTraversal reports this node, then each
 * AntragPruefung, then SystemInfo, reading fields directly so nothing is allocated during the
 * walk.
 */
namespace MIRARIO.XML_FPV.FSOFSRExchange
{
  using System;
  using System.Xml.Serialization;
  using System.ComponentModel;
  

  [Serializable()]
  [System.Xml.Serialization.XmlRootAttribute(ElementName = "PruefListe_Response", Namespace="", IsNullable=false)]
  public class PruefListe_Response {
      /// <summary>
      /// Stays null after construction, so the Id attribute is omitted unless a value is assigned.
      /// </summary>
      [System.ComponentModel.EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
      [System.Xml.Serialization.XmlAttributeAttribute(AttributeName="Id", Form=System.Xml.Schema.XmlSchemaForm.Unqualified, DataType="string", Namespace="")]
      public string __Id;
      
      /// <summary>
      /// With DataType=date only the day is serialized; the time-of-day part of this DateTime is
      /// lost on a round trip.
      /// </summary>
      [System.ComponentModel.EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
      [System.Xml.Serialization.XmlAttributeAttribute(AttributeName="Datum", Form=System.Xml.Schema.XmlSchemaForm.Unqualified, DataType="date", Namespace="")]
      public System.DateTime __Datum;
      
      /// <summary>
      /// XmlSerializer links this to __Datum by its name: while false, Datum is not written; a
      /// document that contains Datum sets it true on read.
      /// </summary>
      [System.ComponentModel.EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
      [System.Xml.Serialization.XmlIgnoreAttribute()]
      public bool __DatumSpecified;
      
      /// <summary>
      /// DataType=time keeps only the time of day; the date part of this DateTime is not written
      /// and is not restored from the attribute on read.
      /// </summary>
      [System.ComponentModel.EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
      [System.Xml.Serialization.XmlAttributeAttribute(AttributeName="Uhrzeit", Form=System.Xml.Schema.XmlSchemaForm.Unqualified, DataType="time", Namespace="")]
      public System.DateTime __Uhrzeit;
      
      [System.ComponentModel.EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
      [System.Xml.Serialization.XmlIgnoreAttribute()]
      public bool __UhrzeitSpecified;
      
      /// <summary>
      /// Schema type integer, CLR type string: the text is passed through as assigned, and this
      /// class does no numeric check on it.
      /// </summary>
      [System.ComponentModel.EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
      [System.Xml.Serialization.XmlAttributeAttribute(AttributeName="Nr", Form=System.Xml.Schema.XmlSchemaForm.Unqualified, DataType="integer", Namespace="")]
      public string __Nr;
      
      [System.ComponentModel.EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
      [System.Xml.Serialization.XmlAttributeAttribute(AttributeName="Art", Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Namespace="")]
      public PruefArt __Art;
      
      /// <summary>
      /// Set true in the constructor, so Art goes out with the default PruefArt value even if never
      /// assigned.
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
      /// Same string-for-integer mapping as Nr and Plz; starts empty, so a new response writes
      /// StandortId as an empty attribute.
      /// </summary>
      [System.ComponentModel.EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
      [System.Xml.Serialization.XmlAttributeAttribute(AttributeName="StandortId", Form=System.Xml.Schema.XmlSchemaForm.Unqualified, DataType="integer", Namespace="")]
      public string __StandortId;
      
      /// <summary>
      /// Written only while __StatusCodeSpecified is true; the constructor raises that flag without
      /// choosing a value, so an untouched response reports the default Status value.
      /// </summary>
      [System.ComponentModel.EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
      [System.Xml.Serialization.XmlAttributeAttribute(AttributeName="StatusCode", Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Namespace="")]
      public Status __StatusCode;
      
      [System.ComponentModel.EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
      [System.Xml.Serialization.XmlIgnoreAttribute()]
      public bool __StatusCodeSpecified;
      
      /// <summary>
      /// Not initialised, so it is null and left out of the XML until a message is set.
      /// </summary>
      [System.ComponentModel.EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
      [System.Xml.Serialization.XmlAttributeAttribute(AttributeName="StatusMessage", Form=System.Xml.Schema.XmlSchemaForm.Unqualified, DataType="string", Namespace="")]
      public string __StatusMessage;
      
      /// <summary>
      /// Items are written as sibling AntragPruefung elements directly inside the response, with no
      /// wrapper element; nothing is written while this field is null.
      /// </summary>
      [System.ComponentModel.EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
      [System.Xml.Serialization.XmlElementAttribute(Type=typeof(AntragPruefung), ElementName="AntragPruefung", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified, Namespace="")]
      public AntragPruefungCollection __AntragPruefungCollection;
      
      /// <summary>
      /// Optional child element, produced only when this field holds an instance.
      /// </summary>
      [System.ComponentModel.EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
      [System.Xml.Serialization.XmlElementAttribute(Type=typeof(SystemInfo), ElementName="SystemInfo", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified, Namespace="")]
      public SystemInfo __SystemInfo;
      
      /// <summary>
      /// Datum and Uhrzeit are set through their properties so both flags become true, while Art
      /// and StatusCode only get their flags raised and keep default values. XmlSerializer also
      /// uses this constructor before reading, so attributes missing from an incoming response keep
      /// these defaults.
      /// </summary>
      public PruefListe_Response() {
          this.Datum = System.DateTime.Now;
          this.Uhrzeit = System.DateTime.Now;
          this.Nr = string.Empty;
          this.__ArtSpecified = true;
          this.Plz = string.Empty;
          this.Strasse = string.Empty;
          this.Ort = string.Empty;
          this.StandortId = string.Empty;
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
      /// No separate UTC value is stored: the getter converts __Datum with ToUniversalTime,
      /// treating an Unspecified Kind as local, and the setter converts with ToLocalTime, treating
      /// Unspecified as UTC; in a UTC+1 zone, setting 23:30 UTC stores 00:30 local on the next day.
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
      /// Converts __Uhrzeit the same way as DatumUtc; only the time of day of the stored value is
      /// serialized, so the date change from such a shift is not written.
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
      /// Assigning a status also sets the Specified flag, so a caller who cleared the flag makes
      /// StatusCode reappear by setting it again.
      /// </summary>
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
      /// The first read allocates an empty collection, so callers can add entries without a null
      /// check; an empty collection still writes no AntragPruefung elements.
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
      /// Reading this creates and keeps an empty SystemInfo when none exists, which makes the
      /// element part of the output from then on.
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
      /// Static, so handlers added here fire for every PruefListe_Response reached by any
      /// traversal, not just for one instance.
      /// </summary>
      public static event DepthFirstTraversalDelegate DepthFirstTraversalEvent;
      /// <summary>
      /// Pre-order: the event for this node fires first with its parent and the context, then each
      /// AntragPruefung is visited in collection order with this response as parent, and SystemInfo
      /// comes last.
      /// </summary>
      public void DepthFirstTraversal(object parent, object context) {
          if ((PruefListe_Response.DepthFirstTraversalEvent != null)) {
              PruefListe_Response.DepthFirstTraversalEvent(this, parent, context);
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
