using System.Xml.Serialization;

namespace net.taltaza.region {
    
    
    /// <remarks/>
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.taltaza.net/xml/STC/stc-v1.10.xsd", IncludeInSchema=false)]
    public enum Item2ChoiceType2 {
        
        /// <remarks/>
        SPHERICAL,
        
        /// <remarks/>
        CARTESIAN,
        
        /// <remarks/>
        UNITSPHERE,
        
        /// <remarks/>
        GEOGRAPHIC,
    }
}
