/*
 * Maps a NachweisPruefungDaten element to and from objects through XmlSerializer. The element has
 * number, class-check, optional status code and message attributes, plus a list of Nachweis child
 * elements. The file also provides NachweisPruefungDatenCollection to hold several of these
 * elements. The element can be used directly as a list: GetEnumerator, Add, the indexer, Count,
 * Clear and both Remove overloads forward to the NachweisCollection property, which creates the
 * backing list on first use. DepthFirstTraversal raises the static event for this node, then
 * visits each Nachweis with this object as parent.
 */
namespace MIRARIO.XML_FPV.FSOFSRExchange {
    using System.Xml.Serialization;
    
    
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlRootAttribute(ElementName="NachweisPruefungDaten", Namespace="", IsNullable=false)]
    public class NachweisPruefungDaten {
        /// <summary>
        /// Stored as a string under the xs:integer schema type. It starts empty from the
        /// constructor and so is written as an empty attribute until it is assigned.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        [System.Xml.Serialization.XmlAttributeAttribute(AttributeName="Nummer", Form=System.Xml.Schema.XmlSchemaForm.Unqualified, DataType="integer", Namespace="")]
        public string __Nummer;
        
        [System.Xml.Serialization.XmlAttributeAttribute(AttributeName="KlassenPruefung", Form=System.Xml.Schema.XmlSchemaForm.Unqualified, DataType="string", Namespace="")]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public string __KlassenPruefung;
        
        [System.Xml.Serialization.XmlAttributeAttribute(AttributeName="StatusCode", Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Namespace="")]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public Status __StatusCode;
        
        /// <summary>
        /// The serializer emits StatusCode only while this flag is true, and only the StatusCode
        /// setter or parsed input sets it.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool __StatusCodeSpecified;
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        [System.Xml.Serialization.XmlAttributeAttribute(AttributeName="StatusMessage", Form=System.Xml.Schema.XmlSchemaForm.Unqualified, DataType="string", Namespace="")]
        public string __StatusMessage;
        
        /// <summary>
        /// Each Nachweis is written as a sibling element directly inside NachweisPruefungDaten,
        /// with no wrapper element.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Type=typeof(Nachweis), ElementName="Nachweis", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified, Namespace="")]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public NachweisCollection __NachweisCollection;
        
        public NachweisPruefungDaten() {
            // Nummer and KlassenPruefung start empty, so both attributes are always written.
            // StatusMessage stays null and is left out until it is set.
            this.Nummer = string.Empty;
            this.KlassenPruefung = string.Empty;
        }
        
        /// <summary>
        /// DispId -4 marks this method as the enumerator for COM automation clients. The public
        /// GetEnumerator also lets C# foreach run over this object directly.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(-4)]
        public System.Collections.IEnumerator GetEnumerator() {
            return this.NachweisCollection.GetEnumerator();
        }
        
        public Nachweis Add(Nachweis obj) {
            // Goes through the property, so the first Add creates the list. The same instance is
            // returned to the caller.
            return this.NachweisCollection.Add(obj);
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public Nachweis this[int index] {
            get {
                return this.NachweisCollection[index];
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public int Count {
            get {
                // On a fresh object this read creates the empty list and returns 0 instead of
                // failing.
                return this.NachweisCollection.Count;
            }
        }
        
        public void Clear() {
            this.NachweisCollection.Clear();
        }
        
        public Nachweis Remove(int index) {
            // The item is looked up by position and then removed by value. If the same instance
            // also sits at an earlier position, ArrayList.Remove takes out that earlier entry,
            // while the returned object is still the one from index. An index out of range throws
            // before anything is removed.
            Nachweis obj = this.NachweisCollection[index];
            this.NachweisCollection.Remove(obj);
            return obj;
        }
        
        public void Remove(object obj) {
            // Accepts any object. A value that is not in the list is ignored.
            this.NachweisCollection.Remove(obj);
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public string Nummer {
            get {
                return this.__Nummer;
            }
            set {
                this.__Nummer = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public string KlassenPruefung {
            get {
                return this.__KlassenPruefung;
            }
            set {
                this.__KlassenPruefung = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public Status StatusCode {
            get {
                return this.__StatusCode;
            }
            set {
                this.__StatusCode = value;
                // Assigning through the property makes the attribute appear in the output, even
                // when the value is the enum default.
                this.__StatusCodeSpecified = true;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public string StatusMessage {
            get {
                return this.__StatusMessage;
            }
            set {
                this.__StatusMessage = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public NachweisCollection NachweisCollection {
            get {
                // The collection is created lazily so that list-style members never see null. An
                // empty collection writes no Nachweis elements.
                if ((this.__NachweisCollection == null)) {
                    this.__NachweisCollection = new NachweisCollection();
                }
                return this.__NachweisCollection;
            }
            set {
                this.__NachweisCollection = value;
            }
        }

        public void MakeSchemaCompliant() { 
 		}
        /// <summary>
        /// A static event shared by all instances. Handlers get this node, its parent and the
        /// caller's context.
        /// </summary>
        public static event DepthFirstTraversalDelegate DepthFirstTraversalEvent;

		public void DepthFirstTraversal(object parent, object context) {
			if (DepthFirstTraversalEvent != null) {
				DepthFirstTraversalEvent(this, parent, context);
			}
			// The walk checks the backing field so that it does not create an empty list. Each
			// Nachweis is visited in list order after this node's event.
			if (__NachweisCollection != null) {
				foreach (Nachweis __dotnetfield in __NachweisCollection) {
					__dotnetfield.DepthFirstTraversal((NachweisPruefungDaten)this, context);
				}
			}
        }
    }
    
    /// <summary>
    /// Typed ArrayList for NachweisPruefungDaten items. Untyped base members remain callable, so a
    /// foreign item only fails when it is read back through the typed indexer.
    /// </summary>
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.SerializableAttribute()]
    public class NachweisPruefungDatenCollection : System.Collections.ArrayList {
        public NachweisPruefungDatenCollection() {
        }
        
        public NachweisPruefungDaten Add(NachweisPruefungDaten obj) {
            base.Add(obj);
            return obj;
        }
        
        public NachweisPruefungDaten Add() {
            // Adds a new element whose Nummer and KlassenPruefung are already empty strings, and
            // returns it for filling.
            return this.Add(new NachweisPruefungDaten());
        }
        
        public void Insert(int index, NachweisPruefungDaten obj) {
            base.Insert(index, obj);
        }
        
        public void Remove(NachweisPruefungDaten obj) {
            base.Remove(obj);
        }
        
        public NachweisPruefungDaten this[int index] {
            get {
                // The cast throws InvalidCastException if the slot holds another type.
                return ((NachweisPruefungDaten)(base[index]));
            }
            set {
                base[index] = value;
            }
        }
    }
}
