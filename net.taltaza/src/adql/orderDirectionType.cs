using System.Xml.Serialization;

namespace net.taltaza.adql {
    
    
    /// <remarks/>
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.taltaza.net/xml/ADQL/v0.9")]
    public enum orderDirectionType {
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("ASC")]
        ASC,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("DESC")]
        DESC,
    }
}
