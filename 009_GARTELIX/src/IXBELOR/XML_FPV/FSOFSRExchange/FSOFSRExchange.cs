/*
 * Maps a family of XML messages onto objects for System.Xml.Serialization: Antrag and
 * AntragPruefung records, the FSRAntraege list that carries many Antrag elements, and the
 * FSRErrorMessage reply. Each value lives in a public double-underscore field that holds the XML
 * mapping, while a property of the same name without the prefix gives callers access and is itself
 * ignored by the serializer. For optional value-type attributes, a companion Specified flag
 * decides whether the attribute is written, and the property setters raise it. Child objects are
 * created lazily by their getters, whereas DepthFirstTraversal reads the fields and visits each
 * node before its children, raising a static event per type.
 */
namespace IXBELOR.XML_FPV.FSOFSRExchange {
	#pragma warning disable 1591

	/// <summary>
	/// Holds one Antrag element, with every member written as an unqualified attribute except
	/// Person, which becomes a child element. The attributes typed as xs:integer are held as
	/// strings, because XmlSerializer maps that schema type only to string.
	/// </summary>
	[System.SerializableAttribute()]
	[System.Xml.Serialization.XmlRootAttribute(ElementName="Antrag", Namespace="", IsNullable=false)]
	public class Antrag {
		// Field
		[System.Xml.Serialization.XmlAttributeAttribute(AttributeName="Nummer", Form=System.Xml.Schema.XmlSchemaForm.Unqualified, DataType="integer", Namespace="")]
		[System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
		public string __Nummer;
		// Field
		[System.Xml.Serialization.XmlAttributeAttribute(AttributeName="Art", Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Namespace="")]
		[System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
		public AntragsArt __Art;
		/// <summary>
		/// XmlSerializer treats a bool named after a field plus Specified as a presence switch:
		/// when false, the Art attribute is left out on write, and on read it is set only when the
		/// attribute is present. The constructor sets it true, so Art is written even while it
		/// holds the enum's default value.
		/// </summary>
		[System.Xml.Serialization.XmlIgnoreAttribute()]
		[System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Advanced)]
		public bool __ArtSpecified;
		// Field
		[System.Xml.Serialization.XmlAttributeAttribute(AttributeName="CheckSum", Form=System.Xml.Schema.XmlSchemaForm.Unqualified, DataType="integer", Namespace="")]
		[System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
		public string __CheckSum;
		// Field
		[System.Xml.Serialization.XmlAttributeAttribute(AttributeName="Klassen", Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Namespace="")]
		[System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
		public string __Klassen;
		// Field
		[System.Xml.Serialization.XmlAttributeAttribute(AttributeName="KlassenInBesitz", Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Namespace="")]
		[System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
		public string __KlassenInBesitz;
		// Field
		[System.Xml.Serialization.XmlAttributeAttribute(AttributeName="EingangsDat", Form=System.Xml.Schema.XmlSchemaForm.Unqualified, DataType="date", Namespace="")]
		[System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
		public System.DateTime __EingangsDat;
		/// <summary>
		/// Raised by both the EingangsDat and EingangsDatUtc setters and, through the constructor,
		/// on every new Antrag, so a fresh instance always writes EingangsDat unless this flag is
		/// cleared by hand.
		/// </summary>
		[System.Xml.Serialization.XmlIgnoreAttribute()]
		[System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Advanced)]
		public bool __EingangsDatSpecified;
		// Field
		[System.Xml.Serialization.XmlAttributeAttribute(AttributeName="Berufskraftfahrer", Form=System.Xml.Schema.XmlSchemaForm.Unqualified, DataType="boolean", Namespace="")]
		[System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
		public bool __Berufskraftfahrer;
		/// <summary>
		/// Berufskraftfahrer stays out of the XML until the property is assigned, and that holds
		/// even when the value assigned is false; writing the field directly does not raise this
		/// flag.
		/// </summary>
		[System.Xml.Serialization.XmlIgnoreAttribute()]
		[System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Advanced)]
		public bool __BerufskraftfahrerSpecified;
		// Field
		[System.Xml.Serialization.XmlAttributeAttribute(AttributeName="BehoerdeId", Form=System.Xml.Schema.XmlSchemaForm.Unqualified, DataType="integer", Namespace="")]
		[System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
		public string __BehoerdeId;
		// Field
		[System.Xml.Serialization.XmlAttributeAttribute(AttributeName="BehoerdeBezeichnung", Form=System.Xml.Schema.XmlSchemaForm.Unqualified, DataType="string", Namespace="")]
		[System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
		public string __BehoerdeBezeichnung;
		// Field
		[System.Xml.Serialization.XmlAttributeAttribute(AttributeName="Status", Form=System.Xml.Schema.XmlSchemaForm.Unqualified, DataType="string", Namespace="")]
		[System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
		public string __Status;
		// Field
		[System.Xml.Serialization.XmlAttributeAttribute(AttributeName="InterAppCheckSum", Form=System.Xml.Schema.XmlSchemaForm.Unqualified, DataType="long", Namespace="")]
		[System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
		public long __InterAppCheckSum;
		/// <summary>
		/// Same rule for InterAppCheckSum: a 0 assigned through the property is written, while an
		/// untouched field is not.
		/// </summary>
		[System.Xml.Serialization.XmlIgnoreAttribute()]
		[System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Advanced)]
		public bool __InterAppCheckSumSpecified;
		// Field
		[System.Xml.Serialization.XmlElementAttribute(Type=typeof(Person), ElementName="Person", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified, Namespace="")]
		[System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
		public Person __Person;

		/// <summary>
		/// Nummer, CheckSum, BehoerdeId and BehoerdeBezeichnung start as empty strings, so they are
		/// written as empty attributes, since XmlSerializer omits an attribute whose string is
		/// null; Klassen, KlassenInBesitz and Status stay null and are left out. Going through the
		/// EingangsDat setter stamps the current local time and marks the date as specified, and
		/// because of DataType date only the calendar day reaches the XML.
		/// </summary>
		public Antrag() {
			this.Nummer = string.Empty;
			this.__ArtSpecified = true;
			this.CheckSum = string.Empty;
			this.EingangsDat = System.DateTime.Now;
			this.BehoerdeId = string.Empty;
			this.BehoerdeBezeichnung = string.Empty;
		}


		[System.Xml.Serialization.XmlIgnoreAttribute()]
		public string Nummer {
			get { return this.__Nummer; }
			set { this.__Nummer = value; }
		}

		/// <summary>
		/// Assigning Art marks it as specified; reading it before any assignment or deserialization
		/// returns the enum's default value.
		/// </summary>
		[System.Xml.Serialization.XmlIgnoreAttribute()]
		public AntragsArt Art {
			get { return this.__Art; }
			set {
				this.__Art = value;
				this.__ArtSpecified = true;
			}
		}

		[System.Xml.Serialization.XmlIgnoreAttribute()]
		public string CheckSum {
			get { return this.__CheckSum; }
			set { this.__CheckSum = value; }
		}

		[System.Xml.Serialization.XmlIgnoreAttribute()]
		public string Klassen {
			get { return this.__Klassen; }
			set { this.__Klassen = value; }
		}

		[System.Xml.Serialization.XmlIgnoreAttribute()]
		public string KlassenInBesitz {
			get { return this.__KlassenInBesitz; }
			set { this.__KlassenInBesitz = value; }
		}

		[System.Xml.Serialization.XmlIgnoreAttribute()]
		public System.DateTime EingangsDat {
			get { return this.__EingangsDat; }
			set {
				this.__EingangsDat = value;
				this.__EingangsDatSpecified = true;
			}
		}

		/// <summary>
		/// Converts on each access instead of storing a second value: the getter turns the stored
		/// time into UTC, and the setter turns the input into local time before storing it and
		/// marks it as specified. Example at UTC+1: setting 22:30 UTC stores 23:30 local, but
		/// setting 23:30 UTC stores 00:30 on the next day, so the serialized date moves forward by
		/// one day. ToLocalTime treats an Unspecified kind as UTC.
		/// </summary>
		[System.Xml.Serialization.XmlIgnoreAttribute()]
		public System.DateTime EingangsDatUtc {
			get { return this.__EingangsDat.ToUniversalTime(); }
			set {
				this.__EingangsDat = value.ToLocalTime();
				this.__EingangsDatSpecified = true;
			}
		}

		[System.Xml.Serialization.XmlIgnoreAttribute()]
		public bool Berufskraftfahrer {
			get { return this.__Berufskraftfahrer; }
			set {
				this.__Berufskraftfahrer = value;
				this.__BerufskraftfahrerSpecified = true;
			}
		}

		[System.Xml.Serialization.XmlIgnoreAttribute()]
		public string BehoerdeId {
			get { return this.__BehoerdeId; }
			set { this.__BehoerdeId = value; }
		}

		[System.Xml.Serialization.XmlIgnoreAttribute()]
		public string BehoerdeBezeichnung {
			get { return this.__BehoerdeBezeichnung; }
			set { this.__BehoerdeBezeichnung = value; }
		}

		[System.Xml.Serialization.XmlIgnoreAttribute()]
		public string Status {
			get { return this.__Status; }
			set { this.__Status = value; }
		}

		[System.Xml.Serialization.XmlIgnoreAttribute()]
		public long InterAppCheckSum {
			get { return this.__InterAppCheckSum; }
			set {
				this.__InterAppCheckSum = value;
				this.__InterAppCheckSumSpecified = true;
			}
		}

		/// <summary>
		/// Never returns null, because the first read creates and stores an empty Person, so merely
		/// reading the property makes a Person element appear in later output. Assigning null
		/// removes it again, and the element is then omitted, since IsNullable is false.
		/// </summary>
		[System.Xml.Serialization.XmlIgnoreAttribute()]
		public Person Person {
			get {
				if (this.__Person == null) {
					this.__Person = new Person();
				}
				return this.__Person;
			}
			set { this.__Person = value; }
		}


		/// <summary>
		/// Goes through the Person property rather than the field, so it creates an empty Person
		/// when none exists before handing the call on.
		/// </summary>
		public void MakeSchemaCompliant () {
			Person.MakeSchemaCompliant ();
		}

		/// <summary>
		/// The event is static, so one subscription receives every Antrag visited in any tree of
		/// any message; a handler tells nodes apart by the first argument, which is the visited
		/// instance.
		/// </summary>
		public static event DepthFirstTraversalDelegate DepthFirstTraversalEvent;

		/// <summary>
		/// Pre-order walk: handlers see this node with the caller's parent first, then Person is
		/// visited with this Antrag as its parent, and context is passed through unchanged. Reading
		/// the field instead of the property keeps the walk from creating a Person.
		/// </summary>
		public void DepthFirstTraversal (object parent, object context) {
			if (DepthFirstTraversalEvent != null) DepthFirstTraversalEvent (this, parent, context);
			if (__Person != null) {
				__Person.DepthFirstTraversal (this, context);
			}
		}
	}
	
	/// <summary>
	/// An untyped ArrayList underneath, so the typed members only add casts. The base Add(object)
	/// stays callable and can store other types, which the typed indexer's cast then rejects with
	/// InvalidCastException.
	/// </summary>
	[System.SerializableAttribute()]
	[System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
	public class AntragCollection : System.Collections.ArrayList {

		public AntragCollection() {
		}

		/// <summary>
		/// The cast to object sends the call to ArrayList.Add; without it, overload resolution
		/// would pick this method again and recurse until the stack overflows. The argument is
		/// returned so the caller can keep using it, and null is stored as given.
		/// </summary>
		public Antrag Add (Antrag obj) {
			this.Add((object)obj);
			return obj;
		}

		/// <summary>
		/// Appends an Antrag carrying the constructor defaults, including today's date, and returns
		/// it so the caller can fill it in.
		/// </summary>
		public Antrag Add () {
			return Add (new Antrag ());
		}

		/// <summary>
		/// Same cast reason as Add. An index equal to Count appends, and any index outside 0 to
		/// Count makes ArrayList throw ArgumentOutOfRangeException.
		/// </summary>
		public void Insert (int index, Antrag obj) {
			this.Insert (index, (object) obj);
		}

		/// <summary>
		/// Removes the first entry that Equals obj, which for Antrag means the same reference,
		/// since it does not override Equals. Nothing happens when obj is absent.
		/// </summary>
		public void Remove (Antrag obj) {
			this.Remove ((object) obj);
		}

		/// <summary>
		/// Hides the object indexer with a typed one; both accessors keep ArrayList's 0 to Count-1
		/// range.
		/// </summary>
		public new Antrag this [int index] {
			get { return (Antrag) (base [index]); }
			set { base [index] = value; }
		}
	}
	
	/// <summary>
	/// Pairs a check record with an optional PersonPruefung and an embedded Antrag element. It
	/// repeats several of Antrag's attribute names but keeps its own copies, and no code here
	/// copies values between the two.
	/// </summary>
	[System.SerializableAttribute()]
	[System.Xml.Serialization.XmlRootAttribute(ElementName="AntragPruefung", Namespace="", IsNullable=false)]
	public class AntragPruefung {
		// Field
		[System.Xml.Serialization.XmlAttributeAttribute(AttributeName="Nummer", Form=System.Xml.Schema.XmlSchemaForm.Unqualified, DataType="integer", Namespace="")]
		[System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
		public string __Nummer;
		// Field
		[System.Xml.Serialization.XmlAttributeAttribute(AttributeName="Art", Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Namespace="")]
		[System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
		public AntragsArt __Art;
		[System.Xml.Serialization.XmlIgnoreAttribute()]
		[System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Advanced)]
		public bool __ArtSpecified;
		// Field
		[System.Xml.Serialization.XmlAttributeAttribute(AttributeName="CheckSum", Form=System.Xml.Schema.XmlSchemaForm.Unqualified, DataType="integer", Namespace="")]
		[System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
		public string __CheckSum;
		// Field
		[System.Xml.Serialization.XmlAttributeAttribute(AttributeName="Klassen", Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Namespace="")]
		[System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
		public string __Klassen;
		// Field
		[System.Xml.Serialization.XmlAttributeAttribute(AttributeName="KlassenPruefung", Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Namespace="")]
		[System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
		public string __KlassenPruefung;
		// Field
		[System.Xml.Serialization.XmlAttributeAttribute(AttributeName="Sprache", Form=System.Xml.Schema.XmlSchemaForm.Unqualified, DataType="string", Namespace="")]
		[System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
		public string __Sprache;
		// Field
		[System.Xml.Serialization.XmlAttributeAttribute(AttributeName="StatusCode", Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Namespace="")]
		[System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
		public Status __StatusCode;
		/// <summary>
		/// StatusCode is written only after the property has been assigned or the attribute has
		/// been read.
		/// </summary>
		[System.Xml.Serialization.XmlIgnoreAttribute()]
		[System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Advanced)]
		public bool __StatusCodeSpecified;
		// Field
		[System.Xml.Serialization.XmlAttributeAttribute(AttributeName="StatusMessage", Form=System.Xml.Schema.XmlSchemaForm.Unqualified, DataType="string", Namespace="")]
		[System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
		public string __StatusMessage;
		// Field
		[System.Xml.Serialization.XmlAttributeAttribute(AttributeName="Pruefmodellnummer", Form=System.Xml.Schema.XmlSchemaForm.Unqualified, DataType="integer", Namespace="")]
		[System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
		public string __Pruefmodellnummer;
		// Field
		[System.Xml.Serialization.XmlAttributeAttribute(AttributeName="Pruefmodellgruppe", Form=System.Xml.Schema.XmlSchemaForm.Unqualified, DataType="string", Namespace="")]
		[System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
		public string __Pruefmodellgruppe;
		// Field
		[System.Xml.Serialization.XmlAttributeAttribute(AttributeName="Antrittnummer", Form=System.Xml.Schema.XmlSchemaForm.Unqualified, DataType="integer", Namespace="")]
		[System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
		public string __Antrittnummer;
		// Field
		[System.Xml.Serialization.XmlAttributeAttribute(AttributeName="Sprachhelfer", Form=System.Xml.Schema.XmlSchemaForm.Unqualified, DataType="boolean", Namespace="")]
		[System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
		public bool __Sprachhelfer;
		/// <summary>
		/// Sprachhelfer follows the same Specified rule: it is absent until set, even when set to
		/// false.
		/// </summary>
		[System.Xml.Serialization.XmlIgnoreAttribute()]
		[System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Advanced)]
		public bool __SprachhelferSpecified;
		// Field
		[System.Xml.Serialization.XmlAttributeAttribute(AttributeName="InterAppCheckSum", Form=System.Xml.Schema.XmlSchemaForm.Unqualified, DataType="long", Namespace="")]
		[System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
		public long __InterAppCheckSum;
		[System.Xml.Serialization.XmlIgnoreAttribute()]
		[System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Advanced)]
		public bool __InterAppCheckSumSpecified;
		// Field
		[System.Xml.Serialization.XmlAttributeAttribute(AttributeName="IntId", Form=System.Xml.Schema.XmlSchemaForm.Unqualified, DataType="string", Namespace="")]
		[System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
		public string __IntId;
		// Field
		[System.Xml.Serialization.XmlElementAttribute(Type=typeof(PersonPruefung), ElementName="PersonPruefung", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified, Namespace="")]
		[System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
		public PersonPruefung __PersonPruefung;
		// Field
		[System.Xml.Serialization.XmlElementAttribute(Type=typeof(Antrag), ElementName="Antrag", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified, Namespace="")]
		[System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
		public Antrag __Antrag;

		/// <summary>
		/// Unlike Antrag, no date is stamped here. Nummer and CheckSum start empty so they are
		/// written, Art is flagged so its default enum value is written, and every other string
		/// starts null and is left out.
		/// </summary>
		public AntragPruefung() {
			this.Nummer = string.Empty;
			this.__ArtSpecified = true;
			this.CheckSum = string.Empty;
		}


		[System.Xml.Serialization.XmlIgnoreAttribute()]
		public string Nummer {
			get { return this.__Nummer; }
			set { this.__Nummer = value; }
		}

		[System.Xml.Serialization.XmlIgnoreAttribute()]
		public AntragsArt Art {
			get { return this.__Art; }
			set {
				this.__Art = value;
				this.__ArtSpecified = true;
			}
		}

		[System.Xml.Serialization.XmlIgnoreAttribute()]
		public string CheckSum {
			get { return this.__CheckSum; }
			set { this.__CheckSum = value; }
		}

		[System.Xml.Serialization.XmlIgnoreAttribute()]
		public string Klassen {
			get { return this.__Klassen; }
			set { this.__Klassen = value; }
		}

		[System.Xml.Serialization.XmlIgnoreAttribute()]
		public string KlassenPruefung {
			get { return this.__KlassenPruefung; }
			set { this.__KlassenPruefung = value; }
		}

		[System.Xml.Serialization.XmlIgnoreAttribute()]
		public string Sprache {
			get { return this.__Sprache; }
			set { this.__Sprache = value; }
		}

		[System.Xml.Serialization.XmlIgnoreAttribute()]
		public Status StatusCode {
			get { return this.__StatusCode; }
			set {
				this.__StatusCode = value;
				this.__StatusCodeSpecified = true;
			}
		}

		[System.Xml.Serialization.XmlIgnoreAttribute()]
		public string StatusMessage {
			get { return this.__StatusMessage; }
			set { this.__StatusMessage = value; }
		}

		[System.Xml.Serialization.XmlIgnoreAttribute()]
		public string Pruefmodellnummer {
			get { return this.__Pruefmodellnummer; }
			set { this.__Pruefmodellnummer = value; }
		}

		[System.Xml.Serialization.XmlIgnoreAttribute()]
		public string Pruefmodellgruppe {
			get { return this.__Pruefmodellgruppe; }
			set { this.__Pruefmodellgruppe = value; }
		}

		[System.Xml.Serialization.XmlIgnoreAttribute()]
		public string Antrittnummer {
			get { return this.__Antrittnummer; }
			set { this.__Antrittnummer = value; }
		}

		[System.Xml.Serialization.XmlIgnoreAttribute()]
		public bool Sprachhelfer {
			get { return this.__Sprachhelfer; }
			set {
				this.__Sprachhelfer = value;
				this.__SprachhelferSpecified = true;
			}
		}

		[System.Xml.Serialization.XmlIgnoreAttribute()]
		public long InterAppCheckSum {
			get { return this.__InterAppCheckSum; }
			set {
				this.__InterAppCheckSum = value;
				this.__InterAppCheckSumSpecified = true;
			}
		}

		[System.Xml.Serialization.XmlIgnoreAttribute()]
		public string IntId {
			get { return this.__IntId; }
			set { this.__IntId = value; }
		}

		/// <summary>
		/// Created lazily like Antrag.Person, so reading this property once adds a PersonPruefung
		/// element to later output.
		/// </summary>
		[System.Xml.Serialization.XmlIgnoreAttribute()]
		public PersonPruefung PersonPruefung {
			get {
				if (this.__PersonPruefung == null) {
					this.__PersonPruefung = new PersonPruefung();
				}
				return this.__PersonPruefung;
			}
			set { this.__PersonPruefung = value; }
		}

		/// <summary>
		/// The embedded Antrag is created on first read, and its constructor stamps the current
		/// date and marks it as specified, so a single read puts a dated Antrag element into the
		/// output.
		/// </summary>
		[System.Xml.Serialization.XmlIgnoreAttribute()]
		public Antrag Antrag {
			get {
				if (this.__Antrag == null) {
					this.__Antrag = new Antrag();
				}
				return this.__Antrag;
			}
			set { this.__Antrag = value; }
		}


		/// <summary>
		/// Reaches only PersonPruefung, creating it when it is missing; the embedded Antrag's
		/// MakeSchemaCompliant is not called from here.
		/// </summary>
		public void MakeSchemaCompliant () {
			PersonPruefung.MakeSchemaCompliant ();
		}

		public static event DepthFirstTraversalDelegate DepthFirstTraversalEvent;

		/// <summary>
		/// Visits this node, then PersonPruefung, then Antrag, each with this as its parent, and
		/// the Antrag continues into its own Person. Missing children are skipped, not created.
		/// </summary>
		public void DepthFirstTraversal (object parent, object context) {
			if (DepthFirstTraversalEvent != null) DepthFirstTraversalEvent (this, parent, context);
			if (__PersonPruefung != null) {
				__PersonPruefung.DepthFirstTraversal (this, context);
			}
			if (__Antrag != null) {
				__Antrag.DepthFirstTraversal (this, context);
			}
		}
	}
	
	/// <summary>
	/// Same design as AntragCollection: casts to object route the calls to ArrayList, and the typed
	/// indexer casts each item back on read.
	/// </summary>
	[System.SerializableAttribute()]
	[System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
	public class AntragPruefungCollection : System.Collections.ArrayList {

		public AntragPruefungCollection() {
		}

		public AntragPruefung Add (AntragPruefung obj) {
			this.Add((object)obj);
			return obj;
		}

		public AntragPruefung Add () {
			return Add (new AntragPruefung ());
		}

		public void Insert (int index, AntragPruefung obj) {
			this.Insert (index, (object) obj);
		}

		public void Remove (AntragPruefung obj) {
			this.Remove ((object) obj);
		}

		public new AntragPruefung this [int index] {
			get { return (AntragPruefung) (base [index]); }
			set { base [index] = value; }
		}
	}
	
	/// <summary>
	/// Root of a list message: StatusCode and StatusMessage attributes, any number of Antrag
	/// elements and an optional SystemInfo element. Because the collection field carries XmlElement
	/// with ElementName Antrag, XmlSerializer writes each item as a sibling Antrag element directly
	/// under the root with no wrapper, and on read it adds every Antrag it meets to the collection.
	/// </summary>
	[System.SerializableAttribute()]
	[System.Xml.Serialization.XmlRootAttribute(ElementName="FSRAntraege", Namespace="", IsNullable=false)]
	public class FSRAntraege {
		// Field
		[System.Xml.Serialization.XmlAttributeAttribute(AttributeName="StatusCode", Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Namespace="")]
		[System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
		public Status __StatusCode;
		/// <summary>
		/// Raised only by the StatusCode setter or by reading the attribute; otherwise StatusCode
		/// is not written.
		/// </summary>
		[System.Xml.Serialization.XmlIgnoreAttribute()]
		[System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Advanced)]
		public bool __StatusCodeSpecified;
		// Field
		[System.Xml.Serialization.XmlAttributeAttribute(AttributeName="StatusMessage", Form=System.Xml.Schema.XmlSchemaForm.Unqualified, DataType="string", Namespace="")]
		[System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
		public string __StatusMessage;
		// Field
		[System.Xml.Serialization.XmlElementAttribute(Type=typeof(Antrag), ElementName="Antrag", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified, Namespace="")]
		[System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
		public AntragCollection __AntragCollection;
		// Field
		[System.Xml.Serialization.XmlElementAttribute(Type=typeof(SystemInfo), ElementName="SystemInfo", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified, Namespace="")]
		[System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
		public SystemInfo __SystemInfo;

		/// <summary>
		/// Sets no defaults: StatusCode stays unflagged and StatusMessage stays null, so a new
		/// instance writes neither attribute.
		/// </summary>
		public FSRAntraege() {
		}


		[System.Xml.Serialization.XmlIgnoreAttribute()]
		public Status StatusCode {
			get { return this.__StatusCode; }
			set {
				this.__StatusCode = value;
				this.__StatusCodeSpecified = true;
			}
		}

		[System.Xml.Serialization.XmlIgnoreAttribute()]
		public string StatusMessage {
			get { return this.__StatusMessage; }
			set { this.__StatusMessage = value; }
		}

		/// <summary>
		/// Never returns null, because an empty collection is created on first read; an empty
		/// collection writes no Antrag elements.
		/// </summary>
		[System.Xml.Serialization.XmlIgnoreAttribute()]
		public AntragCollection AntragCollection {
			get {
				if (this.__AntragCollection == null) {
					this.__AntragCollection = new AntragCollection();
				}
				return this.__AntragCollection;
			}
			set { this.__AntragCollection = value; }
		}

		/// <summary>
		/// Created on first read, which also makes a SystemInfo element appear in later output.
		/// </summary>
		[System.Xml.Serialization.XmlIgnoreAttribute()]
		public SystemInfo SystemInfo {
			get {
				if (this.__SystemInfo == null) {
					this.__SystemInfo = new SystemInfo();
				}
				return this.__SystemInfo;
			}
			set { this.__SystemInfo = value; }
		}


		/// <summary>
		/// Empty body: neither the Antrag items nor SystemInfo are passed on.
		/// </summary>
		public void MakeSchemaCompliant () {
		}

		public static event DepthFirstTraversalDelegate DepthFirstTraversalEvent;

		/// <summary>
		/// Raises the event for the root, then walks each Antrag in list order and finally
		/// SystemInfo. The foreach casts every item to Antrag, so an object of another type stored
		/// through ArrayList.Add(object) throws InvalidCastException here, and a null item passes
		/// the cast but throws NullReferenceException on the call. Adding or removing items from a
		/// handler during the loop makes the enumerator throw InvalidOperationException.
		/// </summary>
		public void DepthFirstTraversal (object parent, object context) {
			if (DepthFirstTraversalEvent != null) DepthFirstTraversalEvent (this, parent, context);
			if (__AntragCollection != null) {
				foreach (Antrag item in this.__AntragCollection) {
					item.DepthFirstTraversal (this, context);
				}
			}
			if (__SystemInfo != null) {
				__SystemInfo.DepthFirstTraversal (this, context);
			}
		}
	}
	
	/// <summary>
	/// Error message root with StatusCode, WSMethod and StatusMessage attributes and an optional
	/// SystemInfo element.
	/// </summary>
	[System.SerializableAttribute()]
	[System.Xml.Serialization.XmlRootAttribute(ElementName="FSRErrorMessage", Namespace="", IsNullable=false)]
	public class FSRErrorMessage {
		// Field
		[System.Xml.Serialization.XmlAttributeAttribute(AttributeName="StatusCode", Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Namespace="")]
		[System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
		public Status __StatusCode;
		[System.Xml.Serialization.XmlIgnoreAttribute()]
		[System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Advanced)]
		public bool __StatusCodeSpecified;
		// Field
		[System.Xml.Serialization.XmlAttributeAttribute(AttributeName="WSMethod", Form=System.Xml.Schema.XmlSchemaForm.Unqualified, DataType="string", Namespace="")]
		[System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
		public string __WSMethod;
		// Field
		[System.Xml.Serialization.XmlAttributeAttribute(AttributeName="StatusMessage", Form=System.Xml.Schema.XmlSchemaForm.Unqualified, DataType="string", Namespace="")]
		[System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
		public string __StatusMessage;
		// Field
		[System.Xml.Serialization.XmlElementAttribute(Type=typeof(SystemInfo), ElementName="SystemInfo", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified, Namespace="")]
		[System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
		public SystemInfo __SystemInfo;

		/// <summary>
		/// WSMethod starts empty, so it is written unless set to null; StatusMessage starts null
		/// and is left out, and StatusCode is written only once assigned.
		/// </summary>
		public FSRErrorMessage() {
			this.WSMethod = string.Empty;
		}


		[System.Xml.Serialization.XmlIgnoreAttribute()]
		public Status StatusCode {
			get { return this.__StatusCode; }
			set {
				this.__StatusCode = value;
				this.__StatusCodeSpecified = true;
			}
		}

		[System.Xml.Serialization.XmlIgnoreAttribute()]
		public string WSMethod {
			get { return this.__WSMethod; }
			set { this.__WSMethod = value; }
		}

		[System.Xml.Serialization.XmlIgnoreAttribute()]
		public string StatusMessage {
			get { return this.__StatusMessage; }
			set { this.__StatusMessage = value; }
		}

		[System.Xml.Serialization.XmlIgnoreAttribute()]
		public SystemInfo SystemInfo {
			get {
				if (this.__SystemInfo == null) {
					this.__SystemInfo = new SystemInfo();
				}
				return this.__SystemInfo;
			}
			set { this.__SystemInfo = value; }
		}


		/// <summary>
		/// Empty body: SystemInfo is not made compliant from here.
		/// </summary>
		public void MakeSchemaCompliant () {
		}

		public static event DepthFirstTraversalDelegate DepthFirstTraversalEvent;

		/// <summary>
		/// Visits this node, then SystemInfo if the field is set, without creating it.
		/// </summary>
		public void DepthFirstTraversal (object parent, object context) {
			if (DepthFirstTraversalEvent != null) DepthFirstTraversalEvent (this, parent, context);
			if (__SystemInfo != null) {
				__SystemInfo.DepthFirstTraversal (this, context);
			}
		}
	}
}
#pragma warning restore 1591
