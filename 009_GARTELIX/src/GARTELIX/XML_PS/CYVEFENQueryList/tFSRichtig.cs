/*
 * Wraps a RichtigCollection of boolean values so that they serialize as repeated qualified Richtig
 * elements, and passes enumeration, counting, indexing, adding and removing on to that collection.
 * The RichtigCollection property creates the collection on first access, so every wrapper method
 * also works on an instance that was never populated. MakeSchemaCompliant adds one entry when the
 * list is empty. DepthFirstTraversal raises an event shared by the whole type so that visitors can
 * inspect this node.
 */
namespace GARTELIX.XML_PS.CYVEFENQueryList
{
	using System.Collections;
	using System.ComponentModel;
	using System.Runtime.InteropServices;
	using System.Xml.Serialization;

	
	[System.Xml.Serialization.XmlTypeAttribute(TypeName="tFSRichtig")][System.Serializable][EditorBrowsableAttribute(EditorBrowsableState.Advanced)]public class tFSRichtig {
		
		[System.Xml.Serialization.XmlElementAttribute(ElementName="Richtig", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified, DataType="boolean", Type=typeof(bool))][EditorBrowsableAttribute(EditorBrowsableState.Advanced)]public RichtigCollection __RichtigCollection;
		
		/// <summary>
		/// DispId -4 marks this as the COM enumerator member, so COM clients can iterate the
		/// values.
		/// </summary>
		[DispIdAttribute(((int)(-4)))]public IEnumerator GetEnumerator() {
			return this.RichtigCollection.GetEnumerator();
		}
		
		public bool Add(bool obj) {
			return this.RichtigCollection.Add(obj);
		}
		
		[XmlIgnoreAttribute()]public bool this[int index] {
			get {
                return (bool)this.RichtigCollection[index];
			}
		}
		
		[XmlIgnoreAttribute()]public int Count {
			get {
				return this.RichtigCollection.Count;
			}
		}
		
		public void Clear() {
			this.RichtigCollection.Clear();
		}
		
		/// <summary>
		/// Reads the value before calling RemoveAt so that the removed boolean can still be
		/// returned.
		/// </summary>
		public bool Remove(int index) {
			bool obj = (bool)this.RichtigCollection[index];
			this.RichtigCollection.RemoveAt(index);
			return obj;
		}
		
		public void Remove(object obj) {
			this.RichtigCollection.Remove(obj);
		}

		[XmlIgnoreAttribute()]public RichtigCollection RichtigCollection {
			get {
				if ((this.__RichtigCollection == null)) {
					this.__RichtigCollection = new RichtigCollection();
				}
				return this.__RichtigCollection;
			}
			set {
				this.__RichtigCollection = value;
			}
		}

		public void MakeSchemaCompliant() {
			if ((this.RichtigCollection.Count == 0)) {
				this.RichtigCollection.Add();
			}
		}

		public static event DepthFirstTraversalDelegate DepthFirstTraversalEvent;

		public void DepthFirstTraversal(object parent, object context)
		{
			if (DepthFirstTraversalEvent != null) DepthFirstTraversalEvent(this, parent, context);

		}

	}
}
