/*
 * Holds an identifier serialized as three unqualified XML attributes: ID as a signed long, and SN
 * and VERSION as unsigned longs. Each attribute has a Specified flag that XmlSerializer checks.
 * The constructor sets all three flags true and each setter sets its flag again, so all three
 * attributes are written, with 0 when never assigned. MakeSchemaCompliant has nothing to complete,
 * and DepthFirstTraversal only raises the event because there are no children.
 */
namespace GARTELIX.XML_PS.CYVEFENQueryList
{
	using System.ComponentModel;
	using System.Xml.Serialization;

	[System.Xml.Serialization.XmlTypeAttribute(TypeName="tFSSerializedID")][System.Serializable][EditorBrowsableAttribute(EditorBrowsableState.Advanced)]public class tFSSerializedID {
		
		[System.Xml.Serialization.XmlAttributeAttribute(AttributeName="ID", Form=System.Xml.Schema.XmlSchemaForm.Unqualified, DataType="long")][EditorBrowsableAttribute(EditorBrowsableState.Advanced)]public long __ID;
		
		/// <summary>
		/// When this is false, XmlSerializer omits the ID attribute; during reading it turns true
		/// only if the attribute was present.
		/// </summary>
		[EditorBrowsableAttribute(EditorBrowsableState.Advanced)][System.Xml.Serialization.XmlIgnoreAttribute()]public bool __IDSpecified;
		
		[System.Xml.Serialization.XmlAttributeAttribute(AttributeName="SN", Form=System.Xml.Schema.XmlSchemaForm.Unqualified, DataType="unsignedLong")][EditorBrowsableAttribute(EditorBrowsableState.Advanced)]public ulong __SN;
		
		[EditorBrowsableAttribute(EditorBrowsableState.Advanced)][System.Xml.Serialization.XmlIgnoreAttribute()]public bool __SNSpecified;
		
		[System.Xml.Serialization.XmlAttributeAttribute(AttributeName="VERSION", Form=System.Xml.Schema.XmlSchemaForm.Unqualified, DataType="unsignedLong")][EditorBrowsableAttribute(EditorBrowsableState.Advanced)]public ulong __VERSION;
		
		[EditorBrowsableAttribute(EditorBrowsableState.Advanced)][System.Xml.Serialization.XmlIgnoreAttribute()]public bool __VERSIONSpecified;

		public tFSSerializedID() {
			this.__IDSpecified = true;
			this.__SNSpecified = true;
			this.__VERSIONSpecified = true;
		}
		
		[XmlIgnoreAttribute()]public long ID {
			get {
				return this.__ID;
			}
			set {
				this.__ID = value;
				this.__IDSpecified = true;
			}
		}
		
		[XmlIgnoreAttribute()]public ulong SN {
			get {
				return this.__SN;
			}
			set {
				this.__SN = value;
				this.__SNSpecified = true;
			}
		}
		
		[XmlIgnoreAttribute()]public ulong VERSION {
			get {
				return this.__VERSION;
			}
			set {
				this.__VERSION = value;
				this.__VERSIONSpecified = true;
			}
		}

		public void MakeSchemaCompliant() {
		}

		/// <summary>
		/// The event is static, so its handlers see identifiers from every parent record type that
		/// contains one.
		/// </summary>
		public static event DepthFirstTraversalDelegate DepthFirstTraversalEvent;

		public void DepthFirstTraversal(object parent, object context)
		{
			if (DepthFirstTraversalEvent != null) DepthFirstTraversalEvent(this, parent, context);

		}

	}

	
}
