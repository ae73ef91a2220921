using System.Xml.Serialization;

namespace net.taltaza.adql {
    
    
    /// <remarks/>
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.taltaza.net/xml/ADQL/v0.9")]
    public enum aggregateFunctionNameType {
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("AVG")]
        AVG,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("MIN")]
        MIN,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("MAX")]
        MAX,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("SUM")]
        SUM,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("COUNT")]
        COUNT,
    }
}
