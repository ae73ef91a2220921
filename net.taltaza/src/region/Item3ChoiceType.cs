using System.Xml.Serialization;

namespace net.taltaza.region {
    
    
    /// <remarks/>
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.taltaza.net/xml/STC/STCcoords/v1.10", IncludeInSchema=false)]
    public enum Item3ChoiceType {
        
        /// <remarks/>
        Size3,

        /// <remarks/>
        Size3Matrix,
        
        /// <remarks/>
        Size3Ref,
    }
}
