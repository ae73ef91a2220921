using System.Xml.Serialization;

namespace net.taltaza.region {
    
    
    /// <remarks/>
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.taltaza.net/xml/STC/STCcoords/v1.10", IncludeInSchema=false)]
    public enum Item1ChoiceType2 {
        
        /// <remarks/>
        Error2,

        /// <remarks/>
        Error2Matrix,
        
        /// <remarks/>
        Error2Ref,
    }
}
