/*
 * Maps the XML elements of a space-time coordinate metadata schema onto plain classes so that
 * XmlSerializer can read and write them. Each public field becomes a child element, or an XML
 * attribute where marked, and child elements are written in field declaration order. Four
 * root-capable classes (catalog entry, search location, resource profile and observation data
 * location) share one abstract base, and that base's include list lets a serializer built for the
 * base accept any of them. Interval classes pair value fields with Specified flags and declared
 * defaults, so optional values are left out of the output.
 */
namespace net.taltaza.region {
  using System.Xml.Serialization;
  
  /// <summary>
  /// A sphere for velocity space: it keeps every field of sphereType and adds the velocity time
  /// unit as an XML attribute.
  /// </summary>
  [System.Xml.Serialization.XmlRootAttribute("VelocitySphere", Namespace="http://www.taltaza.net/xml/STC/stc-v1.10.xsd", IsNullable=false)]
  [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.taltaza.net/xml/STC/stc-v1.10.xsd")]
  public class velocitySphereType : sphereType {
    
    [System.Xml.Serialization.XmlAttributeAttribute()]
    public velTimeUnitType vel_time_unit;
  }
  
  /// <summary>
  /// These XmlInclude entries tell XmlSerializer which concrete subclasses may appear where this
  /// abstract type is declared. A subclass not listed here cannot be serialized through a
  /// base-typed reference.
  /// </summary>
  [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.taltaza.net/xml/STC/stc-v1.10.xsd")]
  [System.Xml.Serialization.XmlIncludeAttribute(typeof(catalogEntryLocationType))]
  [System.Xml.Serialization.XmlIncludeAttribute(typeof(searchLocationType))]
  [System.Xml.Serialization.XmlIncludeAttribute(typeof(stcResourceProfileType))]
  [System.Xml.Serialization.XmlIncludeAttribute(typeof(obsDataLocationType))]
  public abstract class stcMetadataType {
  }
  
  [System.Xml.Serialization.XmlRootAttribute("STCResourceProfile", Namespace="http://www.taltaza.net/xml/STC/stc-v1.10.xsd", IsNullable=false)]
  [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.taltaza.net/xml/STC/stc-v1.10.xsd")]
  public class stcResourceProfileType : stcMetadataType {
    
    /// <summary>
    /// XmlElement without an array wrapper writes each system as its own repeated AstroCoordSystem
    /// element, in array order.
    /// </summary>
    [System.Xml.Serialization.XmlElementAttribute("AstroCoordSystem")]
    public AstroCoordSystem[] AstroCoordSystem;
    
    public astroCoordAreaType AstroCoordArea;
    
    public astroCoordsType CoordSpec;
  }
  
  [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.taltaza.net/xml/STC/stc-v1.10.xsd")]
  public class astroCoordAreaType {
    
    [System.Xml.Serialization.XmlElementAttribute("TimeInterval")]
    public timeIntervalType[] TimeInterval;
    
    /// <summary>
    /// This is a choice of element names. On read, the element name picks the type to build, for
    /// example a Sphere element becomes a sphereType. On write, the runtime type of Item picks the
    /// element name. Only one of these four can be held at a time.
    /// </summary>
    [System.Xml.Serialization.XmlElementAttribute("RegionFile", typeof(regionFileType))]
    [System.Xml.Serialization.XmlElementAttribute("Region", typeof(regionType1))]
    [System.Xml.Serialization.XmlElementAttribute("Sphere", typeof(sphereType))]
    [System.Xml.Serialization.XmlElementAttribute("PositionInterval", typeof(positionIntervalType))]
    public spatialIntervalType Item;
    
    /// <summary>
    /// This is a second choice slot, separate from Item, and it holds only velocity shapes. That
    /// lets an area carry one spatial shape and one velocity shape side by side.
    /// </summary>
    [System.Xml.Serialization.XmlElementAttribute("VelocitySphere", typeof(velocitySphereType))]
    [System.Xml.Serialization.XmlElementAttribute("VelocityInterval", typeof(velocityIntervalType))]
    public spatialIntervalType Item1;
    
    [System.Xml.Serialization.XmlElementAttribute("SpectralInterval")]
    public astroCoordAreaTypeSpectralInterval[] SpectralInterval;
    
    [System.Xml.Serialization.XmlElementAttribute("RedshiftInterval")]
    public astroCoordAreaTypeRedshiftInterval[] RedshiftInterval;
    
    [System.Xml.Serialization.XmlElementAttribute("CoordScalarInterval")]
    public coordScalarIntervalType[] CoordScalarInterval;
    
    /// <summary>
    /// DataType ID marks this value as an xs:ID, which must be unique within the document so that
    /// IDREF attributes can point at it.
    /// </summary>
    [System.Xml.Serialization.XmlAttributeAttribute(DataType="ID")]
    public string ID;
    
    /// <summary>
    /// This holds an xs:IDREF: the ID value of another element in the same document.
    /// </summary>
    [System.Xml.Serialization.XmlAttributeAttribute(DataType="IDREF")]
    public string coord_system_id;
  }
  
  [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.taltaza.net/xml/STC/stc-v1.10.xsd")]
  public class timeIntervalType {
    
    public astronTimeType StartTime;
    
    public astronTimeType StopTime;
    
    /// <summary>
    /// DefaultValue and the initializer must agree. XmlSerializer leaves the attribute out when the
    /// value equals the declared default, and on read a missing attribute leaves the initializer's
    /// true in place.
    /// </summary>
    [System.Xml.Serialization.XmlAttributeAttribute()]
    [System.ComponentModel.DefaultValueAttribute(true)]
    public bool start_include = true;
    
    [System.Xml.Serialization.XmlAttributeAttribute()]
    [System.ComponentModel.DefaultValueAttribute(true)]
    public bool stop_include = true;
    
    /// <summary>
    /// The default of 1 works like the include flags: a fill_factor of exactly 1 is not written,
    /// and a missing attribute reads back as 1.
    /// </summary>
    [System.Xml.Serialization.XmlAttributeAttribute()]
    [System.ComponentModel.DefaultValueAttribute(typeof(float), "1")]
    public float fill_factor = 1F;
  }
  
  [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.taltaza.net/xml/STC/stc-v1.10.xsd")]
  public class astroCoordAreaTypeSpectralInterval {
    
    /// <summary>
    /// A double can't be null, so LoLimitSpecified decides whether LoLimit is written at all. When
    /// LoLimit is read from XML, the serializer sets the flag to true.
    /// </summary>
    public double LoLimit;
    
    /// <summary>
    /// XmlIgnore keeps the flag itself out of the XML. XmlSerializer still uses it by its name
    /// pattern, field name plus Specified.
    /// </summary>
    [System.Xml.Serialization.XmlIgnoreAttribute()]
    public bool LoLimitSpecified;
    
    public double HiLimit;
    
    [System.Xml.Serialization.XmlIgnoreAttribute()]
    public bool HiLimitSpecified;
    
    /// <summary>
    /// Unlike the redshift interval, this unit has no Specified flag, so it is always written, even
    /// when left at the enum's zero value.
    /// </summary>
    [System.Xml.Serialization.XmlAttributeAttribute()]
    public spectralUnitType unit;
    
    [System.Xml.Serialization.XmlAttributeAttribute()]
    [System.ComponentModel.DefaultValueAttribute(true)]
    public bool lo_include = true;
    
    [System.Xml.Serialization.XmlAttributeAttribute()]
    [System.ComponentModel.DefaultValueAttribute(true)]
    public bool hi_include = true;
    
    [System.Xml.Serialization.XmlAttributeAttribute()]
    [System.ComponentModel.DefaultValueAttribute(typeof(float), "1")]
    public float fill_factor = 1F;
  }
  
  [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.taltaza.net/xml/STC/stc-v1.10.xsd")]
  public class astroCoordAreaTypeRedshiftInterval {
    
    public double LoLimit;
    
    [System.Xml.Serialization.XmlIgnoreAttribute()]
    public bool LoLimitSpecified;
    
    public double HiLimit;
    
    [System.Xml.Serialization.XmlIgnoreAttribute()]
    public bool HiLimitSpecified;
    
    /// <summary>
    /// unitSpecified and vel_time_unitSpecified make both unit attributes optional. Each is written
    /// only when its flag is true.
    /// </summary>
    [System.Xml.Serialization.XmlAttributeAttribute()]
    public posUnitType unit;
    
    [System.Xml.Serialization.XmlIgnoreAttribute()]
    public bool unitSpecified;
    
    [System.Xml.Serialization.XmlAttributeAttribute()]
    public velTimeUnitType vel_time_unit;
    
    [System.Xml.Serialization.XmlIgnoreAttribute()]
    public bool vel_time_unitSpecified;
    
    [System.Xml.Serialization.XmlAttributeAttribute()]
    [System.ComponentModel.DefaultValueAttribute(true)]
    public bool lo_include = true;
    
    [System.Xml.Serialization.XmlAttributeAttribute()]
    [System.ComponentModel.DefaultValueAttribute(true)]
    public bool hi_include = true;
    
    [System.Xml.Serialization.XmlAttributeAttribute()]
    [System.ComponentModel.DefaultValueAttribute(typeof(float), "1")]
    public float fill_factor = 1F;
  }
  
  [System.Xml.Serialization.XmlRootAttribute("SearchLocation", Namespace="http://www.taltaza.net/xml/STC/stc-v1.10.xsd", IsNullable=false)]
  [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.taltaza.net/xml/STC/stc-v1.10.xsd")]
  public class searchLocationType : stcMetadataType {
    
    [System.Xml.Serialization.XmlElementAttribute("AstroCoordSystem")]
    public AstroCoordSystem[] AstroCoordSystem;
    
    public astroCoordAreaType AstroCoordArea;
    
    public astroCoordsType CoordSpec;
  }
  
  [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.taltaza.net/xml/STC/stc-v1.10.xsd")]
  [System.Xml.Serialization.XmlRootAttribute("ObsDataLocation", Namespace="http://www.taltaza.net/xml/STC/stc-v1.10.xsd", IsNullable=false)]
  public class obsDataLocationType : stcMetadataType {
    
    /// <summary>
    /// Each of these three parts is optional: a null field produces no element.
    /// </summary>
    public obsDataLocationTypeObservatoryLocation ObservatoryLocation;
    
    public obsDataLocationTypeObservationLocation ObservationLocation;
    
    public obsDataLocationTypePixelSpace PixelSpace;
  }
  
  [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.taltaza.net/xml/STC/stc-v1.10.xsd")]
  public class obsDataLocationTypeObservatoryLocation {
    
    [System.Xml.Serialization.XmlElementAttribute("AstroCoordSystem")]
    public AstroCoordSystem[] AstroCoordSystem;
    
    public astroCoordsType Coords;
    
    [System.Xml.Serialization.XmlAttributeAttribute(DataType="ID")]
    public string ID;
  }
  
  [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.taltaza.net/xml/STC/stc-v1.10.xsd")]
  public class obsDataLocationTypeObservationLocation {
    
    [System.Xml.Serialization.XmlElementAttribute("AstroCoordSystem")]
    public AstroCoordSystem[] AstroCoordSystem;
    
    public astroCoordsType Coords;
    
    public astroCoordAreaType AstroCoordArea;
    
    [System.Xml.Serialization.XmlAttributeAttribute(DataType="ID")]
    public string ID;
  }
  
  [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.taltaza.net/xml/STC/stc-v1.10.xsd")]
  public class obsDataLocationTypePixelSpace {
    
    public obsDataLocationTypePixelSpacePixelSys PixelSys;
    
    /// <summary>
    /// The Namespace here overrides the class namespace, so PixelCoordinate elements are written
    /// and matched in a different XML namespace from their siblings.
    /// </summary>
    [System.Xml.Serialization.XmlElementAttribute("PixelCoordinate", Namespace="http://www.taltaza.net/xml/STC/STCcoords/v1.10")]
    public astroCoordsTypeCoordinatePixelCoordinate[] PixelCoordinate;
    
    /// <summary>
    /// XmlArrayItem gives this array a wrapper: one PixelArea element holding CoordScalarInterval
    /// children. IsNullable false means null entries are not written with xsi:nil.
    /// </summary>
    [System.Xml.Serialization.XmlArrayItemAttribute("CoordScalarInterval", IsNullable=false)]
    public coordScalarIntervalType[] PixelArea;
  }
  
  /// <summary>
  /// This adds no members to coordSysType and only gives the PixelSys element its own XML type.
  /// </summary>
  [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.taltaza.net/xml/STC/stc-v1.10.xsd")]
  public class obsDataLocationTypePixelSpacePixelSys : coordSysType {
  }
  
  [System.Xml.Serialization.XmlRootAttribute("CatalogEntryLocation", Namespace="http://www.taltaza.net/xml/STC/stc-v1.10.xsd", IsNullable=false)]
  [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.taltaza.net/xml/STC/stc-v1.10.xsd")]
  public class catalogEntryLocationType : stcMetadataType {
    
    /// <summary>
    /// In this class, coordinates and areas are arrays, so one catalog entry can carry several
    /// Coords and AstroCoordArea elements after its coordinate systems.
    /// </summary>
    [System.Xml.Serialization.XmlElementAttribute("AstroCoordSystem")]
    public AstroCoordSystem[] AstroCoordSystem;
    
    [System.Xml.Serialization.XmlElementAttribute("Coords")]
    public astroCoordsType[] Coords;
    
    [System.Xml.Serialization.XmlElementAttribute("AstroCoordArea")]
    public astroCoordAreaType[] AstroCoordArea;
  }
}
