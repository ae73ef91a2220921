using System.Xml.Serialization;

namespace net.taltaza.adql {
    
    
    /// <remarks/>
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.taltaza.net/xml/ADQL/v0.9")]
    public enum trigonometricFunctionNameType {
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("SIN")]
        SIN,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("COS")]
        COS,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("TAN")]
        TAN,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("COT")]
        COT,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("ASIN")]
        ASIN,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("ACOS")]
        ACOS,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("ATAN")]
        ATAN,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("ATAN2")]
        ATAN2,
    }
}
