/*
 * Holds one exam result record as the root of an XML document. It contains string fields,
 * date/time values, an unsigned number, a boolean and an Antworten list of answer entries.
 * XmlSerializer reads and writes the double-underscore public fields. The XmlIgnore properties
 * wrap those fields, set the matching Specified flag on assignment, and create Antworten on first
 * read. MakeSchemaCompliant works down through Antworten to fill in required children.
 * DepthFirstTraversal fires a static handler chain shared by the whole type for this node, then
 * hands itself as parent to the Antworten subtree. The constructor pre-fills values so that a
 * fresh instance serializes with most elements present.
 */
namespace ZENTELIX.XML_FPV.CYVEFENExamResult
{
    using System.Xml.Serialization;
    using System.Xml.Schema;
    using System;
    using System.ComponentModel;
    using ZENTELIX.XML_PS.CYVEFENExamResultList;

    /// <remarks/>
    [Serializable]
    [XmlRootAttribute(ElementName="ExamResult", IsNullable=false)]

    public class ExamResult
    {
        #region FIELDS

        /// <remarks/>
        [EditorBrowsable(EditorBrowsableState.Advanced)]

        [XmlElement(Type=typeof(Antworten), ElementName="Antworten", Form = XmlSchemaForm.Qualified, IsNullable=false)]
        public Antworten __Antworten;

        /// <remarks/>
        [XmlElement(ElementName="AntragsNummer", DataType="string", Form = XmlSchemaForm.Qualified, IsNullable=false)]
        [EditorBrowsable(EditorBrowsableState.Advanced)]

        public string __AntragsNummer;

        /// <remarks/>
        [EditorBrowsable(EditorBrowsableState.Advanced)]

        [XmlElement(ElementName="Name", DataType="string", Form = XmlSchemaForm.Qualified, IsNullable=false)]
        public string __Name;

        /// <remarks/>
        [XmlElement(ElementName="GebDatum", DataType="date", Form = XmlSchemaForm.Qualified, IsNullable=false)]
        [EditorBrowsable(EditorBrowsableState.Advanced)]

        public System.DateTime __GebDatum;

        /// <remarks/>
        [EditorBrowsable(EditorBrowsableState.Advanced)]

        [XmlIgnore]
        public bool __GebDatumSpecified;

        /// <remarks/>
        [XmlElement(ElementName="Strasse", DataType="string", Form = XmlSchemaForm.Qualified, IsNullable=false)]
        [EditorBrowsable(EditorBrowsableState.Advanced)]

        public string __Strasse;

        /// <remarks/>
        [XmlElement(ElementName="Ort", DataType="string", Form = XmlSchemaForm.Qualified, IsNullable=false)]
        [EditorBrowsable(EditorBrowsableState.Advanced)]

        public string __Ort;

        /// <remarks/>
        [EditorBrowsable(EditorBrowsableState.Advanced)]

        [XmlElement(ElementName="PLZ", DataType="string", Form = XmlSchemaForm.Qualified, IsNullable=false)]
        public string __PLZ;

        /// <remarks/>
        [EditorBrowsable(EditorBrowsableState.Advanced)]

        [XmlElement(ElementName="Termin", DataType="dateTime", Form = XmlSchemaForm.Qualified, IsNullable=false)]
        public System.DateTime __Termin;

        /// <remarks/>
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        [XmlIgnore]

        public bool __TerminSpecified;

        /// <remarks/>
        [XmlElement(ElementName="TerminID", DataType="unsignedLong", Form = XmlSchemaForm.Qualified, IsNullable=false)]
        [EditorBrowsable(EditorBrowsableState.Advanced)]

        public ulong __TerminID;

        /// <remarks/>
        [EditorBrowsable(EditorBrowsableState.Advanced)]

        [XmlIgnore]
        public bool __TerminIDSpecified;

        /// <remarks/>
        [EditorBrowsable(EditorBrowsableState.Advanced)]

        [XmlElement(ElementName="Theorie_Module", DataType="string", Form = XmlSchemaForm.Qualified, IsNullable=false)]
        public string __Theorie_Module;

        /// <remarks/>
        [XmlIgnore]
        [EditorBrowsable(EditorBrowsableState.Advanced)]

        public bool __Theorie_ModuleSpecified;

        /// <remarks/>
        [XmlElement(ElementName="Pruefungsmodell_Kurz", DataType="string", Form = XmlSchemaForm.Qualified, IsNullable=false)]
        [EditorBrowsable(EditorBrowsableState.Advanced)]

        public string __Pruefungsmodell_Kurz;

        /// <remarks/>
        [XmlElement(ElementName="Teilsystemkennung", DataType="string", Form = XmlSchemaForm.Qualified, IsNullable=false)]
        [EditorBrowsable(EditorBrowsableState.Advanced)]

        public string __Teilsystemkennung;

        /// <remarks/>
        [XmlElement(ElementName="BeginnZeit", DataType="dateTime", Form = XmlSchemaForm.Qualified, IsNullable=false)]
        [EditorBrowsable(EditorBrowsableState.Advanced)]

        public System.DateTime __BeginnZeit;

        /// <remarks/>
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        [XmlIgnore]

        public bool __BeginnZeitSpecified;

        /// <remarks/>
        [EditorBrowsable(EditorBrowsableState.Advanced)]

        [XmlElement(ElementName="EndeZeit", DataType="dateTime", Form = XmlSchemaForm.Qualified, IsNullable=false)]
        public System.DateTime __EndeZeit;

        /// <remarks/>
        [EditorBrowsable(EditorBrowsableState.Advanced)]

        [XmlIgnore]
        public bool __EndeZeitSpecified;

        /// <remarks/>
        [XmlElement(ElementName="FS_Thumbprint", DataType="string", Form = XmlSchemaForm.Qualified, IsNullable=false)]
        [EditorBrowsable(EditorBrowsableState.Advanced)]

        public string __FS_Thumbprint;

        /// <remarks/>
        [EditorBrowsable(EditorBrowsableState.Advanced)]

        [XmlElement(ElementName="IsFremdpruefungAusgewertet", DataType="boolean", Form = XmlSchemaForm.Qualified, IsNullable=false)]
        public bool __IsFremdpruefungAusgewertet;

        /// <remarks/>
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        [XmlIgnore]

        public bool __IsFremdpruefungAusgewertetSpecified;

#pragma warning restore 1591
        #endregion

        #region CONSTRUCTORS

        /// <remarks/>
        public ExamResult()
        {
        
            // Strings start empty rather than null because XmlSerializer leaves out a null string
            // element but writes an empty one. A new instance therefore emits AntragsNummer, Name,
            // Strasse, Ort, PLZ, Pruefungsmodell_Kurz, Teilsystemkennung and FS_Thumbprint as
            // empty elements.
            this.AntragsNummer = string.Empty;
        
            this.Name = string.Empty;
        
            // Assigning through the property, not the field, also sets __GebDatumSpecified, so the
            // current local date is written. The element's type is xs:date, so only the date part
            // is emitted. Termin, BeginnZeit and EndeZeit below are set up the same way, with full
            // date and time.
            this.GebDatum = System.DateTime.Now;
        
            this.Strasse = string.Empty;
        
            this.Ort = string.Empty;
        
            this.PLZ = string.Empty;
        
            this.Termin = System.DateTime.Now;
        
            // TerminID keeps its default of 0 but is flagged as specified, so a new instance
            // writes a TerminID element with value 0 unless the flag is cleared.
            this.__TerminIDSpecified = true;
        
            // Only the flag is set here; the __Theorie_Module field itself keeps its default.
            this.__Theorie_ModuleSpecified = true;
        
            this.Pruefungsmodell_Kurz = string.Empty;
        
            this.Teilsystemkennung = string.Empty;
        
            this.BeginnZeit = System.DateTime.Now;
        
            this.EndeZeit = System.DateTime.Now;
        
            this.FS_Thumbprint = string.Empty;
        
            // As with TerminID, the boolean is marked present, so a new instance writes
            // IsFremdpruefungAusgewertet as false.
            this.__IsFremdpruefungAusgewertetSpecified = true;
        
        }
        #endregion

        #region PROPERTIES - INTERFACE

        /// <remarks/>
        [XmlIgnore]
        public Antworten Antworten
        {
            // Creates an empty Antworten on first read. Merely reading this property therefore
            // makes the serializer emit an Antworten element, which is omitted while the field is
            // null.
            get
            {
                if (this.__Antworten == null)
                {
                    this.__Antworten = new Antworten();
                }
                return __Antworten;
            }
            set
            {
                // A null assignment is accepted and drops the Antworten element from output until
                // the getter is read again.
                this.__Antworten = value;
            }
        }

        /// <remarks/>
        [XmlIgnore]
        public string AntragsNummer
        {
            get
            {
                return this.__AntragsNummer;
            }
            set
            {
                this.__AntragsNummer = value;
            }
        }

        /// <remarks/>
        [XmlIgnore]
        public string Name
        {
            get
            {
                return this.__Name;
            }
            set
            {
                this.__Name = value;
            }
        }

        /// <remarks/>
        [XmlIgnore]
        public System.DateTime GebDatum
        {
            get
            {
                return this.__GebDatum;
            }
            set
            {
                // Value types have no null to mark absence. XmlSerializer writes __GebDatum only
                // when __GebDatumSpecified is true, so every value setter here also raises its
                // flag. To omit the element, clear the public flag field after the last
                // assignment.
                this.__GebDatum = value;
                this.__GebDatumSpecified = true;
            }
        }

        /// <remarks/>
        [XmlIgnore]
        public System.DateTime GebDatumUtc
        {
            get
            {
                // ToUniversalTime treats a Local or Unspecified stored value as local time. For
                // example, a stored 10:00 in a zone at UTC+2 reads back as 08:00.
                return this.__GebDatum.ToUniversalTime();
            }
            set
            {
                // ToLocalTime treats an Unspecified input as UTC, so passing 08:00 in a zone at
                // UTC+2 stores 10:00. What is stored is local time, the same thing GebDatum
                // returns.
                this.__GebDatum = value.ToLocalTime();
                this.__GebDatumSpecified = true;
            }
        }

        /// <remarks/>
        [XmlIgnore]
        public string Strasse
        {
            get
            {
                return this.__Strasse;
            }
            set
            {
                this.__Strasse = value;
            }
        }

        /// <remarks/>
        [XmlIgnore]
        public string Ort
        {
            get
            {
                return this.__Ort;
            }
            set
            {
                this.__Ort = value;
            }
        }

        /// <remarks/>
        [XmlIgnore]
        public string PLZ
        {
            get
            {
                return this.__PLZ;
            }
            set
            {
                this.__PLZ = value;
            }
        }

        /// <remarks/>
        [XmlIgnore]
        public System.DateTime Termin
        {
            get
            {
                return this.__Termin;
            }
            set
            {
                this.__Termin = value;
                this.__TerminSpecified = true;
            }
        }

        /// <remarks/>
        [XmlIgnore]
        public System.DateTime TerminUtc
        {
            get
            {
                // Same local-to-UTC conversion as GebDatumUtc, applied to the full date and time
                // of the appointment value.
                return this.__Termin.ToUniversalTime();
            }
            set
            {
                this.__Termin = value.ToLocalTime();
                this.__TerminSpecified = true;
            }
        }

        /// <remarks/>
        [XmlIgnore]
        public ulong TerminID
        {
            get
            {
                return this.__TerminID;
            }
            set
            {
                this.__TerminID = value;
                // Any assignment, 0 included, marks TerminID as present.
                this.__TerminIDSpecified = true;
            }
        }

        /// <remarks/>
        [XmlIgnore]
        public string Theorie_Module
        {
            get
            {
                return this.__Theorie_Module;
            }
            set
            {
                this.__Theorie_Module = value;
                // Theorie_Module is the only string here with a Specified flag. The setter turns
                // that flag on for every value it is given, null or empty included.
                this.__Theorie_ModuleSpecified = true;
            }
        }

        /// <remarks/>
        [XmlIgnore]
        public string Pruefungsmodell_Kurz
        {
            get
            {
                return this.__Pruefungsmodell_Kurz;
            }
            set
            {
                this.__Pruefungsmodell_Kurz = value;
            }
        }

        /// <remarks/>
        [XmlIgnore]
        public string Teilsystemkennung
        {
            get
            {
                return this.__Teilsystemkennung;
            }
            set
            {
                this.__Teilsystemkennung = value;
            }
        }

        /// <remarks/>
        [XmlIgnore]
        public System.DateTime BeginnZeit
        {
            get
            {
                return this.__BeginnZeit;
            }
            set
            {
                this.__BeginnZeit = value;
                this.__BeginnZeitSpecified = true;
            }
        }

        /// <remarks/>
        [XmlIgnore]
        public System.DateTime BeginnZeitUtc
        {
            get
            {
                // BeginnZeitUtc and EndeZeitUtc convert between local and UTC in the same way as
                // GebDatumUtc and TerminUtc, and also set the Specified flag on assignment.
                return this.__BeginnZeit.ToUniversalTime();
            }
            set
            {
                this.__BeginnZeit = value.ToLocalTime();
                this.__BeginnZeitSpecified = true;
            }
        }

        /// <remarks/>
        [XmlIgnore]
        public System.DateTime EndeZeit
        {
            get
            {
                return this.__EndeZeit;
            }
            set
            {
                this.__EndeZeit = value;
                this.__EndeZeitSpecified = true;
            }
        }

        /// <remarks/>
        [XmlIgnore]
        public System.DateTime EndeZeitUtc
        {
            get
            {
                return this.__EndeZeit.ToUniversalTime();
            }
            set
            {
                this.__EndeZeit = value.ToLocalTime();
                this.__EndeZeitSpecified = true;
            }
        }

        /// <remarks/>
        [XmlIgnore]
        public string FS_Thumbprint
        {
            get
            {
                return this.__FS_Thumbprint;
            }
            set
            {
                this.__FS_Thumbprint = value;
            }
        }

        /// <remarks/>
        [XmlIgnore]
        public bool IsFremdpruefungAusgewertet
        {
            get
            {
                return this.__IsFremdpruefungAusgewertet;
            }
            set
            {
                this.__IsFremdpruefungAusgewertet = value;
                this.__IsFremdpruefungAusgewertetSpecified = true;
            }
        }
        #endregion

        #region METHODS - INTERFACE

        /// <remarks/>
        public void MakeSchemaCompliant()
        {

            // Reads through the property rather than the field, so a missing Antworten is created
            // first. Antworten then adds an answer entry if its list is empty and runs each
            // entry's own compliance step.
            this.Antworten.MakeSchemaCompliant();
        }
        #endregion

        #region CUSTOM CODE

        /// <summary>
        /// One handler chain shared by every ExamResult instance and every thread; the event
        /// accessors below replace it atomically.
        /// </summary>
        private static DepthFirstTraversalDelegate traversalHandlers = null; // must be null

        /// <summary>
        /// Participate using ExamResult.DepthFirstTraversalEvent += myMethod;
        /// Your method must have signature (tree, parent, context) where tree is of the form this.{type}
        /// </summary>
        public static event DepthFirstTraversalDelegate DepthFirstTraversalEvent
        {
            // Delegates are immutable, so Combine builds a new chain. CompareExchange installs
            // that chain only if no other thread changed the field since it was read; otherwise
            // the loop rereads and retries. Combine on a null chain simply returns the added
            // handler.
            add
            {
                // cannot use += here for thread-safety
                DepthFirstTraversalDelegate originalValue;
                DepthFirstTraversalDelegate newValue;
                do
                {
                    originalValue = traversalHandlers;
                    newValue = (DepthFirstTraversalDelegate) System.Delegate.Combine(originalValue, value);
                } while (
                    (object)System.Threading.Interlocked.CompareExchange(ref traversalHandlers, newValue, originalValue) != (object)originalValue);
            }
            // Remove returns the chain without the last matching occurrence of the handler. If the
            // handler is not subscribed, the chain comes back unchanged and the exchange still
            // succeeds. Removing the only handler leaves null.
            remove
            {
                // cannot use -= here for thread-safety
                DepthFirstTraversalDelegate originalValue;
                DepthFirstTraversalDelegate newValue;
                do
                {
                    originalValue = traversalHandlers;
                    newValue = (DepthFirstTraversalDelegate)  System.Delegate.Remove(originalValue, value);
                } while (
                    (object)System.Threading.Interlocked.CompareExchange(ref traversalHandlers, newValue, originalValue) != (object)originalValue);
            }
        }

        /// <summary>
        /// This method takes a object parent and
        /// performs a depth first traversal through
        /// all children of this class firing the
        /// DepthFirstTraversalEvent along the way.
        /// </summary>
        public void DepthFirstTraversal(object parent, object context)
        {
            // Visits this node before its children (pre-order), passing on the caller's parent and
            // context unchanged.
            if (traversalHandlers != null)
            {
              // Every subscribed handler runs in subscription order, with this ExamResult as the
              // tree argument.
              traversalHandlers(this, parent, context);
            }

            // Uses the field, not the property, so traversal never creates an Antworten. This
            // ExamResult becomes the parent argument for the Antworten node, and the same context
            // flows down.
            if (this.__Antworten != null)
                this.__Antworten.DepthFirstTraversal(this, context);
        }
        #endregion
    }
}
