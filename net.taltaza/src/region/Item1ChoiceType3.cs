using System.Xml.Serialization;

namespace net.taltaza.region {
    
    
    /// <remarks/>
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.taltaza.net/xml/STC/stc-v1.10.xsd", IncludeInSchema=false)]
    public enum Item1ChoiceType3 {
        
        /// <remarks/>
        TOPOCENTER,
        
        /// <remarks/>
        BARYCENTER,
        
        /// <remarks/>
        HELIOCENTER,
        
        /// <remarks/>
        GEOCENTER,
        
        /// <remarks/>
        LSR,
        
        /// <remarks/>
        GALACTIC_CENTER,
        
        /// <remarks/>
        SUPER_GALACTIC_CENTER,
        
        /// <remarks/>
        MOON,
        
        /// <remarks/>
        EMBARYCENTER,
        
        /// <remarks/>
        MERCURY,
        
        /// <remarks/>
        VENUS,
        
        /// <remarks/>
        MARS,
        
        /// <remarks/>
        JUPITER,
        
        /// <remarks/>
        SATURN,
        
        /// <remarks/>
        URANUS,
        
        /// <remarks/>
        NEPTUNE,
        
        /// <remarks/>
        PLUTO,
        
        /// <remarks/>
        RELOCATABLE,
        
        /// <remarks/>
        UNKNOWNRefPos,
        
        /// <remarks/>
        CustomRefPos,
    }
}
