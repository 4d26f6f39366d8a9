/*
 * Holds the ExamResultList XML root element: the Antworten answer set plus scalar fields.
 * XmlSerializer serializes all of them from the public double-underscore fields, while the
 * properties, marked XmlIgnore, only wrap those fields. Value-type fields have Specified flags
 * that XmlSerializer pairs with them by name. Each property setter raises its flag, and only
 * __TerminSpecified starts false. The Antworten property creates an empty answer set on first
 * read, and DepthFirstTraversal raises a static event for this node before it descends into the
 * answers, if they exist.
 */
using System;
using System.Xml.Serialization;
using System.ComponentModel;
using System.Xml.Schema;

namespace IXBELOR.XML_PS.CYVEFENExamResultList
{
	[Serializable()]
	[XmlRoot(ElementName = "ExamResultList", IsNullable = false)]
	public class ExamResultList
	{
		#region Fields
		/// <summary>
		/// Null until it is set or read through the Antworten property; while it is null, no
		/// Antworten element is produced.
		/// </summary>
		[XmlElement(Type = typeof(Antworten), ElementName = "Antworten", Form = XmlSchemaForm.Qualified, IsNullable = false)]
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		public Antworten __Antworten;
		[XmlElement(ElementName = "AntragsNummer", Form = XmlSchemaForm.Qualified, IsNullable = false, DataType = "string")]
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		public string __AntragsNummer = String.Empty;
		[XmlElement(ElementName = "Termin", Form = XmlSchemaForm.Qualified, IsNullable = false, DataType = "dateTime")]
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		public DateTime __Termin = DateTime.Now;
		[XmlIgnore()]
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		public bool __TerminSpecified;
		[XmlElement(ElementName = "Name", Form = XmlSchemaForm.Qualified, IsNullable = false, DataType = "string")]
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		public string __Name = String.Empty;
		[XmlElement(ElementName = "SprachenId", Form = XmlSchemaForm.Qualified, IsNullable = false, DataType = "long")]
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		public long __SprachenId;
		[XmlIgnore()]
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		public bool __SprachenIdSpecified = true;
		[XmlElement(ElementName = "Geschlecht", Form = XmlSchemaForm.Qualified, IsNullable = false, DataType = "string")]
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		public string __Geschlecht = String.Empty;
		[XmlElement(ElementName = "Alter", Form = XmlSchemaForm.Qualified, IsNullable = false, DataType = "unsignedLong")]
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		public ulong __Alter;
		[XmlIgnore()]
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		public bool __AlterSpecified = true;
		[XmlElement(ElementName = "Klasse", Form = XmlSchemaForm.Qualified, IsNullable = false, DataType = "string")]
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		public string __Klasse = String.Empty;
		[XmlElement(ElementName = "ModellId", Form = XmlSchemaForm.Qualified, IsNullable = false, DataType = "long")]
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		public long __ModellId;
		[XmlIgnore()]
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		public bool __ModellIdSpecified = true;
		[XmlElement(ElementName = "Teilsystemkennung", Form = XmlSchemaForm.Qualified, IsNullable = false, DataType = "string")]
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		public string __Teilsystemkennung = String.Empty;
		[XmlElement(ElementName = "Teilsystemkennung_PPC", Form = XmlSchemaForm.Qualified, IsNullable = false, DataType = "string")]
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		public string __Teilsystemkennung_PPC;
		[XmlElement(ElementName = "BundeslandID", Form = XmlSchemaForm.Qualified, IsNullable = false, DataType = "int")]
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		public int __BundeslandID;
		[XmlIgnore()]
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		public bool __BundeslandIDSpecified = true;
		[XmlElement(ElementName = "PruefungsTyp", Form = XmlSchemaForm.Qualified, IsNullable = false, DataType = "int")]
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		public int __PruefungsTyp;
		[XmlIgnore()]
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		public bool __PruefungsTypSpecified = true;
		[XmlElement(ElementName = "Bestanden", Form = XmlSchemaForm.Qualified, IsNullable = false, DataType = "int")]
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		public int __Bestanden;
		[XmlIgnore()]
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		public bool __BestandenSpecified = true;
		[XmlElement(ElementName = "SignaturBekannt", Form = XmlSchemaForm.Qualified, IsNullable = false, DataType = "boolean")]
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		public bool __SignaturBekannt;
		[XmlIgnore()]
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		public bool __SignaturBekanntSpecified = true;
		[XmlElement(ElementName = "SignaturFingerprint", Form = XmlSchemaForm.Qualified, IsNullable = false, DataType = "string")]
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		public string __SignaturFingerprint = String.Empty;
		#endregion
		#region Properties
		[XmlIgnore()]
		public Antworten Antworten
		{
			get
			{
				// Because of the lazy creation here, any caller that reads Antworten, for example
				// to add answers, forces an Antworten element into the output.
				if (this.__Antworten == null)
				{
					this.__Antworten = new Antworten();
				}
				return this.__Antworten;
			}
			set
			{
				this.__Antworten = value;
			}
		}

		[XmlIgnore()]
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

		[XmlIgnore()]
		public DateTime Termin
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

		[XmlIgnore()]
		public DateTime TerminUtc
		{
			get
			{
				// ToUniversalTime treats a Termin of unspecified kind as local time, so a value
				// read without an offset is shifted by the machine's time zone.
				return this.Termin.ToUniversalTime();
			}
			set
			{
				// The UTC value is turned back to local time before it is stored. For example, a
				// UTC 12:00 becomes 13:00 on a machine one hour ahead of UTC.
				this.Termin = value.ToLocalTime();
				this.__TerminSpecified = true;
			}
		}

		[XmlIgnore()]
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

		[XmlIgnore()]
		public long SprachenId
		{
			get
			{
				return this.__SprachenId;
			}
			set
			{
				this.__SprachenId = value;
				this.__SprachenIdSpecified = true;
			}
		}

		[XmlIgnore()]
		public string Geschlecht
		{
			get
			{
				return this.__Geschlecht;
			}
			set
			{
				this.__Geschlecht = value;
			}
		}

		[XmlIgnore()]
		public ulong Alter
		{
			get
			{
				return this.__Alter;
			}
			set
			{
				this.__Alter = value;
				this.__AlterSpecified = true;
			}
		}

		[XmlIgnore()]
		public string Klasse
		{
			get
			{
				return this.__Klasse;
			}
			set
			{
				this.__Klasse = value;
			}
		}

		[XmlIgnore()]
		public long ModellId
		{
			get
			{
				return this.__ModellId;
			}
			set
			{
				this.__ModellId = value;
				this.__ModellIdSpecified = true;
			}
		}

		[XmlIgnore()]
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

		[XmlIgnore()]
		public string Teilsystemkennung_PPC
		{
			get
			{
				return this.__Teilsystemkennung_PPC;
			}
			set
			{
				this.__Teilsystemkennung_PPC = value;
			}
		}

		[XmlIgnore()]
		public int BundeslandID
		{
			get
			{
				return this.__BundeslandID;
			}
			set
			{
				this.__BundeslandID = value;
				this.__BundeslandIDSpecified = true;
			}
		}

		[XmlIgnore()]
		public int PruefungsTyp
		{
			get
			{
				return this.__PruefungsTyp;
			}
			set
			{
				this.__PruefungsTyp = value;
				this.__PruefungsTypSpecified = true;
			}
		}

		[XmlIgnore()]
		public int Bestanden
		{
			get
			{
				return this.__Bestanden;
			}
			set
			{
				this.__Bestanden = value;
				this.__BestandenSpecified = true;
			}
		}

		[XmlIgnore()]
		public bool SignaturBekannt
		{
			get
			{
				return this.__SignaturBekannt;
			}
			set
			{
				this.__SignaturBekannt = value;
				this.__SignaturBekanntSpecified = true;
			}
		}

		[XmlIgnore()]
		public string SignaturFingerprint
		{
			get
			{
				return this.__SignaturFingerprint;
			}
			set
			{
				this.__SignaturFingerprint = value;
			}
		}
		#endregion
		#region Interface
		/// <summary>
		/// The body is empty: the method changes nothing here and does not call
		/// Antworten.MakeSchemaCompliant.
		/// </summary>
		public void MakeSchemaCompliant()
		{
		}
		#endregion
		#region DepthFirstTraversal
		public static event DepthFirstTraversalDelegate DepthFirstTraversalEvent;
		public void DepthFirstTraversal(object parent, object context)
		{
			if (DepthFirstTraversalEvent != null)
			{
				DepthFirstTraversalEvent(this, parent, context);
			}
			// Uses the field so that traversal never creates an empty answer set; the answers are
			// visited after this node's event.
			if (this.__Antworten != null)
			{
				this.__Antworten.DepthFirstTraversal(this, context);
			}
		}
		#endregion

		public ExamResultList()
		{
		}
	}
}
