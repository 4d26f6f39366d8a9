/*
 * Represents one tFSAntwort answer: an LfdNr number, an IDSER value of type tFSSerializedID and an
 * Antwort of type tFSRichtig, serialized from the double-underscore fields. The IDSER and Antwort
 * properties build their objects on first read, so MakeSchemaCompliant fills in both children
 * before it passes the call down. Traversal raises this node's static event, then visits IDSER and
 * Antwort in that order when they exist.
 */
using System;
using System.Xml.Serialization;
using System.ComponentModel;
using System.Xml.Schema;

namespace IXBELOR.XML_PS.CYVEFENExamResultList
{
	[Serializable()]
	[XmlType(TypeName = "tFSAntwort")]
	[EditorBrowsable(EditorBrowsableState.Advanced)]
	public class tFSAntwort
	{
		#region Fields
		[XmlElement(ElementName = "LfdNr", Form = XmlSchemaForm.Qualified, IsNullable = false, DataType = "unsignedLong")]
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		public ulong __LfdNr;
		[XmlIgnore()]
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		public bool __LfdNrSpecified = true;
		[XmlElement(Type = typeof(tFSSerializedID), ElementName = "IDSER", Form = XmlSchemaForm.Qualified, IsNullable = false)]
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		public tFSSerializedID __IDSER;
		[XmlElement(Type = typeof(tFSRichtig), ElementName = "Antwort", Form = XmlSchemaForm.Qualified, IsNullable = false)]
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		public tFSRichtig __Antwort;
		#endregion
		#region Properties
		[XmlIgnore()]
		public ulong LfdNr
		{
			get
			{
				return this.__LfdNr;
			}
			set
			{
				this.__LfdNr = value;
				this.__LfdNrSpecified = true;
			}
		}

		[XmlIgnore()]
		public tFSSerializedID IDSER
		{
			get
			{
				if (this.__IDSER == null)
				{
					this.__IDSER = new tFSSerializedID();
				}
				return this.__IDSER;
			}
			set
			{
				this.__IDSER = value;
			}
		}

		[XmlIgnore()]
		public tFSRichtig Antwort
		{
			get
			{
				if (this.__Antwort == null)
				{
					this.__Antwort = new tFSRichtig();
				}
				return this.__Antwort;
			}
			set
			{
				this.__Antwort = value;
			}
		}
		#endregion
		#region Interface
		public void MakeSchemaCompliant()
		{
			// Going through the properties rather than the fields creates any missing child, so
			// both elements appear after this call.
			this.IDSER.MakeSchemaCompliant();
			this.Antwort.MakeSchemaCompliant();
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
			if (this.__IDSER != null)
			{
				this.__IDSER.DepthFirstTraversal(this, context);
			}
			if (this.__Antwort != null)
			{
				this.__Antwort.DepthFirstTraversal(this, context);
			}
		}
		#endregion

		public tFSAntwort()
		{
		}
	}
}
