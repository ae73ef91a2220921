/*
 * XML-serializable classes and enums for coordinate values, read and written with
 * System.Xml.Serialization.XmlSerializer in the urn:nvo-coords and urn:nvo-stc namespaces.
 * Abstract posCoordType is the polymorphic base, and its XmlInclude attributes let the serializer
 * recognise the scalar, 2-vector and 3-vector subclasses where a member is typed as the base. Some
 * fields can hold any one of several XML elements. These are typed object and paired with an
 * ItemChoiceType enum whose member names must equal the element names. Enum attribute fields set
 * the same member as both initializer and DefaultValue, so a missing attribute reads back as that
 * member and an equal value is left out on write.
 */
namespace edu.pelsalia.stc {
    using System.Xml.Serialization;
    
    
    [System.Xml.Serialization.XmlTypeAttribute(Namespace=@"urn:nvo-coords")]
    public partial class coord2SizeType {
        
        /// <summary>
        /// Holds exactly one of five elements. PosAngle, Matrix and Value all map to double, and
        /// Reference and PosAngleRef both map to string, so the runtime type cannot tell the
        /// serializer which element to write and ItemElementName decides. For example, to write a
        /// Matrix, set Item to a double and ItemElementName to ItemChoiceType3.Matrix. On read, the
        /// serializer fills both fields from the element it found. Reference is IDREFS, so its
        /// string may list several space-separated ids, while PosAngleRef holds a single IDREF.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute("PosAngle", typeof(double))]
        [System.Xml.Serialization.XmlElementAttribute("PosAngleRef", typeof(string), DataType="IDREF")]
        [System.Xml.Serialization.XmlElementAttribute("Matrix", typeof(double))]
        [System.Xml.Serialization.XmlElementAttribute("Value", typeof(double))]
        [System.Xml.Serialization.XmlElementAttribute("Reference", typeof(string), DataType="IDREFS")]
        [System.Xml.Serialization.XmlChoiceIdentifierAttribute("ItemElementName")]
        public object Item;
        
        /// <summary>
        /// Choice key for Item, and never written as its own node. If the key names an element
        /// whose type does not match Item's runtime type, the serializer rejects the object.
        /// </summary>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public ItemChoiceType3 ItemElementName;
        
        /// <summary>
        /// Attribute name is pos1_unit as written. It gives the unit for the first axis only, and
        /// pos2_unit is set independently, so the two axes may carry different units, such as deg
        /// and km.
        /// </summary>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.DefaultValueAttribute(posUnitType.deg)]
        public posUnitType pos1_unit = posUnitType.deg;
        
        /// <summary>
        /// Unit for the second axis, with the same default handling as pos1_unit.
        /// </summary>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.DefaultValueAttribute(posUnitType.deg)]
        public posUnitType pos2_unit = posUnitType.deg;
    }
    
    [System.Xml.Serialization.XmlTypeAttribute(Namespace=@"urn:nvo-coords")]
    public partial class velScalarType : velCoordType {
        
        /// <summary>
        /// Each field becomes a child element named after the field and is left out when null. All
        /// five share coordValueType, while the vector classes use a separate value type and size
        /// type.
        /// </summary>
        public coordValueType CoordValue;
        
        public coordValueType CoordError;
        
        public coordValueType CoordResolution;
        
        public coordValueType CoordSize;
        
        public coordValueType CoordPixsize;
    }
    
    [System.Xml.Serialization.XmlTypeAttribute(Namespace=@"urn:nvo-coords")]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(pos2VectorType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(pos3VectorType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(posScalarType))]
    public abstract partial class posCoordType {
        
        /// <summary>
        /// Inherited by every subclass and written as an element, not an attribute, because it has
        /// no XmlAttribute mark.
        /// </summary>
        public string Name;
    }
    
    [System.Xml.Serialization.XmlTypeAttribute(Namespace=@"urn:nvo-coords")]
    public partial class pos3VectorType : posCoordType {
        
        /// <summary>
        /// The value uses a 3-component value type, while error, resolution, size and pixel size
        /// use coord3SizeType instead.
        /// </summary>
        public coord3ValueType CoordValue;
        
        public coord3SizeType CoordError;
        
        public coord3SizeType CoordResolution;
        
        public coord3SizeType CoordSize;
        
        public coord3SizeType CoordPixsize;
        
        /// <summary>
        /// Unit for position angles. angleUnitType has only angular units and no empty-text member,
        /// unlike posUnitType.
        /// </summary>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.DefaultValueAttribute(angleUnitType.deg)]
        public angleUnitType pos_ang_unit = angleUnitType.deg;
        
        /// <summary>
        /// Empty when CoordValue is null, which happens whenever the element was absent on read.
        /// </summary>
        public override string ToString() => CoordValue == null ? "" : CoordValue.ToString();
    }
    
    [System.Xml.Serialization.XmlTypeAttribute(Namespace=@"urn:nvo-coords")]
    public partial class pos2VectorType : posCoordType {
        
        /// <summary>
        /// Same layout as pos3VectorType but with 2-component types. Each coord2SizeType field
        /// holds one choice element through its single Item.
        /// </summary>
        public coord2ValueType CoordValue;
        
        public coord2SizeType CoordError;
        
        public coord2SizeType CoordResolution;
        
        public coord2SizeType CoordSize;
        
        public coord2SizeType CoordPixsize;
        
        /// <summary>
        /// Position-angle unit, kept apart from the pos1_unit and pos2_unit attributes on the
        /// coord2SizeType fields above.
        /// </summary>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.DefaultValueAttribute(angleUnitType.deg)]
        public angleUnitType pos_ang_unit = angleUnitType.deg;
        /// <summary>
        /// Empty when CoordValue is null, as after reading XML with no CoordValue element.
        /// </summary>
        public override string ToString() => CoordValue == null ? "" : CoordValue.ToString();
    }
    
    [System.Xml.Serialization.XmlTypeAttribute(Namespace=@"urn:nvo-coords")]
    public partial class posScalarType : posCoordType {
        
        /// <summary>
        /// Scalar counterpart: all five fields use coordValueType, and there is no pos_ang_unit
        /// attribute or ToString override.
        /// </summary>
        public coordValueType CoordValue;
        
        public coordValueType CoordError;
        
        public coordValueType CoordResolution;
        
        public coordValueType CoordSize;
        
        public coordValueType CoordPixsize;
    }
    
    [System.Xml.Serialization.XmlTypeAttribute(Namespace=@"urn:nvo-coords")]
    public partial class coordTimeValueType {

        /// <summary>
        /// No choice identifier is needed because the two element types differ: a double Item is
        /// written as Value and a string as Reference. An Item of any other runtime type makes
        /// serialization fail.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute("Value", typeof(double))]
        [System.Xml.Serialization.XmlElementAttribute("Reference", typeof(string), DataType="IDREF")]
        public object Item;

        /// <summary>
        /// Time unit attribute. velTimeUnitType also has Item, which maps to empty attribute text.
        /// </summary>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.DefaultValueAttribute(velTimeUnitType.s)]
        public velTimeUnitType time_unit = velTimeUnitType.s;
    }
    
    /// <summary>
    /// Choice keys for a member with time elements. IncludeInSchema=false keeps these enums out of
    /// generated schema because they only pick element names. The members ending in 1 keep their
    /// XML names through XmlEnum, so code must use ISORefTime1 even though the element is
    /// ISORefTime.
    /// </summary>
    [System.Xml.Serialization.XmlTypeAttribute(Namespace=@"urn:nvo-coords", IncludeInSchema=false)]
    public enum ItemChoiceType {
        
        ISOTime,
        
        JDTime,

        MJDTime,
        
        RelativeTime,
        
        Reference,

        [System.Xml.Serialization.XmlEnumAttribute("ISORefTime")]
        ISORefTime1,
        
        [System.Xml.Serialization.XmlEnumAttribute("JDRefTime")]
        JDRefTime1,

        [System.Xml.Serialization.XmlEnumAttribute("MJDRefTime")]
        MJDRefTime1,
    }
    
    /// <summary>
    /// ItemChoiceType1 and ItemChoiceType2 have the same members but are separate types, so a value
    /// of one needs a cast before it fits a field of the other.
    /// </summary>
    [System.Xml.Serialization.XmlTypeAttribute(Namespace=@"urn:nvo-coords", IncludeInSchema=false)]
    public enum ItemChoiceType1 {
        
        Value,
        
        Value60,
        
        Reference,
    }
    
    [System.Xml.Serialization.XmlTypeAttribute(Namespace=@"urn:nvo-coords", IncludeInSchema=false)]
    public enum ItemChoiceType2 {
        
        Value,
        
        Value60,
        
        Reference,
    }
    
    /// <summary>
    /// Keys for coord2SizeType.Item. The five members match the five XmlElement names there one for
    /// one, and ItemChoiceType4 repeats the same set.
    /// </summary>
    [System.Xml.Serialization.XmlTypeAttribute(Namespace=@"urn:nvo-coords", IncludeInSchema=false)]
    public enum ItemChoiceType3 {
        
        Value,
        
        PosAngle,
        
        Reference,
        
        PosAngleRef,
        
        Matrix,
    }
    
    [System.Xml.Serialization.XmlTypeAttribute(Namespace=@"urn:nvo-coords", IncludeInSchema=false)]
    public enum ItemChoiceType4 {
        
        Value,
        
        PosAngle,
        
        Reference,
        
        PosAngleRef,
        
        Matrix,
    }
    
    /// <summary>
    /// Element kinds one member can choose among: a time, three position forms, three velocity
    /// forms, redshift, spectrum, or a coordinate file.
    /// </summary>
    [System.Xml.Serialization.XmlTypeAttribute(Namespace=@"urn:nvo-coords", IncludeInSchema=false)]
    public enum ItemChoiceType5 {
        
        Time,
        
        PosScalar,

        Pos2Vector,

        Pos3Vector,

        VelScalar,

        Vel2Vector,

        Vel3Vector,

        Redshift,

        Spectrum,

        CoordFile,
    }
    
    /// <summary>
    /// This enum and the next belong to urn:nvo-stc rather than urn:nvo-coords.
    /// </summary>
    [System.Xml.Serialization.XmlTypeAttribute(Namespace=@"urn:nvo-stc", IncludeInSchema=false)]
    public enum ItemChoiceType6 {
        
        RefSystem,
        
        StandardPole,
        
        Pole_Zaxis,

        Xaxis,
    }
    
    [System.Xml.Serialization.XmlTypeAttribute(Namespace=@"urn:nvo-stc", IncludeInSchema=false)]
    public enum ItemChoiceType7 {
        
        LoLimitScalar,
        
        HiLimitScalar,
        
        LoLimit2Vec,
        
        HiLimit2Vec,
        
        LoLimit3Vec,
        
        HiLimit3Vec,
    }
    
    [System.Xml.Serialization.XmlTypeAttribute(Namespace=@"urn:nvo-coords")]
    public enum angleUnitType {
        
        deg,
        
        rad,

        h,

        arcmin,

        arcsec,
    }

    [System.Xml.Serialization.XmlTypeAttribute(Namespace=@"urn:nvo-coords")]
    public partial class astronTimeTypeReference {
        
        /// <summary>
        /// Element text holds a single IDREF id, with time_base and unit as attributes. An instance
        /// with only Value set writes no attributes because both fields equal their defaults.
        /// </summary>
        [System.Xml.Serialization.XmlTextAttribute(DataType="IDREF")]
        public string Value;
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.DefaultValueAttribute(astronTimeTypeReferenceTime_base.ISO8601)]
        public astronTimeTypeReferenceTime_base time_base = astronTimeTypeReferenceTime_base.ISO8601;
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.DefaultValueAttribute(astronTimeTypeReferenceUnit.s)]
        public astronTimeTypeReferenceUnit unit = astronTimeTypeReferenceUnit.s;
    }
    
    [System.Xml.Serialization.XmlTypeAttribute(Namespace=@"urn:nvo-coords")]
    public enum astronTimeTypeReferenceTime_base {
        
        ISO8601,
        
        JD,
        
        MJD,
        
        relative,
    }
    
    [System.Xml.Serialization.XmlTypeAttribute(Namespace=@"urn:nvo-coords")]
    public enum astronTimeTypeReferenceUnit {
        
        s,
        
        d,
    }

    [System.Xml.Serialization.XmlTypeAttribute(Namespace=@"urn:nvo-coords")]
    public enum astronTimeTypeRelativeTimeUnit {
        
        s,
        
        d,
    }
    
    [System.Xml.Serialization.XmlTypeAttribute(Namespace=@"urn:nvo-stc")]
    public enum coordFlavorTypeCoord_type {
        
        SPHERICAL,
        
        CARTESIAN,
        
        UNIT_SPHERE,
    }

    [System.Xml.Serialization.XmlTypeAttribute(Namespace=@"urn:nvo-stc")]
    public enum coordFrameTypeRefSystem {
        
        ICRS,
        
        FK5,
        
        FK4,
    }
    
    [System.Xml.Serialization.XmlTypeAttribute(Namespace=@"urn:nvo-stc")]
    public enum coordFrameTypeStandardPole {
        
        EQUATORIAL,
        
        ECLIPTIC,
        
        GALACTIC,

        SUPERGALACTIC,
    }
    
    [System.Xml.Serialization.XmlTypeAttribute(Namespace=@"urn:nvo-stc")]
    public enum dopplerDefinitionType {
        
        OPTICAL,
        
        RADIO,
        
        RELATIVISTIC,
    }
    
    [System.Xml.Serialization.XmlTypeAttribute(Namespace=@"urn:nvo-stc")]
    public enum dopplerReferenceType {
        
        OBSERVATORY,
        
        GEOCENTER,
        
        HELIOCENTER,
        
        BARYCENTER,

        LSR,

        GALACTIC_CENTER,

        SUPER_GALACTIC_CENTER,
    }
    
    [System.Xml.Serialization.XmlTypeAttribute(Namespace=@"urn:nvo-stc")]
    public enum planetaryEphemType {
        
        /// <summary>
        /// C# identifiers cannot contain a hyphen, so XmlEnum supplies the XML text JPL-DE200. A
        /// document that writes JPLDE200 would not match.
        /// </summary>
        [System.Xml.Serialization.XmlEnumAttribute("JPL-DE200")]
        JPLDE200,
        
        [System.Xml.Serialization.XmlEnumAttribute("JPL-DE405")]
        JPLDE405,
    }
    
    [System.Xml.Serialization.XmlTypeAttribute(Namespace=@"urn:nvo-coords")]
    public enum posUnitType {
        
        deg,
        
        rad,

        h,

        arcmin,

        arcsec,
        
        m,
        
        km,

        mm,

        au,

        pc,

        kpc,

        Mpc,

        lyr,

        /// <summary>
        /// The member named Item maps to empty attribute text, so pos1_unit="" reads as
        /// posUnitType.Item instead of failing.
        /// </summary>
        [System.Xml.Serialization.XmlEnumAttribute("")]
        Item,
    }
    
    [System.Xml.Serialization.XmlTypeAttribute(Namespace=@"urn:nvo-stc")]
    public enum refPosTypeRefPos {
        
        BARYCENTER,
        
        HELIOCENTER,

        TELESCOPE,

        GEOCENTER,

        MOON,

        EMBARYCENTER,

        MERCURY,

        VENUS,

        MARS,

        JUPITER,

        SATURN,

        URANUS,

        NEPTUNE,

        PLUTO,
    }
    
    [System.Xml.Serialization.XmlTypeAttribute(Namespace=@"urn:nvo-coords")]
    public enum spectralUnitType {
        
        Hz,
        
        kHz,
        
        MHz,
        
        GHz,
        
        m,
        
        mm,
        
        micron,
        
        nm,
        
        A,
        
        eV,
        
        keV,
        
        MeV,
        
        GeV,
    }
    
    [System.Xml.Serialization.XmlTypeAttribute(Namespace=@"urn:nvo-coords")]
    public enum timeScaleType {
        
        TT,
        
        TDT,
        
        ET,
        
        TDB,
        
        TCG,
        
        TCB,
        
        TAI,
        
        IAT,
        
        UTC,
        
        LST,
    }
    
    [System.Xml.Serialization.XmlTypeAttribute(Namespace=@"urn:nvo-coords")]
    public enum velTimeUnitType {
        
        s,
        
        h,
        
        d,
        
        a,
        
        yr,
        
        century,
        
        /// <summary>
        /// Same empty-text mapping as posUnitType.Item.
        /// </summary>
        [System.Xml.Serialization.XmlEnumAttribute("")]
        Item,
    }
}
