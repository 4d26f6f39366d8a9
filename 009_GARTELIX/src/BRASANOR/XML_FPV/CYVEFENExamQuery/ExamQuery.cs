/*
 * Maps an ExamQuery XML document onto objects for XmlSerializer. Each element is backed by a
 * public double-underscore field that carries the mapping attributes, while the property of the
 * same name is excluded from serialization and only forwards to that field. Optional value
 * elements are paired with a Specified flag, which the serializer checks before writing the
 * element. The property setters raise that flag, so assigning through a property includes the
 * element and assigning the field directly does not. Questions nest as ExamQuery, then Fragen,
 * then repeated Frage elements, and both MakeSchemaCompliant and DepthFirstTraversal walk down
 * that same chain.
 */
namespace BRASANOR.XML_FPV.CYVEFENExamQuery {
    using System.Collections;
    using System.ComponentModel;
    using System.Xml.Serialization;
    /// <summary>
    /// Root object of the document; only the underscore fields take part in serialization, so
    /// renaming a property is harmless but renaming or removing a field changes the XML.
    /// </summary>
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlRootAttribute(ElementName="ExamQuery", IsNullable=false)]
    public class ExamQuery {
        /// <summary>
        /// IsNullable=false on the string elements means a null field is left out of the output
        /// instead of being written with xsi:nil; the constructor sets this one to an empty string,
        /// so an empty Code element is written by default.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(ElementName="Code", Form=System.Xml.Schema.XmlSchemaForm.Qualified, DataType="string", IsNullable=false)]
        [System.ComponentModel.EditorBrowsable(EditorBrowsableState.Advanced)]
        public string __Code;
        
        [System.Xml.Serialization.XmlElementAttribute(ElementName="Antragsnummer", Form=System.Xml.Schema.XmlSchemaForm.Qualified, DataType="string", IsNullable=false)]
        [System.ComponentModel.EditorBrowsable(EditorBrowsableState.Advanced)]
        public string __Antragsnummer;
        
        /// <summary>
        /// The constructor never assigns this field, so Anrede stays null and is omitted from the
        /// output until a value is set; Geschlecht, Sprache_Kurz, Fahrschule_PLZ, Fahrschule_Ort,
        /// Pruefstelle_PLZ and Pruefstelle_Ort behave the same way.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(ElementName="Anrede", Form=System.Xml.Schema.XmlSchemaForm.Qualified, DataType="string", IsNullable=false)]
        [System.ComponentModel.EditorBrowsable(EditorBrowsableState.Advanced)]
        public string __Anrede;
        
        [System.Xml.Serialization.XmlElementAttribute(ElementName="Name", Form=System.Xml.Schema.XmlSchemaForm.Qualified, DataType="string", IsNullable=false)]
        [System.ComponentModel.EditorBrowsable(EditorBrowsableState.Advanced)]
        public string __Name;
        
        [System.Xml.Serialization.XmlElementAttribute(ElementName="Geschlecht", Form=System.Xml.Schema.XmlSchemaForm.Qualified, DataType="string", IsNullable=false)]
        [System.ComponentModel.EditorBrowsable(EditorBrowsableState.Advanced)]
        public string __Geschlecht;
        
        [System.Xml.Serialization.XmlElementAttribute(ElementName="Strasse", Form=System.Xml.Schema.XmlSchemaForm.Qualified, DataType="string", IsNullable=false)]
        [System.ComponentModel.EditorBrowsable(EditorBrowsableState.Advanced)]
        public string __Strasse;
        
        [System.Xml.Serialization.XmlElementAttribute(ElementName="PLZ", Form=System.Xml.Schema.XmlSchemaForm.Qualified, DataType="string", IsNullable=false)]
        [System.ComponentModel.EditorBrowsable(EditorBrowsableState.Advanced)]
        public string __PLZ;
        
        [System.Xml.Serialization.XmlElementAttribute(ElementName="Ort", Form=System.Xml.Schema.XmlSchemaForm.Qualified, DataType="string", IsNullable=false)]
        [System.ComponentModel.EditorBrowsable(EditorBrowsableState.Advanced)]
        public string __Ort;
        
        /// <summary>
        /// DataType "date" writes only the calendar part, so any time of day held here is dropped
        /// on output and comes back as midnight when read.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(ElementName="GebDatum", Form=System.Xml.Schema.XmlSchemaForm.Qualified, DataType="date", IsNullable=false)]
        [System.ComponentModel.EditorBrowsable(EditorBrowsableState.Advanced)]
        public System.DateTime __GebDatum;
        
        /// <summary>
        /// Starts out true after construction, because the constructor assigns GebDatum through its
        /// property and the setter raises this flag.
        /// </summary>
        [System.Xml.Serialization.XmlIgnore()]
        [System.ComponentModel.EditorBrowsable(EditorBrowsableState.Advanced)]
        public bool __GebDatumSpecified;
        
        [System.Xml.Serialization.XmlElementAttribute(ElementName="Sprache_Kurz", Form=System.Xml.Schema.XmlSchemaForm.Qualified, DataType="string", IsNullable=false)]
        [System.ComponentModel.EditorBrowsable(EditorBrowsableState.Advanced)]
        public string __Sprache_Kurz;
        
        [System.Xml.Serialization.XmlElementAttribute(ElementName="Sprache", Form=System.Xml.Schema.XmlSchemaForm.Qualified, DataType="string", IsNullable=false)]
        [System.ComponentModel.EditorBrowsable(EditorBrowsableState.Advanced)]
        public string __Sprache;
        
        /// <summary>
        /// Serialized as an xs:unsignedLong, so any value of a ulong is accepted here.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(ElementName="Antritt", Form=System.Xml.Schema.XmlSchemaForm.Qualified, DataType="unsignedLong", IsNullable=false)]
        [System.ComponentModel.EditorBrowsable(EditorBrowsableState.Advanced)]
        public ulong __Antritt;
        
        /// <summary>
        /// The constructor sets this to true without assigning Antritt, so a new object writes
        /// Antritt as 0 unless the caller clears the flag or sets a value.
        /// </summary>
        [System.Xml.Serialization.XmlIgnore()]
        [System.ComponentModel.EditorBrowsable(EditorBrowsableState.Advanced)]
        public bool __AntrittSpecified;
        
        /// <summary>
        /// Unlike GebDatum this uses "dateTime", so the time of day is kept; the constructor stamps
        /// it with the current local time.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(ElementName="Termin", Form=System.Xml.Schema.XmlSchemaForm.Qualified, DataType="dateTime", IsNullable=false)]
        [System.ComponentModel.EditorBrowsable(EditorBrowsableState.Advanced)]
        public System.DateTime __Termin;
        
        [System.Xml.Serialization.XmlIgnore()]
        [System.ComponentModel.EditorBrowsable(EditorBrowsableState.Advanced)]
        public bool __TerminSpecified;
        
        /// <summary>
        /// TerminIdSpecified is raised in the constructor as well, so TerminId is written as 0 by
        /// default.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(ElementName="TerminId", Form=System.Xml.Schema.XmlSchemaForm.Qualified, DataType="unsignedLong", IsNullable=false)]
        [System.ComponentModel.EditorBrowsable(EditorBrowsableState.Advanced)]
        public ulong __TerminId;
        
        [System.Xml.Serialization.XmlIgnore()]
        [System.ComponentModel.EditorBrowsable(EditorBrowsableState.Advanced)]
        public bool __TerminIdSpecified;
        
        [System.Xml.Serialization.XmlElementAttribute(ElementName="Sprachhilfe", Form=System.Xml.Schema.XmlSchemaForm.Qualified, DataType="boolean", IsNullable=false)]
        [System.ComponentModel.EditorBrowsable(EditorBrowsableState.Advanced)]
        public bool __Sprachhilfe;
        
        /// <summary>
        /// Also raised in the constructor, so a new object writes Sprachhilfe as false rather than
        /// leaving the element out.
        /// </summary>
        [System.Xml.Serialization.XmlIgnore()]
        [System.ComponentModel.EditorBrowsable(EditorBrowsableState.Advanced)]
        public bool __SprachhilfeSpecified;
        
        [System.Xml.Serialization.XmlElementAttribute(ElementName="Dauer", Form=System.Xml.Schema.XmlSchemaForm.Qualified, DataType="unsignedLong", IsNullable=false)]
        [System.ComponentModel.EditorBrowsable(EditorBrowsableState.Advanced)]
        public ulong __Dauer;
        
        [System.Xml.Serialization.XmlIgnore()]
        [System.ComponentModel.EditorBrowsable(EditorBrowsableState.Advanced)]
        public bool __DauerSpecified;
        
        /// <summary>
        /// This field has no flag field; the read-only property __DGSPruefungSpecified further down
        /// plays that part.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(ElementName="DGSPruefung", Form=System.Xml.Schema.XmlSchemaForm.Qualified, DataType="boolean", IsNullable=false)]
        [System.ComponentModel.EditorBrowsable(EditorBrowsableState.Advanced)]
        public bool __DGSPruefung;
        
        [System.Xml.Serialization.XmlElementAttribute(ElementName="Theorie_Module", Form=System.Xml.Schema.XmlSchemaForm.Qualified, DataType="string", IsNullable=false)]
        [System.ComponentModel.EditorBrowsable(EditorBrowsableState.Advanced)]
        public string __Theorie_Module;
        
        /// <summary>
        /// Raised by the constructor even though __Theorie_Module is still null at that point.
        /// </summary>
        [System.Xml.Serialization.XmlIgnore()]
        [System.ComponentModel.EditorBrowsable(EditorBrowsableState.Advanced)]
        public bool __Theorie_ModuleSpecified;
        
        [System.Xml.Serialization.XmlElementAttribute(ElementName="Pruefungsmodell_Kurz", Form=System.Xml.Schema.XmlSchemaForm.Qualified, DataType="string", IsNullable=false)]
        [System.ComponentModel.EditorBrowsable(EditorBrowsableState.Advanced)]
        public string __Pruefungsmodell_Kurz;
        
        [System.Xml.Serialization.XmlElementAttribute(ElementName="Fahrschule_PLZ", Form=System.Xml.Schema.XmlSchemaForm.Qualified, DataType="string", IsNullable=false)]
        [System.ComponentModel.EditorBrowsable(EditorBrowsableState.Advanced)]
        public string __Fahrschule_PLZ;
        
        [System.Xml.Serialization.XmlElementAttribute(ElementName="Fahrschule_Ort", Form=System.Xml.Schema.XmlSchemaForm.Qualified, DataType="string", IsNullable=false)]
        [System.ComponentModel.EditorBrowsable(EditorBrowsableState.Advanced)]
        public string __Fahrschule_Ort;
        
        [System.Xml.Serialization.XmlElementAttribute(ElementName="Pruefungsmodell", Form=System.Xml.Schema.XmlSchemaForm.Qualified, DataType="string", IsNullable=false)]
        [System.ComponentModel.EditorBrowsable(EditorBrowsableState.Advanced)]
        public string __Pruefungsmodell;
        
        [System.Xml.Serialization.XmlElementAttribute(ElementName="Pruefstelle_PLZ", Form=System.Xml.Schema.XmlSchemaForm.Qualified, DataType="string", IsNullable=false)]
        [System.ComponentModel.EditorBrowsable(EditorBrowsableState.Advanced)]
        public string __Pruefstelle_PLZ;
        
        [System.Xml.Serialization.XmlElementAttribute(ElementName="Pruefstelle_Ort", Form=System.Xml.Schema.XmlSchemaForm.Qualified, DataType="string", IsNullable=false)]
        [System.ComponentModel.EditorBrowsable(EditorBrowsableState.Advanced)]
        public string __Pruefstelle_Ort;
        
        /// <summary>
        /// Holds the question list; it is null after construction and is only created when the
        /// Fragen property is read.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Type=typeof(Fragen), ElementName="Fragen", Form=System.Xml.Schema.XmlSchemaForm.Qualified, IsNullable=false)]
        [System.ComponentModel.EditorBrowsable(EditorBrowsableState.Advanced)]
        public Fragen __Fragen;
        
        [System.Xml.Serialization.XmlElementAttribute(ElementName="PruefungsStartInfo", Form=System.Xml.Schema.XmlSchemaForm.Qualified, DataType="string", IsNullable=false)]
        [System.ComponentModel.EditorBrowsable(EditorBrowsableState.Advanced)]
        public string __PruefungsStartInfo;
        
        [System.Xml.Serialization.XmlElementAttribute(ElementName="PruefungsEndeInfo", Form=System.Xml.Schema.XmlSchemaForm.Qualified, DataType="string", IsNullable=false)]
        [System.ComponentModel.EditorBrowsable(EditorBrowsableState.Advanced)]
        public string __PruefungsEndeInfo;
        
        /// <summary>
        /// Same "date" handling as GebDatum: only the date part is written.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(ElementName="DatumPruefungskatalog", Form=System.Xml.Schema.XmlSchemaForm.Qualified, DataType="date", IsNullable=false)]
        [System.ComponentModel.EditorBrowsable(EditorBrowsableState.Advanced)]
        public System.DateTime __DatumPruefungskatalog;
        
        [System.Xml.Serialization.XmlIgnore()]
        [System.ComponentModel.EditorBrowsable(EditorBrowsableState.Advanced)]
        public bool __DatumPruefungskatalogSpecified;
        
        [System.Xml.Serialization.XmlElementAttribute(ElementName="Fahrschule_Thumbprint", Form=System.Xml.Schema.XmlSchemaForm.Qualified, DataType="string", IsNullable=false)]
        [System.ComponentModel.EditorBrowsable(EditorBrowsableState.Advanced)]
        public string __Fahrschule_Thumbprint;
        /// <summary>
        /// Assigns through the properties, not the fields, so the setters of GebDatum, Termin and
        /// DatumPruefungskatalog raise their Specified flags. Antritt, TerminId, Sprachhilfe, Dauer
        /// and Theorie_Module get their flags set directly while their values stay at 0, false or
        /// null.
        /// </summary>
        public ExamQuery() {
            this.Code = System.String.Empty;
            this.Antragsnummer = System.String.Empty;
            this.Name = System.String.Empty;
            this.Strasse = System.String.Empty;
            this.PLZ = System.String.Empty;
            this.Ort = System.String.Empty;
            // DateTime.Now has Kind Local, which the ...Utc properties below rely on when they
            // convert.
            this.GebDatum = System.DateTime.Now;
            this.Sprache = System.String.Empty;
            this.__AntrittSpecified = true;
            this.Termin = System.DateTime.Now;
            this.__TerminIdSpecified = true;
            this.__SprachhilfeSpecified = true;
            this.__DauerSpecified = true;
            this.__Theorie_ModuleSpecified = true;
            this.Pruefungsmodell_Kurz = System.String.Empty;
            this.Pruefungsmodell = System.String.Empty;
            this.PruefungsStartInfo = System.String.Empty;
            this.PruefungsEndeInfo = System.String.Empty;
            this.DatumPruefungskatalog = System.DateTime.Now;
            this.Fahrschule_Thumbprint = System.String.Empty;
        }
        /// <summary>
        /// The plain string properties only forward to their field; they neither check nor trim the
        /// value, and null is stored as given.
        /// </summary>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public string Code {
            get {
                return this.__Code;
            }
            set {
                this.__Code = value;
            }
        }
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public string Antragsnummer {
            get {
                return this.__Antragsnummer;
            }
            set {
                this.__Antragsnummer = value;
            }
        }
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public string Anrede {
            get {
                return this.__Anrede;
            }
            set {
                this.__Anrede = value;
            }
        }
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public string Name {
            get {
                return this.__Name;
            }
            set {
                this.__Name = value;
            }
        }
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public string Geschlecht {
            get {
                return this.__Geschlecht;
            }
            set {
                this.__Geschlecht = value;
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
        public string PLZ {
            get {
                return this.__PLZ;
            }
            set {
                this.__PLZ = value;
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
        /// <summary>
        /// The setter always raises __GebDatumSpecified; no property lowers it again, so leaving
        /// the element out takes a write to the flag field itself.
        /// </summary>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public System.DateTime GebDatum {
            get {
                return this.__GebDatum;
            }
            set {
                this.__GebDatum = value;
                this.__GebDatumSpecified = true;
            }
        }
        /// <summary>
        /// A UTC view of the same stored value. Example, with the local zone at UTC+2: a stored
        /// 01:00 local is read back as 23:00 UTC on the previous day. Setting 23:00 UTC stores
        /// 01:00 local on the next day, and because only the date part is written, the serialized
        /// date moves by one day.
        /// </summary>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public System.DateTime GebDatumUtc {
            get {
                return this.__GebDatum.ToUniversalTime();
            }
            set {
                this.__GebDatum = value.ToLocalTime();
                this.__GebDatumSpecified = true;
            }
        }
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public string Sprache_Kurz {
            get {
                return this.__Sprache_Kurz;
            }
            set {
                this.__Sprache_Kurz = value;
            }
        }
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public string Sprache {
            get {
                return this.__Sprache;
            }
            set {
                this.__Sprache = value;
            }
        }
        /// <summary>
        /// Setting any value, including 0, raises the flag, so the element is then written.
        /// </summary>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public ulong Antritt {
            get {
                return this.__Antritt;
            }
            set {
                this.__Antritt = value;
                this.__AntrittSpecified = true;
            }
        }
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public System.DateTime Termin {
            get {
                return this.__Termin;
            }
            set {
                this.__Termin = value;
                this.__TerminSpecified = true;
            }
        }
        /// <summary>
        /// Converts like GebDatumUtc: the getter uses ToUniversalTime and the setter stores
        /// ToLocalTime, and it also raises __TerminSpecified.
        /// </summary>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public System.DateTime TerminUtc {
            get {
                return this.__Termin.ToUniversalTime();
            }
            set {
                this.__Termin = value.ToLocalTime();
                this.__TerminSpecified = true;
            }
        }
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public ulong TerminId {
            get {
                return this.__TerminId;
            }
            set {
                this.__TerminId = value;
                this.__TerminIdSpecified = true;
            }
        }
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool Sprachhilfe {
            get {
                return this.__Sprachhilfe;
            }
            set {
                this.__Sprachhilfe = value;
                this.__SprachhilfeSpecified = true;
            }
        }
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public ulong Dauer {
            get {
                return this.__Dauer;
            }
            set {
                this.__Dauer = value;
                this.__DauerSpecified = true;
            }
        }
        /// <summary>
        /// Mirrors the value itself, so DGSPruefung is written only when it is true; false and "not
        /// set" give the same output. With no setter it can't be used to force a false element into
        /// the XML.
        /// </summary>
        [System.ComponentModel.EditorBrowsable(EditorBrowsableState.Advanced)]
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool __DGSPruefungSpecified {
            get {
                return this.__DGSPruefung;
            }
        }
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool DGSPruefung {
            get {
                return this.__DGSPruefung;
            }
            set {
                this.__DGSPruefung = value;
            }
        }
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public string Theorie_Module {
            get {
                return this.__Theorie_Module;
            }
            set {
                this.__Theorie_Module = value;
                this.__Theorie_ModuleSpecified = true;
            }
        }
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public string Pruefungsmodell_Kurz {
            get {
                return this.__Pruefungsmodell_Kurz;
            }
            set {
                this.__Pruefungsmodell_Kurz = value;
            }
        }
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public string Fahrschule_PLZ {
            get {
                return this.__Fahrschule_PLZ;
            }
            set {
                this.__Fahrschule_PLZ = value;
            }
        }
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public string Fahrschule_Ort {
            get {
                return this.__Fahrschule_Ort;
            }
            set {
                this.__Fahrschule_Ort = value;
            }
        }
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public string Pruefungsmodell {
            get {
                return this.__Pruefungsmodell;
            }
            set {
                this.__Pruefungsmodell = value;
            }
        }
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public string Pruefstelle_PLZ {
            get {
                return this.__Pruefstelle_PLZ;
            }
            set {
                this.__Pruefstelle_PLZ = value;
            }
        }
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public string Pruefstelle_Ort {
            get {
                return this.__Pruefstelle_Ort;
            }
            set {
                this.__Pruefstelle_Ort = value;
            }
        }
        /// <summary>
        /// Reading this property creates an empty Fragen when none exists, so it never returns
        /// null. Just reading it on an object that had no Fragen element therefore adds an empty
        /// Fragen element to the next output.
        /// </summary>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public Fragen Fragen {
            get {
                if ((this.__Fragen == null)) {
                    this.__Fragen = new Fragen();
                }
                return this.__Fragen;
            }
            set {
                this.__Fragen = value;
            }
        }
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public string PruefungsStartInfo {
            get {
                return this.__PruefungsStartInfo;
            }
            set {
                this.__PruefungsStartInfo = value;
            }
        }
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public string PruefungsEndeInfo {
            get {
                return this.__PruefungsEndeInfo;
            }
            set {
                this.__PruefungsEndeInfo = value;
            }
        }
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public System.DateTime DatumPruefungskatalog {
            get {
                return this.__DatumPruefungskatalog;
            }
            set {
                this.__DatumPruefungskatalog = value;
                this.__DatumPruefungskatalogSpecified = true;
            }
        }
        /// <summary>
        /// Same conversion rules as GebDatumUtc; the value is stored as local time and the flag is
        /// raised.
        /// </summary>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public System.DateTime DatumPruefungskatalogUtc {
            get {
                return this.__DatumPruefungskatalog.ToUniversalTime();
            }
            set {
                this.__DatumPruefungskatalog = value.ToLocalTime();
                this.__DatumPruefungskatalogSpecified = true;
            }
        }
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public string Fahrschule_Thumbprint {
            get {
                return this.__Fahrschule_Thumbprint;
            }
            set {
                this.__Fahrschule_Thumbprint = value;
            }
        }
        /// <summary>
        /// Goes through the Fragen property, so it first creates the Fragen object if it is missing
        /// and then lets that object fill in its question list.
        /// </summary>
        public void MakeSchemaCompliant() {
            this.Fragen.MakeSchemaCompliant();
        }
        /// <summary>
        /// Static, so one subscription receives every ExamQuery node from every instance; Fragen
        /// and the other classes each have their own separate event.
        /// </summary>
        public static event DepthFirstTraversalDelegate DepthFirstTraversalEvent;
        /// <summary>
        /// Pre-order walk: raises the event for this node with the given parent and context, then
        /// passes itself as the parent to its Fragen child.
        /// </summary>
        public void DepthFirstTraversal(object parent, object context) {
            // The handler is copied to a local first, so an unsubscribe on another thread between
            // the null check and the call can't cause a null invocation.
            DepthFirstTraversalDelegate localDepthFirstTraversalEvent = DepthFirstTraversalEvent;
            if ((localDepthFirstTraversalEvent != null)) {
                localDepthFirstTraversalEvent(this, parent, context);
            }
            // Reads the field rather than the property, so the walk doesn't create an empty Fragen
            // as a side effect.
            if ((this.__Fragen != null)) {
                this.__Fragen.DepthFirstTraversal(this, context);
            }
        }
    }

    /// <summary>
    /// Wrapper around the question collection; it forwards list operations to FrageCollection, and
    /// every call to that property creates the collection if it is missing.
    /// </summary>
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(TypeName="Fragen")]
    public class Fragen {
        /// <summary>
        /// Each entry is written as its own Frage element directly inside Fragen, with no extra
        /// wrapper element for the collection.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Type=typeof(tFSPruefFrage), ElementName="Frage", Form=System.Xml.Schema.XmlSchemaForm.Qualified, IsNullable=false)]
        [System.ComponentModel.EditorBrowsable(EditorBrowsableState.Advanced)]
        public tFSPruefFrageCollection __FrageCollection;

        /// <summary>
        /// Lets foreach run directly over a Fragen; DispId -4 is the COM member ID that marks the
        /// enumerator for COM clients.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(-4)]
        public IEnumerator GetEnumerator() {
            return this.FrageCollection.GetEnumerator();
        }

        /// <summary>
        /// Returns whatever the collection's Add returns for the passed question.
        /// </summary>
        public tFSPruefFrage Add(tFSPruefFrage obj) {
            return this.FrageCollection.Add(obj);
        }
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public tFSPruefFrage this[int index] {
            get {
                return this.FrageCollection[index];
            }
        }
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public int Count {
            get {
                return this.FrageCollection.Count;
            }
        }
        public void Clear() {
            this.FrageCollection.Clear();
        }

        /// <summary>
        /// Looks the item up by index, then removes it by reference and returns it. If the same
        /// object sits earlier in the list, the collection's Remove decides which of the two
        /// entries goes.
        /// </summary>
        public tFSPruefFrage Remove(int index) {
            tFSPruefFrage tmpObj = this.FrageCollection[index];
            this.FrageCollection.Remove(tmpObj);
            return tmpObj;
        }

        /// <summary>
        /// Uses ArrayList.Remove, which drops the first entry equal to obj and does nothing when
        /// obj isn't in the list.
        /// </summary>
        public void Remove(object obj) {
            ((ArrayList)FrageCollection).Remove(obj);
        }

        /// <summary>
        /// Created on first read, so Count, Clear and the indexer all work on an empty list instead
        /// of failing on null.
        /// </summary>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public tFSPruefFrageCollection FrageCollection {
            get {
                if ((this.__FrageCollection == null)) {
                    this.__FrageCollection = new tFSPruefFrageCollection();
                }
                return this.__FrageCollection;
            }
            set {
                this.__FrageCollection = value;
            }
        }
        /// <summary>
        /// When the list is empty, a new question is obtained from the collection's parameterless
        /// Add and made compliant. Otherwise each existing question is made compliant in turn.
        /// </summary>
        public void MakeSchemaCompliant() {
            if ((this.FrageCollection.Count == 0)) {
                this.FrageCollection.Add().MakeSchemaCompliant();
            }
            else {
                // Each element is cast to tFSPruefFrage, so any other object placed in the
                // collection makes this cast throw.
                foreach (object __temp_obj in this.FrageCollection) {
                    ((tFSPruefFrage)(__temp_obj)).MakeSchemaCompliant();
                }
            }
        }
        public static event DepthFirstTraversalDelegate DepthFirstTraversalEvent;
        /// <summary>
        /// Raises this class's own static event for the Fragen node, then visits each question in
        /// list order and passes this Fragen as the parent.
        /// </summary>
        public void DepthFirstTraversal(object parent, object context) {
            DepthFirstTraversalDelegate localDepthFirstTraversalEvent = DepthFirstTraversalEvent;
            if ((localDepthFirstTraversalEvent != null)) {
                localDepthFirstTraversalEvent(this, parent, context);
            }
            // Uses the field, so a Fragen that was never given a collection is walked without one
            // being created.
            if ((this.__FrageCollection != null)) {
                foreach (object __temp_obj in this.__FrageCollection) {
                    ((tFSPruefFrage)(__temp_obj)).DepthFirstTraversal(this, context);
                }
            }
        }
    }
}
