namespace net.taltaza.region
{
    using System.Xml.Serialization;
    
    
    /// <summary>
    /// Base of every region: the shapes and the union, negation and intersection of regions. The
    /// includes let XmlSerializer write any of them where a regionType is declared.
    /// </summary>
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(shapeType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(circleType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(ellipseType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(polygonType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(convexHullType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(sectorType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(convexType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(unionType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(negationType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(intersectionType))]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.taltaza.net/xml/STC/STCregion/v1.10")]
    public abstract class regionType {
    }
    
    /// <summary>One polygon vertex; Position holds its coordinates as space-separated text.</summary>
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.taltaza.net/xml/STC/STCregion/v1.10")]
    public class vertexType {
        
        /// <remarks/>
        public string Position;
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.taltaza.net/xml/STC/STCregion/v1.10")]
    [System.Xml.Serialization.XmlRootAttribute("Negation", Namespace="http://www.taltaza.net/xml/STC/STCregion/v1.10", IsNullable=false)]
    public class negationType : regionType {
        
        /// <remarks/>
        public regionType Region;
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.taltaza.net/xml/STC/STCregion/v1.10")]
    [System.Xml.Serialization.XmlRootAttribute("Intersection", Namespace="http://www.taltaza.net/xml/STC/STCregion/v1.10", IsNullable=false)]
    public class intersectionType : regionType {
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("Region")]
        public regionType[] Region;
    }
    
    /// <summary>One constraint of a convex; nothing in the project reads or sets its parts.</summary>
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.taltaza.net/xml/STC/STCregion/v1.10")]
    public class constraintType {
    }
}
