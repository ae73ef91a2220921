using System.Xml.Serialization;

namespace net.taltaza.region {
    
    
    /// <remarks/>
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.taltaza.net/xml/STC/STCcoords/v1.10", IncludeInSchema=false)]
    public enum Item1ChoiceType {
        
        /// <remarks/>
        ISOTime,
        
        /// <remarks/>
        ISOTimeRef,
        
        /// <remarks/>
        JDTime,
        
        /// <remarks/>
        JDTimeRef,
        
        /// <remarks/>
        MJDTime,
        
        /// <remarks/>
        MJDTimeRef,
        
        /// <remarks/>
        TimeOrigin,
    }
}
