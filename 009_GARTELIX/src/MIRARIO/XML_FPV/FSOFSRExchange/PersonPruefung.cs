/*
 * Maps a PersonPruefung XML element whose values are all attributes: VorName, NachName, GebDat and
 * four Adr values. XmlSerializer works on the public double-underscore fields, while the XmlIgnore
 * properties wrap them without checks. GebDat is the only value with a Specified flag, which its
 * two setters raise. DepthFirstTraversal hands the instance to a static event and stops, since
 * there are no child objects.
 */
using System;
using System.Xml.Serialization;
namespace MIRARIO.XML_FPV.FSOFSRExchange
{
	[System.Xml.Serialization.XmlRootAttribute(ElementName="PersonPruefung", Namespace="", IsNullable=false)]
	[Serializable()]
	public class PersonPruefung
	{
		[System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
		[System.Xml.Serialization.XmlAttributeAttribute(AttributeName="VorName", Form=System.Xml.Schema.XmlSchemaForm.Unqualified, DataType="string", Namespace="")]
		public string __VorName;
		[System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
		[System.Xml.Serialization.XmlAttributeAttribute(AttributeName="NachName", Form=System.Xml.Schema.XmlSchemaForm.Unqualified, DataType="string", Namespace="")]
		public string __NachName;
		[System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
		[System.Xml.Serialization.XmlAttributeAttribute(AttributeName="GebDat", Form=System.Xml.Schema.XmlSchemaForm.Unqualified, DataType="date", Namespace="")]
		public System.DateTime __GebDat;
		/// <summary>
		/// GebDat is written only while this is true. The GebDat and GebDatUtc setters raise it,
		/// and reading a document that holds GebDat sets it, but a direct write to __GebDat does
		/// not.
		/// </summary>
		[System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
		[System.Xml.Serialization.XmlIgnoreAttribute()]
		public bool __GebDatSpecified;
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

		/// <summary>
		/// Only the names and GebDat get starting values, so the four Adr fields stay null and are
		/// left out of the XML until assigned. Setting GebDat through its property marks it for
		/// output. Its date type keeps only today's day.
		/// </summary>
		public PersonPruefung()
		{
			this.VorName=String.Empty;
			this.NachName=String.Empty;
			this.GebDat=DateTime.Now;
		}
		#region Properto Property Wrappers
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
		/// Converts between the stored value and UTC on each access. At UTC+1, setting 23:30 UTC
		/// stores 00:30 local on the next day, and that next day is what the date attribute
		/// carries.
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
		#endregion

		#region MakeSchemaCompliant
		public void MakeSchemaCompliant()
		{
			
		}

		#endregion

		#region DepthFirstTraversal
		/// <summary>
		/// Static and declared separately from the same-named event in the other classes. Handlers
		/// attached here see only PersonPruefung instances, each one that is traversed.
		/// </summary>
		public static event DepthFirstTraversalDelegate DepthFirstTraversalEvent;
		/// <summary>
		/// Calls the handlers with this instance and the given parent and context, if any are
		/// attached. Nothing below this object is visited.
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
