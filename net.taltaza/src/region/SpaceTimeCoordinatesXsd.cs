/*
 * Maps a coordinate-and-region XML vocabulary onto public-field classes that
 * System.Xml.Serialization.XmlSerializer reads and writes. Abstract bases for reference positions,
 * coordinate frames, intervals and spatial intervals list their subclasses with XmlInclude, so a
 * field typed as the base can hold any listed subclass. Where several element names share one C#
 * type, an XmlIgnore enum field named by XmlChoiceIdentifier records which name was read and picks
 * which name is written, so callers set the object and its enum together. Optional value-typed
 * members use either a companion Specified flag or a DefaultValue that matches the field
 * initializer. The serializer writes child elements in field declaration order, so reordering
 * fields changes the XML.
 */
using System.ComponentModel;
using System.Xml.Serialization;

namespace net.taltaza.region {
    /// <summary>
    /// Links one fitsType to a column set per coordinate kind. Each field becomes a child element
    /// named after the field, and a null field is left out when written. These first three types
    /// use a different XML namespace from every later type, so an element's namespace depends on
    /// which class it belongs to.
    /// </summary>
    [XmlType(Namespace = "http://www.taltaza.net/xml/STC/STCcoords/v1.10")]
    public class astroCoordsFileType {
        public fitsType FITSFile;
        public coordFITSColumnsType FITSTime;
        public coordFITSColumnsType FITSPosition;
        public coordFITSColumnsType FITSVelocity;
        public coordFITSColumnsType FITSSpectral;
        public coordFITSColumnsType FITSRedshift;
    }
    [XmlType(Namespace = "http://www.taltaza.net/xml/STC/STCcoords/v1.10")]
    public class fitsType {
        /// <summary>
        /// Declared as xs:integer in the schema but held as a string, so the text is not turned
        /// into a number; callers convert it themselves.
        /// </summary>
        [XmlAttribute(DataType = "integer")]
        public string hdu_num;
        [XmlAttribute]
        public string hdu_name;
        /// <summary>
        /// Value becomes the element's own text content, while hdu_num and hdu_name are attributes
        /// on that same element.
        /// </summary>
        [XmlText(DataType = "anyURI")]
        public string Value;
    }
    /// <summary>
    /// Each field is an optional child element holding plain text; a null field is not written, and
    /// an absent element reads back as null.
    /// </summary>
    [XmlType(Namespace = "http://www.taltaza.net/xml/STC/STCcoords/v1.10")]
    public class coordFITSColumnsType {
        public string Name;
        public string Value;
        public string Error;
        public string Resolution;
        public string Size;
        public string PixSize;
    }
    /// <summary>
    /// XmlInclude registers both subclasses, so the serializer can accept either of them in fields
    /// declared as referencePositionType.
    /// </summary>
    [XmlInclude(typeof(customRefPosType))]
    [XmlInclude(typeof(stdRefPosType))]
    [XmlType(Namespace = "http://www.taltaza.net/xml/STC/stc-v1.10.xsd")]
    public abstract class referencePositionType {
    }
    /// <summary>
    /// The XmlRoot name applies only when this class is the document root; inside a frame, its
    /// element name comes from that frame's choice enum, so this one class serves every standard
    /// position name.
    /// </summary>
    [XmlRoot("TOPOCENTER", Namespace = "http://www.taltaza.net/xml/STC/stc-v1.10.xsd", IsNullable = false)]
    [XmlType(Namespace = "http://www.taltaza.net/xml/STC/stc-v1.10.xsd")]
    public class stdRefPosType : referencePositionType {
        public planetaryEphemType PlanetaryEphem;
        /// <summary>
        /// When false, the serializer skips PlanetaryEphem on write. When that element is present
        /// on read, the serializer sets this flag to true.
        /// </summary>
        [XmlIgnore]
        public bool PlanetaryEphemSpecified;
    }
    [XmlRoot("CustomRefPos", Namespace = "http://www.taltaza.net/xml/STC/stc-v1.10.xsd", IsNullable = false)]
    [XmlType(Namespace = "http://www.taltaza.net/xml/STC/stc-v1.10.xsd")]
    public class customRefPosType : referencePositionType {
        public astroCoordsType CoordOrigin;
    }
    /// <summary>
    /// The XmlRoot name applies only at document root; in spaceFrameType.Item2 the same class
    /// appears as SPHERICAL, CARTESIAN, UNITSPHERE or GEOGRAPHIC, chosen by Item2ElementName.
    /// </summary>
    [XmlRoot("SPHERICAL", Namespace = "http://www.taltaza.net/xml/STC/stc-v1.10.xsd", IsNullable = false)]
    [XmlType(Namespace = "http://www.taltaza.net/xml/STC/stc-v1.10.xsd")]
    public class coordFlavorType {
        /// <summary>
        /// The DefaultValue and the initializer must agree. A value of "2" is not written, and an
        /// absent attribute leaves the initializer "2". A value of "3" is written as
        /// coord_naxes="3". If only one of the two changed, a value equal to the DefaultValue would
        /// be dropped on write and read back as the initializer.
        /// </summary>
        [DefaultValue("2")]
        [XmlAttribute(DataType = "integer")]
        public string coord_naxes = "2";
        /// <summary>
        /// Follows the same rule: false is not written and reads back as false, and only true
        /// produces the attribute.
        /// </summary>
        [XmlAttribute]
        [DefaultValue(false)]
        public bool coord_vel = false;
    }
    /// <summary>
    /// Name is the shared child element of every frame. Because the class is abstract, a
    /// coordFrameType field holds one of the four included subclasses.
    /// </summary>
    [XmlInclude(typeof(timeFrameType))]
    [XmlInclude(typeof(redshiftFrameType))]
    [XmlInclude(typeof(spaceFrameType))]
    [XmlInclude(typeof(spectralFrameType))]
    [XmlType(Namespace = "http://www.taltaza.net/xml/STC/stc-v1.10.xsd")]
    public abstract class coordFrameType {
        public string Name;
    }
    [XmlRoot("TimeFrame", Namespace = "http://www.taltaza.net/xml/STC/stc-v1.10.xsd", IsNullable = false)]
    [XmlType(Namespace = "http://www.taltaza.net/xml/STC/stc-v1.10.xsd")]
    public class timeFrameType : coordFrameType {
        /// <summary>
        /// Every name except CustomRefPos maps to stdRefPosType, so the object's type alone cannot
        /// tell the serializer which element name to use. ItemElementName decides it. For example,
        /// to write a GEOCENTER element, put a stdRefPosType in Item and the matching
        /// ItemChoiceType5 member in ItemElementName; the enum must name an element whose mapped
        /// type fits the object.
        /// </summary>
        [XmlElement("JUPITER", typeof(stdRefPosType))]
        [XmlElement("NEPTUNE", typeof(stdRefPosType))]
        [XmlElement("RELOCATABLE", typeof(stdRefPosType))]
        [XmlElement("PLUTO", typeof(stdRefPosType))]
        [XmlElement("TOPOCENTER", typeof(stdRefPosType))]
        [XmlElement("BARYCENTER", typeof(stdRefPosType))]
        [XmlElement("MARS", typeof(stdRefPosType))]
        [XmlElement("HELIOCENTER", typeof(stdRefPosType))]
        [XmlElement("GEOCENTER", typeof(stdRefPosType))]
        [XmlElement("UNKNOWNRefPos", typeof(stdRefPosType))]
        [XmlElement("MOON", typeof(stdRefPosType))]
        [XmlElement("CustomRefPos", typeof(customRefPosType))]
        [XmlElement("LSR", typeof(stdRefPosType))]
        [XmlElement("GALACTIC_CENTER", typeof(stdRefPosType))]
        [XmlElement("SUPER_GALACTIC_CENTER", typeof(stdRefPosType))]
        [XmlElement("SATURN", typeof(stdRefPosType))]
        [XmlChoiceIdentifier("ItemElementName")]
        [XmlElement("MERCURY", typeof(stdRefPosType))]
        [XmlElement("EMBARYCENTER", typeof(stdRefPosType))]
        [XmlElement("VENUS", typeof(stdRefPosType))]
        [XmlElement("URANUS", typeof(stdRefPosType))]
        public referencePositionType Item;
        /// <summary>
        /// This field is never written as its own node. On read, it is set to the element name that
        /// supplied Item.
        /// </summary>
        [XmlIgnore]
        public ItemChoiceType5 ItemElementName;
        public astroCoordsType TimeRefDirection;
        /// <summary>
        /// TT is not written, and an absent TimeScale reads back as TT.
        /// </summary>
        [DefaultValue(timeScaleType.TT)]
        public timeScaleType TimeScale = timeScaleType.TT;
    }
    [XmlRoot("RedshiftFrame", Namespace = "http://www.taltaza.net/xml/STC/stc-v1.10.xsd", IsNullable = false)]
    [XmlType(Namespace = "http://www.taltaza.net/xml/STC/stc-v1.10.xsd")]
    public class redshiftFrameType : coordFrameType {
        /// <summary>
        /// Because of declaration order, DopplerDefinition is written before the reference-position
        /// element.
        /// </summary>
        public dopplerDefinitionType DopplerDefinition;
        /// <summary>
        /// Follows the same choice pattern as timeFrameType but is keyed by ItemChoiceType4. Each
        /// frame has its own choice enum type, so enum values from one frame are not
        /// interchangeable with another's.
        /// </summary>
        [XmlElement("URANUS", typeof(stdRefPosType))]
        [XmlElement("EMBARYCENTER", typeof(stdRefPosType))]
        [XmlElement("MERCURY", typeof(stdRefPosType))]
        [XmlElement("VENUS", typeof(stdRefPosType))]
        [XmlElement("MOON", typeof(stdRefPosType))]
        [XmlElement("JUPITER", typeof(stdRefPosType))]
        [XmlElement("SATURN", typeof(stdRefPosType))]
        [XmlElement("TOPOCENTER", typeof(stdRefPosType))]
        [XmlElement("NEPTUNE", typeof(stdRefPosType))]
        [XmlElement("PLUTO", typeof(stdRefPosType))]
        [XmlElement("RELOCATABLE", typeof(stdRefPosType))]
        [XmlElement("UNKNOWNRefPos", typeof(stdRefPosType))]
        [XmlElement("CustomRefPos", typeof(customRefPosType))]
        [XmlChoiceIdentifier("ItemElementName")]
        [XmlElement("MARS", typeof(stdRefPosType))]
        [XmlElement("BARYCENTER", typeof(stdRefPosType))]
        [XmlElement("HELIOCENTER", typeof(stdRefPosType))]
        [XmlElement("GEOCENTER", typeof(stdRefPosType))]
        [XmlElement("LSR", typeof(stdRefPosType))]
        [XmlElement("GALACTIC_CENTER", typeof(stdRefPosType))]
        [XmlElement("SUPER_GALACTIC_CENTER", typeof(stdRefPosType))]
        public referencePositionType Item;
        [XmlIgnore]
        public ItemChoiceType4 ItemElementName;
        /// <summary>
        /// Collects text nodes that sit directly inside the frame element between its child
        /// elements; a null array writes no text.
        /// </summary>
        [XmlText]
        public string[] Text;
        /// <summary>
        /// "VELOCITY" is not written and reads back as "VELOCITY"; any other string is written as
        /// the attribute.
        /// </summary>
        [XmlAttribute]
        [DefaultValue("VELOCITY")]
        public string value_type = "VELOCITY";
    }
    [XmlRoot("SpaceFrame", Namespace = "http://www.taltaza.net/xml/STC/stc-v1.10.xsd", IsNullable = false)]
    [XmlType(Namespace = "http://www.taltaza.net/xml/STC/stc-v1.10.xsd")]
    public class spaceFrameType : coordFrameType {
        /// <summary>
        /// This choice mixes three classes. fkType is used for FK4, FK5 and ECLIPTIC,
        /// customSpaceRefFrameType for CustomSpaceRefFrame, and icrsType for the other names. The
        /// object in Item must match the type mapped to the name held in ItemElementName.
        /// </summary>
        [XmlElement("MERCURY_C", typeof(icrsType))]
        [XmlElement("JUPITER_G_III", typeof(icrsType))]
        [XmlElement("URANUS_G_III", typeof(icrsType))]
        [XmlElement("NEPTUNE_G_III", typeof(icrsType))]
        [XmlElement("PLUTO_G", typeof(icrsType))]
        [XmlElement("UNKNOWNFrame", typeof(icrsType))]
        [XmlElement("CustomSpaceRefFrame", typeof(customSpaceRefFrameType))]
        [XmlChoiceIdentifier("ItemElementName")]
        [XmlElement("GALACTIC_I", typeof(icrsType))]
        [XmlElement("GALACTIC_II", typeof(icrsType))]
        [XmlElement("MARS_G", typeof(icrsType))]
        [XmlElement("SATURN_G_III", typeof(icrsType))]
        [XmlElement("FK4", typeof(fkType))]
        [XmlElement("FK5", typeof(fkType))]
        [XmlElement("ECLIPTIC", typeof(fkType))]
        [XmlElement("HCI", typeof(icrsType))]
        [XmlElement("LUNA_G", typeof(icrsType))]
        [XmlElement("AZ_EL", typeof(icrsType))]
        [XmlElement("BODY", typeof(icrsType))]
        [XmlElement("GEO", typeof(icrsType))]
        [XmlElement("GEOD", typeof(icrsType))]
        [XmlElement("MAG", typeof(icrsType))]
        [XmlElement("GSE", typeof(icrsType))]
        [XmlElement("GSM", typeof(icrsType))]
        [XmlElement("SM", typeof(icrsType))]
        [XmlElement("HGC", typeof(icrsType))]
        [XmlElement("HEE", typeof(icrsType))]
        [XmlElement("HEEQ", typeof(icrsType))]
        [XmlElement("SUPER_GALACTIC", typeof(icrsType))]
        [XmlElement("HCD", typeof(icrsType))]
        [XmlElement("ICRS", typeof(icrsType))]
        [XmlElement("VENUS_C", typeof(icrsType))]
        [XmlElement("LUNA_C", typeof(icrsType))]
        [XmlElement("MARS_C", typeof(icrsType))]
        [XmlElement("JUPITER_C_III", typeof(icrsType))]
        [XmlElement("SATURN_C_III", typeof(icrsType))]
        [XmlElement("URANUS_C_III", typeof(icrsType))]
        [XmlElement("NEPTUNE_C_III", typeof(icrsType))]
        [XmlElement("PLUTO_C", typeof(icrsType))]
        [XmlElement("MERCURY_G", typeof(icrsType))]
        [XmlElement("VENUS_G", typeof(icrsType))]
        public spaceRefFrameType Item;
        [XmlIgnore]
        public ItemChoiceType3 ItemElementName;
        /// <summary>
        /// This is a second, independent choice on the same element, with its own enum field
        /// Item1ElementName. It is written after the frame choice because of declaration order.
        /// </summary>
        [XmlElement("BARYCENTER", typeof(stdRefPosType))]
        [XmlElement("SATURN", typeof(stdRefPosType))]
        [XmlElement("URANUS", typeof(stdRefPosType))]
        [XmlElement("NEPTUNE", typeof(stdRefPosType))]
        [XmlElement("PLUTO", typeof(stdRefPosType))]
        [XmlElement("RELOCATABLE", typeof(stdRefPosType))]
        [XmlElement("UNKNOWNRefPos", typeof(stdRefPosType))]
        [XmlElement("CustomRefPos", typeof(customRefPosType))]
        [XmlChoiceIdentifier("Item1ElementName")]
        [XmlElement("TOPOCENTER", typeof(stdRefPosType))]
        [XmlElement("JUPITER", typeof(stdRefPosType))]
        [XmlElement("GEOCENTER", typeof(stdRefPosType))]
        [XmlElement("LSR", typeof(stdRefPosType))]
        [XmlElement("GALACTIC_CENTER", typeof(stdRefPosType))]
        [XmlElement("SUPER_GALACTIC_CENTER", typeof(stdRefPosType))]
        [XmlElement("HELIOCENTER", typeof(stdRefPosType))]
        [XmlElement("MOON", typeof(stdRefPosType))]
        [XmlElement("EMBARYCENTER", typeof(stdRefPosType))]
        [XmlElement("MERCURY", typeof(stdRefPosType))]
        [XmlElement("VENUS", typeof(stdRefPosType))]
        [XmlElement("MARS", typeof(stdRefPosType))]
        public referencePositionType Item1;
        [XmlIgnore]
        public Item1ChoiceType3 Item1ElementName;
        /// <summary>
        /// Written between the reference position and the coordinate flavor; a null value omits it.
        /// </summary>
        public spaceFrameTypeOffsetCenter OffsetCenter;
        /// <summary>
        /// All four flavor names map to coordFlavorType, so Item2ElementName alone decides which of
        /// them is written.
        /// </summary>
        [XmlChoiceIdentifier("Item2ElementName")]
        [XmlElement("SPHERICAL", typeof(coordFlavorType))]
        [XmlElement("CARTESIAN", typeof(coordFlavorType))]
        [XmlElement("UNITSPHERE", typeof(coordFlavorType))]
        [XmlElement("GEOGRAPHIC", typeof(coordFlavorType))]
        public coordFlavorType Item2;
        [XmlIgnore]
        public Item2ChoiceType2 Item2ElementName;
    }
    /// <summary>
    /// Item has no element mapping attribute. The serializer writes it under the member name with
    /// an xsi:type for its runtime type, so that type must be one the serializer knows.
    /// </summary>
    [XmlType(Namespace = "http://www.taltaza.net/xml/STC/stc-v1.10.xsd")]
    public class spaceFrameTypeOffsetCenter {
        public object Item;
    }
    [XmlRoot("SpectralFrame", Namespace = "http://www.taltaza.net/xml/STC/stc-v1.10.xsd", IsNullable = false)]
    [XmlType(Namespace = "http://www.taltaza.net/xml/STC/stc-v1.10.xsd")]
    public class spectralFrameType : coordFrameType {
        /// <summary>
        /// Follows the same reference-position choice as the other frames, keyed by
        /// ItemChoiceType2.
        /// </summary>
        [XmlElement("GALACTIC_CENTER", typeof(stdRefPosType))]
        [XmlElement("SATURN", typeof(stdRefPosType))]
        [XmlElement("URANUS", typeof(stdRefPosType))]
        [XmlElement("RELOCATABLE", typeof(stdRefPosType))]
        [XmlElement("JUPITER", typeof(stdRefPosType))]
        [XmlElement("MARS", typeof(stdRefPosType))]
        [XmlChoiceIdentifier("ItemElementName")]
        [XmlElement("PLUTO", typeof(stdRefPosType))]
        [XmlElement("BARYCENTER", typeof(stdRefPosType))]
        [XmlElement("HELIOCENTER", typeof(stdRefPosType))]
        [XmlElement("GEOCENTER", typeof(stdRefPosType))]
        [XmlElement("LSR", typeof(stdRefPosType))]
        [XmlElement("TOPOCENTER", typeof(stdRefPosType))]
        [XmlElement("SUPER_GALACTIC_CENTER", typeof(stdRefPosType))]
        [XmlElement("MOON", typeof(stdRefPosType))]
        [XmlElement("EMBARYCENTER", typeof(stdRefPosType))]
        [XmlElement("MERCURY", typeof(stdRefPosType))]
        [XmlElement("VENUS", typeof(stdRefPosType))]
        [XmlElement("CustomRefPos", typeof(customRefPosType))]
        [XmlElement("UNKNOWNRefPos", typeof(stdRefPosType))]
        [XmlElement("NEPTUNE", typeof(stdRefPosType))]
        public referencePositionType Item;
        [XmlIgnore]
        public ItemChoiceType2 ItemElementName;
    }
    /// <summary>
    /// Here every frame name has its own class, so the runtime type of Item picks the element name
    /// and no choice enum is needed.
    /// </summary>
    [XmlInclude(typeof(astroCoordSystemType))]
    [XmlType(Namespace = "http://www.taltaza.net/xml/STC/stc-v1.10.xsd")]
    [XmlInclude(typeof(AstroCoordSystem))]
    public class coordSysType {
        [XmlElement("RedshiftFrame", typeof(redshiftFrameType))]
        [XmlElement("TimeFrame", typeof(timeFrameType))]
        [XmlElement("SpectralFrame", typeof(spectralFrameType))]
        [XmlElement("SpaceFrame", typeof(spaceFrameType))]
        public coordFrameType Item;
        /// <summary>
        /// Like OffsetCenter.Item, this object has no element mapping. It is written under the
        /// member name with an xsi:type for its runtime type.
        /// </summary>
        public object Item1;
        /// <summary>
        /// Mapped as xs:ID, so in a valid document the value must be unique among IDs.
        /// </summary>
        [XmlAttribute(DataType = "ID")]
        public string ID;
    }
    /// <summary>
    /// Adds mixed text content to the inherited frame fields.
    /// </summary>
    [XmlType(Namespace = "http://www.taltaza.net/xml/STC/stc-v1.10.xsd")]
    [XmlInclude(typeof(AstroCoordSystem))]
    public class astroCoordSystemType : coordSysType {
        [XmlText]
        public string[] Text;
    }
    /// <summary>
    /// Adds nothing but a root mapping, so an astroCoordSystemType can be read or written as a
    /// document root named after this class.
    /// </summary>
    [XmlType(Namespace = "http://www.taltaza.net/xml/STC/stc-v1.10.xsd")]
    [XmlRoot(Namespace = "http://www.taltaza.net/xml/STC/stc-v1.10.xsd", IsNullable = false)]
    public class AstroCoordSystem : astroCoordSystemType {
    }
    /// <summary>
    /// Abstract base for positionIntervalType.Item. The three included subclasses each map to a
    /// distinct element name there.
    /// </summary>
    [XmlInclude(typeof(coordScalarIntervalType))]
    [XmlType(Namespace = "http://www.taltaza.net/xml/STC/stc-v1.10.xsd")]
    [XmlInclude(typeof(coord2VecIntervalType))]
    [XmlInclude(typeof(coord3VecIntervalType))]
    public abstract class coordIntervalType {
    }
    [XmlRoot("CoordScalarInterval", Namespace = "http://www.taltaza.net/xml/STC/stc-v1.10.xsd", IsNullable = false)]
    [XmlType(Namespace = "http://www.taltaza.net/xml/STC/stc-v1.10.xsd")]
    public class coordScalarIntervalType : coordIntervalType {
        /// <summary>
        /// A double cannot be null, so LoLimitScalarSpecified tells absence apart from zero. With
        /// the flag true and a value of 0, the element is written as 0. With the flag false,
        /// nothing is written whatever the value. HiLimitScalar follows the same pattern.
        /// </summary>
        public double LoLimitScalar;
        [XmlIgnore]
        public bool LoLimitScalarSpecified;
        public double HiLimitScalar;
        [XmlIgnore]
        public bool HiLimitScalarSpecified;
        /// <summary>
        /// true is not written and an absent attribute reads back as true, so only false appears in
        /// the XML; hi_include follows the same rule.
        /// </summary>
        [DefaultValue(true)]
        [XmlAttribute]
        public bool lo_include = true;
        [XmlAttribute]
        [DefaultValue(true)]
        public bool hi_include = true;
        /// <summary>
        /// The DefaultValue string "1" is converted to the float 1, so a fill factor of 1 is not
        /// written, while 0.5 is written as fill_factor="0.5".
        /// </summary>
        [DefaultValue(typeof(float), "1")]
        [XmlAttribute]
        public float fill_factor = 1f;
    }
    [XmlType(Namespace = "http://www.taltaza.net/xml/STC/stc-v1.10.xsd")]
    [XmlRoot("Coord2VecInterval", Namespace = "http://www.taltaza.net/xml/STC/stc-v1.10.xsd", IsNullable = false)]
    public class coord2VecIntervalType : coordIntervalType {
        /// <summary>
        /// The vector limits are kept as raw element text, not parsed into numbers; null limits are
        /// omitted.
        /// </summary>
        public string LoLimit2Vec;
        public string HiLimit2Vec;
        [XmlAttribute]
        [DefaultValue(true)]
        public bool lo_include = true;
        [DefaultValue(true)]
        [XmlAttribute]
        public bool hi_include = true;
        [DefaultValue(typeof(float), "1")]
        [XmlAttribute]
        public float fill_factor = 1f;
    }
    [XmlType(Namespace = "http://www.taltaza.net/xml/STC/stc-v1.10.xsd")]
    [XmlRoot("Coord3VecInterval", Namespace = "http://www.taltaza.net/xml/STC/stc-v1.10.xsd", IsNullable = false)]
    public class coord3VecIntervalType : coordIntervalType {
        /// <summary>
        /// Like the two-vector case, these limits are unparsed strings, and null means the element
        /// is not written.
        /// </summary>
        public string LoLimit3Vec;
        public string HiLimit3Vec;
        [DefaultValue(true)]
        [XmlAttribute]
        public bool lo_include = true;
        [DefaultValue(true)]
        [XmlAttribute]
        public bool hi_include = true;
        [DefaultValue(typeof(float), "1")]
        [XmlAttribute]
        public float fill_factor = 1f;
    }
    /// <summary>
    /// Abstract base for spatial intervals; the XmlInclude list tells the serializer which
    /// subclasses may appear where this type is declared.
    /// </summary>
    [XmlType(Namespace = "http://www.taltaza.net/xml/STC/stc-v1.10.xsd")]
    [XmlInclude(typeof(regionFileType))]
    [XmlInclude(typeof(positionIntervalType))]
    [XmlInclude(typeof(velocityIntervalType))]
    [XmlInclude(typeof(sphereType))]
    [XmlInclude(typeof(velocitySphereType))]
    [XmlInclude(typeof(regionType1))]
    public abstract class spatialIntervalType {
    }
    [XmlType(Namespace = "http://www.taltaza.net/xml/STC/stc-v1.10.xsd")]
    [XmlInclude(typeof(velocitySphereType))]
    [XmlRoot("Sphere", Namespace = "http://www.taltaza.net/xml/STC/stc-v1.10.xsd", IsNullable = false)]
    public class sphereType : spatialIntervalType {
        /// <summary>
        /// Radius has no Specified flag or DefaultValue, so it is always written, as 0 when never
        /// set.
        /// </summary>
        public double Radius;
        public string Center;
        /// <summary>
        /// Without a DefaultValue, unit is written on every sphere.
        /// </summary>
        [XmlAttribute]
        public posUnitType unit;
        /// <summary>
        /// deg is not written and an absent radius_unit reads back as deg.
        /// </summary>
        [DefaultValue(posUnitType.deg)]
        [XmlAttribute]
        public posUnitType radius_unit = posUnitType.deg;
    }
    [XmlRoot("RegionFile", Namespace = "http://www.taltaza.net/xml/STC/stc-v1.10.xsd", IsNullable = false)]
    [XmlType(Namespace = "http://www.taltaza.net/xml/STC/stc-v1.10.xsd")]
    public class regionFileType : spatialIntervalType {
        /// <summary>
        /// Mapped as xs:anyURI but stored as the raw string.
        /// </summary>
        [XmlElement(DataType = "anyURI")]
        public string File;
    }
    [XmlRoot("PositionInterval", Namespace = "http://www.taltaza.net/xml/STC/stc-v1.10.xsd", IsNullable = false)]
    [XmlType(Namespace = "http://www.taltaza.net/xml/STC/stc-v1.10.xsd")]
    [XmlInclude(typeof(velocityIntervalType))]
    public class positionIntervalType : spatialIntervalType {
        /// <summary>
        /// Each of the three element names has its own class, so the runtime type of Item selects
        /// the element written.
        /// </summary>
        [XmlElement("Coord3VecInterval", typeof(coord3VecIntervalType))]
        [XmlElement("CoordScalarInterval", typeof(coordScalarIntervalType))]
        [XmlElement("Coord2VecInterval", typeof(coord2VecIntervalType))]
        public coordIntervalType Item;
        /// <summary>
        /// This enum attribute has no default or Specified flag, so it is always written.
        /// </summary>
        [XmlAttribute]
        public posUnitType unit;
    }
    [XmlRoot("VelocityInterval", Namespace = "http://www.taltaza.net/xml/STC/stc-v1.10.xsd", IsNullable = false)]
    [XmlType(Namespace = "http://www.taltaza.net/xml/STC/stc-v1.10.xsd")]
    public class velocityIntervalType : positionIntervalType {
        /// <summary>
        /// Item and unit are inherited, and this attribute is added. With no default, vel_time_unit
        /// is always written.
        /// </summary>
        [XmlAttribute]
        public velTimeUnitType vel_time_unit;
    }
    /// <summary>
    /// The schema type name regionType is kept via TypeName, while the C# class is regionType1,
    /// because the class regionType is the type of its Item field.
    /// </summary>
    [XmlType(TypeName = "regionType", Namespace = "http://www.taltaza.net/xml/STC/stc-v1.10.xsd")]
    [XmlRoot("Region", Namespace = "http://www.taltaza.net/xml/STC/stc-v1.10.xsd", IsNullable = false)]
    public class regionType1 : spatialIntervalType {
        /// <summary>
        /// Each region element name maps to its own class, so the runtime type of Item selects the
        /// name written. An object of an unlisted type is not accepted here.
        /// </summary>
        [XmlElement("Convex", typeof(convexType))]
        [XmlElement("ConvexHull", typeof(convexHullType))]
        [XmlElement("Intersection", typeof(intersectionType))]
        [XmlElement("Union", typeof(unionType))]
        [XmlElement("Negation", typeof(negationType))]
        [XmlElement("Circle", typeof(circleType))]
        [XmlElement("Ellipse", typeof(ellipseType))]
        [XmlElement("Polygon", typeof(polygonType))]
        [XmlElement("Sector", typeof(sectorType))]
        public regionType Item;
    }
}
