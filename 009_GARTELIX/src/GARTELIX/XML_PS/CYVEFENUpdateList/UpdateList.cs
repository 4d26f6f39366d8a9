/*
 * Wraps an UpdateCollection as the UpdateList XML root, and the serializer writes its entries
 * straight under that root as repeated Update elements with no wrapper element. Every member
 * except DepthFirstTraversal goes through the UpdateCollection property, which creates an empty
 * collection on first access.
 */
namespace GARTELIX.XML_PS.CYVEFENUpdateList {
    using System.Xml.Serialization;
    
    [System.Xml.Serialization.XmlRootAttribute(ElementName="UpdateList", IsNullable=false)]
    [System.SerializableAttribute()]
    public class UpdateList {
        
        [System.Xml.Serialization.XmlElementAttribute(Type=typeof(Update), ElementName="Update", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public UpdateCollection __UpdateCollection;

        public UpdateList() {
        }
        
        /// <summary>
        /// DispId -4 is the COM enumerator id, and a public GetEnumerator also lets foreach walk an
        /// UpdateList, with each item typed as object.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(-4)]
        public System.Collections.IEnumerator GetEnumerator() {
            return this.UpdateCollection.GetEnumerator();
        }
        
        public Update Add(Update obj) {
            return this.UpdateCollection.Add(obj);
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public Update this[int index] {
            get {
                return this.UpdateCollection[index];
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public int Count {
            get {
                return this.UpdateCollection.Count;
            }
        }
        
        public void Clear() {
            this.UpdateCollection.Clear();
        }
        
        /// <summary>
        /// The item is fetched first so it can be returned, so a bad index throws before anything
        /// is removed. Removal then goes by equality: if the same instance sits at index 0 and
        /// index 2, Remove(2) takes out the one at 0.
        /// </summary>
        public Update Remove(int index) {
            Update obj = this.UpdateCollection[index];
            this.UpdateCollection.Remove(obj);
            return obj;
        }
        
        /// <summary>
        /// Because obj is typed object, this binds to ArrayList.Remove(object) rather than the
        /// typed overload.
        /// </summary>
        public void Remove(object obj) {
            this.UpdateCollection.Remove(obj);
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public UpdateCollection UpdateCollection {
            get {
                if ((this.__UpdateCollection == null)) {
                    this.__UpdateCollection = new UpdateCollection();
                }
                return this.__UpdateCollection;
            }
            set {
                this.__UpdateCollection = value;
            }
        }
        
        /// <summary>
        /// An empty list gets one default Update (empty strings, InstallationBis set to now), so
        /// afterwards Count is at least 1.
        /// </summary>
        public void MakeSchemaCompliant() {
            if ((this.UpdateCollection.Count == 0)) {
                this.UpdateCollection.Add().MakeSchemaCompliant();
                return;
            }
            foreach (Update __OBJ in this.UpdateCollection) {
                __OBJ.MakeSchemaCompliant();
            }
        }
        
        public static event DepthFirstTraversalDelegate DepthFirstTraversalEvent;
        
        /// <summary>
        /// Pre-order: the list's handler fires before any entry's, and each entry gets this list as
        /// its parent. Reading the field, not the property, avoids creating a collection just to
        /// traverse it.
        /// </summary>
        public void DepthFirstTraversal(object parent, object context) {
            if ((UpdateList.DepthFirstTraversalEvent != null)) {
                UpdateList.DepthFirstTraversalEvent(this, parent, context);
            }
            if ((this.__UpdateCollection != null)) {
                foreach (Update __OBJ in this.__UpdateCollection) {
                    __OBJ.DepthFirstTraversal(this, context);
                }
            }
        }
    }
}
