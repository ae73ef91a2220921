using System.Xml.Serialization;

namespace net.taltaza.region {
    
    
    /// <remarks/>
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.taltaza.net/xml/STC/STCcoords/v1.10", IncludeInSchema=false)]
    public enum Item1ChoiceType1 {
        
        /// <remarks/>
        Error3,

        /// <remarks/>
        Error3Matrix,
        
        /// <remarks/>
        Error3Ref,
    }
}
