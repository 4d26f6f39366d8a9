/*
 * Declares the SchemaVersion constant and traversal delegate for four XML model namespaces, along
 * with the enums those models read and write. Each XmlEnum attribute fixes the exact text
 * XmlSerializer writes for a member and accepts when reading. The numeric value is not written. A
 * code not listed in the enum makes deserialization fail.
 */
namespace IXBELOR.XML_FPV.CYVEFENExamResultAufsichtsperson {
    public struct Declarations {
        public const string SchemaVersion = "";
    }
    
    public delegate void DepthFirstTraversalDelegate(object instance, System.Object parent, System.Object context);
}

namespace IXBELOR.XML_FPV.FSOFSRExchange {
    /// <summary>
    /// E has value 0, so an AntragsArt field never assigned holds E and is written as E.
    /// </summary>
    [System.SerializableAttribute()]
    public enum AntragsArt {
        [System.Xml.Serialization.XmlEnumAttribute("E")]
        E = 0,
        [System.Xml.Serialization.XmlEnumAttribute("A")]
        A = 1,
        [System.Xml.Serialization.XmlEnumAttribute("AU")]
        AU = 2,
        [System.Xml.Serialization.XmlEnumAttribute("WE")]
        WE = 3,
    }
    
    public struct Declarations {
        public const string SchemaVersion = "";
    }
    
    public delegate void DepthFirstTraversalDelegate(object instance, System.Object parent, System.Object context);
    
    /// <summary>
    /// This list allows U. The Geschlecht in CYVEFENLifePErgebnis does not, so a U there fails to read.
    /// </summary>
    [System.SerializableAttribute()]
    public enum Geschlecht {
        [System.Xml.Serialization.XmlEnumAttribute("M")]
        M = 0,
        [System.Xml.Serialization.XmlEnumAttribute("W")]
        W = 1,
        [System.Xml.Serialization.XmlEnumAttribute("U")]
        U = 2,
    }
    
    /// <summary>
    /// T has value 0, so it is the default for an unassigned field.
    /// </summary>
    [System.SerializableAttribute()]
    public enum PruefArt {
        [System.Xml.Serialization.XmlEnumAttribute("T")]
        T = 0,
        [System.Xml.Serialization.XmlEnumAttribute("P")]
        P = 1,
    }
    
    /// <summary>
    /// OK has value 0, so a Status field never assigned is written as OK, not NOK.
    /// </summary>
    [System.SerializableAttribute()]
    public enum Status {
        [System.Xml.Serialization.XmlEnumAttribute("OK")]
        OK = 0,
        [System.Xml.Serialization.XmlEnumAttribute("NOK")]
        NOK = 1,
    }
}

namespace IXBELOR.XML_FPV.CYVEFENLifePErgebnis {
    /// <summary>
    /// J has value 0, so an unassigned CBool field defaults to J.
    /// </summary>
    [System.SerializableAttribute()]
    public enum CBool {
        [System.Xml.Serialization.XmlEnumAttribute("J")]
        J = 0,
        [System.Xml.Serialization.XmlEnumAttribute("N")]
        N = 1,
    }
    
    public struct Declarations {
        public const string SchemaVersion = "";
    }
    
    public delegate void DepthFirstTraversalDelegate(object instance, System.Object parent, System.Object context);
    
    /// <summary>
    /// M and W have the same numbers, 0 and 1, as in FSOFSRExchange.Geschlecht, so a cast between
    /// the two enums keeps M and W.
    /// </summary>
    [System.SerializableAttribute()]
    public enum Geschlecht {
        [System.Xml.Serialization.XmlEnumAttribute("M")]
        M = 0,
        [System.Xml.Serialization.XmlEnumAttribute("W")]
        W = 1,
    }
}

namespace IXBELOR.XML_FPV.CYVEFENMultiMediaContent {
    public struct Declarations {
        public const string SchemaVersion = "";
    }
    
    public delegate void DepthFirstTraversalDelegate(object instance, System.Object parent, System.Object context);
}
