namespace GARTELIX.XML_PS.CYVEFENDgsVideoList {
    [System.SerializableAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    public enum DgsVideoTyp {
        [System.Xml.Serialization.XmlEnumAttribute("Frage")]
        Frage = 0,
        [System.Xml.Serialization.XmlEnumAttribute("Antwort1")]
        Antwort1 = 1,
        [System.Xml.Serialization.XmlEnumAttribute("Antwort2")]
        Antwort2 = 2,
        [System.Xml.Serialization.XmlEnumAttribute("Antwort3")]
        Antwort3 = 3,
        [System.Xml.Serialization.XmlEnumAttribute("Antwort4")]
        Antwort4 = 4,
    }
}

namespace GARTELIX.XML_PS.CYVEFENExamResultList {
    public struct Declarations {
        public const string SchemaVersion = "";
    }
    
}

namespace GARTELIX.XML_PS.CYVEFENLogList {
    public struct Declarations {
        public const string SchemaVersion = "";
    }
    
    public delegate void DepthFirstTraversalDelegate(object instance, System.Object parent, System.Object context);
}

namespace GARTELIX.XML_PS.CYVEFENOfflineUserList {
    public struct Declarations {
        public const string SchemaVersion = "";
    }
    
    public delegate void DepthFirstTraversalDelegate(object instance, System.Object parent, System.Object context);
}

namespace GARTELIX.XML_PS.CYVEFENQueryList {
    public struct Declarations {
        public const string SchemaVersion = "";
    }
    
    public delegate void DepthFirstTraversalDelegate(object instance, System.Object parent, System.Object context);
}

namespace GARTELIX.XML_PS.CYVEFENSystemParameterList {
    public struct Declarations {
        public const string SchemaVersion = "";
    }
    
    public delegate void DepthFirstTraversalDelegate(object instance, System.Object parent, System.Object context);
}

namespace GARTELIX.XML_PS.CYVEFENUpdateList {
    public struct Declarations {
        public const string SchemaVersion = "";
    }
    
    public delegate void DepthFirstTraversalDelegate(object instance, System.Object parent, System.Object context);
}

namespace GARTELIX.XML_PS.CYVEFENVersionList {
    public struct Declarations {
        public const string SchemaVersion = "";
    }
    
    public delegate void DepthFirstTraversalDelegate(object instance, System.Object parent, System.Object context);
}
