using System.Xml.Serialization;

namespace net.taltaza.adql {
    
    
    /// <remarks/>
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.taltaza.net/xml/ADQL/v0.9")]
    public enum comparisonType {
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("=")]
        EQ,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("<>")]
        NE,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute(">")]
        GT,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute(">=")]
        GE,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("<")]
        LT,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("<=")]
        LE,
    }
}
