using System.Xml.Serialization;

namespace net.taltaza.adql {
    
    
    /// <remarks/>
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.taltaza.net/xml/ADQL/v0.9")]
    public enum mathFunctionNameType {
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("ABS")]
        ABS,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("CEILING")]
        CEILING,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("DEGREES")]
        DEGREES,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("EXP")]
        EXP,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("FLOOR")]
        FLOOR,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("LOG")]
        LOG,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("PI")]
        PI,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("POWER")]
        POWER,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("RADIANS")]
        RADIANS,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("SQRT")]
        SQRT,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("SQUARE")]
        SQUARE,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("LOG10")]
        LOG10,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("RAND")]
        RAND,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("ROUND")]
        ROUND,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("TRUNCATE")]
        TRUNCATE,
    }
}
