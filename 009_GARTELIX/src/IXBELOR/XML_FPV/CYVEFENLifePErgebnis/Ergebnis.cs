/*
 * Holds one result record as a flat set of XML attributes for XmlSerializer. Each public
 * double-underscore field carries the XmlAttribute mapping, while the same-named property is
 * marked XmlIgnore and only reads or writes that field. For value-typed attributes a matching bool
 * ...Specified field decides whether the attribute is written, and every property setter for such
 * a field turns its flag on, so a value assigned through a property is always emitted. The
 * constructor seeds every p and k attribute so a fresh record writes them, while the eKlasse and
 * eErgebnis pairs start out absent. DepthFirstTraversal reports the record to a static event
 * shared by all instances.
 */
namespace IXBELOR.XML_FPV.CYVEFENLifePErgebnis {
    using System.Xml.Serialization;
    using System;
    using System.Xml.Schema;
    using System.ComponentModel;
    
    
    /// <summary>
    /// XmlType fixes the schema type name but there is no XmlRoot, so instances appear as child
    /// elements whose name comes from the container's XmlElement mapping, "Ergebnis" in
    /// PruefungsErgebnis.
    /// </summary>
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(TypeName="Ergebnis")]
    public class Ergebnis {
        
        /// <summary>
        /// Mapped as xs:dateTime, so both date and time of day reach the pDatum attribute;
        /// XmlSerializer writes it only while __pDatumSpecified is true.
        /// </summary>
        [System.Xml.Serialization.XmlAttributeAttribute(AttributeName="pDatum", Form=System.Xml.Schema.XmlSchemaForm.Unqualified, DataType="dateTime")]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.DateTime __pDatum;

        /// <summary>
        /// Paired with __pDatum by XmlSerializer's "Specified" naming rule: false suppresses the
        /// pDatum attribute on write, and on read the serializer sets it to true when the attribute
        /// is present. XmlIgnore keeps the flag itself out of the XML.
        /// </summary>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public bool __pDatumSpecified;

        /// <summary>
        /// An int cannot be null, so without __pNrSpecified a written 0 and a missing pNr could not
        /// be told apart.
        /// </summary>
        [System.Xml.Serialization.XmlAttributeAttribute(AttributeName="pNr", Form=System.Xml.Schema.XmlSchemaForm.Unqualified, DataType="int")]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public int __pNr;

        /// <summary>
        /// The constructor sets this directly instead of assigning pNr, so a new record writes
        /// pNr="0" until a real number is assigned.
        /// </summary>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public bool __pNrSpecified;

        /// <summary>
        /// Reference-typed attributes have no Specified partner: XmlSerializer leaves the attribute
        /// out when the field is null and writes it otherwise, even as pPlz="". The constructor's
        /// string.Empty therefore makes pPlz appear in every freshly built record.
        /// </summary>
        [System.Xml.Serialization.XmlAttributeAttribute(AttributeName="pPlz", Form=System.Xml.Schema.XmlSchemaForm.Unqualified, DataType="string")]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public string __pPlz;
        
        /// <summary>
        /// Same rule as __pPlz: null hides pOrt, an empty string still writes it.
        /// </summary>
        [System.Xml.Serialization.XmlAttributeAttribute(AttributeName="pOrt", Form=System.Xml.Schema.XmlSchemaForm.Unqualified, DataType="string")]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public string __pOrt;
        
        /// <summary>
        /// Plain string attribute; the text is written as is, so an empty ID still produces
        /// pPrstID="".
        /// </summary>
        [System.Xml.Serialization.XmlAttributeAttribute(AttributeName="pPrstID", Form=System.Xml.Schema.XmlSchemaForm.Unqualified, DataType="string")]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public string __pPrstID;
        
        [System.Xml.Serialization.XmlAttributeAttribute(AttributeName="pPrstBen", Form=System.Xml.Schema.XmlSchemaForm.Unqualified, DataType="string")]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public string __pPrstBen;
        
        /// <summary>
        /// Seeded with string.Empty like the other k string attributes, so kID is present on a new
        /// record.
        /// </summary>
        [System.Xml.Serialization.XmlAttributeAttribute(AttributeName="kID", Form=System.Xml.Schema.XmlSchemaForm.Unqualified, DataType="string")]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public string __kID;
        
        [System.Xml.Serialization.XmlAttributeAttribute(AttributeName="kIntID", Form=System.Xml.Schema.XmlSchemaForm.Unqualified, DataType="string")]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public string __kIntID;
        
        [System.Xml.Serialization.XmlAttributeAttribute(AttributeName="kAnrede", Form=System.Xml.Schema.XmlSchemaForm.Unqualified, DataType="string")]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public string __kAnrede;
        
        [System.Xml.Serialization.XmlAttributeAttribute(AttributeName="kVorname", Form=System.Xml.Schema.XmlSchemaForm.Unqualified, DataType="string")]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public string __kVorname;
        
        [System.Xml.Serialization.XmlAttributeAttribute(AttributeName="kNachname", Form=System.Xml.Schema.XmlSchemaForm.Unqualified, DataType="string")]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public string __kNachname;
        
        [System.Xml.Serialization.XmlAttributeAttribute(AttributeName="kStrNr", Form=System.Xml.Schema.XmlSchemaForm.Unqualified, DataType="string")]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public string __kStrNr;
        
        [System.Xml.Serialization.XmlAttributeAttribute(AttributeName="kPlz", Form=System.Xml.Schema.XmlSchemaForm.Unqualified, DataType="string")]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public string __kPlz;
        
        [System.Xml.Serialization.XmlAttributeAttribute(AttributeName="kOrt", Form=System.Xml.Schema.XmlSchemaForm.Unqualified, DataType="string")]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public string __kOrt;
        
        /// <summary>
        /// DataType "date" maps to xs:date, so only the calendar date is written and the time part
        /// of the DateTime is dropped; a value read back carries midnight as its time.
        /// </summary>
        [System.Xml.Serialization.XmlAttributeAttribute(AttributeName="kGebDat", Form=System.Xml.Schema.XmlSchemaForm.Unqualified, DataType="date")]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.DateTime __kGebDat;

        /// <summary>
        /// Works like __pDatumSpecified for kGebDat; it becomes true in the constructor as a side
        /// effect of assigning kGebDat.
        /// </summary>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public bool __kGebDatSpecified;
        
        /// <summary>
        /// Typed as Geschlecht with no DataType, so the text written is whatever XmlSerializer maps
        /// for the stored Geschlecht value.
        /// </summary>
        [System.Xml.Serialization.XmlAttributeAttribute(AttributeName="kGeschlecht", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public IXBELOR.XML_FPV.CYVEFENLifePErgebnis.Geschlecht __kGeschlecht;

        /// <summary>
        /// Turned on by the constructor without assigning kGeschlecht, so a new record writes the
        /// default value of Geschlecht.
        /// </summary>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public bool __kGeschlechtSpecified;
        
        /// <summary>
        /// Like the other k strings, starts as string.Empty and is written whenever it is not null.
        /// </summary>
        [System.Xml.Serialization.XmlAttributeAttribute(AttributeName="kModellNr", Form=System.Xml.Schema.XmlSchemaForm.Unqualified, DataType="string")]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public string __kModellNr;
        
        [System.Xml.Serialization.XmlAttributeAttribute(AttributeName="kModell", Form=System.Xml.Schema.XmlSchemaForm.Unqualified, DataType="string")]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public string __kModell;
        
        [System.Xml.Serialization.XmlAttributeAttribute(AttributeName="kSprache", Form=System.Xml.Schema.XmlSchemaForm.Unqualified, DataType="string")]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public string __kSprache;
        
        [System.Xml.Serialization.XmlAttributeAttribute(AttributeName="kAntritt", Form=System.Xml.Schema.XmlSchemaForm.Unqualified, DataType="string")]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public string __kAntritt;
        
        /// <summary>
        /// Typed as CBool; like __kGeschlecht it has a Specified partner that the constructor turns
        /// on, so a new record writes CBool's default value.
        /// </summary>
        [System.Xml.Serialization.XmlAttributeAttribute(AttributeName="kSprachHelfer", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public IXBELOR.XML_FPV.CYVEFENLifePErgebnis.CBool __kSprachHelfer;

        /// <summary>
        /// Set true in the constructor; see __kSprachHelfer.
        /// </summary>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public bool __kSprachHelferSpecified;
        
        /// <summary>
        /// The constructor does not touch this field, so it stays null and eKlasse1 is left out of
        /// the XML until a value is assigned; eKlasse2 to eKlasse5 behave the same way.
        /// </summary>
        [System.Xml.Serialization.XmlAttributeAttribute(AttributeName="eKlasse1", Form=System.Xml.Schema.XmlSchemaForm.Unqualified, DataType="string")]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public string __eKlasse1;
        
        /// <summary>
        /// Its Specified flag starts false, so eErgebnis1 is written only after the eErgebnis1
        /// property is set; the other four result slots follow the same pattern, which keeps unused
        /// slots out of the output.
        /// </summary>
        [System.Xml.Serialization.XmlAttributeAttribute(AttributeName="eErgebnis1", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public IXBELOR.XML_FPV.CYVEFENLifePErgebnis.CBool __eErgebnis1;

        /// <summary>
        /// Left false by the constructor; reading XML that carries eErgebnis1 sets it.
        /// </summary>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public bool __eErgebnis1Specified;
        
        /// <summary>
        /// Second class/result pair, absent until set, exactly like eKlasse1 and eErgebnis1.
        /// </summary>
        [System.Xml.Serialization.XmlAttributeAttribute(AttributeName="eKlasse2", Form=System.Xml.Schema.XmlSchemaForm.Unqualified, DataType="string")]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public string __eKlasse2;
        
        [System.Xml.Serialization.XmlAttributeAttribute(AttributeName="eErgebnis2", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public IXBELOR.XML_FPV.CYVEFENLifePErgebnis.CBool __eErgebnis2;

        /// <summary>
        /// Starts false; set by the eErgebnis2 setter or by reading an eErgebnis2 attribute.
        /// </summary>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public bool __eErgebnis2Specified;
        
        /// <summary>
        /// Third pair; null until assigned, so eKlasse3 is not written for a new record.
        /// </summary>
        [System.Xml.Serialization.XmlAttributeAttribute(AttributeName="eKlasse3", Form=System.Xml.Schema.XmlSchemaForm.Unqualified, DataType="string")]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public string __eKlasse3;
        
        [System.Xml.Serialization.XmlAttributeAttribute(AttributeName="eErgebnis3", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public IXBELOR.XML_FPV.CYVEFENLifePErgebnis.CBool __eErgebnis3;

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public bool __eErgebnis3Specified;
        
        [System.Xml.Serialization.XmlAttributeAttribute(AttributeName="eKlasse4", Form=System.Xml.Schema.XmlSchemaForm.Unqualified, DataType="string")]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public string __eKlasse4;
        
        [System.Xml.Serialization.XmlAttributeAttribute(AttributeName="eErgebnis4", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public IXBELOR.XML_FPV.CYVEFENLifePErgebnis.CBool __eErgebnis4;

        /// <summary>
        /// Starts false, so eErgebnis4 stays out of the XML until its property is assigned.
        /// </summary>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public bool __eErgebnis4Specified;
        
        /// <summary>
        /// Fifth and last pair; the same absent-until-set rule applies.
        /// </summary>
        [System.Xml.Serialization.XmlAttributeAttribute(AttributeName="eKlasse5", Form=System.Xml.Schema.XmlSchemaForm.Unqualified, DataType="string")]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public string __eKlasse5;
        
        [System.Xml.Serialization.XmlAttributeAttribute(AttributeName="eErgebnis5", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public IXBELOR.XML_FPV.CYVEFENLifePErgebnis.CBool __eErgebnis5;

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public bool __eErgebnis5Specified;
        
        /// <summary>
        /// Assigns pDatum and kGebDat through their properties so their Specified flags turn on as
        /// a side effect, and sets the pNr, kGeschlecht and kSprachHelfer flags directly. Because
        /// every p and k string is also seeded, a new record serializes all p and k attributes but
        /// none of the e ones.
        /// </summary>
        public Ergebnis() {
            // DateTime.Now has Kind Local, which the local/UTC conversions of pDatumUtc expect;
            // the timestamp is taken once here and is not refreshed when the record is serialized.
            this.pDatum = System.DateTime.Now;
            // Marks pNr as present while it still holds 0.
            this.__pNrSpecified = true;
            this.pPlz = string.Empty;
            this.pOrt = string.Empty;
            this.pPrstID = string.Empty;
            this.pPrstBen = string.Empty;
            this.kID = string.Empty;
            this.kIntID = string.Empty;
            this.kAnrede = string.Empty;
            this.kVorname = string.Empty;
            this.kNachname = string.Empty;
            this.kStrNr = string.Empty;
            this.kPlz = string.Empty;
            this.kOrt = string.Empty;
            // Only today's date survives serialization because of the xs:date mapping on
            // __kGebDat.
            this.kGebDat = System.DateTime.Now;
            // No value is assigned, so the enum's default is what gets written.
            this.__kGeschlechtSpecified = true;
            this.kModellNr = string.Empty;
            this.kModell = string.Empty;
            this.kSprache = string.Empty;
            this.kAntritt = string.Empty;
            // Same as the kGeschlecht flag: CBool's default value is written unless kSprachHelfer
            // is assigned.
            this.__kSprachHelferSpecified = true;
        }
        
        /// <summary>
        /// The setter always marks the attribute as present; no property clears the flag again,
        /// only writing false to __pDatumSpecified hides pDatum.
        /// </summary>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public System.DateTime pDatum {
            get {
                return this.__pDatum;
            }
            set {
                this.__pDatum = value;
                this.__pDatumSpecified = true;
            }
        }
        
        /// <summary>
        /// The getter applies ToUniversalTime, which treats a Kind Unspecified value as local; the
        /// setter stores ToLocalTime of its input, which treats Unspecified as UTC. Example: at a
        /// local offset of +01:00, assigning 10:00 UTC stores 11:00 local, and reading pDatumUtc
        /// gives 10:00 again.
        /// </summary>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public System.DateTime pDatumUtc {
            get {
                return this.__pDatum.ToUniversalTime();
            }
            set {
                this.__pDatum = value.ToLocalTime();
                this.__pDatumSpecified = true;
            }
        }
        
        /// <summary>
        /// Any int, including 0 or a negative number, is accepted and marks pNr as present.
        /// </summary>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public int pNr {
            get {
                return this.__pNr;
            }
            set {
                this.__pNr = value;
                this.__pNrSpecified = true;
            }
        }
        
        /// <summary>
        /// String setters touch no flag; assigning null is what removes the attribute from the
        /// output, and an empty string keeps it.
        /// </summary>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public string pPlz {
            get {
                return this.__pPlz;
            }
            set {
                this.__pPlz = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public string pOrt {
            get {
                return this.__pOrt;
            }
            set {
                this.__pOrt = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public string pPrstID {
            get {
                return this.__pPrstID;
            }
            set {
                this.__pPrstID = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public string pPrstBen {
            get {
                return this.__pPrstBen;
            }
            set {
                this.__pPrstBen = value;
            }
        }
        
        /// <summary>
        /// Plain pass-through; no trimming or validation happens on the way to the attribute.
        /// </summary>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public string kID {
            get {
                return this.__kID;
            }
            set {
                this.__kID = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public string kIntID {
            get {
                return this.__kIntID;
            }
            set {
                this.__kIntID = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public string kAnrede {
            get {
                return this.__kAnrede;
            }
            set {
                this.__kAnrede = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public string kVorname {
            get {
                return this.__kVorname;
            }
            set {
                this.__kVorname = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public string kNachname {
            get {
                return this.__kNachname;
            }
            set {
                this.__kNachname = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public string kStrNr {
            get {
                return this.__kStrNr;
            }
            set {
                this.__kStrNr = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public string kPlz {
            get {
                return this.__kPlz;
            }
            set {
                this.__kPlz = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public string kOrt {
            get {
                return this.__kOrt;
            }
            set {
                this.__kOrt = value;
            }
        }
        
        /// <summary>
        /// Setter marks the birth date as present; the time part is kept in memory but lost when
        /// serialized.
        /// </summary>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public System.DateTime kGebDat {
            get {
                return this.__kGebDat;
            }
            set {
                this.__kGebDat = value;
                this.__kGebDatSpecified = true;
            }
        }
        
        /// <summary>
        /// Same conversion as pDatumUtc, but since only the date is written, a shift across
        /// midnight changes the written date: at +01:00, assigning 23:30 UTC stores 00:30 local on
        /// the following day, and that later date is what appears in kGebDat.
        /// </summary>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public System.DateTime kGebDatUtc {
            get {
                return this.__kGebDat.ToUniversalTime();
            }
            set {
                this.__kGebDat = value.ToLocalTime();
                this.__kGebDatSpecified = true;
            }
        }
        
        /// <summary>
        /// The setter re-affirms the flag the constructor already set, so kGeschlecht is present
        /// either way.
        /// </summary>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public IXBELOR.XML_FPV.CYVEFENLifePErgebnis.Geschlecht kGeschlecht {
            get {
                return this.__kGeschlecht;
            }
            set {
                this.__kGeschlecht = value;
                this.__kGeschlechtSpecified = true;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public string kModellNr {
            get {
                return this.__kModellNr;
            }
            set {
                this.__kModellNr = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public string kModell {
            get {
                return this.__kModell;
            }
            set {
                this.__kModell = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public string kSprache {
            get {
                return this.__kSprache;
            }
            set {
                this.__kSprache = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public string kAntritt {
            get {
                return this.__kAntritt;
            }
            set {
                this.__kAntritt = value;
            }
        }
        
        /// <summary>
        /// Same as kGeschlecht: the flag is already true from the constructor, and the setter keeps
        /// it so.
        /// </summary>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public IXBELOR.XML_FPV.CYVEFENLifePErgebnis.CBool kSprachHelfer {
            get {
                return this.__kSprachHelfer;
            }
            set {
                this.__kSprachHelfer = value;
                this.__kSprachHelferSpecified = true;
            }
        }
        
        /// <summary>
        /// Assigning null returns the attribute to its initial absent state; any other string, even
        /// empty, makes eKlasse1 appear.
        /// </summary>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public string eKlasse1 {
            get {
                return this.__eKlasse1;
            }
            set {
                this.__eKlasse1 = value;
            }
        }
        
        /// <summary>
        /// Setting this property is the only property-level way to make eErgebnis1 appear; none of
        /// the properties hides it again.
        /// </summary>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public IXBELOR.XML_FPV.CYVEFENLifePErgebnis.CBool eErgebnis1 {
            get {
                return this.__eErgebnis1;
            }
            set {
                this.__eErgebnis1 = value;
                this.__eErgebnis1Specified = true;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public string eKlasse2 {
            get {
                return this.__eKlasse2;
            }
            set {
                this.__eKlasse2 = value;
            }
        }
        
        /// <summary>
        /// Same as eErgebnis1: assignment marks eErgebnis2 as present.
        /// </summary>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public IXBELOR.XML_FPV.CYVEFENLifePErgebnis.CBool eErgebnis2 {
            get {
                return this.__eErgebnis2;
            }
            set {
                this.__eErgebnis2 = value;
                this.__eErgebnis2Specified = true;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public string eKlasse3 {
            get {
                return this.__eKlasse3;
            }
            set {
                this.__eKlasse3 = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public IXBELOR.XML_FPV.CYVEFENLifePErgebnis.CBool eErgebnis3 {
            get {
                return this.__eErgebnis3;
            }
            set {
                this.__eErgebnis3 = value;
                this.__eErgebnis3Specified = true;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public string eKlasse4 {
            get {
                return this.__eKlasse4;
            }
            set {
                this.__eKlasse4 = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public IXBELOR.XML_FPV.CYVEFENLifePErgebnis.CBool eErgebnis4 {
            get {
                return this.__eErgebnis4;
            }
            set {
                this.__eErgebnis4 = value;
                this.__eErgebnis4Specified = true;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public string eKlasse5 {
            get {
                return this.__eKlasse5;
            }
            set {
                this.__eKlasse5 = value;
            }
        }
        
        /// <summary>
        /// Last result slot; the setter turns __eErgebnis5Specified on.
        /// </summary>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public IXBELOR.XML_FPV.CYVEFENLifePErgebnis.CBool eErgebnis5 {
            get {
                return this.__eErgebnis5;
            }
            set {
                this.__eErgebnis5 = value;
                this.__eErgebnis5Specified = true;
            }
        }
        
        /// <summary>
        /// Has nothing to fill in for this type; PruefungsErgebnis.MakeSchemaCompliant calls it on
        /// each entry, including the default one it adds to an empty list.
        /// </summary>
        public void MakeSchemaCompliant() {
        }

        /// <summary>
        /// Static, so one handler list serves every Ergebnis instance, and a subscriber sees every
        /// record traversed by any caller.
        /// </summary>
        public static event DepthFirstTraversalDelegate DepthFirstTraversalEvent;

        /// <summary>
        /// Raises the event with this record and the parent and context given by the caller; there
        /// are no child nodes to descend into, so the walk ends here.
        /// </summary>
        public void DepthFirstTraversal(Object parent, Object context) {
            // With no subscribers the event field is null and invoking it would throw
            // NullReferenceException, so the call is skipped.
            if (DepthFirstTraversalEvent != null){
                DepthFirstTraversalEvent(this, parent, context);
            }
        }
    }
}
