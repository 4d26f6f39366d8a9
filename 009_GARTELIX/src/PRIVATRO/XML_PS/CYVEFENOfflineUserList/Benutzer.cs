/*
 * Holds one Benutzer record for XML serialization. The public double-underscore fields and aktiv
 * carry the XML mapping, and same-named properties marked XmlIgnore wrap them, creating nested
 * objects on first read. MakeSchemaCompliant fills in the nested tFSSerializedID and makes sure
 * there is at least one Rolle entry. DepthFirstTraversal raises a static event for this node and
 * then walks into IDSER. BenutzerCollection is the typed ArrayList that OfflineUserList holds
 * these records in, written as repeated Benutzer elements.
 */
namespace PRIVATRO.XML_PS.CYVEFENOfflineUserList {
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute("Benutzer")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    public class Benutzer {

        // NOTE: Instance field
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        [System.Xml.Serialization.XmlElementAttribute(Type=typeof(tFSSerializedID), ElementName="IDSER", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
        public tFSSerializedID __IDSER;

        /// <summary>
        /// IsNullable false means a null string leaves the BPK element out rather than writing it
        /// as nil. The constructor starts it at empty, so a new record writes an empty element.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute("BPK", DataType="string", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public string __BPK;

        /// <summary>
        /// A value type with no Specified companion, so the Aktiv element is written on every
        /// serialization, as false unless set.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        [System.Xml.Serialization.XmlElementAttribute("Aktiv", DataType="boolean", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
        public bool aktiv;

        /// <summary>
        /// Each string in the list is written as its own Rolle element directly under Benutzer,
        /// with no wrapper element. A null list writes no Rolle elements.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        [System.Xml.Serialization.XmlElementAttribute(Type=typeof(string), ElementName="Rolle", DataType="string", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
        public RolleCollection __RolleCollection;

        /// <summary>
        /// XmlSerializer runs this before it fills fields, so input without a BPK or Aktiv element
        /// keeps these defaults. IDSER and the role list stay null until first read.
        /// </summary>
        public Benutzer() {
            this.BPK = string.Empty;
            this.Aktiv = false;
        }
        [System.Xml.Serialization.XmlIgnore()]
        public tFSSerializedID IDSER {
            // Creates a tFSSerializedID on first read so callers never get null. After that read,
            // the IDSER element appears on the next write.
            get {
                if ((this.__IDSER == null)) {
                    this.__IDSER = new tFSSerializedID();
                }
                return this.__IDSER;
            }
            set {
                // Null is accepted here; the next get replaces it with a new instance.
                this.__IDSER = value;
            }
        }
        [System.Xml.Serialization.XmlIgnore()]
        public string BPK {
            get {
                return this.__BPK;
            }
            set {
                this.__BPK = value;
            }
        }
        [System.Xml.Serialization.XmlIgnore()]
        public bool Aktiv {
            get {
                return this.aktiv;
            }
            set {
                this.aktiv = value;
            }
        }
        [System.Xml.Serialization.XmlIgnore()]
        public RolleCollection RolleCollection {
            get {
                if ((this.__RolleCollection == null)) {
                    this.__RolleCollection = new RolleCollection();
                }
                return this.__RolleCollection;
            }
            set {
                this.__RolleCollection = value;
            }
        }
        /// <summary>
        /// Goes through both getters, so IDSER and the role list exist afterward. An empty role
        /// list gets one empty string, which gives exactly one empty Rolle element. A list that
        /// already has entries, such as ["A"], is left as it is.
        /// </summary>
        public void MakeSchemaCompliant() {
            this.IDSER.MakeSchemaCompliant();
            if ((this.RolleCollection.Count == 0)) {
                this.RolleCollection.Add(string.Empty);
            }
        }

        // NOTE: Events

        private static DepthFirstTraversalDelegate Event_DepthFirstTraversal;

        /// <summary>
        /// Static event, so one handler list is shared by every Benutzer. add and remove build a
        /// new delegate and publish it with CompareExchange. If another thread changed the field
        /// between the read and the swap, the loop retries from the value it observed, so no
        /// concurrent change is lost.
        /// </summary>
        public static event DepthFirstTraversalDelegate DepthFirstTraversalEvent {
            add {
                DepthFirstTraversalDelegate expected;
                DepthFirstTraversalDelegate observed = Event_DepthFirstTraversal;
                do {
                    expected = observed;
                    DepthFirstTraversalDelegate newVal = ((DepthFirstTraversalDelegate)(System.Delegate.Combine(expected, value)));
                    observed = System.Threading.Interlocked.CompareExchange(ref  Event_DepthFirstTraversal, newVal, expected);
                }
                while ((object)(observed) != (object)(expected));
            }
            remove {
                DepthFirstTraversalDelegate expected;
                DepthFirstTraversalDelegate observed = Event_DepthFirstTraversal;
                do {
                    expected = observed;
                    DepthFirstTraversalDelegate newVal = ((DepthFirstTraversalDelegate)(System.Delegate.Remove(expected, value)));
                    observed = System.Threading.Interlocked.CompareExchange(ref  Event_DepthFirstTraversal, newVal, expected);
                }
                while ((object)(observed) != (object)(expected));
            }
        }

        /// <summary>
        /// Pre-order: handlers see this node, with the caller's parent and context, before its
        /// children. Only IDSER is visited; the role strings are not. The field is read rather than
        /// the getter, so a traversal never creates an IDSER that did not exist.
        /// </summary>
        public void DepthFirstTraversal(object parent, object context) {
            if ((Event_DepthFirstTraversal != null)) {
                Event_DepthFirstTraversal(this, parent, context);
            }

            // NOTE: Process child classes
            if ((this.__IDSER != null)) {
                // This record becomes the parent passed to the child, and context passes down
                // unchanged.
                this.__IDSER.DepthFirstTraversal(this, context);
            }
        }
    }
    #pragma warning restore 1591
}

#pragma warning disable 1591

namespace PRIVATRO.XML_PS.CYVEFENOfflineUserList {
    [System.SerializableAttribute()]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    public class BenutzerCollection : System.Collections.ArrayList {

        public BenutzerCollection() {
        }
        /// <summary>
        /// Returns the object it was given so calls can chain; Add() uses this to hand back the new
        /// Benutzer it creates.
        /// </summary>
        public Benutzer Add(Benutzer obj) {
            base.Add(obj);
            return obj;
        }
        public Benutzer Add() {
            return this.Add(new Benutzer());
        }
        public void Insert(int index, Benutzer obj) {
            base.Insert(index, obj);
        }
        public void Remove(Benutzer obj) {
            base.Remove(obj);
        }
        /// <summary>
        /// The cast throws InvalidCastException for an entry that is not a Benutzer, such as one
        /// put in through an inherited object-typed ArrayList member. An index out of range throws
        /// ArgumentOutOfRangeException.
        /// </summary>
        public new Benutzer this[int index] {
            get {
                return ((Benutzer)(base[index]));
            }
            set {
                base[index] = value;
            }
        }
    }
    #pragma warning restore 1591
}
