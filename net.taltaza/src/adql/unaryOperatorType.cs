using System.Xml.Serialization;

namespace net.taltaza.adql {
    
    
    /// <remarks/>
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.taltaza.net/xml/ADQL/v0.9")]
    public enum unaryOperatorType {
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("+")]
        PLUS,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("-")]
        MINUS,
    }
}
