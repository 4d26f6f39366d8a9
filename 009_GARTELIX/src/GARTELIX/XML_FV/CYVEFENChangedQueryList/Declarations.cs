/*
 * Declares the SchemaVersion constant and the traversal delegate for the CYVEFENChangedQueryList
 * model.
 */
namespace GARTELIX.XML_FV.CYVEFENChangedQueryList {
    public struct Declarations {
        public const string SchemaVersion = "";
    }
    
    public delegate void DepthFirstTraversalDelegate(object instance, System.Object parent, System.Object context);
}
