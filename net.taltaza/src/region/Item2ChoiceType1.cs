using System.Xml.Serialization;

namespace net.taltaza.region {
    
    
    /// <remarks/>
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.taltaza.net/xml/STC/STCcoords/v1.10", IncludeInSchema=false)]
    public enum Item2ChoiceType1 {
        
        /// <remarks/>
        Resolution2,

        /// <remarks/>
        Resolution2Matrix,
        
        /// <remarks/>
        Resolution2Ref,
    }
}
