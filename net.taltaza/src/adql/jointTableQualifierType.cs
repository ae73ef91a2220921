using System.Xml.Serialization;

namespace net.taltaza.adql {
    
    
    /// <remarks/>
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.taltaza.net/xml/ADQL/v0.9")]
    public enum jointTableQualifierType {
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("LEFT_OUTER")]
        LEFT_OUTER,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("RIGHT_OUTER")]
        RIGHT_OUTER,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("FULL_OUTER")]
        FULL_OUTER,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("INNER")]
        INNER,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("CROSS")]
        CROSS,
    }
}
