/*
 * Models the response root element: StatusCode and StatusMessage as attributes, plus the same
 * repeated NachweisPruefungDaten children and optional SystemInfo child as the request. Unlike
 * NachweisPruefungDaten, the constructor marks StatusCode as specified, so the attribute is always
 * written, even when never assigned and still holding the default value of Status. The list and
 * SystemInfo are created lazily by their getters, and DepthFirstTraversal visits the response,
 * each record with its Nachweis items, then SystemInfo.
 */
using System;
using System.ComponentModel;
using System.Xml.Serialization;

namespace IXBELOR.XML_FPV.FSOFSRExchange
{
	#region Object Definitions
	[Serializable()]
	[XmlRoot(ElementName="NachweisPruefung_Response", Namespace="", IsNullable=false)]
	public class NachweisPruefung_Response {
		
		public NachweisPruefung_Response() {
			this.__StatusCodeSpecified = true;
		}
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		[XmlAttribute(AttributeName="StatusCode", Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Namespace="")]
		public Status __StatusCode;
		[XmlIgnore()]public Status StatusCode
		{
			get
			{
				return this.__StatusCode;
			}
			set
			{
				this.__StatusCode = value;
				this.__StatusCodeSpecified = true;
			}
		}
		[XmlIgnore()]
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		public bool __StatusCodeSpecified;
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		[XmlAttribute(AttributeName="StatusMessage", Form=System.Xml.Schema.XmlSchemaForm.Unqualified, DataType="string", Namespace="")]
		public string __StatusMessage;
		/// <summary>
		/// Null by default, so no StatusMessage attribute is written until one is assigned.
		/// </summary>
		[XmlIgnore()]
		public string StatusMessage
		{
			get
			{
				return this.__StatusMessage;
			}
			set
			{
				this.__StatusMessage = value;
			}
		}
		[XmlElement(Type=typeof(NachweisPruefungDaten), ElementName="NachweisPruefungDaten", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified, Namespace="")]
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		public NachweisPruefungDatenCollection __NachweisPruefungDatenCollection;
		[XmlIgnore()]public NachweisPruefungDatenCollection NachweisPruefungDatenCollection
		{
			get
			{
				if(this.__NachweisPruefungDatenCollection == null)
				{
					this.__NachweisPruefungDatenCollection = new NachweisPruefungDatenCollection();
				}
				return this.__NachweisPruefungDatenCollection;
			}
			set
			{
				this.__NachweisPruefungDatenCollection = value;
			}
		}
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		[XmlElement(Type=typeof(SystemInfo), ElementName="SystemInfo", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified, Namespace="")]
		public SystemInfo __SystemInfo;
		/// <summary>
		/// As in the request, reading this getter creates an empty SystemInfo that is then
		/// serialized.
		/// </summary>
		[XmlIgnore()]public SystemInfo SystemInfo
		{
			get
			{
				if(this.__SystemInfo == null)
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

		public void MakeSchemaCompliant()
		{
		}
		
		public static event DepthFirstTraversalDelegate DepthFirstTraversalEvent;
		/// <summary>
		/// Pre-order: handlers see the response before any record, and each record before its own
		/// Nachweis items.
		/// </summary>
		public void DepthFirstTraversal(object parent, object context)
		{
			if (DepthFirstTraversalEvent != null)
			{
				DepthFirstTraversalEvent(this, parent, context);
			}
			if (this.__NachweisPruefungDatenCollection != null)
			{
				foreach (NachweisPruefungDaten obj in this.__NachweisPruefungDatenCollection)
				{
					obj.DepthFirstTraversal(this, context);
				}
			}
			if (this.__SystemInfo != null)
			{
				this.__SystemInfo.DepthFirstTraversal(this, context);
			}
		}
	}
	#endregion // NachweisPruefung_Response
}
