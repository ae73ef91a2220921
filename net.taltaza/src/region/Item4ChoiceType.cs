using System.Xml.Serialization;

namespace net.taltaza.region {
    
    
    /// <remarks/>
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.taltaza.net/xml/STC/STCcoords/v1.10", IncludeInSchema=false)]
    public enum Item4ChoiceType {
        
        /// <remarks/>
        PixSize3,

        /// <remarks/>
        PixSize3Matrix,
        
        /// <remarks/>
        PixSize3Ref,
    }
}
