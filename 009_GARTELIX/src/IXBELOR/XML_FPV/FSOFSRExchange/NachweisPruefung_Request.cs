/*
 * Models the request root element, with repeated NachweisPruefungDaten children and an optional
 * SystemInfo child, each backed by a field the serializer writes and a property that creates the
 * object on first read. DepthFirstTraversal raises the static event for the request, then walks
 * each record and through it each Nachweis, then SystemInfo, passing the request or record as
 * parent.
 */
using System;
using System.ComponentModel;
using System.Xml.Serialization;

namespace IXBELOR.XML_FPV.FSOFSRExchange
{
	#region Object Definitions
	[Serializable()]
	[XmlRoot(ElementName="NachweisPruefung_Request", Namespace="", IsNullable=false)]
	public class NachweisPruefung_Request {
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		[XmlElement(Type=typeof(NachweisPruefungDaten), ElementName="NachweisPruefungDaten", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified, Namespace="")]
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
		[XmlElement(Type=typeof(SystemInfo), ElementName="SystemInfo", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified, Namespace="")]
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		public SystemInfo __SystemInfo;
		/// <summary>
		/// Reading this property creates an empty SystemInfo, which is then serialized, so merely
		/// reading it puts a SystemInfo element into the output.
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
		public void DepthFirstTraversal(object parent, object context)
		{
			if (DepthFirstTraversalEvent != null)
			{
				DepthFirstTraversalEvent(this, parent, context);
			}
			// The field is checked rather than the property, so a traversal never creates the list
			// or SystemInfo.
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
	#endregion // NachweisPruefung_Request
}
