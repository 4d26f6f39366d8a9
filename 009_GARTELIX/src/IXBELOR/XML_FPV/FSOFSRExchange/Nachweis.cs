/*
 * Holds one Nachweis record as XML attributes for XmlSerializer: each value lives in a public
 * double-underscore field that the serializer writes, and the same-named property without
 * underscores is skipped by the serializer and only reads or writes that field. The two dates
 * carry Specified flags, so they are written only after a caller assigns them through a property.
 * DepthFirstTraversal raises a static event shared by all instances, so one handler sees every
 * Nachweis a parent's traversal reaches.
 */
using System;
using System.ComponentModel;
using System.Xml.Serialization;

namespace IXBELOR.XML_FPV.FSOFSRExchange
{
	#region Object Definitions
	[Serializable()]
	[XmlRoot(ElementName="Nachweis", Namespace="", IsNullable=false)]
	public class Nachweis {
		[XmlAttribute(AttributeName="typ", Form=System.Xml.Schema.XmlSchemaForm.Unqualified, DataType="string", Namespace="")]
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		public string __typ;
		/// <summary>
		/// The dates are set on the fields, not the properties, so both Specified flags stay false
		/// and neither date is written until assigned; typ and status_code start empty and are
		/// written as empty attributes, while klasse and status_code_text stay null and are left
		/// out.
		/// </summary>
		public Nachweis() {
			this.__gueltig_von = System.DateTime.Now;
			this.__gueltig_bis = System.DateTime.Now;
			this.typ = string.Empty;
			this.status_code = string.Empty;
		}
		[XmlIgnore()]public string typ
		{
			get
			{
				return this.__typ;
			}
			set
			{
				this.__typ = value;
			}
		}
		[XmlAttribute(AttributeName="klasse", Form=System.Xml.Schema.XmlSchemaForm.Unqualified, DataType="string", Namespace="")]
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		public string __klasse;
		[XmlIgnore()]public string klasse
		{
			get
			{
				return this.__klasse;
			}
			set
			{
				this.__klasse = value;
			}
		}
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		[XmlAttribute(AttributeName="status_code", Form=System.Xml.Schema.XmlSchemaForm.Unqualified, DataType="string", Namespace="")]
		public string __status_code;
		[XmlIgnore()]public string status_code
		{
			get
			{
				return this.__status_code;
			}
			set
			{
				this.__status_code = value;
			}
		}
		[XmlAttribute(AttributeName="status_code_text", Form=System.Xml.Schema.XmlSchemaForm.Unqualified, DataType="string", Namespace="")]
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		public string __status_code_text;
		[XmlIgnore()]public string status_code_text
		{
			get
			{
				return this.__status_code_text;
			}
			set
			{
				this.__status_code_text = value;
			}
		}
		/// <summary>
		/// DataType date makes the serializer write only the calendar day, so any time of day in
		/// this value is not kept in the XML.
		/// </summary>
		[XmlAttribute(AttributeName="gueltig_von", Form=System.Xml.Schema.XmlSchemaForm.Unqualified, DataType="date", Namespace="")]
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		public System.DateTime __gueltig_von;
		[XmlIgnore()]public System.DateTime gueltig_von
		{
			get
			{
				return this.__gueltig_von;
			}
			set
			{
				this.__gueltig_von = value;
				this.__gueltig_vonSpecified = true;
			}
		}
		/// <summary>
		/// Converts between the stored local value and UTC: with a local offset of +02:00, a stored
		/// 10:00 reads back as 08:00, and assigning 08:00 UTC stores 10:00 local; the setter also
		/// marks the date for output.
		/// </summary>
		[XmlIgnore()]public System.DateTime gueltig_vonUtc
		{
			get
			{
				return this.__gueltig_von.ToUniversalTime();
			}
			set
			{
				this.__gueltig_von = value.ToLocalTime();
				this.__gueltig_vonSpecified = true;
			}
		}
		/// <summary>
		/// Follows the serializer's Specified naming rule for __gueltig_von: while false the
		/// attribute is left out on write, and reading XML that has the attribute sets it true.
		/// </summary>
		[XmlIgnore()]
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		public bool __gueltig_vonSpecified;
		[XmlAttribute(AttributeName="gueltig_bis", Form=System.Xml.Schema.XmlSchemaForm.Unqualified, DataType="date", Namespace="")]
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		public System.DateTime __gueltig_bis;
		[XmlIgnore()]public System.DateTime gueltig_bis
		{
			get
			{
				return this.__gueltig_bis;
			}
			set
			{
				this.__gueltig_bis = value;
				this.__gueltig_bisSpecified = true;
			}
		}
		[XmlIgnore()]public System.DateTime gueltig_bisUtc
		{
			get
			{
				return this.__gueltig_bis.ToUniversalTime();
			}
			set
			{
				this.__gueltig_bis = value.ToLocalTime();
				this.__gueltig_bisSpecified = true;
			}
		}
		/// <summary>
		/// Same rule for gueltig_bis; both of its setters set it.
		/// </summary>
		[XmlIgnore()]
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		public bool __gueltig_bisSpecified;

		public void MakeSchemaCompliant()
		{
		}
		
		public static event DepthFirstTraversalDelegate DepthFirstTraversalEvent;
		/// <summary>
		/// Handlers get this node, the parent passed in and the shared context; Nachweis has no
		/// children, so the walk stops here.
		/// </summary>
		public void DepthFirstTraversal(object parent, object context)
		{
			if (DepthFirstTraversalEvent != null)
			{
				DepthFirstTraversalEvent(this, parent, context);
			}
		}
	}
	#endregion // Nachweis
}
