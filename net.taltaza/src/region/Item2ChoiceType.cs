using System.Xml.Serialization;

namespace net.taltaza.region {
    
    
    /// <remarks/>
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.taltaza.net/xml/STC/STCcoords/v1.10", IncludeInSchema=false)]
    public enum Item2ChoiceType {
        
        /// <remarks/>
        Resolution3,

        /// <remarks/>
        Resolution3Matrix,
        
        /// <remarks/>
        Resolution3Ref,
    }
}
