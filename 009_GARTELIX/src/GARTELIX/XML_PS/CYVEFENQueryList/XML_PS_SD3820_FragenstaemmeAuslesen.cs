/*
 * Holds one XML record with an IDSER child, AKTIV, Bezeichnung, ZIVIL, KLASSEN_ID and a Gueltig
 * child, and an ArrayList-based collection typed to that record. Boolean and numeric values use
 * the backing-field-plus-Specified-flag pattern, while the two child objects and the string are
 * omitted from output only when null. The child properties create their objects on first read.
 * MakeSchemaCompliant uses that to fill in both children before writing. DepthFirstTraversal
 * reports this object to the static event, then recurses into whichever children already exist.
 */
namespace GARTELIX.XML_PS.CYVEFENQueryList {
    using System.Xml.Serialization;
    using System.ComponentModel;
    using System.Xml;
    
    
    /// <remarks/>
    [System.SerializableAttribute()]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.Xml.Serialization.XmlTypeAttribute(TypeName="tFSThemenGruppe")]
    public partial class tFSThemenGruppe {
        
        /// <remarks/>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        [System.Xml.Serialization.XmlElementAttribute(Type=typeof(tFSSerializedID), ElementName="IDSER", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
        public tFSSerializedID __IDSER;
        
        /// <remarks/>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        [System.Xml.Serialization.XmlElementAttribute(ElementName="AKTIV", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified, DataType="boolean")]
        public bool __AKTIV;
        
        /// <remarks/>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool __AKTIVSpecified;
        
        /// <remarks/>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        [System.Xml.Serialization.XmlElementAttribute(ElementName="Bezeichnung", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified, DataType="string")]
        public string __Bezeichnung;
        
        /// <remarks/>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        [System.Xml.Serialization.XmlElementAttribute(ElementName="ZIVIL", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified, DataType="boolean")]
        public bool __ZIVIL;
        
        /// <remarks/>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool __ZIVILSpecified;
        
        /// <remarks/>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        [System.Xml.Serialization.XmlElementAttribute(ElementName="KLASSEN_ID", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified, DataType="long")]
        public long __KLASSEN_ID;
        
        /// <remarks/>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool __KLASSEN_IDSpecified;
        
        /// <remarks/>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        [System.Xml.Serialization.XmlElementAttribute(Type=typeof(tFSGueltig), ElementName="Gueltig", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
        public tFSGueltig __Gueltig;
        
        /// <summary>
        /// AKTIV, ZIVIL and KLASSEN_ID start flagged and Bezeichnung starts empty, so a new
        /// instance writes all four elements (false, empty text, false, 0). IDSER and Gueltig stay
        /// null and are omitted until they are read or assigned.
        /// </summary>
        public tFSThemenGruppe() {
            this.__AKTIVSpecified = true;
            this.Bezeichnung = System.String.Empty;
            this.__ZIVILSpecified = true;
            this.__KLASSEN_IDSpecified = true;
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public tFSSerializedID IDSER {
            get {
                // Lazy creation: merely reading IDSER, even to inspect it, attaches a new child
                // that will then be serialized.
                if ((this.__IDSER == null)) {
                    this.__IDSER = new tFSSerializedID();
                }
                return this.__IDSER;
            }
            set {
                this.__IDSER = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool AKTIV {
            get {
                return this.__AKTIV;
            }
            set {
                this.__AKTIV = value;
                this.__AKTIVSpecified = true;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public string Bezeichnung {
            get {
                return this.__Bezeichnung;
            }
            // Bezeichnung has no Specified flag. Assigning null drops the element from the output,
            // while an empty string still writes an empty element.
            set {
                this.__Bezeichnung = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool ZIVIL {
            get {
                return this.__ZIVIL;
            }
            set {
                this.__ZIVIL = value;
                this.__ZIVILSpecified = true;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public long KLASSEN_ID {
            get {
                return this.__KLASSEN_ID;
            }
            set {
                this.__KLASSEN_ID = value;
                this.__KLASSEN_IDSpecified = true;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public tFSGueltig Gueltig {
            get {
                // Same lazy creation as IDSER: any read of Gueltig leaves a non-null child behind.
                if ((this.__Gueltig == null)) {
                    this.__Gueltig = new tFSGueltig();
                }
                return this.__Gueltig;
            }
            set {
                this.__Gueltig = value;
            }
        }
        
        /// <summary>
        /// Goes through the properties rather than the fields, so a missing IDSER or Gueltig is
        /// created first and then asked to complete itself.
        /// </summary>
        public void MakeSchemaCompliant() {
            this.IDSER.MakeSchemaCompliant();
            this.Gueltig.MakeSchemaCompliant();
        }
        
        /// <summary>
        /// Static handler list shared by all tFSThemenGruppe instances and separate from the other
        /// types' lists.
        /// </summary>
        private static DepthFirstTraversalDelegate onDepthFirstTraversal;

        public static event DepthFirstTraversalDelegate DepthFirstTraversalEvent {
            // Compare-and-swap loop: it retries whenever another thread replaced the delegate
            // between the snapshot and the exchange, so concurrent subscriptions are not lost.
            add {
                DepthFirstTraversalDelegate currentHandler;
                DepthFirstTraversalDelegate newHandler;
                do {
                    currentHandler = onDepthFirstTraversal;
                    newHandler = (DepthFirstTraversalDelegate) System.Delegate.Combine(currentHandler, value);
                } while (currentHandler != System.Threading.Interlocked.CompareExchange(ref onDepthFirstTraversal, newHandler, currentHandler));
            }
            // Same loop with Delegate.Remove. Removing a handler that was never added leaves the
            // list as it was.
            remove {
                DepthFirstTraversalDelegate currentHandler;
                DepthFirstTraversalDelegate newHandler;
                do {
                    currentHandler = onDepthFirstTraversal;
                    newHandler = (DepthFirstTraversalDelegate) System.Delegate.Remove(currentHandler, value);
                } while (currentHandler != System.Threading.Interlocked.CompareExchange(ref onDepthFirstTraversal, newHandler, currentHandler));
            }
        }

        /// <summary>
        /// Pre-order walk: handlers see this object first. IDSER and then Gueltig are visited next,
        /// each given this object as its parent and the same context.
        /// </summary>
        public void DepthFirstTraversal(object parent, object context) {
            if ((onDepthFirstTraversal != null)) {
                onDepthFirstTraversal(this, parent, context);
            }
            // Reads the fields, not the lazy properties, so traversal never creates children; a
            // null IDSER or Gueltig is simply skipped.
            if ((this.__IDSER != null)) {
                this.__IDSER.DepthFirstTraversal(this, context);
            }
            if ((this.__Gueltig != null)) {
                this.__Gueltig.DepthFirstTraversal(this, context);
            }
        }
    }
    
    /// <remarks/>
    [System.SerializableAttribute()]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    public partial class tFSThemenGruppeCollection : System.Collections.ArrayList {
        
        /// <summary>
        /// Typed wrapper over ArrayList; the untyped base members can still store other objects.
        /// </summary>
        public tFSThemenGruppeCollection() {
        }
        
        /// <remarks/>
        public tFSThemenGruppe Add(tFSThemenGruppe obj) {
            // The object cast selects ArrayList.Add(object) and avoids calling this overload
            // again. The index is discarded and obj is returned.
            this.Add(((object)(obj)));
            return obj;
        }
        
        /// <remarks/>
        public tFSThemenGruppe Add() {
            // The new element starts with the constructor's defaults, including an empty
            // Bezeichnung and null children.
            return this.Add(new tFSThemenGruppe());
        }
        
        /// <remarks/>
        public void Insert(int index, tFSThemenGruppe obj) {
            this.Insert(index, ((object)(obj)));
        }
        
        /// <remarks/>
        public void Remove(tFSThemenGruppe obj) {
            base.Remove(obj);
        }
        
        /// <remarks/>
        public new tFSThemenGruppe this[int index] {
            get {
                // Throws InvalidCastException for an entry of another type added through the base
                // class.
                return ((tFSThemenGruppe)(base[index]));
            }
            set {
                base[index] = value;
            }
        }
    }
}
