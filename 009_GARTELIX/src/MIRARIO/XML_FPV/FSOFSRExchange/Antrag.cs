/*
 * Defines XML-serializable models for Antrag and for AntragPruefung, which can hold an Antrag as a
 * child element, plus ArrayList-based collections typed for each. XmlSerializer reads and writes
 * the public double-underscore fields, which map to XML attributes or child elements, while the
 * same-named properties are marked XmlIgnore and serve as the API for code. For value-type fields,
 * the property setter also raises a companion Specified flag, and XmlSerializer writes that
 * attribute only while its flag is true. Child objects are created on first property read,
 * MakeSchemaCompliant passes down to the person child, and DepthFirstTraversal raises a static
 * event for each node before visiting its non-null children.
 */
namespace MIRARIO.XML_FPV.FSOFSRExchange {
    using System;
    using System.Xml;
    using System.Xml.Serialization;
    using System.ComponentModel;
    using System.Collections;
    
    /// <remarks/>
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="", ElementName="Antrag", IsNullable=false)]
    public class Antrag {
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute(AttributeName="Nummer",Namespace="", Form=System.Xml.Schema.XmlSchemaForm.Unqualified, DataType="integer")]
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public string __Nummer = null;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute(AttributeName="Art",Namespace="", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public AntragsArt __Art = default(AntragsArt);
        
        /// <remarks/>
        [XmlIgnore()]
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public bool __ArtSpecified = false;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute(AttributeName="CheckSum",Namespace="", Form=System.Xml.Schema.XmlSchemaForm.Unqualified, DataType="integer")]
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public string __CheckSum = null;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute(AttributeName="Klassen",Namespace="", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public string __Klassen = null;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute(AttributeName="KlassenInBesitz",Namespace="", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public string __KlassenInBesitz = null;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute(AttributeName="EingangsDat",Namespace="", Form=System.Xml.Schema.XmlSchemaForm.Unqualified, DataType="date")]
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public System.DateTime __EingangsDat = default(System.DateTime);
        
        /// <remarks/>
        [XmlIgnore()]
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public bool __EingangsDatSpecified = false;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute(AttributeName="Berufskraftfahrer",Namespace="", Form=System.Xml.Schema.XmlSchemaForm.Unqualified, DataType="boolean")]
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public bool __Berufskraftfahrer = default(bool);
        
        /// <remarks/>
        [XmlIgnore()]
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public bool __BerufskraftfahrerSpecified = false;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute(AttributeName="BehoerdeId",Namespace="", Form=System.Xml.Schema.XmlSchemaForm.Unqualified, DataType="integer")]
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public string __BehoerdeId = null;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute(AttributeName="BehoerdeBezeichnung",Namespace="", Form=System.Xml.Schema.XmlSchemaForm.Unqualified, DataType="string")]
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public string __BehoerdeBezeichnung = null;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute(AttributeName="Status",Namespace="", Form=System.Xml.Schema.XmlSchemaForm.Unqualified, DataType="string")]
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public string __Status = null;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute(AttributeName="InterAppCheckSum",Namespace="", Form=System.Xml.Schema.XmlSchemaForm.Unqualified, DataType="long")]
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public long __InterAppCheckSum = default(long);
        
        /// <remarks/>
        [XmlIgnore()]
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public bool __InterAppCheckSumSpecified = false;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Type=typeof(Person), ElementName="Person", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified, Namespace="")]
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public Person __Person = null;
        
        /// <remarks/>
        public Antrag() {
            // XmlSerializer runs this constructor before filling attributes during
            // deserialization, so any attribute missing from the input keeps the value set here.
            // Empty strings, unlike null, are written as empty attributes, so Nummer, CheckSum,
            // BehoerdeId and BehoerdeBezeichnung appear in output unless later set to null.
            this.Nummer = String.Empty;
            // Art is a value type with no null state, so without this flag its attribute would be
            // left out until the Art setter runs; setting it here makes a fresh object write the
            // enum's default value.
            this.__ArtSpecified = true;
            this.CheckSum = String.Empty;
            // Goes through the property rather than the field, so EingangsDatSpecified also
            // becomes true; because the attribute's DataType is date, only the calendar day of
            // this moment is written and the time of day is dropped.
            this.EingangsDat = System.DateTime.Now;
            this.BehoerdeId = String.Empty;
            this.BehoerdeBezeichnung = String.Empty;
        }

        /// <remarks/>
        [XmlIgnore()]
        public string Nummer {
            get {
                return this.__Nummer;
            }
            set {
                // The value is kept as text although the attribute is declared xs:integer, and the
                // setter does no parsing, so any string is accepted; null makes the serializer
                // omit the attribute.
                this.__Nummer = value;
            }
        }
        
        /// <remarks/>
        [XmlIgnore()]
        public AntragsArt Art {
            get {
                return this.__Art;
            }
            set {
                this.__Art = value;
                // Any assignment, even of the default value, marks Art for output, and no member
                // of this class clears the flag again.
                this.__ArtSpecified = true;
            }
        }
        
        /// <remarks/>
        [XmlIgnore()]
        public string CheckSum {
            get {
                return this.__CheckSum;
            }
            set {
                // CheckSum is an xs:integer held as a string and is separate from
                // InterAppCheckSum, which is a long with its own Specified flag.
                this.__CheckSum = value;
            }
        }
        
        /// <remarks/>
        [XmlIgnore()]
        public string Klassen {
            get {
                return this.__Klassen;
            }
            set {
                // Klassen starts null, so its attribute is omitted until a value is assigned.
                this.__Klassen = value;
            }
        }
        
        /// <remarks/>
        [XmlIgnore()]
        public string KlassenInBesitz {
            get {
                return this.__KlassenInBesitz;
            }
            set {
                // Like Klassen, this starts null and stays out of the output until set.
                this.__KlassenInBesitz = value;
            }
        }
        
        /// <remarks/>
        [XmlIgnore()]
        public System.DateTime EingangsDat {
            get {
                return this.__EingangsDat;
            }
            set {
                this.__EingangsDat = value;
                // Marks the date for output; even default(DateTime) is then written, because only
                // the flag, not the value, decides.
                this.__EingangsDatSpecified = true;
            }
        }
        
        /// <remarks/>
        [XmlIgnore()]
        public System.DateTime EingangsDatUtc {
            get {
                // Converts on every read without changing the stored value; ToUniversalTime treats
                // a value whose Kind is Unspecified as local, so at UTC+1 a stored midnight reads
                // back as 23:00 of the previous day.
                return this.__EingangsDat.ToUniversalTime();
            }
            set {
                // Stores the local equivalent, not the given value: a UTC value of 23:00 at UTC+1
                // becomes midnight of the next day, and that next day is what the date-only
                // attribute will carry.
                this.__EingangsDat = value.ToLocalTime();
                this.__EingangsDatSpecified = true;
            }
        }
        
        /// <remarks/>
        [XmlIgnore()]
        public bool Berufskraftfahrer {
            get {
                return this.__Berufskraftfahrer;
            }
            set {
                this.__Berufskraftfahrer = value;
                // Without this flag a false value could not be told apart from an unset one; once
                // set, the attribute is written as either true or false.
                this.__BerufskraftfahrerSpecified = true;
            }
        }
        
        /// <remarks/>
        [XmlIgnore()]
        public string BehoerdeId {
            get {
                return this.__BehoerdeId;
            }
            set {
                // Held as a string for an xs:integer attribute; the constructor's empty string is
                // written as an empty attribute until replaced.
                this.__BehoerdeId = value;
            }
        }
        
        /// <remarks/>
        [XmlIgnore()]
        public string BehoerdeBezeichnung {
            get {
                return this.__BehoerdeBezeichnung;
            }
            set {
                this.__BehoerdeBezeichnung = value;
            }
        }

        /// <remarks/>
        [XmlIgnore()]
        public string Status {
            get {
                return this.__Status;
            }
            set {
                // Status starts null and is omitted from output until assigned; the constructor
                // gives it no default.
                this.__Status = value;
            }
        }
        
        /// <remarks/>
        [XmlIgnore()]
        public long InterAppCheckSum {
            get {
                return this.__InterAppCheckSum;
            }
            set {
                this.__InterAppCheckSum = value;
                // Like the other value-type setters, this marks the attribute for output; a
                // default zero is not written until this setter or a direct flag assignment has
                // run.
                this.__InterAppCheckSumSpecified = true;
            }
        }
        
        /// <remarks/>
        [XmlIgnore()]
        public Person Person {
            get {
                // Reading Person creates an empty one if none exists, so merely inspecting it
                // makes a Person element appear in later output; to tell absent from present, test
                // the __Person field instead, as DepthFirstTraversal does.
                if ((this.__Person ==null)) {
                    this.__Person = new Person();
                }
                return this.__Person;
            }
            set {
                this.__Person = value;
            }
        }
        
        /// <remarks/>
        /// <summary> Ensure that collections are not null and meet minimum cardinality </summary>
        public void MakeSchemaCompliant() {
            // Uses the property, so a missing Person is created before its own MakeSchemaCompliant
            // runs; afterwards __Person is not null.
            this.Person.MakeSchemaCompliant();
        }
        
        /// <remarks/>
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public static event DepthFirstTraversalDelegate DepthFirstTraversalEvent;
        
        /// <remarks/>
        public void DepthFirstTraversal(object parent, object context) {
            // The event is static, so one handler list serves every Antrag instance; a handler
            // receives the current node, the parent passed in and the caller's context, and
            // traversal continues even with no handler attached.
            if ((DepthFirstTraversalEvent != null)) {
                // The node is reported before its child, giving pre-order; since __Person is read
                // after this call, a handler that replaces it changes which object is visited
                // next.
                DepthFirstTraversalEvent(this, parent, context);
            }
            // Tests the field rather than the property so traversal never creates a Person; this
            // Antrag becomes the child's parent and the context is passed on unchanged.
            if ((this.__Person != null)) {
                this.__Person.DepthFirstTraversal(this, context);
            }
        }
    }
    
    /// <summary>
    ///  DefaultCollection
    /// </summary>
    /// <remarks/>
    [System.SerializableAttribute()]
    [EditorBrowsable(EditorBrowsableState.Advanced)]
    public class AntragCollection : System.Collections.ArrayList {
        
        /// <summary>
        ///  DefaultCollection.Constructor
        /// </summary>
        /// <remarks/>
        public AntragCollection() {
        }
        
        /// <remarks/>
        public Antrag Add(Antrag obj) {
            // Returns the same object so a caller can add and configure in one expression;
            // ArrayList accepts null, so a null entry is stored like any other.
            base.Add(obj);
            return obj;
        }
        
        /// <remarks/>
        public Antrag Add() {
            // Appends a fresh Antrag whose constructor has already set the empty strings, the Art
            // flag and the current EingangsDat.
            return this.Add(new Antrag());
        }
        
        /// <remarks/>
        public void Insert(int index, Antrag obj) {
            // ArrayList throws ArgumentOutOfRangeException for an index below zero or above Count;
            // an index equal to Count appends.
            base.Insert(index, obj);
        }
        
        /// <remarks/>
        public void Remove(Antrag obj) {
            // Removes only the first entry that Equals obj, which this class does not override, so
            // matching is by reference; nothing happens if obj is absent.
            base.Remove(obj);
        }
        
        /// <summary>
        ///  DefaultCollection Indexer
        /// </summary>
        /// <remarks/>
        public Antrag this[int index] {
            get {
                // The inherited Add(object) and Insert(int, object) stay callable, so an entry of
                // another type makes this cast throw InvalidCastException, while a null entry
                // simply returns null.
                return ((Antrag)(base[index]));
            }
            set {
                // The index must lie in 0 to Count-1; ArrayList throws ArgumentOutOfRangeException
                // otherwise, so this setter cannot append.
                base[index] = value;
            }
        }
    }
    
    /// <remarks/>
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="", ElementName="AntragPruefung", IsNullable=false)]
    public class AntragPruefung {
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute(AttributeName="Nummer",Namespace="", Form=System.Xml.Schema.XmlSchemaForm.Unqualified, DataType="integer")]
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public string __Nummer = null;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute(AttributeName="Art",Namespace="", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public AntragsArt __Art = default(AntragsArt);
        
        /// <remarks/>
        [XmlIgnore()]
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public bool __ArtSpecified = false;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute(AttributeName="CheckSum",Namespace="", Form=System.Xml.Schema.XmlSchemaForm.Unqualified, DataType="integer")]
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public string __CheckSum = null;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute(AttributeName="Klassen",Namespace="", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public string __Klassen = null;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute(AttributeName="KlassenPruefung",Namespace="", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public string __KlassenPruefung = null;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute(AttributeName="Sprache",Namespace="", Form=System.Xml.Schema.XmlSchemaForm.Unqualified, DataType="string")]
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public string __Sprache = null;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute(AttributeName="StatusCode",Namespace="", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public Status __StatusCode = default(Status);
        
        /// <remarks/>
        [XmlIgnore()]
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public bool __StatusCodeSpecified = false;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute(AttributeName="StatusMessage",Namespace="", Form=System.Xml.Schema.XmlSchemaForm.Unqualified, DataType="string")]
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public string __StatusMessage = null;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute(AttributeName="Pruefmodellnummer",Namespace="", Form=System.Xml.Schema.XmlSchemaForm.Unqualified, DataType="integer")]
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public string __Pruefmodellnummer = null;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute(AttributeName="Pruefmodellgruppe",Namespace="", Form=System.Xml.Schema.XmlSchemaForm.Unqualified, DataType="string")]
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public string __Pruefmodellgruppe = null;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute(AttributeName="Antrittnummer",Namespace="", Form=System.Xml.Schema.XmlSchemaForm.Unqualified, DataType="integer")]
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public string __Antrittnummer = null;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute(AttributeName="Sprachhelfer",Namespace="", Form=System.Xml.Schema.XmlSchemaForm.Unqualified, DataType="boolean")]
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public bool __Sprachhelfer = default(bool);
        
        /// <remarks/>
        [XmlIgnore()]
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public bool __SprachhelferSpecified = false;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute(AttributeName="InterAppCheckSum",Namespace="", Form=System.Xml.Schema.XmlSchemaForm.Unqualified, DataType="long")]
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public long __InterAppCheckSum = default(long);
        
        /// <remarks/>
        [XmlIgnore()]
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public bool __InterAppCheckSumSpecified = false;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute(AttributeName="IntId",Namespace="", Form=System.Xml.Schema.XmlSchemaForm.Unqualified, DataType="string")]
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public string __IntId = null;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Type=typeof(PersonPruefung), ElementName="PersonPruefung", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified, Namespace="")]
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public PersonPruefung __PersonPruefung = null;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Type=typeof(Antrag), ElementName="Antrag", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified, Namespace="")]
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public Antrag __Antrag = null;
        
        /// <remarks/>
        public AntragPruefung() {
            // Sets fewer defaults than Antrag: only Nummer and CheckSum become empty strings, so
            // the other string attributes are omitted until assigned, and StatusCode, Sprachhelfer
            // and InterAppCheckSum stay unwritten until their setters run.
            this.Nummer = String.Empty;
            // As in Antrag, forces the Art attribute out even at the enum's default value.
            this.__ArtSpecified = true;
            this.CheckSum = String.Empty;
        }

        /// <remarks/>
        [XmlIgnore()]
        public string Nummer {
            get {
                return this.__Nummer;
            }
            set {
                this.__Nummer = value;
            }
        }
        
        /// <remarks/>
        [XmlIgnore()]
        public AntragsArt Art {
            get {
                return this.__Art;
            }
            set {
                this.__Art = value;
                this.__ArtSpecified = true;
            }
        }
        
        /// <remarks/>
        [XmlIgnore()]
        public string CheckSum {
            get {
                return this.__CheckSum;
            }
            set {
                this.__CheckSum = value;
            }
        }
        
        /// <remarks/>
        [XmlIgnore()]
        public string Klassen {
            get {
                return this.__Klassen;
            }
            set {
                this.__Klassen = value;
            }
        }
        
        /// <remarks/>
        [XmlIgnore()]
        public string KlassenPruefung {
            get {
                return this.__KlassenPruefung;
            }
            set {
                this.__KlassenPruefung = value;
            }
        }
        
        /// <remarks/>
        [XmlIgnore()]
        public string Sprache {
            get {
                return this.__Sprache;
            }
            set {
                this.__Sprache = value;
            }
        }

        /// <remarks/>
        [XmlIgnore()]
        public Status StatusCode {
            get {
                return this.__StatusCode;
            }
            set {
                this.__StatusCode = value;
                // StatusCode is an enum without a null state, so this flag is what separates an
                // assigned default code from no code at all.
                this.__StatusCodeSpecified = true;
            }
        }
        
        /// <remarks/>
        [XmlIgnore()]
        public string StatusMessage {
            get {
                return this.__StatusMessage;
            }
            set {
                this.__StatusMessage = value;
            }
        }
        
        /// <remarks/>
        [XmlIgnore()]
        public string Pruefmodellnummer {
            get {
                return this.__Pruefmodellnummer;
            }
            set {
                // Stored as text for an xs:integer attribute with no parsing, like the other
                // integer-typed strings here.
                this.__Pruefmodellnummer = value;
            }
        }
        
        /// <remarks/>
        [XmlIgnore()]
        public string Pruefmodellgruppe {
            get {
                return this.__Pruefmodellgruppe;
            }
            set {
                this.__Pruefmodellgruppe = value;
            }
        }   
             
        /// <remarks/>
        [XmlIgnore()]
        public string Antrittnummer {
            get {
                return this.__Antrittnummer;
            }
            set {
                this.__Antrittnummer = value;
            }
        }

        /// <remarks/>
        [XmlIgnore()]
        public bool Sprachhelfer {
            get {
                return this.__Sprachhelfer;
            }
            set {
                this.__Sprachhelfer = value;
                // From the first assignment on, the attribute is written whether the value is true
                // or false.
                this.__SprachhelferSpecified = true;
            }
        }
        
        /// <remarks/>
        [XmlIgnore()]
        public long InterAppCheckSum {
            get {
                return this.__InterAppCheckSum;
            }
            set {
                this.__InterAppCheckSum = value;
                // Marks the long for output; the default zero stays unwritten until this runs.
                this.__InterAppCheckSumSpecified = true;
            }
        }
        
        /// <remarks/>
        [XmlIgnore()]
        public string IntId {
            get {
                return this.__IntId;
            }
            set {
                // IntId starts null and is omitted until a value is assigned.
                this.__IntId = value;
            }
        }
        
        /// <remarks/>
        [XmlIgnore()]
        public PersonPruefung PersonPruefung {
            get {
                // As with Antrag.Person, a read creates an empty PersonPruefung that will then be
                // serialized.
                if ((this.__PersonPruefung ==null)) {
                    this.__PersonPruefung = new PersonPruefung();
                }
                return this.__PersonPruefung;
            }
            set {
                this.__PersonPruefung = value;
            }
        }
        
        /// <remarks/>
        [XmlIgnore()]
        public Antrag Antrag {
            get {
                // Creating a nested Antrag here runs its constructor, which stamps the current
                // EingangsDat and sets its flags, so a plain read adds a populated Antrag element
                // to later output.
                if ((this.__Antrag ==null)) {
                    this.__Antrag = new Antrag();
                }
                return this.__Antrag;
            }
            set {
                this.__Antrag = value;
            }
        }
        
        /// <remarks/>
        /// <summary> Ensure that collections are not null and meet minimum cardinality </summary>
        public void MakeSchemaCompliant() {
            // Only the PersonPruefung branch is made compliant; this call neither creates the
            // nested Antrag nor calls its MakeSchemaCompliant.
            this.PersonPruefung.MakeSchemaCompliant();
        }
        
        /// <remarks/>
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public static event DepthFirstTraversalDelegate DepthFirstTraversalEvent;
        
        /// <remarks/>
        public void DepthFirstTraversal(object parent, object context) {
            // This static event has its own handler list, separate from Antrag's, so a handler
            // that wants both node types must subscribe to each.
            if ((DepthFirstTraversalEvent != null)) {
                DepthFirstTraversalEvent(this, parent, context);
            }
            // Children are visited in fixed order, PersonPruefung first and then the nested
            // Antrag; both get this AntragPruefung as parent and the same context.
            if ((this.__PersonPruefung != null)) {
                this.__PersonPruefung.DepthFirstTraversal(this, context);
            }
            if ((this.__Antrag != null)) {
                // The nested Antrag then raises Antrag's own static event and walks its Person
                // with that Antrag as the parent.
                this.__Antrag.DepthFirstTraversal(this, context);
            }
        }
    }
    
    /// <summary>
    ///  DefaultCollection
    /// </summary>
    /// <remarks/>
    [System.SerializableAttribute()]
    [EditorBrowsable(EditorBrowsableState.Advanced)]
    public class AntragPruefungCollection : System.Collections.ArrayList {
        
        /// <summary>
        ///  DefaultCollection.Constructor
        /// </summary>
        /// <remarks/>
        public AntragPruefungCollection() {
        }
        
        /// <remarks/>
        public AntragPruefung Add(AntragPruefung obj) {
            // Mirrors AntragCollection.Add: returns the argument for chaining and stores null like
            // any other entry.
            base.Add(obj);
            return obj;
        }
        
        /// <remarks/>
        public AntragPruefung Add() {
            // The new AntragPruefung has no Antrag or PersonPruefung yet; each appears on the
            // first read of its property.
            return this.Add(new AntragPruefung());
        }
        
        /// <remarks/>
        public void Insert(int index, AntragPruefung obj) {
            // Same bounds as ArrayList.Insert: from zero to Count inclusive, where Count appends.
            base.Insert(index, obj);
        }
        
        /// <remarks/>
        public void Remove(AntragPruefung obj) {
            // Removes the first entry equal by reference, since Equals is not overridden; an
            // absent object is ignored.
            base.Remove(obj);
        }
        
        /// <summary>
        ///  DefaultCollection Indexer
        /// </summary>
        /// <remarks/>
        public AntragPruefung this[int index] {
            get {
                // An entry added through the inherited object overloads makes this cast throw
                // InvalidCastException; a null entry returns null.
                return ((AntragPruefung)(base[index]));
            }
            set {
                base[index] = value;
            }
        }
    }
}
