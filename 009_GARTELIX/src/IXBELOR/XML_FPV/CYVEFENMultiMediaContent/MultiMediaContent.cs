/*
 * Holds one MultiMediaContent XML root element for XmlSerializer. Only the public
 * double-underscore fields carry serialization attributes, while the same-named properties are
 * marked XmlIgnore and just read and write those fields. Setting a value through a property also
 * raises its matching Specified flag, and the ContentFolder property creates the nested folder on
 * first read. MakeSchemaCompliant and DepthFirstTraversal pass down to the folder; traversal
 * raises a static event for this node before it visits the child.
 */
using System;
using System.Xml.Serialization;
using System.ComponentModel;
using System.Xml.Schema;

namespace IXBELOR.XML_FPV.CYVEFENMultiMediaContent
{
	[Serializable()]
	[XmlRoot(ElementName = "MultiMediaContent", IsNullable = false)]
	public class MultiMediaContent
	{
		#region Fields
		[XmlElement(ElementName = "ContentTitle", Form = XmlSchemaForm.Qualified, IsNullable = false, DataType = "string")]
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		public string __ContentTitle = String.Empty;
		[XmlElement(ElementName = "CreationDate", Form = XmlSchemaForm.Qualified, IsNullable = false, DataType = "dateTime")]
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		public DateTime __CreationDate = DateTime.Now;
		[XmlIgnore()]
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		public bool __CreationDateSpecified;
		[XmlElement(ElementName = "MultiMediaType", Form = XmlSchemaForm.Qualified, IsNullable = false, DataType = "string")]
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		public string __MultiMediaType = String.Empty;
		[XmlElement(ElementName = "MultiMediaSeriennummer", Form = XmlSchemaForm.Qualified, IsNullable = false, DataType = "long")]
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		public long __MultiMediaSeriennummer;
		[XmlIgnore()]
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		public bool __MultiMediaSeriennummerSpecified = true;
		[XmlElement(Type = typeof(ContentFolder), ElementName = "ContentFolder", Form = XmlSchemaForm.Qualified, IsNullable = false)]
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		public ContentFolder __ContentFolder;
		#endregion
		#region Properties
		[XmlIgnore()]
		public string ContentTitle
		{
			get
			{
				return this.__ContentTitle;
			}
			set
			{
				this.__ContentTitle = value;
			}
		}

		[XmlIgnore()]
		public DateTime CreationDate
		{
			get
			{
				return this.__CreationDate;
			}
			set
			{
				this.__CreationDate = value;
				this.__CreationDateSpecified = true;
			}
		}

		[XmlIgnore()]
		public DateTime CreationDateUtc
		{
			get
			{
				return this.CreationDate.ToUniversalTime();
			}
			set
			{
				this.CreationDate = value.ToLocalTime();
				this.__CreationDateSpecified = true;
			}
		}

		[XmlIgnore()]
		public string MultiMediaType
		{
			get
			{
				return this.__MultiMediaType;
			}
			set
			{
				this.__MultiMediaType = value;
			}
		}

		[XmlIgnore()]
		public long MultiMediaSeriennummer
		{
			get
			{
				return this.__MultiMediaSeriennummer;
			}
			set
			{
				this.__MultiMediaSeriennummer = value;
				this.__MultiMediaSeriennummerSpecified = true;
			}
		}

		[XmlIgnore()]
		public ContentFolder ContentFolder
		{
			get
			{
				// Reading the property builds an empty folder, so MakeSchemaCompliant always
				// leaves a ContentFolder element to serialize.
				if (this.__ContentFolder == null)
				{
					this.__ContentFolder = new ContentFolder();
				}
				return this.__ContentFolder;
			}
			set
			{
				this.__ContentFolder = value;
			}
		}
		#endregion
		#region Interface
		public void MakeSchemaCompliant()
		{
			this.ContentFolder.MakeSchemaCompliant();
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
			// Uses the field, not the property, so walking the tree never creates a missing
			// folder.
			if (this.__ContentFolder != null)
			{
				this.__ContentFolder.DepthFirstTraversal(this, context);
			}
		}
		#endregion

		public MultiMediaContent()
		{
		}
	}
}
