/*
 * Maps a PruefListe_Delete_Request XML element. Id, Datum, Uhrzeit, Nr, Art, Plz, Strasse and Ort
 * are attributes, and SystemInfo is a child element. The serializer works on the public
 * double-underscore fields, and the XmlIgnore properties wrap them. Datum, Uhrzeit and Art each
 * have a Specified flag, which their setters raise. DepthFirstTraversal reports this object to a
 * static event first, then walks into SystemInfo when that child exists, giving a
 * parent-before-child order.
 */
using System;
using System.Xml.Serialization;
namespace MIRARIO.XML_FPV.FSOFSRExchange
{
	[System.Xml.Serialization.XmlRootAttribute(ElementName="PruefListe_Delete_Request", Namespace="", IsNullable=false)]
	[Serializable()]
	public class PruefListe_Delete_Request
	{
		[System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
		[System.Xml.Serialization.XmlAttributeAttribute(AttributeName="Id", Form=System.Xml.Schema.XmlSchemaForm.Unqualified, DataType="string", Namespace="")]
		public string __Id;
		[System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
		[System.Xml.Serialization.XmlAttributeAttribute(AttributeName="Datum", Form=System.Xml.Schema.XmlSchemaForm.Unqualified, DataType="date", Namespace="")]
		public System.DateTime __Datum;
		[System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
		[System.Xml.Serialization.XmlIgnoreAttribute()]
		public bool __DatumSpecified;
		/// <summary>
		/// DataType time makes the serializer write only the time of day of this DateTime, while
		/// __Datum, typed date, supplies the day. The constructor fills the two from separate
		/// DateTime.Now calls.
		/// </summary>
		[System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
		[System.Xml.Serialization.XmlAttributeAttribute(AttributeName="Uhrzeit", Form=System.Xml.Schema.XmlSchemaForm.Unqualified, DataType="time", Namespace="")]
		public System.DateTime __Uhrzeit;
		[System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
		[System.Xml.Serialization.XmlIgnoreAttribute()]
		public bool __UhrzeitSpecified;
		[System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
		[System.Xml.Serialization.XmlAttributeAttribute(AttributeName="Nr", Form=System.Xml.Schema.XmlSchemaForm.Unqualified, DataType="integer", Namespace="")]
		public string __Nr;
		/// <summary>
		/// Written only while __ArtSpecified is true. The constructor raises that flag without
		/// assigning a value, so a new request carries the default PruefArt value.
		/// </summary>
		[System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
		[System.Xml.Serialization.XmlAttributeAttribute(AttributeName="Art", Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Namespace="")]
		public PruefArt __Art;
		[System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
		[System.Xml.Serialization.XmlIgnoreAttribute()]
		public bool __ArtSpecified;
		[System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
		[System.Xml.Serialization.XmlAttributeAttribute(AttributeName="Plz", Form=System.Xml.Schema.XmlSchemaForm.Unqualified, DataType="integer", Namespace="")]
		public string __Plz;
		[System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
		[System.Xml.Serialization.XmlAttributeAttribute(AttributeName="Strasse", Form=System.Xml.Schema.XmlSchemaForm.Unqualified, DataType="string", Namespace="")]
		public string __Strasse;
		[System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
		[System.Xml.Serialization.XmlAttributeAttribute(AttributeName="Ort", Form=System.Xml.Schema.XmlSchemaForm.Unqualified, DataType="string", Namespace="")]
		public string __Ort;
		/// <summary>
		/// With IsNullable false, a null field leaves the SystemInfo element out of the XML instead
		/// of writing a nil element.
		/// </summary>
		[System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
		[System.Xml.Serialization.XmlElementAttribute(Type=typeof(SystemInfo), ElementName="SystemInfo", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified, Namespace="")]
		public SystemInfo __SystemInfo;

		/// <summary>
		/// Id is not assigned, so it stays null and is left out of the XML. Datum and Uhrzeit go
		/// through their properties, which marks both for output.
		/// </summary>
		public PruefListe_Delete_Request()
		{
			this.Datum=DateTime.Now;
			this.Uhrzeit=DateTime.Now;
			this.Nr=string.Empty;
			this.__ArtSpecified = true;
			this.Plz=string.Empty;
			this.Strasse=string.Empty;
			this.Ort=string.Empty;
		}
		#region Properto Property Wrappers
		[System.Xml.Serialization.XmlIgnore()]
		public string Id
		{
			get
			{
				return this.__Id;
			}
			set
			{
				this.__Id = value;
			}
		}

		[System.Xml.Serialization.XmlIgnore()]
		public System.DateTime Datum
		{
			get
			{
				return this.__Datum;
			}
			set
			{
				this.__Datum = value;
				__DatumSpecified=true;
			}
		}

		/// <summary>
		/// Same local/UTC conversion as for the other Utc wrappers. At UTC+1, 23:30 UTC is stored
		/// as 00:30 on the next day, and only that day is written.
		/// </summary>
		[System.Xml.Serialization.XmlIgnoreAttribute()]
		public System.DateTime DatumUtc
		{
			get
			{
				return this.__Datum.ToUniversalTime();
			}
			set
			{
				this.__Datum = value.ToLocalTime();
				__DatumSpecified=true;
			}
		}
									
		[System.Xml.Serialization.XmlIgnore()]
		public System.DateTime Uhrzeit
		{
			get
			{
				return this.__Uhrzeit;
			}
			set
			{
				this.__Uhrzeit = value;
				__UhrzeitSpecified=true;
			}
		}

		[System.Xml.Serialization.XmlIgnoreAttribute()]
		public System.DateTime UhrzeitUtc
		{
			get
			{
				return this.__Uhrzeit.ToUniversalTime();
			}
			set
			{
				this.__Uhrzeit = value.ToLocalTime();
				__UhrzeitSpecified=true;
			}
		}
									
		[System.Xml.Serialization.XmlIgnore()]
		public string Nr
		{
			get
			{
				return this.__Nr;
			}
			set
			{
				this.__Nr = value;
			}
		}

		[System.Xml.Serialization.XmlIgnore()]
		public PruefArt Art
		{
			get
			{
				return this.__Art;
			}
			set
			{
				this.__Art = value;
				__ArtSpecified=true;
			}
		}
									
		[System.Xml.Serialization.XmlIgnore()]
		public string Plz
		{
			get
			{
				return this.__Plz;
			}
			set
			{
				this.__Plz = value;
			}
		}

		[System.Xml.Serialization.XmlIgnore()]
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

		[System.Xml.Serialization.XmlIgnore()]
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

		/// <summary>
		/// Reading this property creates an empty SystemInfo when none is set. Even a read-only
		/// access therefore makes the element appear on the next serialization.
		/// </summary>
		[System.Xml.Serialization.XmlIgnore()]
		public SystemInfo SystemInfo
		{
			get
			{
					if ( this.__SystemInfo == null ) 
				{
					this.__SystemInfo = new SystemInfo();
				}

				return this.__SystemInfo;
			}
			set
			{
				this.__SystemInfo = value;
			}
		}
		#endregion

		#region MakeSchemaCompliant
		public void MakeSchemaCompliant()
		{
            /* No Simple Types */
        }

		#endregion

		#region DepthFirstTraversal
		/// <summary>
		/// Static, so a handler attached here is called for every PruefListe_Delete_Request that is
		/// traversed.
		/// </summary>
		public static event DepthFirstTraversalDelegate DepthFirstTraversalEvent;
		/// <summary>
		/// Raises the event for this object before descending, then passes itself as the parent to
		/// SystemInfo together with the unchanged context. The test reads the field rather than the
		/// property, so a missing SystemInfo is skipped instead of being created.
		/// </summary>
		public void DepthFirstTraversal(object parent, object context)
		{
			if (DepthFirstTraversalEvent != null)
			{
				DepthFirstTraversalEvent(this,parent,context);
			}
			/* Test for object existence and traverse object tree */
            		if (this.__SystemInfo != null) 
			{
				this.__SystemInfo.DepthFirstTraversal(this, context);
			}
		}//DepthFirstTraveral

		#endregion
	}
}
