using System.Xml.Serialization;

namespace net.taltaza.region {
    
    
    /// <remarks/>
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.taltaza.net/xml/STC/STCcoords/v1.10", IncludeInSchema=false)]
    public enum Item4ChoiceType1 {
        
        /// <remarks/>
        PixSize2,

        /// <remarks/>
        PixSize2Matrix,
        
        /// <remarks/>
        PixSize2Ref,
    }
}
