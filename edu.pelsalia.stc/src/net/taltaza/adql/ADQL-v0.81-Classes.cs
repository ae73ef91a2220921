/*
 * Enumerations for an XML form of ADQL queries. Each one maps C# member names, through XmlEnum, to
 * the exact text that XmlSerializer reads and writes. They hold no logic: operators, function
 * names and sort order are stored as these texts. Deserializing any other text for one of these
 * types fails with an InvalidOperationException.
 */
namespace net.taltaza.adql {
    using System.Xml.Serialization;
    
    
    /// <summary>
    /// The XML namespace says v0.7.4 even though the file name says v0.81; documents must use this
    /// namespace URI for these types to match.
    /// </summary>
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.taltaza.net/xml/ADQL/v0.7.4")]
    public enum aggregateFunctionNameType {
        
        /// <summary>
        /// Text matches the member names exactly and is case-sensitive, so avg or Avg would not
        /// parse.
        /// </summary>
        [System.Xml.Serialization.XmlEnumAttribute(Name="AVG")]
        AVG,
        
        [System.Xml.Serialization.XmlEnumAttribute(Name="MIN")]
        MIN,
        
        [System.Xml.Serialization.XmlEnumAttribute(Name="MAX")]
        MAX,
        
        [System.Xml.Serialization.XmlEnumAttribute(Name="SUM")]
        SUM,
        
        [System.Xml.Serialization.XmlEnumAttribute(Name="COUNT")]
        COUNT,
    }
    
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.taltaza.net/xml/ADQL/v0.7.4")]
    public enum allOrDistinctType {
        
        /// <summary>
        /// The XML text is All, in mixed case, while the C# member is ALL. Documents must write
        /// All, while DISTINCT stays upper-case.
        /// </summary>
        [System.Xml.Serialization.XmlEnumAttribute(Name="All")]
        ALL,
        
        [System.Xml.Serialization.XmlEnumAttribute(Name="DISTINCT")]
        DISTINCT,
    }

    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.taltaza.net/xml/ADQL/v0.7.4")]
    public enum comparisonType {
        
        /// <summary>
        /// Operators map to their symbols, and the XML writer escapes &lt; as &amp;lt;, so LE
        /// appears as &amp;lt;= in raw XML.
        /// </summary>
        [System.Xml.Serialization.XmlEnumAttribute(Name="=")]
        EQ,
        
        [System.Xml.Serialization.XmlEnumAttribute(Name="<>")]
        NE,
        
        [System.Xml.Serialization.XmlEnumAttribute(Name=">")]
        GT,
        
        [System.Xml.Serialization.XmlEnumAttribute(Name=">=")]
        GE,
        
        [System.Xml.Serialization.XmlEnumAttribute(Name="<")]
        LT,
        
        [System.Xml.Serialization.XmlEnumAttribute(Name="<=")]
        LE,
    }

    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.taltaza.net/xml/ADQL/v0.7.4")]
    public enum trigonometricFunctionNameType {
        
        /// <summary>
        /// The enum records function names only; it says nothing about how many arguments each one
        /// takes.
        /// </summary>
        [System.Xml.Serialization.XmlEnumAttribute(Name="SIN")]
        SIN,
        
        [System.Xml.Serialization.XmlEnumAttribute(Name="COS")]
        COS,

        [System.Xml.Serialization.XmlEnumAttribute(Name="TAN")]
        TAN,

        [System.Xml.Serialization.XmlEnumAttribute(Name="COT")]
        COT,

        [System.Xml.Serialization.XmlEnumAttribute(Name="ASIN")]
        ASIN,

        [System.Xml.Serialization.XmlEnumAttribute(Name="ACOS")]
        ACOS,

        [System.Xml.Serialization.XmlEnumAttribute(Name="ATAN")]
        ATAN,

        [System.Xml.Serialization.XmlEnumAttribute(Name="ATAN2")]
        ATAN2,
    }
    
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.taltaza.net/xml/ADQL/v0.7.4")]
    public enum unaryOperatorType {
        
        /// <summary>
        /// Shares the + and - texts with binaryOperatorType. Because the two are separate types,
        /// the declared type of the field decides which enum a given + is read into.
        /// </summary>
        [System.Xml.Serialization.XmlEnumAttribute(Name="+")]
        PLUS,
        
        [System.Xml.Serialization.XmlEnumAttribute(Name="-")]
        MINUS,
    }

    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.taltaza.net/xml/ADQL/v0.7.4")]
    public enum orderDirectionType {
        
        [System.Xml.Serialization.XmlEnumAttribute(Name="ASC")]
        ASC,
        
        [System.Xml.Serialization.XmlEnumAttribute(Name="DESC")]
        DESC,
    }

    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.taltaza.net/xml/ADQL/v0.7.4")]
    public enum mathFunctionNameType {
        
        /// <summary>
        /// PI and RAND sit alongside functions that take arguments, since this list fixes only the
        /// names.
        /// </summary>
        [System.Xml.Serialization.XmlEnumAttribute(Name="ABS")]
        ABS,
        
        [System.Xml.Serialization.XmlEnumAttribute(Name="CEILING")]
        CEILING,

        [System.Xml.Serialization.XmlEnumAttribute(Name="DEGREES")]
        DEGREES,

        [System.Xml.Serialization.XmlEnumAttribute(Name="EXP")]
        EXP,

        [System.Xml.Serialization.XmlEnumAttribute(Name="FLOOR")]
        FLOOR,

        [System.Xml.Serialization.XmlEnumAttribute(Name="LOG")]
        LOG,

        [System.Xml.Serialization.XmlEnumAttribute(Name="PI")]
        PI,

        [System.Xml.Serialization.XmlEnumAttribute(Name="POWER")]
        POWER,

        [System.Xml.Serialization.XmlEnumAttribute(Name="RADIANS")]
        RADIANS,

        [System.Xml.Serialization.XmlEnumAttribute(Name="SQRT")]
        SQRT,

        [System.Xml.Serialization.XmlEnumAttribute(Name="SQUARE")]
        SQUARE,

        [System.Xml.Serialization.XmlEnumAttribute(Name="LOG10")]
        LOG10,

        [System.Xml.Serialization.XmlEnumAttribute(Name="RAND")]
        RAND,

        [System.Xml.Serialization.XmlEnumAttribute(Name="ROUND")]
        ROUND,

        [System.Xml.Serialization.XmlEnumAttribute(Name="TRUNCATE")]
        TRUNCATE,
    }
    
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.taltaza.net/xml/ADQL/v0.7.4")]
    public enum binaryOperatorType {
        
        /// <summary>
        /// MULTIPLY and DIVIDE map to * and /, which need no escaping in XML.
        /// </summary>
        [System.Xml.Serialization.XmlEnumAttribute(Name="+")]
        PLUS,
        
        [System.Xml.Serialization.XmlEnumAttribute(Name="-")]
        MINUS,

        [System.Xml.Serialization.XmlEnumAttribute(Name="*")]
        MULTIPLY,

        [System.Xml.Serialization.XmlEnumAttribute(Name="/")]
        DIVIDE,
    }
}
