/*
 * Models the ExamQuery root element that XmlSerializer reads and writes. Each schema element is a
 * public backing field that carries the mapping, exposed through an XmlIgnore property with the
 * same name minus the underscores. Value-typed elements, and Theorie_Module, have Specified flags
 * that their setters raise. The three dates also have Utc properties that convert on each read and
 * write. The nested Fragen object holds the question list: MakeSchemaCompliant fills it in, and
 * DepthFirstTraversal fires this class's static handlers before walking into it with the same
 * context.
 */
namespace ZENTELIX.XML_FPV.CYVEFENExamQuery {
    using System;
    using System.ComponentModel;
    using System.Xml;
    using System.Xml.Serialization;
    using System.Xml.Schema;


    /// <summary>
    /// The class that holds the 'document' entity in your XML document.
    /// </summary>
    [Serializable()]
    [XmlRoot(ElementName="ExamQuery", IsNullable=false)]
    public class ExamQuery {
        /// <summary>
        /// Like every string element here, IsNullable=false means a null value is left out of the
        /// XML entirely, with no xsi:nil, while an empty string is written as an empty element.
        /// </summary>
        [XmlElement(ElementName="Code", IsNullable=false, Form=XmlSchemaForm.Qualified, DataType="string")]
        [EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
        public string __Code;

        [XmlElement(ElementName="Antragsnummer", IsNullable=false, Form=XmlSchemaForm.Qualified, DataType="string")]
        [EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
        public string __Antragsnummer;

        [EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
        [XmlElement(ElementName="Anrede", IsNullable=false, Form=XmlSchemaForm.Qualified, DataType="string")]
        public string __Anrede;

        [XmlElement(ElementName="Name", IsNullable=false, Form=XmlSchemaForm.Qualified, DataType="string")]
        [EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
        public string __Name;

        [XmlElement(ElementName="Geschlecht", IsNullable=false, Form=XmlSchemaForm.Qualified, DataType="string")]
        [EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
        public string __Geschlecht;

        [EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
        [XmlElement(ElementName="Strasse", IsNullable=false, Form=XmlSchemaForm.Qualified, DataType="string")]
        public string __Strasse;

        [EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
        [XmlElement(ElementName="PLZ", IsNullable=false, Form=XmlSchemaForm.Qualified, DataType="string")]
        public string __PLZ;

        [XmlElement(ElementName="Ort", IsNullable=false, Form=XmlSchemaForm.Qualified, DataType="string")]
        [EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
        public string __Ort;

        /// <summary>
        /// XmlSerializer writes GebDatum only while this flag is true and sets the flag when the
        /// element is read. Only the GebDatum and GebDatumUtc setters raise it, and the constructor
        /// does so through GebDatum.
        /// </summary>
        [EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
        [XmlIgnore()]
        public bool __GebDatumSpecified;

        /// <summary>
        /// Mapped to xs:date, so only the calendar date is written and the time of day stored in
        /// the DateTime is dropped.
        /// </summary>
        [EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
        [XmlElement(ElementName="GebDatum", IsNullable=false, Form=XmlSchemaForm.Qualified, DataType="date")]
        public System.DateTime __GebDatum;

        [XmlElement(ElementName="Sprache_Kurz", IsNullable=false, Form=XmlSchemaForm.Qualified, DataType="string")]
        [EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
        public string __Sprache_Kurz;

        [XmlElement(ElementName="Sprache", IsNullable=false, Form=XmlSchemaForm.Qualified, DataType="string")]
        [EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
        public string __Sprache;

        [EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
        [XmlIgnore()]
        public bool __AntrittSpecified;

        /// <summary>
        /// xs:unsignedLong: a negative number in incoming XML makes deserialization throw instead
        /// of being stored.
        /// </summary>
        [XmlElement(ElementName="Antritt", IsNullable=false, Form=XmlSchemaForm.Qualified, DataType="unsignedLong")]
        [EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
        public ulong __Antritt;

        [EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
        [XmlIgnore()]
        public bool __TerminSpecified;

        /// <summary>
        /// Mapped to xs:dateTime, so unlike GebDatum and DatumPruefungskatalog the time of day is
        /// kept when written.
        /// </summary>
        [XmlElement(ElementName="Termin", IsNullable=false, Form=XmlSchemaForm.Qualified, DataType="dateTime")]
        [EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
        public System.DateTime __Termin;

        [EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
        [XmlIgnore()]
        public bool __TerminIdSpecified;

        [EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
        [XmlElement(ElementName="TerminId", IsNullable=false, Form=XmlSchemaForm.Qualified, DataType="unsignedLong")]
        public ulong __TerminId;

        [EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
        [XmlIgnore()]
        public bool __SprachhilfeSpecified;

        [XmlElement(ElementName="Sprachhilfe", IsNullable=false, Form=XmlSchemaForm.Qualified, DataType="boolean")]
        [EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
        public bool __Sprachhilfe;

        [EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
        [XmlIgnore()]
        public bool __DauerSpecified;

        [EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
        [XmlElement(ElementName="Dauer", IsNullable=false, Form=XmlSchemaForm.Qualified, DataType="unsignedLong")]
        public ulong __Dauer;

        [XmlElement(ElementName="Theorie_Module", IsNullable=false, Form=XmlSchemaForm.Qualified, DataType="string")]
        [EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
        public string __Theorie_Module;

        /// <summary>
        /// This flag sits on a reference type, so it only gates output while __Theorie_Module is
        /// non-null; a null string is omitted whatever the flag says.
        /// </summary>
        [EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
        [XmlIgnore()]
        public bool __Theorie_ModuleSpecified;

        [EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
        [XmlElement(ElementName="Pruefungsmodell_Kurz", IsNullable=false, Form=XmlSchemaForm.Qualified, DataType="string")]
        public string __Pruefungsmodell_Kurz;

        [XmlElement(ElementName="Fahrschule_PLZ", IsNullable=false, Form=XmlSchemaForm.Qualified, DataType="string")]
        [EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
        public string __Fahrschule_PLZ;

        [XmlElement(ElementName="Fahrschule_Ort", IsNullable=false, Form=XmlSchemaForm.Qualified, DataType="string")]
        [EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
        public string __Fahrschule_Ort;

        [EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
        [XmlElement(ElementName="Pruefungsmodell", IsNullable=false, Form=XmlSchemaForm.Qualified, DataType="string")]
        public string __Pruefungsmodell;

        [EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
        [XmlElement(ElementName="Pruefstelle_PLZ", IsNullable=false, Form=XmlSchemaForm.Qualified, DataType="string")]
        public string __Pruefstelle_PLZ;

        [XmlElement(ElementName="Pruefstelle_Ort", IsNullable=false, Form=XmlSchemaForm.Qualified, DataType="string")]
        [EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
        public string __Pruefstelle_Ort;

        [EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
        [XmlElement(Type=typeof(Fragen), ElementName="Fragen", IsNullable=false, Form=XmlSchemaForm.Qualified)]
        public Fragen __Fragen;

        [EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
        [XmlElement(ElementName="PruefungsStartInfo", IsNullable=false, Form=XmlSchemaForm.Qualified, DataType="string")]
        public string __PruefungsStartInfo;

        [EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
        [XmlElement(ElementName="PruefungsEndeInfo", IsNullable=false, Form=XmlSchemaForm.Qualified, DataType="string")]
        public string __PruefungsEndeInfo;

        [EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
        [XmlIgnore()]
        public bool __DatumPruefungskatalogSpecified;

        [EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
        [XmlElement(ElementName="DatumPruefungskatalog", IsNullable=false, Form=XmlSchemaForm.Qualified, DataType="date")]
        public System.DateTime __DatumPruefungskatalog;

        [EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
        [XmlElement(ElementName="Fahrschule_Thumbprint", IsNullable=false, Form=XmlSchemaForm.Qualified, DataType="string")]
        public string __Fahrschule_Thumbprint;

        /// <summary>
        /// After construction every Specified flag is true: GebDatum, Termin and
        /// DatumPruefungskatalog get theirs through their setters, and the rest are set directly.
        /// Antritt, TerminId and Dauer are therefore written as 0, and Sprachhilfe as false.
        /// Anrede, Geschlecht, Sprache_Kurz, Theorie_Module, Fahrschule_PLZ/Ort and
        /// Pruefstelle_PLZ/Ort stay null and are omitted. The other strings start empty and appear
        /// as empty elements.
        /// </summary>
        public ExamQuery() {
            this.Code = string.Empty;
            this.Antragsnummer = string.Empty;
            this.Name = string.Empty;
            this.Strasse = string.Empty;
            this.PLZ = string.Empty;
            this.Ort = string.Empty;
            // DateTime.Now gives a Kind Local value, so a later read of GebDatumUtc shifts it by
            // the machine's UTC offset.
            this.GebDatum = System.DateTime.Now;
            this.Sprache = string.Empty;
            this.__AntrittSpecified = true;
            this.Termin = System.DateTime.Now;
            this.__TerminIdSpecified = true;
            this.__SprachhilfeSpecified = true;
            this.__DauerSpecified = true;
            this.__Theorie_ModuleSpecified = true;
            this.Pruefungsmodell_Kurz = string.Empty;
            this.Pruefungsmodell = string.Empty;
            this.PruefungsStartInfo = string.Empty;
            this.PruefungsEndeInfo = string.Empty;
            this.DatumPruefungskatalog = System.DateTime.Now;
            this.Fahrschule_Thumbprint = string.Empty;
        }

        /// <summary>
        ///  Code identifies inquiry to server (e.g. exam query, results query)
        /// </summary>
        [XmlIgnore()]
        public string Code {
            get {
                return this.__Code;
            }
            set {
                this.__Code = value;
            }
        }

        [XmlIgnore()]
        public string Antragsnummer {
            get {
                return this.__Antragsnummer;
            }
            set {
                this.__Antragsnummer = value;
            }
        }

        [XmlIgnore()]
        public string Anrede {
            get {
                return this.__Anrede;
            }
            set {
                this.__Anrede = value;
            }
        }

        [XmlIgnore()]
        public string Name {
            get {
                return this.__Name;
            }
            set {
                this.__Name = value;
            }
        }

        [XmlIgnore()]
        public string Geschlecht {
            get {
                return this.__Geschlecht;
            }
            set {
                this.__Geschlecht = value;
            }
        }

        [XmlIgnore()]
        public string Strasse {
            get {
                return this.__Strasse;
            }
            set {
                this.__Strasse = value;
            }
        }

        [XmlIgnore()]
        public string PLZ {
            get {
                return this.__PLZ;
            }
            set {
                this.__PLZ = value;
            }
        }

        [XmlIgnore()]
        public string Ort {
            get {
                return this.__Ort;
            }
            set {
                this.__Ort = value;
            }
        }

        /// <summary>
        ///  Geburtsdatum in lokaler Zeit
        /// </summary>
        [XmlIgnore()]
        public System.DateTime GebDatum {
            get {
                return this.__GebDatum;
            }
            // Assigning through the property always marks the element for output, even when the
            // value is default(DateTime).
            set {
                this.__GebDatum = value;
                this.__GebDatumSpecified = true;
            }
        }

        /// <summary>
        ///  Geburtsdatum in universeller Zeit (UTC)
        /// </summary>
        [XmlIgnore()]
        public System.DateTime GebDatumUtc {
            // Converts on every read. A stored value of Kind Local or Unspecified is treated as
            // local time and shifted; one of Kind Utc is returned unchanged.
            get {
                return this.__GebDatum.ToUniversalTime();
            }
            // The value is stored as local time. In a zone at UTC+2, assigning 23:00 of Kind Utc
            // stores 01:00 on the next day, and because the element is xs:date, that next day is
            // what gets written.
            set {
                this.__GebDatum = value.ToLocalTime();
                this.__GebDatumSpecified = true;
            }
        }

        [XmlIgnore()]
        public string Sprache_Kurz {
            get {
                return this.__Sprache_Kurz;
            }
            set {
                this.__Sprache_Kurz = value;
            }
        }

        [XmlIgnore()]
        public string Sprache {
            get {
                return this.__Sprache;
            }
            set {
                this.__Sprache = value;
            }
        }

        /// <summary>
        ///  letzter Antritt eines Antrags
        /// </summary>
        [XmlIgnore()]
        public ulong Antritt {
            get {
                return this.__Antritt;
            }
            set {
                this.__Antritt = value;
                this.__AntrittSpecified = true;
            }
        }

        /// <summary>
        ///  letzter Termin in lokaler Zeit
        /// </summary>
        [XmlIgnore()]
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
        ///  letzter Termin in universeller Zeit (UTC)
        /// </summary>
        [XmlIgnore()]
        public System.DateTime TerminUtc {
            // Same conversion as GebDatumUtc, but the time of day survives serialization because
            // Termin is xs:dateTime.
            get {
                return this.__Termin.ToUniversalTime();
            }
            // A value of Kind Local is stored unchanged. One of Kind Unspecified is taken as UTC,
            // so in a zone at UTC+2 an Unspecified 08:00 becomes 10:00.
            set {
                this.__Termin = value.ToLocalTime();
                this.__TerminSpecified = true;
            }
        }

        /// <summary>
        ///  Termin - ID für vergebene Audiodateien
        /// </summary>
        [XmlIgnore()]
        public ulong TerminId {
            get {
                return this.__TerminId;
            }
            set {
                this.__TerminId = value;
                this.__TerminIdSpecified = true;
            }
        }

        /// <summary>
        ///  default value false
        /// </summary>
        [XmlIgnore()]
        public bool Sprachhilfe {
            get {
                return this.__Sprachhilfe;
            }
            // The field defaults to false, but the constructor already raised
            // __SprachhilfeSpecified, so the element is written as false even if this setter is
            // never called.
            set {
                this.__Sprachhilfe = value;
                this.__SprachhilfeSpecified = true;
            }
        }

        /// <summary>
        ///  Dauer der Prüfung in Sekunden
        /// </summary>
        [XmlIgnore()]
        public ulong Dauer {
            get {
                return this.__Dauer;
            }
            // Being unsigned, the value cannot hold a negative duration.
            set {
                this.__Dauer = value;
                this.__DauerSpecified = true;
            }
        }

        /// <summary>
        ///  Angebotene Theoriemodule (Ganze Gruppe - Lenker)
        /// </summary>
        [XmlIgnore()]
        public string Theorie_Module {
            get {
                return this.__Theorie_Module;
            }
            set {
                this.__Theorie_Module = value;
                this.__Theorie_ModuleSpecified = true;
            }
        }

        [XmlIgnore()]
        public string Pruefungsmodell_Kurz {
            get {
                return this.__Pruefungsmodell_Kurz;
            }
            set {
                this.__Pruefungsmodell_Kurz = value;
            }
        }

        [XmlIgnore()]
        public string Fahrschule_PLZ {
            get {
                return this.__Fahrschule_PLZ;
            }
            set {
                this.__Fahrschule_PLZ = value;
            }
        }

        [XmlIgnore()]
        public string Fahrschule_Ort {
            get {
                return this.__Fahrschule_Ort;
            }
            set {
                this.__Fahrschule_Ort = value;
            }
        }

        [XmlIgnore()]
        public string Pruefungsmodell {
            get {
                return this.__Pruefungsmodell;
            }
            set {
                this.__Pruefungsmodell = value;
            }
        }

        [XmlIgnore()]
        public string Pruefstelle_PLZ {
            get {
                return this.__Pruefstelle_PLZ;
            }
            set {
                this.__Pruefstelle_PLZ = value;
            }
        }

        [XmlIgnore()]
        public string Pruefstelle_Ort {
            get {
                return this.__Pruefstelle_Ort;
            }
            set {
                this.__Pruefstelle_Ort = value;
            }
        }

        [XmlIgnore()]
        public Fragen Fragen {
            // Lazily creates an empty Fragen on first read, so merely reading this property leaves
            // a non-null __Fragen that will be serialized as a Fragen element. Assigning null is
            // allowed, and the next read replaces it with a new empty object.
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

        [XmlIgnore()]
        public string PruefungsStartInfo {
            get {
                return this.__PruefungsStartInfo;
            }
            set {
                this.__PruefungsStartInfo = value;
            }
        }

        [XmlIgnore()]
        public string PruefungsEndeInfo {
            get {
                return this.__PruefungsEndeInfo;
            }
            set {
                this.__PruefungsEndeInfo = value;
            }
        }

        /// <summary>
        ///  Datum Prüfungkatalog in lokaler Zeit
        /// </summary>
        [XmlIgnore()]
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
        ///  Datum Prüfungkatalog in universeller Zeit (UTC)
        /// </summary>
        [XmlIgnore()]
        public System.DateTime DatumPruefungskatalogUtc {
            // A value read back from XML is converted with the same Kind rules as GebDatumUtc.
            get {
                return this.__DatumPruefungskatalog.ToUniversalTime();
            }
            // The value is stored converted to local time, and only its date part is written, so
            // crossing midnight in the conversion changes the serialized date.
            set {
                this.__DatumPruefungskatalog = value.ToLocalTime();
                this.__DatumPruefungskatalogSpecified = true;
            }
        }

        [XmlIgnore()]
        public string Fahrschule_Thumbprint {
            get {
                return this.__Fahrschule_Thumbprint;
            }
            set {
                this.__Fahrschule_Thumbprint = value;
            }
        }
        
        /// This method was created to make sure that your schema is compliant.
        public void MakeSchemaCompliant() {
            // Going through the Fragen property means a missing question list is created first.
            // Fragen.MakeSchemaCompliant then adds one placeholder question if the list is empty.
            // None of the scalar fields are touched, so null strings such as Anrede stay null.
            this.Fragen.MakeSchemaCompliant();
        }
        
        /// <summary>
        /// ExamQuery, Fragen and tFSSerializedID each keep their own static handler list, so a
        /// subscriber here fires for ExamQuery objects only, never for the Fragen inside them.
        /// </summary>
        private static DepthFirstTraversalDelegate traversalHandlers;
        public static event DepthFirstTraversalDelegate DepthFirstTraversalEvent {
            // Same compare-and-retry loop as in the other classes: a subscription made
            // concurrently by another thread is never overwritten.
            add {
                DepthFirstTraversalDelegate tmp, current;
                current = ZENTELIX.XML_FPV.CYVEFENExamQuery.ExamQuery.traversalHandlers;
                do {
                    tmp = current;
                    DepthFirstTraversalDelegate newDel  = (DepthFirstTraversalDelegate)System.Delegate.Combine(tmp, value);
                    current = System.Threading.Interlocked.CompareExchange(ref ZENTELIX.XML_FPV.CYVEFENExamQuery.ExamQuery.traversalHandlers, 
                    newDel, tmp);
                } while (!object.ReferenceEquals(current, tmp));
            }
            // Delegate.Remove drops the last occurrence of the handler. If the handler was never
            // added, the list is left as it was.
            remove {
                DepthFirstTraversalDelegate tmp, current;
                current = ZENTELIX.XML_FPV.CYVEFENExamQuery.ExamQuery.traversalHandlers;
                do {
                    tmp = current;
                    DepthFirstTraversalDelegate newDel  = (DepthFirstTraversalDelegate)System.Delegate.Remove(tmp, value);
                    current = System.Threading.Interlocked.CompareExchange(ref ZENTELIX.XML_FPV.CYVEFENExamQuery.ExamQuery.traversalHandlers, 
                    newDel, tmp);
                } while (!object.ReferenceEquals(current, tmp));
            }
        }
        
        /// <summary>
        /// This method was created to fire an event for every class that is enumerated in
        /// a depth first traversal manner. 
        /// </summary>
        /// <param name="parent">The object's parent.</param>
        /// <param name="context">The context object for the schema class</param>
        public void DepthFirstTraversal(object parent, object context) {
            // Order is parent before children: this object's handlers run first. Then Fragen fires
            // its handlers and visits each question in list order, each child reporting its
            // container as parent.
            if ((ZENTELIX.XML_FPV.CYVEFENExamQuery.ExamQuery.traversalHandlers != null)) {
                ZENTELIX.XML_FPV.CYVEFENExamQuery.ExamQuery.traversalHandlers(this, parent, context);
            }
            // Reads the field rather than the property, so a traversal never creates an empty
            // Fragen; a null question list is skipped.
            if ((this.__Fragen != null)) {
                this.__Fragen.DepthFirstTraversal(this, context);
            }
        }
    }
}
