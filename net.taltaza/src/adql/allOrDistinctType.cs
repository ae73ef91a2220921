using System.Xml.Serialization;

namespace net.taltaza.adql {
    
    
    /// <remarks/>
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.taltaza.net/xml/ADQL/v0.9")]
    public enum allOrDistinctType {
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("All")]
        ALL,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("DISTINCT")]
        DISTINCT,
    }
}
