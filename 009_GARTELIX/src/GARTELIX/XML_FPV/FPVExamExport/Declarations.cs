/*
 * Declares, for three XML model namespaces, a Declarations struct with a SchemaVersion constant
 * and a DepthFirstTraversalDelegate that receives the visited instance, its parent and a context
 * object.
 */
namespace GARTELIX.XML_FPV.FPVExamExport {
    public struct Declarations {
        public const string SchemaVersion = "";
    }
    
    public delegate void DepthFirstTraversalDelegate(object instance, System.Object parent, System.Object context);
}

namespace GARTELIX.XML_FPV.CYVEFENExamCandidates {
    public struct Declarations {
        public const string SchemaVersion = "";
    }
    
    public delegate void DepthFirstTraversalDelegate(object instance, System.Object parent, System.Object context);
}

namespace GARTELIX.XML_FPV.CYVEFENLogList {
    public struct Declarations {
        public const string SchemaVersion = "";
    }
    
    public delegate void DepthFirstTraversalDelegate(object instance, System.Object parent, System.Object context);
}
