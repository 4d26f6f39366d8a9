/*
 * Models a query-list XML document as classes that XmlSerializer can read and write. QueryList is
 * the root and holds eight sections; the wrapper classes here each hold one typed collection, and
 * RichtigCollection is a typed list of bools. The properties hide the public fields, which are
 * what the serializer writes, and a read creates an empty child when the field is null.
 * MakeSchemaCompliant walks down the tree and gives each empty list one default item.
 * DepthFirstTraversal visits each node before its children and passes each visit to the static
 * handlers subscribed for that node's class.
 */
namespace GARTELIX.XML_PS.CYVEFENQueryList {
	using System;
	using System.Collections;
	using System.ComponentModel;
	using System.Runtime.InteropServices;
	using System.Xml.Schema;
	using System.Xml.Serialization;
	using System.Xml;

	/// <remarks/>
	[Serializable()]
	[XmlRoot(ElementName="Fragen", IsNullable=false)]
	public class Fragen {
		/// <remarks/>
		[XmlIgnore()]
		public tFSFrageCollection FrageCollection {
			// Creates the collection on first read, so callers never get null. After any read the
			// field is set, even if nothing is ever added.
			get {
				if (this.__FrageCollection == null) {
					this.__FrageCollection = new tFSFrageCollection();
				}
				return this.__FrageCollection;
			}
			set {
				// Null is accepted here. The next read of the property then replaces it with a new
				// empty collection.
				this.__FrageCollection = value;
			}
		}

		/// <remarks/>
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		[XmlElement(Type=typeof(tFSFrage), ElementName="Frage", IsNullable=false, Form=XmlSchemaForm.Qualified)]
		public tFSFrageCollection __FrageCollection;

		/// <remarks/>
		public void MakeSchemaCompliant() {
			// An empty list gets exactly one new item, which is made compliant, and the method
			// returns at once. For example, with 0 questions the list ends with 1 default
			// question, and with 3 questions each of the 3 is made compliant and none is added.
			if (this.FrageCollection.Count == 0) {
				this.FrageCollection.Add().MakeSchemaCompliant();
				return;
			}

			// Every existing item is made compliant in place, so its own children get the same
			// treatment.
			foreach(tFSFrage tFSFrage0 in this.FrageCollection) {
				tFSFrage0.MakeSchemaCompliant();
			}
		}

		/// <summary>
		/// Static, so there is one subscriber list for all Fragen instances. Each class in this
		/// namespace keeps its own list, so a Fragen subscriber is never called for Klassen or
		/// QueryList nodes.
		/// </summary>
		private static DepthFirstTraversalDelegate depthFirstTraversalHandler;

		/// <remarks/>
		public static event DepthFirstTraversalDelegate DepthFirstTraversalEvent {
			// The add accessor takes a snapshot, builds the combined delegate and installs it only
			// if the field still holds the snapshot. Otherwise it retries with the newer value, so
			// an add or remove running at the same time on another thread is not lost.
			add {
				DepthFirstTraversalDelegate tmp0 = depthFirstTraversalHandler;
				DepthFirstTraversalDelegate tmp1;
				do {
					tmp1 = tmp0;
					DepthFirstTraversalDelegate tmp = (DepthFirstTraversalDelegate)System.Delegate.Combine(tmp1, value);
					// CompareExchange returns the value it found in the field. When that equals
					// tmp1 the swap happened and the loop stops; when it differs, tmp0 carries the
					// newer list into the next try.
					tmp0 = System.Threading.Interlocked.CompareExchange(ref depthFirstTraversalHandler, tmp, tmp1);
				}
				while ((object)tmp0 != (object)tmp1);
			}
			// Same compare-and-swap loop as add, but it uses Delegate.Remove. Removing a handler
			// that was never added leaves the list unchanged, and removing the last handler sets
			// the field to null.
			remove {
				DepthFirstTraversalDelegate tmp0 = depthFirstTraversalHandler;
				DepthFirstTraversalDelegate tmp1;
				do {
					tmp1 = tmp0;
					DepthFirstTraversalDelegate tmp = (DepthFirstTraversalDelegate)System.Delegate.Remove(tmp1, value);
					tmp0 = System.Threading.Interlocked.CompareExchange(ref depthFirstTraversalHandler, tmp, tmp1);
				}
				while ((object)tmp0 != (object)tmp1);
			}
		}

		/// <remarks/>
		public void DepthFirstTraversal(object parent, object context) {
			// Pre-order visit: handlers see this node with the parent and context given by the
			// caller before any child is visited.
			if (depthFirstTraversalHandler != null)
				depthFirstTraversalHandler(this,parent,context);
			// Reads the field rather than the property, so a traversal never creates an empty
			// collection. A null field simply means no children are visited.
			if (this.__FrageCollection != null) {
				foreach(tFSFrage tFSFrage0 in this.__FrageCollection) {
					// Each child is told that this wrapper is its parent. The same context object
					// is passed down unchanged through the whole walk.
					tFSFrage0.DepthFirstTraversal(this,context);
				}
			}
		}

		/// <remarks/>
		[DispId(-4)]
		public System.Collections.IEnumerator GetEnumerator() {
			// Goes through the property, so enumerating creates the collection if it is missing.
			// DispId -4 marks this as the enumerator for COM clients.
			return FrageCollection.GetEnumerator();
		}

		/// <remarks/>
		public tFSFrage Add(tFSFrage obj) {
			// Returns whatever the collection's Add returns for the given item.
			return FrageCollection.Add(obj);
		}

		/// <remarks/>
		[XmlIgnore()]
		public tFSFrage this [int index] {
			get {
				// Read-only indexer that forwards to the collection. An index out of range fails
				// in the collection's indexer.
				return FrageCollection[index];
			}
		}

		/// <remarks/>
		[XmlIgnore()]
		public int Count {
			get {
				return FrageCollection.Count;
			}
		}

		/// <remarks/>
		public void Clear() {
			FrageCollection.Clear();
		}

		/// <remarks/>
		public tFSFrage Remove(int index) {
			// Fetches the item first, so the caller gets back the object that was taken out of the
			// list.
			tFSFrage o = FrageCollection[index];
			FrageCollection.Remove(o);
			return o;
		}

		/// <remarks/>
		public void Remove(object obj) {
			// Forwards to the collection's Remove with the object as given.
			FrageCollection.Remove(obj);
		}
	}

	/// <remarks/>
	[Serializable()]
	[XmlType(TypeName="IDSER")]
	public class IDSER : tFSSerializedID {
		/// <remarks/>
		public void MakeSchemaCompliant() {
			// IDSER adds no fields, so compliance is entirely the base type's.
			base.MakeSchemaCompliant();
		}

		/// <summary>
		/// Subscriber list for IDSER nodes only, separate from any list kept by the base type.
		/// </summary>
		private static DepthFirstTraversalDelegate depthFirstTraversalHandler;

		/// <remarks/>
		public static event DepthFirstTraversalDelegate DepthFirstTraversalEvent {
			// Same lock-free add loop as in Fragen, applied to IDSER's own static field.
			add {
				DepthFirstTraversalDelegate tmp0 = depthFirstTraversalHandler;
				DepthFirstTraversalDelegate tmp1;
				do {
					tmp1 = tmp0;
					DepthFirstTraversalDelegate tmp = (DepthFirstTraversalDelegate)System.Delegate.Combine(tmp1, value);
					tmp0 = System.Threading.Interlocked.CompareExchange(ref depthFirstTraversalHandler, tmp, tmp1);
				}
				while ((object)tmp0 != (object)tmp1);
			}
			// Same lock-free remove loop, applied to IDSER's own static field.
			remove {
				DepthFirstTraversalDelegate tmp0 = depthFirstTraversalHandler;
				DepthFirstTraversalDelegate tmp1;
				do {
					tmp1 = tmp0;
					DepthFirstTraversalDelegate tmp = (DepthFirstTraversalDelegate)System.Delegate.Remove(tmp1, value);
					tmp0 = System.Threading.Interlocked.CompareExchange(ref depthFirstTraversalHandler, tmp, tmp1);
				}
				while ((object)tmp0 != (object)tmp1);
			}
		}

		/// <remarks/>
		public void DepthFirstTraversal(object parent, object context) {
			// IDSER subscribers run first, then the base traversal runs with the same parent and
			// context, so one node may be reported once per level of its class hierarchy.
			if (depthFirstTraversalHandler != null)
				depthFirstTraversalHandler(this,parent,context);
			base.DepthFirstTraversal(parent,context);
		}
	}

	/// <remarks/>
	[Serializable()]
	[XmlRoot(ElementName="Klassen", IsNullable=false)]
	public class Klassen {
		/// <remarks/>
		[XmlIgnore()]
		public tFSKlasseCollection KlasseCollection {
			// Lazily creates the class list, like the other wrapper properties in this namespace.
			get {
				if (this.__KlasseCollection == null) {
					this.__KlasseCollection = new tFSKlasseCollection();
				}
				return this.__KlasseCollection;
			}
			set {
				// Null is accepted here; the next read of the property replaces it with a new
				// empty list.
				this.__KlasseCollection = value;
			}
		}

		/// <remarks/>
		[XmlElement(Type=typeof(tFSKlasse), ElementName="Klasse", IsNullable=false, Form=XmlSchemaForm.Qualified)]
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		public tFSKlasseCollection __KlasseCollection;

		/// <remarks/>
		public void MakeSchemaCompliant() {
			// Empty means one default class is added and made compliant. Otherwise each existing
			// class is made compliant and none is added.
			if (this.KlasseCollection.Count == 0) {
				this.KlasseCollection.Add().MakeSchemaCompliant();
				return;
			}

			foreach(tFSKlasse tFSKlasse0 in this.KlasseCollection) {
				tFSKlasse0.MakeSchemaCompliant();
			}
		}

		/// <summary>
		/// Subscriber list shared by all Klassen instances.
		/// </summary>
		private static DepthFirstTraversalDelegate depthFirstTraversalHandler;

		/// <remarks/>
		public static event DepthFirstTraversalDelegate DepthFirstTraversalEvent {
			// Compare-and-swap add, retried until no other thread has changed the field in
			// between.
			add {
				DepthFirstTraversalDelegate tmp0 = depthFirstTraversalHandler;
				DepthFirstTraversalDelegate tmp1;
				do {
					tmp1 = tmp0;
					DepthFirstTraversalDelegate tmp = (DepthFirstTraversalDelegate)System.Delegate.Combine(tmp1, value);
					tmp0 = System.Threading.Interlocked.CompareExchange(ref depthFirstTraversalHandler, tmp, tmp1);
				}
				while ((object)tmp0 != (object)tmp1);
			}
			// Compare-and-swap remove; the field becomes null once the last handler is gone.
			remove {
				DepthFirstTraversalDelegate tmp0 = depthFirstTraversalHandler;
				DepthFirstTraversalDelegate tmp1;
				do {
					tmp1 = tmp0;
					DepthFirstTraversalDelegate tmp = (DepthFirstTraversalDelegate)System.Delegate.Remove(tmp1, value);
					tmp0 = System.Threading.Interlocked.CompareExchange(ref depthFirstTraversalHandler, tmp, tmp1);
				}
				while ((object)tmp0 != (object)tmp1);
			}
		}

		/// <remarks/>
		public void DepthFirstTraversal(object parent, object context) {
			// Klassen handlers see this node before any tFSKlasse child is visited.
			if (depthFirstTraversalHandler != null)
				depthFirstTraversalHandler(this,parent,context);
			// Checks the field, not the property, so a traversal does not create an empty list.
			if (this.__KlasseCollection != null) {
				foreach(tFSKlasse tFSKlasse0 in this.__KlasseCollection) {
					tFSKlasse0.DepthFirstTraversal(this,context);
				}
			}
		}

		/// <remarks/>
		[DispId(-4)]
		public System.Collections.IEnumerator GetEnumerator() {
			// The property read creates the list if it is missing.
			return KlasseCollection.GetEnumerator();
		}

		/// <remarks/>
		public tFSKlasse Add(tFSKlasse obj) {
			// Returns the collection's result for the added class.
			return KlasseCollection.Add(obj);
		}

		/// <remarks/>
		[XmlIgnore()]
		public tFSKlasse this [int index] {
			get {
				// Forwards to the list; invalid indexes fail there.
				return KlasseCollection[index];
			}
		}

		/// <remarks/>
		[XmlIgnore()]
		public int Count {
			get {
				// Reading Count also creates the list if it was null.
				return KlasseCollection.Count;
			}
		}

		/// <remarks/>
		public void Clear() {
			// Empties the list but keeps the same collection object.
			KlasseCollection.Clear();
		}

		/// <remarks/>
		public tFSKlasse Remove(int index) {
			// Takes the item at the index, removes that object and hands it back.
			tFSKlasse o = KlasseCollection[index];
			KlasseCollection.Remove(o);
			return o;
		}

		/// <remarks/>
		public void Remove(object obj) {
			// Forwards to the collection's Remove with the object as given.
			KlasseCollection.Remove(obj);
		}
	}

	/// <remarks/>
	[Serializable()]
	[XmlType(TypeName="MedienObjekte")]
	public class MedienObjekte {
		/// <remarks/>
		[XmlIgnore()]
		public tFSMedienObjektCollection MedienObjektCollection {
			// Lazily creates the media-object list on first read.
			get {
				if (this.__MedienObjektCollection == null) {
					this.__MedienObjektCollection = new tFSMedienObjektCollection();
				}
				return this.__MedienObjektCollection;
			}
			set {
				// Null is accepted here; the next read of the property replaces it with a new
				// empty list.
				this.__MedienObjektCollection = value;
			}
		}

		/// <remarks/>
		[XmlElement(Type=typeof(tFSMedienObjekt), ElementName="MedienObjekt", IsNullable=false, Form=XmlSchemaForm.Qualified)]
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		public tFSMedienObjektCollection __MedienObjektCollection;

		/// <remarks/>
		public void MakeSchemaCompliant() {
			// An empty list gets one default item made compliant; otherwise every item is made
			// compliant.
			if (this.MedienObjektCollection.Count == 0) {
				this.MedienObjektCollection.Add().MakeSchemaCompliant();
				return;
			}

			foreach(tFSMedienObjekt tFSMedienObjekt0 in this.MedienObjektCollection) {
				tFSMedienObjekt0.MakeSchemaCompliant();
			}
		}

		/// <summary>
		/// Subscriber list shared by all MedienObjekte instances.
		/// </summary>
		private static DepthFirstTraversalDelegate depthFirstTraversalHandler;

		/// <remarks/>
		public static event DepthFirstTraversalDelegate DepthFirstTraversalEvent {
			// Lock-free add, same pattern as the other wrapper classes.
			add {
				DepthFirstTraversalDelegate tmp0 = depthFirstTraversalHandler;
				DepthFirstTraversalDelegate tmp1;
				do {
					tmp1 = tmp0;
					DepthFirstTraversalDelegate tmp = (DepthFirstTraversalDelegate)System.Delegate.Combine(tmp1, value);
					tmp0 = System.Threading.Interlocked.CompareExchange(ref depthFirstTraversalHandler, tmp, tmp1);
				}
				while ((object)tmp0 != (object)tmp1);
			}
			// Lock-free remove, same pattern as the other wrapper classes.
			remove {
				DepthFirstTraversalDelegate tmp0 = depthFirstTraversalHandler;
				DepthFirstTraversalDelegate tmp1;
				do {
					tmp1 = tmp0;
					DepthFirstTraversalDelegate tmp = (DepthFirstTraversalDelegate)System.Delegate.Remove(tmp1, value);
					tmp0 = System.Threading.Interlocked.CompareExchange(ref depthFirstTraversalHandler, tmp, tmp1);
				}
				while ((object)tmp0 != (object)tmp1);
			}
		}

		/// <remarks/>
		public void DepthFirstTraversal(object parent, object context) {
			// Pre-order: this node is reported, then each media object with this wrapper as its
			// parent.
			if (depthFirstTraversalHandler != null)
				depthFirstTraversalHandler(this,parent,context);
			// Uses the field, so a traversal does not create an empty list.
			if (this.__MedienObjektCollection != null) {
				foreach(tFSMedienObjekt tFSMedienObjekt0 in this.__MedienObjektCollection) {
					tFSMedienObjekt0.DepthFirstTraversal(this,context);
				}
			}
		}

		/// <remarks/>
		[DispId(-4)]
		public System.Collections.IEnumerator GetEnumerator() {
			// The property read creates the list if it is missing.
			return MedienObjektCollection.GetEnumerator();
		}

		/// <remarks/>
		public tFSMedienObjekt Add(tFSMedienObjekt obj) {
			// Returns the collection's result for the added object.
			return MedienObjektCollection.Add(obj);
		}

		/// <remarks/>
		[XmlIgnore()]
		public tFSMedienObjekt this [int index] {
			get {
				// Forwards to the list; invalid indexes fail there.
				return MedienObjektCollection[index];
			}
		}

		/// <remarks/>
		[XmlIgnore()]
		public int Count {
			get {
				// Reading Count also creates the list if it was null.
				return MedienObjektCollection.Count;
			}
		}

		/// <remarks/>
		public void Clear() {
			// Clear keeps the same collection object.
			MedienObjektCollection.Clear();
		}

		/// <remarks/>
		public tFSMedienObjekt Remove(int index) {
			// Gives back the object that was removed.
			tFSMedienObjekt o = MedienObjektCollection[index];
			MedienObjektCollection.Remove(o);
			return o;
		}

		/// <remarks/>
		public void Remove(object obj) {
			// Forwards to the collection's Remove with the object as given.
			MedienObjektCollection.Remove(obj);
		}
	}

	/// <remarks/>
	[Serializable()]
	[XmlType(TypeName="PMKlassen")]
	public class PMKlassen {
		/// <remarks/>
		[XmlIgnore()]
		public tFSPMKlasseCollection PMKlasseCollection {
			// Lazily creates the list on first read.
			get {
				if (this.__PMKlasseCollection == null) {
					this.__PMKlasseCollection = new tFSPMKlasseCollection();
				}
				return this.__PMKlasseCollection;
			}
			set {
				// Null is accepted here; the next read of the property replaces it with a new
				// empty list.
				this.__PMKlasseCollection = value;
			}
		}

		/// <remarks/>
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		[XmlElement(Type=typeof(tFSPMKlasse), ElementName="PMKlasse", IsNullable=false, Form=XmlSchemaForm.Qualified)]
		public tFSPMKlasseCollection __PMKlasseCollection;

		/// <remarks/>
		public void MakeSchemaCompliant() {
			// One default PMKlasse is added when the list is empty; otherwise the existing ones
			// are made compliant.
			if (this.PMKlasseCollection.Count == 0) {
				this.PMKlasseCollection.Add().MakeSchemaCompliant();
				return;
			}

			foreach(tFSPMKlasse tFSPMKlasse0 in this.PMKlasseCollection) {
				tFSPMKlasse0.MakeSchemaCompliant();
			}
		}

		/// <summary>
		/// Subscriber list shared by all PMKlassen instances.
		/// </summary>
		private static DepthFirstTraversalDelegate depthFirstTraversalHandler;

		/// <remarks/>
		public static event DepthFirstTraversalDelegate DepthFirstTraversalEvent {
			// Lock-free add, same pattern as the other wrapper classes.
			add {
				DepthFirstTraversalDelegate tmp0 = depthFirstTraversalHandler;
				DepthFirstTraversalDelegate tmp1;
				do {
					tmp1 = tmp0;
					DepthFirstTraversalDelegate tmp = (DepthFirstTraversalDelegate)System.Delegate.Combine(tmp1, value);
					tmp0 = System.Threading.Interlocked.CompareExchange(ref depthFirstTraversalHandler, tmp, tmp1);
				}
				while ((object)tmp0 != (object)tmp1);
			}
			// Lock-free remove, same pattern as the other wrapper classes.
			remove {
				DepthFirstTraversalDelegate tmp0 = depthFirstTraversalHandler;
				DepthFirstTraversalDelegate tmp1;
				do {
					tmp1 = tmp0;
					DepthFirstTraversalDelegate tmp = (DepthFirstTraversalDelegate)System.Delegate.Remove(tmp1, value);
					tmp0 = System.Threading.Interlocked.CompareExchange(ref depthFirstTraversalHandler, tmp, tmp1);
				}
				while ((object)tmp0 != (object)tmp1);
			}
		}

		/// <remarks/>
		public void DepthFirstTraversal(object parent, object context) {
			// Reports this node, then visits each child with this wrapper as its parent.
			if (depthFirstTraversalHandler != null)
				depthFirstTraversalHandler(this,parent,context);
			// Uses the field, so a traversal does not create an empty list.
			if (this.__PMKlasseCollection != null) {
				foreach(tFSPMKlasse tFSPMKlasse0 in this.__PMKlasseCollection) {
					tFSPMKlasse0.DepthFirstTraversal(this,context);
				}
			}
		}

		/// <remarks/>
		[DispId(-4)]
		public System.Collections.IEnumerator GetEnumerator() {
			// The property read creates the list if it is missing.
			return PMKlasseCollection.GetEnumerator();
		}

		/// <remarks/>
		public tFSPMKlasse Add(tFSPMKlasse obj) {
			// Returns the collection's result for the added item.
			return PMKlasseCollection.Add(obj);
		}

		/// <remarks/>
		[XmlIgnore()]
		public tFSPMKlasse this [int index] {
			get {
				// Forwards to the list; invalid indexes fail there.
				return PMKlasseCollection[index];
			}
		}

		/// <remarks/>
		[XmlIgnore()]
		public int Count {
			get {
				// Reading Count also creates the list if it was null.
				return PMKlasseCollection.Count;
			}
		}

		/// <remarks/>
		public void Clear() {
			// Clear keeps the same collection object.
			PMKlasseCollection.Clear();
		}

		/// <remarks/>
		public tFSPMKlasse Remove(int index) {
			// Gives back the object that was removed.
			tFSPMKlasse o = PMKlasseCollection[index];
			PMKlasseCollection.Remove(o);
			return o;
		}

		/// <remarks/>
		public void Remove(object obj) {
			// Forwards to the collection's Remove with the object as given.
			PMKlasseCollection.Remove(obj);
		}
	}

	/// <remarks/>
	[Serializable()]
	[XmlRoot(ElementName="Pruefungsmodelle", IsNullable=false)]
	public class Pruefungsmodelle {
		/// <remarks/>
		[XmlIgnore()]
		public tFSPruefungsmodellCollection PruefungsmodellCollection {
			// Lazily creates the list on first read.
			get {
				if (this.__PruefungsmodellCollection == null) {
					this.__PruefungsmodellCollection = new tFSPruefungsmodellCollection();
				}
				return this.__PruefungsmodellCollection;
			}
			set {
				// Null is accepted here; the next read of the property replaces it with a new
				// empty list.
				this.__PruefungsmodellCollection = value;
			}
		}

		/// <remarks/>
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		[XmlElement(Type=typeof(tFSPruefungsmodell), ElementName="Pruefungsmodell", IsNullable=false, Form=XmlSchemaForm.Qualified)]
		public tFSPruefungsmodellCollection __PruefungsmodellCollection;

		/// <remarks/>
		public void MakeSchemaCompliant() {
			// Empty means one default model is added and made compliant; otherwise every model is
			// made compliant.
			if (this.PruefungsmodellCollection.Count == 0) {
				this.PruefungsmodellCollection.Add().MakeSchemaCompliant();
				return;
			}

			foreach(tFSPruefungsmodell tFSPruefungsmodell0 in this.PruefungsmodellCollection) {
				tFSPruefungsmodell0.MakeSchemaCompliant();
			}
		}

		/// <summary>
		/// Subscriber list shared by all Pruefungsmodelle instances.
		/// </summary>
		private static DepthFirstTraversalDelegate depthFirstTraversalHandler;

		/// <remarks/>
		public static event DepthFirstTraversalDelegate DepthFirstTraversalEvent {
			// Lock-free add, same pattern as the other wrapper classes.
			add {
				DepthFirstTraversalDelegate tmp0 = depthFirstTraversalHandler;
				DepthFirstTraversalDelegate tmp1;
				do {
					tmp1 = tmp0;
					DepthFirstTraversalDelegate tmp = (DepthFirstTraversalDelegate)System.Delegate.Combine(tmp1, value);
					tmp0 = System.Threading.Interlocked.CompareExchange(ref depthFirstTraversalHandler, tmp, tmp1);
				}
				while ((object)tmp0 != (object)tmp1);
			}
			// Lock-free remove, same pattern as the other wrapper classes.
			remove {
				DepthFirstTraversalDelegate tmp0 = depthFirstTraversalHandler;
				DepthFirstTraversalDelegate tmp1;
				do {
					tmp1 = tmp0;
					DepthFirstTraversalDelegate tmp = (DepthFirstTraversalDelegate)System.Delegate.Remove(tmp1, value);
					tmp0 = System.Threading.Interlocked.CompareExchange(ref depthFirstTraversalHandler, tmp, tmp1);
				}
				while ((object)tmp0 != (object)tmp1);
			}
		}

		/// <remarks/>
		public void DepthFirstTraversal(object parent, object context) {
			// Reports this node, then each model with this wrapper as its parent.
			if (depthFirstTraversalHandler != null)
				depthFirstTraversalHandler(this,parent,context);
			// Uses the field, so a traversal does not create an empty list.
			if (this.__PruefungsmodellCollection != null) {
				foreach(tFSPruefungsmodell tFSPruefungsmodell0 in this.__PruefungsmodellCollection) {
					tFSPruefungsmodell0.DepthFirstTraversal(this,context);
				}
			}
		}

		/// <remarks/>
		[DispId(-4)]
		public System.Collections.IEnumerator GetEnumerator() {
			// The property read creates the list if it is missing.
			return PruefungsmodellCollection.GetEnumerator();
		}

		/// <remarks/>
		public tFSPruefungsmodell Add(tFSPruefungsmodell obj) {
			// Returns the collection's result for the added model.
			return PruefungsmodellCollection.Add(obj);
		}

		/// <remarks/>
		[XmlIgnore()]
		public tFSPruefungsmodell this [int index] {
			get {
				// Forwards to the list; invalid indexes fail there.
				return PruefungsmodellCollection[index];
			}
		}

		/// <remarks/>
		[XmlIgnore()]
		public int Count {
			get {
				// Reading Count also creates the list if it was null.
				return PruefungsmodellCollection.Count;
			}
		}

		/// <remarks/>
		public void Clear() {
			// Clear keeps the same collection object.
			PruefungsmodellCollection.Clear();
		}

		/// <remarks/>
		public tFSPruefungsmodell Remove(int index) {
			// Gives back the object that was removed.
			tFSPruefungsmodell o = PruefungsmodellCollection[index];
			PruefungsmodellCollection.Remove(o);
			return o;
		}

		/// <remarks/>
		public void Remove(object obj) {
			// Forwards to the collection's Remove with the object as given.
			PruefungsmodellCollection.Remove(obj);
		}
	}

	/// <remarks/>
	[Serializable()]
	[XmlRoot(ElementName="QueryList", IsNullable=false)]
	public class QueryList {
		/// <remarks/>
		[XmlIgnore()]
		public Sprachen Sprachen {
			// Each section property of QueryList creates its section on first read. Reading one
			// therefore makes that section appear in later traversals.
			get {
				if (this.__Sprachen == null) {
					this.__Sprachen = new Sprachen();
				}
				return this.__Sprachen;
			}
			set {
				this.__Sprachen = value;
			}
		}

		/// <remarks/>
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		[XmlElement(Type=typeof(Sprachen), ElementName="Sprachen", IsNullable=false, Form=XmlSchemaForm.Qualified)]
		public Sprachen __Sprachen;

		/// <remarks/>
		[XmlIgnore()]
		public ThemenGruppen ThemenGruppen {
			get {
				if (this.__ThemenGruppen == null) {
					this.__ThemenGruppen = new ThemenGruppen();
				}
				return this.__ThemenGruppen;
			}
			set {
				this.__ThemenGruppen = value;
			}
		}

		/// <remarks/>
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		[XmlElement(Type=typeof(ThemenGruppen), ElementName="ThemenGruppen", IsNullable=false, Form=XmlSchemaForm.Qualified)]
		public ThemenGruppen __ThemenGruppen;

		/// <remarks/>
		[XmlIgnore()]
		public Themen Themen {
			get {
				if (this.__Themen == null) {
					this.__Themen = new Themen();
				}
				return this.__Themen;
			}
			set {
				this.__Themen = value;
			}
		}

		/// <remarks/>
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		[XmlElement(Type=typeof(Themen), ElementName="Themen", IsNullable=false, Form=XmlSchemaForm.Qualified)]
		public Themen __Themen;

		/// <remarks/>
		[XmlIgnore()]
		public Klassen Klassen {
			get {
				if (this.__Klassen == null) {
					this.__Klassen = new Klassen();
				}
				return this.__Klassen;
			}
			set {
				this.__Klassen = value;
			}
		}

		/// <remarks/>
		[XmlElement(Type=typeof(Klassen), ElementName="Klassen", IsNullable=false, Form=XmlSchemaForm.Qualified)]
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		public Klassen __Klassen;

		/// <remarks/>
		[XmlIgnore()]
		public Schwierigkeiten Schwierigkeiten {
			get {
				if (this.__Schwierigkeiten == null) {
					this.__Schwierigkeiten = new Schwierigkeiten();
				}
				return this.__Schwierigkeiten;
			}
			set {
				this.__Schwierigkeiten = value;
			}
		}

		/// <remarks/>
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		[XmlElement(Type=typeof(Schwierigkeiten), ElementName="Schwierigkeiten", IsNullable=false, Form=XmlSchemaForm.Qualified)]
		public Schwierigkeiten __Schwierigkeiten;

		/// <remarks/>
		[XmlIgnore()]
		public Pruefungsmodelle Pruefungsmodelle {
			get {
				if (this.__Pruefungsmodelle == null) {
					this.__Pruefungsmodelle = new Pruefungsmodelle();
				}
				return this.__Pruefungsmodelle;
			}
			set {
				this.__Pruefungsmodelle = value;
			}
		}

		/// <remarks/>
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		[XmlElement(Type=typeof(Pruefungsmodelle), ElementName="Pruefungsmodelle", IsNullable=false, Form=XmlSchemaForm.Qualified)]
		public Pruefungsmodelle __Pruefungsmodelle;

		/// <remarks/>
		[XmlIgnore()]
		public MedienObjekte MedienObjekte {
			get {
				if (this.__MedienObjekte == null) {
					this.__MedienObjekte = new MedienObjekte();
				}
				return this.__MedienObjekte;
			}
			set {
				this.__MedienObjekte = value;
			}
		}

		/// <remarks/>
		[XmlElement(Type=typeof(MedienObjekte), ElementName="MedienObjekte", IsNullable=false, Form=XmlSchemaForm.Qualified)]
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		public MedienObjekte __MedienObjekte;

		/// <remarks/>
		[XmlIgnore()]
		public Fragen Fragen {
			get {
				if (this.__Fragen == null) {
					this.__Fragen = new Fragen();
				}
				return this.__Fragen;
			}
			set {
				this.__Fragen = value;
			}
		}

		/// <remarks/>
		[XmlElement(Type=typeof(Fragen), ElementName="Fragen", IsNullable=false, Form=XmlSchemaForm.Qualified)]
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		public Fragen __Fragen;

		/// <remarks/>
		public void MakeSchemaCompliant() {
			// Each line reads the property, so all eight sections exist after this call even if
			// they were null before. Each section then fills itself in by its own rules.
			this.Sprachen.MakeSchemaCompliant();
			this.ThemenGruppen.MakeSchemaCompliant();
			this.Themen.MakeSchemaCompliant();
			this.Klassen.MakeSchemaCompliant();
			this.Schwierigkeiten.MakeSchemaCompliant();
			this.Pruefungsmodelle.MakeSchemaCompliant();
			this.MedienObjekte.MakeSchemaCompliant();
			this.Fragen.MakeSchemaCompliant();
		}

		private static DepthFirstTraversalDelegate depthFirstTraversalHandler;

		/// <remarks/>
		public static event DepthFirstTraversalDelegate DepthFirstTraversalEvent {
			add {
				DepthFirstTraversalDelegate tmp0 = depthFirstTraversalHandler;
				DepthFirstTraversalDelegate tmp1;
				do {
					tmp1 = tmp0;
					DepthFirstTraversalDelegate tmp = (DepthFirstTraversalDelegate)System.Delegate.Combine(tmp1, value);
					tmp0 = System.Threading.Interlocked.CompareExchange(ref depthFirstTraversalHandler, tmp, tmp1);
				}
				while ((object)tmp0 != (object)tmp1);
			}
			remove {
				DepthFirstTraversalDelegate tmp0 = depthFirstTraversalHandler;
				DepthFirstTraversalDelegate tmp1;
				do {
					tmp1 = tmp0;
					DepthFirstTraversalDelegate tmp = (DepthFirstTraversalDelegate)System.Delegate.Remove(tmp1, value);
					tmp0 = System.Threading.Interlocked.CompareExchange(ref depthFirstTraversalHandler, tmp, tmp1);
				}
				while ((object)tmp0 != (object)tmp1);
			}
		}

		/// <remarks/>
		public void DepthFirstTraversal(object parent, object context) {
			// QueryList subscribers see the root first. The sections follow in the fixed order
			// Sprachen, ThemenGruppen, Themen, Klassen, Schwierigkeiten, Pruefungsmodelle,
			// MedienObjekte, Fragen, each with the root as parent.
			if (depthFirstTraversalHandler != null)
				depthFirstTraversalHandler(this,parent,context);
			// The null checks on the fields skip absent sections without creating them, unlike
			// MakeSchemaCompliant, which creates them.
			if (this.__Sprachen != null) {
				this.__Sprachen.DepthFirstTraversal(this,context);
			}
			if (this.__ThemenGruppen != null) {
				this.__ThemenGruppen.DepthFirstTraversal(this,context);
			}
			if (this.__Themen != null) {
				this.__Themen.DepthFirstTraversal(this,context);
			}
			if (this.__Klassen != null) {
				this.__Klassen.DepthFirstTraversal(this,context);
			}
			if (this.__Schwierigkeiten != null) {
				this.__Schwierigkeiten.DepthFirstTraversal(this,context);
			}
			if (this.__Pruefungsmodelle != null) {
				this.__Pruefungsmodelle.DepthFirstTraversal(this,context);
			}
			if (this.__MedienObjekte != null) {
				this.__MedienObjekte.DepthFirstTraversal(this,context);
			}
			if (this.__Fragen != null) {
				this.__Fragen.DepthFirstTraversal(this,context);
			}
		}
	}

	/// <remarks/>
	[Serializable()]
	[EditorBrowsable(EditorBrowsableState.Advanced)]
	public class RichtigCollection : System.Collections.ArrayList {
		/// <remarks/>
		public RichtigCollection() {
		}

		/// <remarks/>
		public bool Add(bool obj) {
			// Stores the bool boxed in the ArrayList and returns the value passed in, not the
			// index that ArrayList.Add would give.
			base.Add(obj);
			return obj;
		}

		/// <remarks/>
		public bool Add() {
			// Appends false and returns false, so a new entry starts out as false.
			return Add(false);
		}

		/// <remarks/>
		public void Insert(int index, bool obj) {
			// Inserts at the given index, shifting later entries up by one.
			base.Insert(index, obj);
		}

		/// <remarks/>
		public new void Remove(bool obj) {
			// Hides ArrayList.Remove for bools. ArrayList removes the first equal entry, so
			// [true,false,true] minus true leaves [false,true].
			base.Remove(obj);
		}

		/// <remarks/>
		public new bool this [int index] {
			get {
				// Unboxes the stored value. An entry added as a non-bool through the base
				// ArrayList methods makes this cast throw.
				return ((bool)(base[index]));
			}
			set {
				// Boxes the bool and replaces the entry at that index.
				base[index] = value;
			}
		}
	}
}
