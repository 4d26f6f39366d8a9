/*
 * Holds a schema version constant and a depth-first traversal callback taking instance, parent and
 * context objects.
 */
namespace BRASANOR.XML_FPV.CYVEFENExamQuery
{
    public struct Declarations
    {
        public const System.String SchemaVersion = "";
    }

    public delegate void DepthFirstTraversalDelegate(System.Object instance, System.Object parent, System.Object context);
}
