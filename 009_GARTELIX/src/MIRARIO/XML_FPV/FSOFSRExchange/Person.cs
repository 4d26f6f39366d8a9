/*
 * Maps one person record to an XML element named Person, with every value held as an attribute,
 * for use with XmlSerializer. The serializer reads and writes only the public double-underscore
 * fields. The like-named properties are marked XmlIgnore and just wrap those fields. The GebDat,
 * GebDatUtc and Geschlecht setters also raise the matching Specified flags, which decide whether
 * those value-type attributes are written. The constructor seeds some fields and leaves the rest
 * null, which keeps them out of the output. DepthFirstTraversal reports the instance to
 * subscribers of a static event and goes no deeper, since the class holds no child objects.
 */
using System;
using System.Xml.Serialization;
namespace MIRARIO.XML_FPV.FSOFSRExchange
{
	[System.Xml.Serialization.XmlRootAttribute(ElementName="Person", Namespace="", IsNullable=false)]
	[Serializable()]
	public class Person
	{
		/// <summary>
		/// Unqualified attribute with no namespace, so it is written as a plain VorName attribute.
		/// A null value leaves the attribute out of the XML.
		/// </summary>
		[System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
		[System.Xml.Serialization.XmlAttributeAttribute(AttributeName="VorName", Form=System.Xml.Schema.XmlSchemaForm.Unqualified, DataType="string", Namespace="")]
		public string __VorName;
		[System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
		[System.Xml.Serialization.XmlAttributeAttribute(AttributeName="NachName", Form=System.Xml.Schema.XmlSchemaForm.Unqualified, DataType="string", Namespace="")]
		public string __NachName;
		/// <summary>
		/// DataType date makes the serializer write only the calendar day of this DateTime. The
		/// time of day that the constructor takes from DateTime.Now never reaches the XML.
		/// </summary>
		[System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
		[System.Xml.Serialization.XmlAttributeAttribute(AttributeName="GebDat", Form=System.Xml.Schema.XmlSchemaForm.Unqualified, DataType="date", Namespace="")]
		public System.DateTime __GebDat;
		/// <summary>
		/// XmlSerializer pairs this flag with __GebDat by name. While it is false, the GebDat
		/// attribute is not written, and reading a document that has the attribute sets it to true.
		/// Only the GebDat and GebDatUtc setters raise it here, so assigning __GebDat directly does
		/// not mark the value for output.
		/// </summary>
		[System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
		[System.Xml.Serialization.XmlIgnoreAttribute()]
		public bool __GebDatSpecified;
		[System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
		[System.Xml.Serialization.XmlAttributeAttribute(AttributeName="GebOrt", Form=System.Xml.Schema.XmlSchemaForm.Unqualified, DataType="string", Namespace="")]
		public string __GebOrt;
		[System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
		[System.Xml.Serialization.XmlAttributeAttribute(AttributeName="GebName", Form=System.Xml.Schema.XmlSchemaForm.Unqualified, DataType="string", Namespace="")]
		public string __GebName;
		[System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
		[System.Xml.Serialization.XmlAttributeAttribute(AttributeName="NameVorher", Form=System.Xml.Schema.XmlSchemaForm.Unqualified, DataType="string", Namespace="")]
		public string __NameVorher;
		[System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
		[System.Xml.Serialization.XmlAttributeAttribute(AttributeName="Staatsbuergerschaft", Form=System.Xml.Schema.XmlSchemaForm.Unqualified, DataType="string", Namespace="")]
		public string __Staatsbuergerschaft;
		/// <summary>
		/// Written only while __GeschlechtSpecified is true. The Geschlecht setter raises that
		/// flag, but a direct write to this field does not.
		/// </summary>
		[System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
		[System.Xml.Serialization.XmlAttributeAttribute(AttributeName="Geschlecht", Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Namespace="")]
		public Geschlecht __Geschlecht;
		[System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
		[System.Xml.Serialization.XmlIgnoreAttribute()]
		public bool __GeschlechtSpecified;
		[System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
		[System.Xml.Serialization.XmlAttributeAttribute(AttributeName="Akadpre", Form=System.Xml.Schema.XmlSchemaForm.Unqualified, DataType="string", Namespace="")]
		public string __Akadpre;
		[System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
		[System.Xml.Serialization.XmlAttributeAttribute(AttributeName="Akadpost", Form=System.Xml.Schema.XmlSchemaForm.Unqualified, DataType="string", Namespace="")]
		public string __Akadpost;
		[System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
		[System.Xml.Serialization.XmlAttributeAttribute(AttributeName="AdrStaat", Form=System.Xml.Schema.XmlSchemaForm.Unqualified, DataType="string", Namespace="")]
		public string __AdrStaat;
		[System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
		[System.Xml.Serialization.XmlAttributeAttribute(AttributeName="AdrPlz", Form=System.Xml.Schema.XmlSchemaForm.Unqualified, DataType="integer", Namespace="")]
		public string __AdrPlz;
		[System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
		[System.Xml.Serialization.XmlAttributeAttribute(AttributeName="AdrOrt", Form=System.Xml.Schema.XmlSchemaForm.Unqualified, DataType="string", Namespace="")]
		public string __AdrOrt;
		[System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
		[System.Xml.Serialization.XmlAttributeAttribute(AttributeName="AdrStrasse", Form=System.Xml.Schema.XmlSchemaForm.Unqualified, DataType="string", Namespace="")]
		public string __AdrStrasse;
		[System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
		[System.Xml.Serialization.XmlAttributeAttribute(AttributeName="NachweisIdentitaet", Form=System.Xml.Schema.XmlSchemaForm.Unqualified, DataType="string", Namespace="")]
		public string __NachweisIdentitaet;
		[System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
		[System.Xml.Serialization.XmlAttributeAttribute(AttributeName="Blutgruppe", Form=System.Xml.Schema.XmlSchemaForm.Unqualified, DataType="string", Namespace="")]
		public string __Blutgruppe;
		[System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
		[System.Xml.Serialization.XmlAttributeAttribute(AttributeName="VornameVater", Form=System.Xml.Schema.XmlSchemaForm.Unqualified, DataType="string", Namespace="")]
		public string __VornameVater;
		[System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
		[System.Xml.Serialization.XmlAttributeAttribute(AttributeName="VornameMutter", Form=System.Xml.Schema.XmlSchemaForm.Unqualified, DataType="string", Namespace="")]
		public string __VornameMutter;

		/// <summary>
		/// Assigns through the properties, so setting GebDat here also raises __GebDatSpecified.
		/// GebName, NameVorher, Akadpre, Akadpost, NachweisIdentitaet, Blutgruppe, VornameVater and
		/// VornameMutter are not touched. They stay null and are left out of the XML until
		/// assigned.
		/// </summary>
		public Person()
		{
			this.VorName=String.Empty;
			this.NachName=String.Empty;
			this.GebDat=DateTime.Now;
			this.GebOrt=string.Empty;
			this.Staatsbuergerschaft=string.Empty;
			// Raises the flag without assigning __Geschlecht. A fresh Person therefore writes the
			// default Geschlecht value instead of omitting the attribute.
			this.__GeschlechtSpecified = true;
			this.AdrStaat=string.Empty;
			this.AdrPlz=String.Empty;
			this.AdrOrt=string.Empty;
			this.AdrStrasse=String.Empty;
		}
		#region Properto Property Wrappers
		/// <summary>
		/// Each property is marked XmlIgnore. Without that mark, the serializer would also write
		/// the public read/write property as a child element next to the field's attribute. These
		/// string wrappers add no checks and accept null.
		/// </summary>
		[System.Xml.Serialization.XmlIgnore()]
		public string VorName
		{
			get
			{
				return this.__VorName;
			}
			set
			{
				this.__VorName = value;
			}
		}

		[System.Xml.Serialization.XmlIgnore()]
		public string NachName
		{
			get
			{
				return this.__NachName;
			}
			set
			{
				this.__NachName = value;
			}
		}

		[System.Xml.Serialization.XmlIgnore()]
		public System.DateTime GebDat
		{
			get
			{
				return this.__GebDat;
			}
			set
			{
				this.__GebDat = value;
				__GebDatSpecified=true;
			}
		}

		/// <summary>
		/// Converts in both directions: the getter turns the stored value into UTC, and the setter
		/// stores its local equivalent. For example, at UTC+1 a value of 23:30 UTC is stored as
		/// 00:30 on the next day. Because only the day reaches the XML, the written GebDat moves
		/// forward by one day. A value of Kind Unspecified passed to the setter is treated as UTC
		/// by ToLocalTime.
		/// </summary>
		[System.Xml.Serialization.XmlIgnoreAttribute()]
		public System.DateTime GebDatUtc
		{
			get
			{
				return this.__GebDat.ToUniversalTime();
			}
			set
			{
				this.__GebDat = value.ToLocalTime();
				__GebDatSpecified=true;
			}
		}
									
		[System.Xml.Serialization.XmlIgnore()]
		public string GebOrt
		{
			get
			{
				return this.__GebOrt;
			}
			set
			{
				this.__GebOrt = value;
			}
		}

		[System.Xml.Serialization.XmlIgnore()]
		public string GebName
		{
			get
			{
				return this.__GebName;
			}
			set
			{
				this.__GebName = value;
			}
		}

		[System.Xml.Serialization.XmlIgnore()]
		public string NameVorher
		{
			get
			{
				return this.__NameVorher;
			}
			set
			{
				this.__NameVorher = value;
			}
		}

		[System.Xml.Serialization.XmlIgnore()]
		public string Staatsbuergerschaft
		{
			get
			{
				return this.__Staatsbuergerschaft;
			}
			set
			{
				this.__Staatsbuergerschaft = value;
			}
		}

		/// <summary>
		/// Unlike the string wrappers, the setter also raises __GeschlechtSpecified, so any
		/// assigned value is written, including the default.
		/// </summary>
		[System.Xml.Serialization.XmlIgnore()]
		public Geschlecht Geschlecht
		{
			get
			{
				return this.__Geschlecht;
			}
			set
			{
				this.__Geschlecht = value;
				__GeschlechtSpecified=true;
			}
		}
									
		[System.Xml.Serialization.XmlIgnore()]
		public string Akadpre
		{
			get
			{
				return this.__Akadpre;
			}
			set
			{
				this.__Akadpre = value;
			}
		}

		[System.Xml.Serialization.XmlIgnore()]
		public string Akadpost
		{
			get
			{
				return this.__Akadpost;
			}
			set
			{
				this.__Akadpost = value;
			}
		}

		[System.Xml.Serialization.XmlIgnore()]
		public string AdrStaat
		{
			get
			{
				return this.__AdrStaat;
			}
			set
			{
				this.__AdrStaat = value;
			}
		}

		[System.Xml.Serialization.XmlIgnore()]
		public string AdrPlz
		{
			get
			{
				return this.__AdrPlz;
			}
			set
			{
				this.__AdrPlz = value;
			}
		}

		[System.Xml.Serialization.XmlIgnore()]
		public string AdrOrt
		{
			get
			{
				return this.__AdrOrt;
			}
			set
			{
				this.__AdrOrt = value;
			}
		}

		[System.Xml.Serialization.XmlIgnore()]
		public string AdrStrasse
		{
			get
			{
				return this.__AdrStrasse;
			}
			set
			{
				this.__AdrStrasse = value;
			}
		}

		[System.Xml.Serialization.XmlIgnore()]
		public string NachweisIdentitaet
		{
			get
			{
				return this.__NachweisIdentitaet;
			}
			set
			{
				this.__NachweisIdentitaet = value;
			}
		}

		[System.Xml.Serialization.XmlIgnore()]
		public string Blutgruppe
		{
			get
			{
				return this.__Blutgruppe;
			}
			set
			{
				this.__Blutgruppe = value;
			}
		}

		[System.Xml.Serialization.XmlIgnore()]
		public string VornameVater
		{
			get
			{
				return this.__VornameVater;
			}
			set
			{
				this.__VornameVater = value;
			}
		}

		[System.Xml.Serialization.XmlIgnore()]
		public string VornameMutter
		{
			get
			{
				return this.__VornameMutter;
			}
			set
			{
				this.__VornameMutter = value;
			}
		}
		#endregion

		#region MakeSchemaCompliant
		public void MakeSchemaCompliant()
		{
			
		}

		#endregion

		#region DepthFirstTraversal
		/// <summary>
		/// Static, so one subscriber list serves every Person instance. A handler attached once is
		/// called for each instance traversed until it is removed.
		/// </summary>
		public static event DepthFirstTraversalDelegate DepthFirstTraversalEvent;
		/// <summary>
		/// Raises the event with this instance, the given parent and the shared context, and does
		/// nothing when no handler is attached. Person holds no child objects, so the walk ends
		/// here.
		/// </summary>
		public void DepthFirstTraversal(object parent, object context)
		{
			if (DepthFirstTraversalEvent != null)
			{
				DepthFirstTraversalEvent(this,parent,context);
			}
			/* No Complex Objects */
		}//DepthFirstTraveral

		#endregion
	}
}
