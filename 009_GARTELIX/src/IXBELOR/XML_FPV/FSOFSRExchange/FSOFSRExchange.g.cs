namespace IXBELOR.XML_FPV.FSOFSRExchange {

  /// <remarks/>
  [System.SerializableAttribute()]
  [System.Xml.Serialization.XmlRootAttribute(ElementName = "Person", Namespace = "", IsNullable = false)]
  public class Person {
    [System.Xml.Serialization.XmlAttributeAttribute(AttributeName = "VorName", Form = System.Xml.Schema.XmlSchemaForm.Unqualified, DataType = "string", Namespace = "")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    public string __VorName;

    [System.Xml.Serialization.XmlAttributeAttribute(AttributeName = "NachName", Form = System.Xml.Schema.XmlSchemaForm.Unqualified, DataType = "string", Namespace = "")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    public string __NachName;

    [System.Xml.Serialization.XmlAttributeAttribute(AttributeName = "GebDat", Form = System.Xml.Schema.XmlSchemaForm.Unqualified, DataType = "date", Namespace = "")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    public System.DateTime __GebDat;

    [System.Xml.Serialization.XmlIgnoreAttribute()]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    public bool __GebDatSpecified;

    [System.Xml.Serialization.XmlAttributeAttribute(AttributeName = "GebOrt", Form = System.Xml.Schema.XmlSchemaForm.Unqualified, DataType = "string", Namespace = "")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    public string __GebOrt;

    [System.Xml.Serialization.XmlAttributeAttribute(AttributeName = "GebName", Form = System.Xml.Schema.XmlSchemaForm.Unqualified, DataType = "string", Namespace = "")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    public string __GebName;

    [System.Xml.Serialization.XmlAttributeAttribute(AttributeName = "NameVorher", Form = System.Xml.Schema.XmlSchemaForm.Unqualified, DataType = "string", Namespace = "")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    public string __NameVorher;

    [System.Xml.Serialization.XmlAttributeAttribute(AttributeName = "Staatsbuergerschaft", Form = System.Xml.Schema.XmlSchemaForm.Unqualified, DataType = "string", Namespace = "")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    public string __Staatsbuergerschaft;

    [System.Xml.Serialization.XmlAttributeAttribute(AttributeName = "Geschlecht", Form = System.Xml.Schema.XmlSchemaForm.Unqualified, Namespace = "")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    public Geschlecht __Geschlecht;

    [System.Xml.Serialization.XmlIgnoreAttribute()]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    public bool __GeschlechtSpecified;

    [System.Xml.Serialization.XmlAttributeAttribute(AttributeName = "Akadpre", Form = System.Xml.Schema.XmlSchemaForm.Unqualified, DataType = "string", Namespace = "")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    public string __Akadpre;

    [System.Xml.Serialization.XmlAttributeAttribute(AttributeName = "Akadpost", Form = System.Xml.Schema.XmlSchemaForm.Unqualified, DataType = "string", Namespace = "")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    public string __Akadpost;

    [System.Xml.Serialization.XmlAttributeAttribute(AttributeName = "AdrStaat", Form = System.Xml.Schema.XmlSchemaForm.Unqualified, DataType = "string", Namespace = "")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    public string __AdrStaat;

    [System.Xml.Serialization.XmlAttributeAttribute(AttributeName = "AdrPlz", Form = System.Xml.Schema.XmlSchemaForm.Unqualified, DataType = "integer", Namespace = "")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    public string __AdrPlz;

    [System.Xml.Serialization.XmlAttributeAttribute(AttributeName = "AdrOrt", Form = System.Xml.Schema.XmlSchemaForm.Unqualified, DataType = "string", Namespace = "")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    public string __AdrOrt;

    [System.Xml.Serialization.XmlAttributeAttribute(AttributeName = "AdrStrasse", Form = System.Xml.Schema.XmlSchemaForm.Unqualified, DataType = "string", Namespace = "")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    public string __AdrStrasse;

    [System.Xml.Serialization.XmlAttributeAttribute(AttributeName = "NachweisIdentitaet", Form = System.Xml.Schema.XmlSchemaForm.Unqualified, DataType = "string", Namespace = "")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    public string __NachweisIdentitaet;

    [System.Xml.Serialization.XmlAttributeAttribute(AttributeName = "Blutgruppe", Form = System.Xml.Schema.XmlSchemaForm.Unqualified, DataType = "string", Namespace = "")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    public string __Blutgruppe;

    [System.Xml.Serialization.XmlAttributeAttribute(AttributeName = "VornameVater", Form = System.Xml.Schema.XmlSchemaForm.Unqualified, DataType = "string", Namespace = "")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    public string __VornameVater;

    [System.Xml.Serialization.XmlAttributeAttribute(AttributeName = "VornameMutter", Form = System.Xml.Schema.XmlSchemaForm.Unqualified, DataType = "string", Namespace = "")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    public string __VornameMutter;

    /// <remarks/>
    public Person() {
      this.VorName = global::System.String.Empty;
      this.NachName = global::System.String.Empty;
      this.GebDat = global::System.DateTime.Now;
      this.GebOrt = global::System.String.Empty;
      this.Staatsbuergerschaft = global::System.String.Empty;
      this.__GeschlechtSpecified = true;
      this.AdrStaat = global::System.String.Empty;
      this.AdrPlz = global::System.String.Empty;
      this.AdrOrt = global::System.String.Empty;
      this.AdrStrasse = global::System.String.Empty;
    }

    [System.Xml.Serialization.XmlIgnoreAttribute()]
    public string VorName {
      get {
        return this.__VorName;
      }
      set {
        this.__VorName = value;
      }
    }

    [System.Xml.Serialization.XmlIgnoreAttribute()]
    public string NachName {
      get {
        return this.__NachName;
      }
      set {
        this.__NachName = value;
      }
    }

    [System.Xml.Serialization.XmlIgnoreAttribute()]
    public System.DateTime GebDat {
      get {
        return this.__GebDat;
      }
      set {
        this.__GebDat = value;
        this.__GebDatSpecified = true;
      }
    }

    [System.Xml.Serialization.XmlIgnoreAttribute()]
    public System.DateTime GebDatUtc {
      get {
        return this.__GebDat.ToUniversalTime();
      }
      set {
        this.__GebDat = value.ToLocalTime();
        this.__GebDatSpecified = true;
      }
    }

    [System.Xml.Serialization.XmlIgnoreAttribute()]
    public string GebOrt {
      get {
        return this.__GebOrt;
      }
      set {
        this.__GebOrt = value;
      }
    }

    [System.Xml.Serialization.XmlIgnoreAttribute()]
    public string GebName {
      get {
        return this.__GebName;
      }
      set {
        this.__GebName = value;
      }
    }

    [System.Xml.Serialization.XmlIgnoreAttribute()]
    public string NameVorher {
      get {
        return this.__NameVorher;
      }
      set {
        this.__NameVorher = value;
      }
    }

    [System.Xml.Serialization.XmlIgnoreAttribute()]
    public string Staatsbuergerschaft {
      get {
        return this.__Staatsbuergerschaft;
      }
      set {
        this.__Staatsbuergerschaft = value;
      }
    }

    [System.Xml.Serialization.XmlIgnoreAttribute()]
    public Geschlecht Geschlecht {
      get {
        return this.__Geschlecht;
      }
      set {
        this.__Geschlecht = value;
        this.__GeschlechtSpecified = true;
      }
    }

    [System.Xml.Serialization.XmlIgnoreAttribute()]
    public string Akadpre {
      get {
        return this.__Akadpre;
      }
      set {
        this.__Akadpre = value;
      }
    }

    [System.Xml.Serialization.XmlIgnoreAttribute()]
    public string Akadpost {
      get {
        return this.__Akadpost;
      }
      set {
        this.__Akadpost = value;
      }
    }

    [System.Xml.Serialization.XmlIgnoreAttribute()]
    public string AdrStaat {
      get {
        return this.__AdrStaat;
      }
      set {
        this.__AdrStaat = value;
      }
    }

    [System.Xml.Serialization.XmlIgnoreAttribute()]
    public string AdrPlz {
      get {
        return this.__AdrPlz;
      }
      set {
        this.__AdrPlz = value;
      }
    }

    [System.Xml.Serialization.XmlIgnoreAttribute()]
    public string AdrOrt {
      get {
        return this.__AdrOrt;
      }
      set {
        this.__AdrOrt = value;
      }
    }

    [System.Xml.Serialization.XmlIgnoreAttribute()]
    public string AdrStrasse {
      get {
        return this.__AdrStrasse;
      }
      set {
        this.__AdrStrasse = value;
      }
    }

    [System.Xml.Serialization.XmlIgnoreAttribute()]
    public string NachweisIdentitaet {
      get {
        return this.__NachweisIdentitaet;
      }
      set {
        this.__NachweisIdentitaet = value;
      }
    }

    [System.Xml.Serialization.XmlIgnoreAttribute()]
    public string Blutgruppe {
      get {
        return this.__Blutgruppe;
      }
      set {
        this.__Blutgruppe = value;
      }
    }

    [System.Xml.Serialization.XmlIgnoreAttribute()]
    public string VornameVater {
      get {
        return this.__VornameVater;
      }
      set {
        this.__VornameVater = value;
      }
    }

    [System.Xml.Serialization.XmlIgnoreAttribute()]
    public string VornameMutter {
      get {
        return this.__VornameMutter;
      }
      set {
        this.__VornameMutter = value;
      }
    }

    public void MakeSchemaCompliant() {
    }

    /// <remarks/>
    public static event DepthFirstTraversalDelegate DepthFirstTraversalEvent;

    public void DepthFirstTraversal(object parent, object context) {
      if ((Person.DepthFirstTraversalEvent != null)) {
        Person.DepthFirstTraversalEvent(this, parent, context);
      }
    }
  }

  /// <remarks/>
  [System.SerializableAttribute()]
  [System.Xml.Serialization.XmlRootAttribute(ElementName = "PersonPruefung", Namespace = "", IsNullable = false)]
  public class PersonPruefung {

    [System.Xml.Serialization.XmlAttributeAttribute(AttributeName = "VorName", Form = System.Xml.Schema.XmlSchemaForm.Unqualified, DataType = "string", Namespace = "")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    public string __VorName;

    [System.Xml.Serialization.XmlAttributeAttribute(AttributeName = "NachName", Form = System.Xml.Schema.XmlSchemaForm.Unqualified, DataType = "string", Namespace = "")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    public string __NachName;

    [System.Xml.Serialization.XmlAttributeAttribute(AttributeName = "GebDat", Form = System.Xml.Schema.XmlSchemaForm.Unqualified, DataType = "date", Namespace = "")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    public System.DateTime __GebDat;

    [System.Xml.Serialization.XmlIgnoreAttribute()]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    public bool __GebDatSpecified;

    [System.Xml.Serialization.XmlAttributeAttribute(AttributeName = "AdrStaat", Form = System.Xml.Schema.XmlSchemaForm.Unqualified, DataType = "string", Namespace = "")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    public string __AdrStaat;

    [System.Xml.Serialization.XmlAttributeAttribute(AttributeName = "AdrPlz", Form = System.Xml.Schema.XmlSchemaForm.Unqualified, DataType = "integer", Namespace = "")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    public string __AdrPlz;

    [System.Xml.Serialization.XmlAttributeAttribute(AttributeName = "AdrOrt", Form = System.Xml.Schema.XmlSchemaForm.Unqualified, DataType = "string", Namespace = "")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    public string __AdrOrt;

    [System.Xml.Serialization.XmlAttributeAttribute(AttributeName = "AdrStrasse", Form = System.Xml.Schema.XmlSchemaForm.Unqualified, DataType = "string", Namespace = "")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    public string __AdrStrasse;

    /// <remarks/>
    public PersonPruefung() {
      this.VorName = global::System.String.Empty;
      this.NachName = global::System.String.Empty;
      this.GebDat = global::System.DateTime.Now;
    }

    [System.Xml.Serialization.XmlIgnoreAttribute()]
    public string VorName {
      get {
        return this.__VorName;
      }
      set {
        this.__VorName = value;
      }
    }

    [System.Xml.Serialization.XmlIgnoreAttribute()]
    public string NachName {
      get {
        return this.__NachName;
      }
      set {
        this.__NachName = value;
      }
    }

    [System.Xml.Serialization.XmlIgnoreAttribute()]
    public System.DateTime GebDat {
      get {
        return this.__GebDat;
      }
      set {
        this.__GebDat = value;
        this.__GebDatSpecified = true;
      }
    }

    [System.Xml.Serialization.XmlIgnoreAttribute()]
    public System.DateTime GebDatUtc {
      get {
        return this.__GebDat.ToUniversalTime();
      }
      set {
        this.__GebDat = value.ToLocalTime();
        this.__GebDatSpecified = true;
      }
    }

    [System.Xml.Serialization.XmlIgnoreAttribute()]
    public string AdrStaat {
      get {
        return this.__AdrStaat;
      }
      set {
        this.__AdrStaat = value;
      }
    }

    [System.Xml.Serialization.XmlIgnoreAttribute()]
    public string AdrPlz {
      get {
        return this.__AdrPlz;
      }
      set {
        this.__AdrPlz = value;
      }
    }

    [System.Xml.Serialization.XmlIgnoreAttribute()]
    public string AdrOrt {
      get {
        return this.__AdrOrt;
      }
      set {
        this.__AdrOrt = value;
      }
    }

    [System.Xml.Serialization.XmlIgnoreAttribute()]
    public string AdrStrasse {
      get {
        return this.__AdrStrasse;
      }
      set {
        this.__AdrStrasse = value;
      }
    }

    public void MakeSchemaCompliant() {
    }

    /// <remarks/>
    public static event DepthFirstTraversalDelegate DepthFirstTraversalEvent;

    public void DepthFirstTraversal(object parent, object context) {
      if ((PersonPruefung.DepthFirstTraversalEvent != null)) {
        PersonPruefung.DepthFirstTraversalEvent(this, parent, context);
      }
    }
  }

  /// <remarks/>
  [System.SerializableAttribute()]
  [System.Xml.Serialization.XmlRootAttribute(ElementName = "PruefListe_Delete_Request", Namespace = "", IsNullable = false)]
  public class PruefListe_Delete_Request {

    [System.Xml.Serialization.XmlAttributeAttribute(AttributeName = "Id", Form = System.Xml.Schema.XmlSchemaForm.Unqualified, DataType = "string", Namespace = "")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    public string __Id;

    [System.Xml.Serialization.XmlAttributeAttribute(AttributeName = "Datum", Form = System.Xml.Schema.XmlSchemaForm.Unqualified, DataType = "date", Namespace = "")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    public System.DateTime __Datum;

    [System.Xml.Serialization.XmlIgnoreAttribute()]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    public bool __DatumSpecified;

    [System.Xml.Serialization.XmlAttributeAttribute(AttributeName = "Uhrzeit", Form = System.Xml.Schema.XmlSchemaForm.Unqualified, DataType = "time", Namespace = "")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    public System.DateTime __Uhrzeit;

    [System.Xml.Serialization.XmlIgnoreAttribute()]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    public bool __UhrzeitSpecified;

    [System.Xml.Serialization.XmlAttributeAttribute(AttributeName = "Nr", Form = System.Xml.Schema.XmlSchemaForm.Unqualified, DataType = "integer", Namespace = "")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    public string __Nr;

    [System.Xml.Serialization.XmlAttributeAttribute(AttributeName = "Art", Form = System.Xml.Schema.XmlSchemaForm.Unqualified, Namespace = "")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    public PruefArt __Art;

    [System.Xml.Serialization.XmlIgnoreAttribute()]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    public bool __ArtSpecified;

    [System.Xml.Serialization.XmlAttributeAttribute(AttributeName = "Plz", Form = System.Xml.Schema.XmlSchemaForm.Unqualified, DataType = "integer", Namespace = "")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    public string __Plz;

    [System.Xml.Serialization.XmlAttributeAttribute(AttributeName = "Strasse", Form = System.Xml.Schema.XmlSchemaForm.Unqualified, DataType = "string", Namespace = "")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    public string __Strasse;

    [System.Xml.Serialization.XmlAttributeAttribute(AttributeName = "Ort", Form = System.Xml.Schema.XmlSchemaForm.Unqualified, DataType = "string", Namespace = "")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    public string __Ort;

    [System.Xml.Serialization.XmlElementAttribute(Type = typeof(SystemInfo), ElementName = "SystemInfo", IsNullable = false, Form = System.Xml.Schema.XmlSchemaForm.Qualified, Namespace = "")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    public SystemInfo __SystemInfo;

    /// <remarks/>
    public PruefListe_Delete_Request() {
      this.Datum = global::System.DateTime.Now;
      this.Uhrzeit = global::System.DateTime.Now;
      this.Nr = global::System.String.Empty;
      this.__ArtSpecified = true;
      this.Plz = global::System.String.Empty;
      this.Strasse = global::System.String.Empty;
      this.Ort = global::System.String.Empty;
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

    /// <remarks/>
    public static event DepthFirstTraversalDelegate DepthFirstTraversalEvent;

    public void DepthFirstTraversal(object parent, object context) {
      if ((PruefListe_Delete_Request.DepthFirstTraversalEvent != null)) {
        PruefListe_Delete_Request.DepthFirstTraversalEvent(this, parent, context);
      }
      if ((this.__SystemInfo != null)) {
        this.__SystemInfo.DepthFirstTraversal(this, context);
      }
    }
  }
}
