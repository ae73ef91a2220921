namespace net.taltaza.region
{
    using System.Xml.Serialization;
    
    
    /// <remarks/>
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.taltaza.net/xml/STC/stc-v1.10.xsd")]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(fkType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(customSpaceRefFrameType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(icrsType))]
    public abstract class spaceRefFrameType {
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.taltaza.net/xml/STC/stc-v1.10.xsd")]
    [System.Xml.Serialization.XmlRootAttribute("ICRS", Namespace="http://www.taltaza.net/xml/STC/stc-v1.10.xsd", IsNullable=false)]
    public class icrsType : spaceRefFrameType {
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.taltaza.net/xml/STC/stc-v1.10.xsd")]
    [System.Xml.Serialization.XmlRootAttribute("FK4", Namespace="http://www.taltaza.net/xml/STC/stc-v1.10.xsd", IsNullable=false)]
    public class fkType : spaceRefFrameType {
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string Equinox;
    }

    /// <remarks/>
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.taltaza.net/xml/STC/stc-v1.10.xsd")]
    [System.Xml.Serialization.XmlRootAttribute("CustomSpaceRefFrame", Namespace="http://www.taltaza.net/xml/STC/stc-v1.10.xsd", IsNullable=false)]
    public class customSpaceRefFrameType : spaceRefFrameType {
        
        /// <remarks/>
        public string Frame;
        
        /// <remarks/>
        public astroCoordsType Pole_Zaxis;
        
        /// <remarks/>
        public astroCoordsType Xaxis;
    }
}
