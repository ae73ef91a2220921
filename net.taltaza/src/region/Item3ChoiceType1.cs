using System.Xml.Serialization;

namespace net.taltaza.region {
    
    
    /// <remarks/>
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.taltaza.net/xml/STC/STCcoords/v1.10", IncludeInSchema=false)]
    public enum Item3ChoiceType1 {
        
        /// <remarks/>
        Size2,

        /// <remarks/>
        Size2Matrix,
        
        /// <remarks/>
        Size2Ref,
    }
}
