/*
 * Maps one Nachweis element to and from objects through XmlSerializer: a set of string attributes
 * plus two date-only validity bounds. The file also provides NachweisCollection, a typed ArrayList
 * that holds these items for the enclosing element. Each validity date has its own Specified flag,
 * so a date reaches the XML only after it is assigned through a property or read from input. The
 * Utc variants convert between the stored local value and UTC. DepthFirstTraversal only raises the
 * static event, because a Nachweis has no child objects.
 */
namespace MIRARIO.XML_FPV.FSOFSRExchange {
    using System.Xml.Serialization;
    
    
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlRootAttribute(ElementName="Nachweis", Namespace="", IsNullable=false)]
    public class Nachweis {
        [System.Xml.Serialization.XmlAttributeAttribute(AttributeName="typ", Form=System.Xml.Schema.XmlSchemaForm.Unqualified, DataType="string", Namespace="")]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public string __typ;
        
        [System.Xml.Serialization.XmlAttributeAttribute(AttributeName="klasse", Form=System.Xml.Schema.XmlSchemaForm.Unqualified, DataType="string", Namespace="")]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public string __klasse;
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        [System.Xml.Serialization.XmlAttributeAttribute(AttributeName="status_code", Form=System.Xml.Schema.XmlSchemaForm.Unqualified, DataType="string", Namespace="")]
        public string __status_code;
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        [System.Xml.Serialization.XmlAttributeAttribute(AttributeName="status_code_text", Form=System.Xml.Schema.XmlSchemaForm.Unqualified, DataType="string", Namespace="")]
        public string __status_code_text;
        
        /// <summary>
        /// DataType date makes the serializer write only the calendar day, so any time of day held
        /// in this field is dropped on output.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        [System.Xml.Serialization.XmlAttributeAttribute(AttributeName="gueltig_von", Form=System.Xml.Schema.XmlSchemaForm.Unqualified, DataType="date", Namespace="")]
        public System.DateTime __gueltig_von;
        
        /// <summary>
        /// The serializer writes gueltig_von only while this flag is true. The gueltig_von and
        /// gueltig_vonUtc setters turn it on, and input containing the attribute sets it too.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool __gueltig_vonSpecified;
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        [System.Xml.Serialization.XmlAttributeAttribute(AttributeName="gueltig_bis", Form=System.Xml.Schema.XmlSchemaForm.Unqualified, DataType="date", Namespace="")]
        public System.DateTime __gueltig_bis;
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool __gueltig_bisSpecified;
        
        public Nachweis() {
            // Both dates start at the current time, but their Specified flags stay false, so these
            // starting values are not written unless a setter runs. typ and status_code start
            // empty and are written as empty attributes, while klasse and status_code_text stay
            // null and are omitted.
            this.__gueltig_von = System.DateTime.Now;
            this.__gueltig_bis = System.DateTime.Now;
            this.typ = string.Empty;
            this.status_code = string.Empty;
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public string typ {
            get {
                return this.__typ;
            }
            set {
                this.__typ = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public string klasse {
            get {
                return this.__klasse;
            }
            set {
                this.__klasse = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public string status_code {
            get {
                return this.__status_code;
            }
            set {
                this.__status_code = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public string status_code_text {
            get {
                return this.__status_code_text;
            }
            set {
                this.__status_code_text = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public System.DateTime gueltig_von {
            get {
                return this.__gueltig_von;
            }
            set {
                this.__gueltig_von = value;
                this.__gueltig_vonSpecified = true;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public System.DateTime gueltig_vonUtc {
            get {
                // The conversion runs on every read. A stored value of Unspecified kind is treated
                // as local time by ToUniversalTime.
                return this.__gueltig_von.ToUniversalTime();
            }
            set {
                // The local equivalent is stored, so the written day is the local day. For
                // example, in a UTC+1 zone a value of 23:30 UTC becomes 00:30 local on the next
                // day, and the date attribute shows that next day.
                this.__gueltig_von = value.ToLocalTime();
                this.__gueltig_vonSpecified = true;
            }
        }

        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public System.DateTime gueltig_bis {
            get {
                return this.__gueltig_bis;
            }
            set {
                this.__gueltig_bis = value;
                this.__gueltig_bisSpecified = true;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public System.DateTime gueltig_bisUtc {
            get {
                return this.__gueltig_bis.ToUniversalTime();
            }
            set {
                // Same conversion as gueltig_vonUtc: the UTC input is stored as local time and the
                // gueltig_bis attribute is marked for output.
                this.__gueltig_bis = value.ToLocalTime();
                this.__gueltig_bisSpecified = true;
            }
        }

        public void MakeSchemaCompliant() { 
 		}
	
		        /// <summary>
		        /// The event is static, so its handlers fire for every Nachweis visited by any
		        /// traversal.
		        /// </summary>
		        public static event DepthFirstTraversalDelegate DepthFirstTraversalEvent;

		/// <summary>
		/// The node is a leaf: it raises the event with its parent and context and visits nothing
		/// further.
		/// </summary>
		public void DepthFirstTraversal(object parent, object context) {
			if (DepthFirstTraversalEvent != null) {
				DepthFirstTraversalEvent(this, parent, context);
			}
		}
	}
    
    /// <summary>
    /// Typed wrapper over ArrayList. The untyped base members such as Add(object) remain callable,
    /// so an item of another type added through them only fails when it is read back through the
    /// typed indexer.
    /// </summary>
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.SerializableAttribute()]
    public class NachweisCollection : System.Collections.ArrayList {
        public NachweisCollection() {
        }
        
        public Nachweis Add(Nachweis obj) {
            // Returns the same instance so a caller can add an item and keep working with it in
            // one expression.
            base.Add(obj);
            return obj;
        }
        
        public Nachweis Add() {
            // Adds a new Nachweis that already has its constructor defaults, such as empty typ and
            // status_code, and returns it so the caller can fill it in.
            return this.Add(new Nachweis());
        }
        
        public void Insert(int index, Nachweis obj) {
            base.Insert(index, obj);
        }
        
        public void Remove(Nachweis obj) {
            // ArrayList.Remove removes the first equal entry and does nothing when there is none.
            base.Remove(obj);
        }
        
        public Nachweis this[int index] {
            get {
                // The cast throws InvalidCastException if the slot holds something other than a
                // Nachweis.
                return ((Nachweis)(base[index]));
            }
            set {
                base[index] = value;
            }
        }
    }
}
