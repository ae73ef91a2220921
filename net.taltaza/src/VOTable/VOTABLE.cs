using System.Xml.Serialization;

namespace net.taltaza.VOTable {
    
    
    /// <summary>
    /// A VOTable document (IVOA VOTable 1.1) in the plainest form XmlSerializer writes:
    /// RESOURCE / TABLE / FIELD and the rows as DATA / TABLEDATA / TR / TD.
    /// </summary>
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.ivoa.net/xml/VOTable/v1.1")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="http://www.ivoa.net/xml/VOTable/v1.1", IsNullable=false)]
    public class VOTABLE {
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("RESOURCE")]
        public RESOURCE[] RESOURCE;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string version = "1.1";
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.ivoa.net/xml/VOTable/v1.1")]
    public class RESOURCE {
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("TABLE")]
        public TABLE[] TABLE;
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.ivoa.net/xml/VOTable/v1.1")]
    public class TABLE {
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("FIELD")]
        public FIELD[] FIELD;
        
        /// <remarks/>
        public DATA DATA;
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.ivoa.net/xml/VOTable/v1.1")]
    public class FIELD {
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string name;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string datatype;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string arraysize;
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.ivoa.net/xml/VOTable/v1.1")]
    public class DATA {
        
        /// <remarks/>
        public TABLEDATA TABLEDATA;
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.ivoa.net/xml/VOTable/v1.1")]
    public class TABLEDATA {
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("TR")]
        public TR[] TR;
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.ivoa.net/xml/VOTable/v1.1")]
    public class TR {
        
        /// <summary>The cells of the row as text; an empty cell is a NULL.</summary>
        [System.Xml.Serialization.XmlElementAttribute("TD")]
        public string[] TD;
    }
}
