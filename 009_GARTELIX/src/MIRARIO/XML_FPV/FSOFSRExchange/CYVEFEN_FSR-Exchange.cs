/*
 * Declares the coded enumerations that objects use when serialized to and from XML, each member
 * tied by XmlEnum to the literal text that appears in the document, plus a schema version constant
 * and a depth-first traversal callback type taking instance, parent and context objects.
 */
namespace MIRARIO.XML_FPV.FSOFSRExchange
{
    [System.Serializable()]
    public enum AntragsArt : int
    {
        /// <summary>
        /// XmlSerializer writes and parses the Name string rather than the number, so XML text that
        /// matches no listed Name fails to deserialize.
        /// </summary>
        [System.Xml.Serialization.XmlEnum(Name = "E")]
        E = 0x00000000, // 0
        [System.Xml.Serialization.XmlEnum(Name = "A")]
        A = 0x00000001, // 1
        [System.Xml.Serialization.XmlEnum(Name = "AU")]
        AU = 0x00000002, // 2
        [System.Xml.Serialization.XmlEnum(Name = "WE")]
        WE = 0x00000003, // 3
    }

    public struct Declarations
    {
        public const System.String SchemaVersion = "";
    }

    public delegate void DepthFirstTraversalDelegate(System.Object instance, System.Object parent, System.Object context);

    /// <summary>
    /// M has the value 0, so an unset Geschlecht field defaults to M, not U, and is serialized as
    /// "M".
    /// </summary>
    [System.Serializable()]
    public enum Geschlecht : int
    {
        [System.Xml.Serialization.XmlEnum(Name = "M")]
        M = 0x00000000, // 0
        [System.Xml.Serialization.XmlEnum(Name = "W")]
        W = 0x00000001, // 1
        [System.Xml.Serialization.XmlEnum(Name = "U")]
        U = 0x00000002, // 2
    }

    [System.Serializable()]
    public enum PruefArt : int
    {
        [System.Xml.Serialization.XmlEnum(Name = "T")]
        T = 0x00000000, // 0
        [System.Xml.Serialization.XmlEnum(Name = "P")]
        P = 0x00000001, // 1
    }

    [System.Serializable()]
    public enum Status : int
    {
        [System.Xml.Serialization.XmlEnum(Name = "OK")]
        OK = 0x00000000, // 0
        [System.Xml.Serialization.XmlEnum(Name = "NOK")]
        NOK = 0x00000001, // 1
    }
}
