/*
 * Declares the classes that XmlSerializer maps to and from coordinate, area and region XML in the
 * urn:nvo-coords, urn:nvo-stc and urn:nvo-region namespaces. Each public field becomes a child
 * element or an attribute, and nested classes mirror nested elements. Where a field may hold one
 * of several elements, an object field holds the value. An XmlIgnore'd ItemElementName enum beside
 * it records which element name was read or is to be written, wherever two names share a CLR type.
 * XmlInclude lists let fields typed as a base or abstract class carry derived instances, written
 * with xsi:type. A few ToString overrides turn a circle region into one line of text: circleType
 * embeds its center's coordsType text, which is whatever that coordsType's Item renders.
 */
using System;
using System.Xml.Serialization;

namespace edu.pelsalia.stc {

    /// <summary>
    /// Holds exactly one coordinate of any kind in Item. Redshift and VelScalar are both
    /// velScalarType, so the object alone cannot tell the serializer which name to use. When
    /// building one in code, set Item and ItemElementName together. If the enum names an element
    /// whose type differs from Item's, serialization throws. Between Redshift and VelScalar the
    /// enum alone decides the name written.
    /// </summary>
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:nvo-coords")]
    public class coordsType {
        
        [System.Xml.Serialization.XmlElementAttribute("CoordFile", typeof(string), DataType="anyURI")]
        [System.Xml.Serialization.XmlElementAttribute("Redshift", typeof(velScalarType))]
        [System.Xml.Serialization.XmlChoiceIdentifierAttribute("ItemElementName")]
        [System.Xml.Serialization.XmlElementAttribute("Spectrum", typeof(coordSpectralType))]
        [System.Xml.Serialization.XmlElementAttribute("Pos3Vector", typeof(pos3VectorType))]
        [System.Xml.Serialization.XmlElementAttribute("VelScalar", typeof(velScalarType))]
        [System.Xml.Serialization.XmlElementAttribute("Pos2Vector", typeof(pos2VectorType))]
        [System.Xml.Serialization.XmlElementAttribute("Vel3Vector", typeof(vel3VectorType))]
        [System.Xml.Serialization.XmlElementAttribute("Vel2Vector", typeof(vel2VectorType))]
        [System.Xml.Serialization.XmlElementAttribute("Time", typeof(coordTimeType))]
        [System.Xml.Serialization.XmlElementAttribute("PosScalar", typeof(posScalarType))]
        public object Item;
        
        /// <summary>
        /// XmlIgnore keeps this out of the XML itself. On read the serializer sets it from the
        /// element name it met. On write it reads it to choose the name for Item. Until assigned it
        /// holds the enum's first member.
        /// </summary>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public ItemChoiceType5 ItemElementName;
        
        /// <summary>
        /// Written as an xs:ID attribute. Its value must be an XML name unique within the document,
        /// so that IDREF attributes such as coord_system_id elsewhere can name this element.
        /// </summary>
        [System.Xml.Serialization.XmlAttributeAttribute(DataType="ID")]
        public string ID;
        
        /// <summary>
        /// Written as an xs:IDREF attribute naming the ID of another element in the same document.
        /// The serializer keeps it as plain text and does not look the target up, so following the
        /// link is left to the code that reads the object.
        /// </summary>
        [System.Xml.Serialization.XmlAttributeAttribute(DataType="IDREF")]
        public string coord_system_id;

        /// <summary>
        /// A null Item makes this throw NullReferenceException, because nothing checks it before
        /// the call.
        /// </summary>
        public override String ToString()
        {
            // Item is expected to be set here. The text is simply the chosen item's own ToString,
            // and the other fields are left out of it.
            // The item's type picks the rendering. For example, a circle's center goes through
            // this path into the circle text.
            return Item.ToString();
        }
    }

    /// <summary>
    /// One time coordinate. CoordValue is the moment itself, and the four coordTimeValueType fields
    /// carry its error, resolution, size and pixel size. Any of these left null is simply not
    /// written.
    /// </summary>
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:nvo-coords")]
    public class coordTimeType {
        
        public string Name;
        
        public astronTimeType CoordValue;
        
        public coordTimeValueType CoordError;
        
        public coordTimeValueType CoordResolution;
        
        public coordTimeValueType CoordSize;
        
        public coordTimeValueType CoordPixsize;
    }

    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:nvo-coords")]
    public class astronTimeType {
        
        /// <summary>
        /// ISOTime and ISORefTime both map to DateTime, and JDTime, JDRefTime, MJDTime and
        /// MJDRefTime all map to decimal. ItemElementName is therefore the only record of which one
        /// Item holds. For example, Item = 51544.5m with ItemElementName set to the MJDTime member
        /// is written as an MJDTime element. The same number with the JDTime member becomes a
        /// JDTime element instead.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute("ISORefTime", typeof(System.DateTime))]
        [System.Xml.Serialization.XmlChoiceIdentifierAttribute("ItemElementName")]
        [System.Xml.Serialization.XmlElementAttribute("MJDRefTime", typeof(decimal))]
        [System.Xml.Serialization.XmlElementAttribute("MJDTime", typeof(decimal))]
        [System.Xml.Serialization.XmlElementAttribute("RelativeTime", typeof(astronTimeTypeRelativeTime))]
        [System.Xml.Serialization.XmlElementAttribute("Reference", typeof(astronTimeTypeReference))]
        [System.Xml.Serialization.XmlElementAttribute("ISOTime", typeof(System.DateTime))]
        [System.Xml.Serialization.XmlElementAttribute("JDTime", typeof(decimal))]
        [System.Xml.Serialization.XmlElementAttribute("JDRefTime", typeof(decimal))]
        public object Item;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public ItemChoiceType ItemElementName;
        
        public timeScaleType TimeScale;
    }

    /// <summary>
    /// Written as an element whose text content is Value and whose unit attribute is the unit
    /// field, so Value 30 with unit s gives an element holding 30.
    /// </summary>
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:nvo-coords")]
    public class astronTimeTypeRelativeTime {
        
        [System.Xml.Serialization.XmlTextAttribute()]
        public double Value;
        
        /// <summary>
        /// DefaultValue and the initializer must agree. A unit equal to the default s is left off
        /// on write, and an absent attribute leaves the initializer's s in place on read. If the
        /// two ever differ, a round trip changes the value.
        /// </summary>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.DefaultValueAttribute(astronTimeTypeRelativeTimeUnit.s)]
        public astronTimeTypeRelativeTimeUnit unit = astronTimeTypeRelativeTimeUnit.s;
    }

    /// <summary>
    /// CoordSystem is written as repeated CoordSystem elements directly inside this one, with no
    /// wrapper element, because XmlElement sits on the array. Coords and CoordArea appear at most
    /// once each, and are omitted when null.
    /// </summary>
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:nvo-stc")]
    public class STCmetadataObservationLocation {
        
        [System.Xml.Serialization.XmlElementAttribute("CoordSystem")]
        public coordSystemType[] CoordSystem;
        
        public coordsType Coords;
        
        public coordAreaType CoordArea;
        
        [System.Xml.Serialization.XmlAttributeAttribute(DataType="ID")]
        public string ID;
    }

    /// <summary>
    /// The XmlInclude lets a field typed coordAreaType hold an STCmetadataSearchLocationCoordArea,
    /// which is then written with xsi:type naming it.
    /// </summary>
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(STCmetadataSearchLocationCoordArea))]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:nvo-stc")]
    public class coordAreaType {
        
        /// <summary>
        /// Each interval array becomes zero or more sibling elements of that name. A null or empty
        /// array writes none.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute("TimeInterval")]
        public coordAreaTypeTimeInterval[] TimeInterval;
        
        /// <summary>
        /// Mixed list of area shapes kept in document order. The four allowed types differ, so each
        /// entry's CLR type alone picks its element name. A coordAreaTypeCoordInterval is written
        /// as CoordInterval and a string as RegionFile. Any regionType subclass becomes Region with
        /// xsi:type, and a circleOrSphereType becomes CircleOrSphere. An entry of any other type is
        /// rejected when serializing.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute("CoordInterval", typeof(coordAreaTypeCoordInterval))]
        [System.Xml.Serialization.XmlElementAttribute("RegionFile", typeof(string), DataType="anyURI")]
        [System.Xml.Serialization.XmlElementAttribute("Region", typeof(regionType))]
        [System.Xml.Serialization.XmlElementAttribute("CircleOrSphere", typeof(circleOrSphereType))]
        public object[] Items;
        
        [System.Xml.Serialization.XmlElementAttribute("VelocityInterval")]
        public coordAreaTypeVelocityInterval[] VelocityInterval;
        
        [System.Xml.Serialization.XmlElementAttribute("SpectralInterval")]
        public coordAreaTypeSpectralInterval[] SpectralInterval;
        
        [System.Xml.Serialization.XmlElementAttribute("RedshiftInterval")]
        public coordAreaTypeRedshiftInterval[] RedshiftInterval;
        
        [System.Xml.Serialization.XmlAttributeAttribute(DataType="ID")]
        public string ID;
        
        [System.Xml.Serialization.XmlAttributeAttribute(DataType="IDREF")]
        public string coord_system_id;
    }

    /// <summary>
    /// StartTime and StopTime may each be null and are then omitted. start_include and stop_include
    /// say whether each endpoint belongs to the interval. Both default to true, so only a false
    /// value appears as an attribute.
    /// </summary>
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(coordAreaTypeTimeInterval))]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:nvo-stc")]
    public class timeIntervalType {
        
        public astronTimeType StartTime;
        
        public astronTimeType StopTime;
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.DefaultValueAttribute(true)]
        public bool start_include = true;
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.DefaultValueAttribute(true)]
        public bool stop_include = true;
        
        /// <summary>
        /// The default is given as the string "1" converted to float, so it compares equal to 1F. A
        /// fill_factor of exactly 1 is not written, and a missing attribute reads back as 1.
        /// </summary>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.DefaultValueAttribute(typeof(float), "1")]
        public float fill_factor = 1F;
    }

    /// <summary>
    /// An empty subclass that only gives TimeInterval elements their own XML type name in
    /// urn:nvo-stc. The XmlInclude on timeIntervalType lets a base-typed field carry it.
    /// </summary>
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:nvo-stc")]
    public class coordAreaTypeTimeInterval : timeIntervalType {
    }

    /// <summary>
    /// A center and radius, with radius_unit written only when it differs from deg and read back as
    /// deg when absent.
    /// </summary>
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:nvo-stc")]
    public class circleOrSphereType {
        
        public double Radius;
        
        public coordsType Center;
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.DefaultValueAttribute(posUnitType.deg)]
        public posUnitType radius_unit = posUnitType.deg;
    }

    /// <summary>
    /// Item holds a single limit: a scalar, 2-vector or 3-vector, either low or high. The Lo and Hi
    /// forms of each shape share a type, for example LoLimit2Vec and HiLimit2Vec are both
    /// coord2ValueType. ItemElementName is what decides whether the value is written as the low or
    /// the high limit.
    /// </summary>
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:nvo-stc")]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(velIntervalType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(coordAreaTypeVelocityInterval))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(coordAreaTypeCoordInterval))]
    public class coordIntervalType {
        
        [System.Xml.Serialization.XmlElementAttribute("HiLimit2Vec", typeof(coord2ValueType))]
        [System.Xml.Serialization.XmlElementAttribute("LoLimitScalar", typeof(coordValueType))]
        [System.Xml.Serialization.XmlElementAttribute("LoLimit3Vec", typeof(coord3ValueType))]
        [System.Xml.Serialization.XmlElementAttribute("HiLimit3Vec", typeof(coord3ValueType))]
        [System.Xml.Serialization.XmlChoiceIdentifierAttribute("ItemElementName")]
        [System.Xml.Serialization.XmlElementAttribute("HiLimitScalar", typeof(coordValueType))]
        [System.Xml.Serialization.XmlElementAttribute("LoLimit2Vec", typeof(coord2ValueType))]
        public object Item;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public ItemChoiceType7 ItemElementName;
        
        /// <summary>
        /// lo_include and hi_include default to true and are only written when false. fill_factor
        /// follows the same default rule with 1.
        /// </summary>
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

    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:nvo-stc")]
    public class coordAreaTypeCoordInterval : coordIntervalType {
    }

    /// <summary>
    /// Value is a double, while Value60 and Reference are both strings. When Item is a string,
    /// ItemElementName is the only thing that says which of those two it is. pos_unit is written
    /// only when it is not deg.
    /// </summary>
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:nvo-coords")]
    public class coordValueType {
        
        [System.Xml.Serialization.XmlChoiceIdentifierAttribute("ItemElementName")]
        [System.Xml.Serialization.XmlElementAttribute("Reference", typeof(string), DataType="IDREF")]
        [System.Xml.Serialization.XmlElementAttribute("Value60", typeof(string))]
        [System.Xml.Serialization.XmlElementAttribute("Value", typeof(double))]
        public object Item;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public ItemChoiceType1 ItemElementName;
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.DefaultValueAttribute(posUnitType.deg)]
        public posUnitType pos_unit = posUnitType.deg;
    }

    /// <summary>
    /// Value60 and Reference are both strings, so ItemElementName tells them apart. A double[] Item
    /// can only be Value.
    /// </summary>
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:nvo-coords")]
    public class coord2ValueType {
        
        [System.Xml.Serialization.XmlElementAttribute("Value60", typeof(string))]
        [System.Xml.Serialization.XmlElementAttribute("Reference", typeof(string), DataType="IDREFS")]
        [System.Xml.Serialization.XmlChoiceIdentifierAttribute("ItemElementName")]
        [System.Xml.Serialization.XmlElementAttribute("Value", typeof(double[]))]
        public object Item;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public ItemChoiceType2 ItemElementName;

        /// <summary>
        /// Renders only the Value array. Item must be a double[] with at least two numbers. A
        /// Value60 or Reference string makes the cast throw InvalidCastException, and a shorter
        /// array throws IndexOutOfRangeException. Numbers past the second are dropped, the J2000
        /// prefix is fixed, and neither unit attribute appears in the text.
        /// </summary>
        public override String ToString()
        {
            String retval = "J2000";
            double[] arr = (double[]) Item;
            // For example, Item {10.5, -3.25} gives "J2000 10.5 -3.25". The numbers are written
            // with a decimal point whatever the current culture.
            retval += " " + arr[0].ToString(System.Globalization.CultureInfo.InvariantCulture);
            retval += " " + arr[1].ToString(System.Globalization.CultureInfo.InvariantCulture);
            return retval;
        }
        
        /// <summary>
        /// Both units default to deg and are written only when they differ from it.
        /// </summary>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.DefaultValueAttribute(posUnitType.deg)]
        public posUnitType pos1_unit = posUnitType.deg;
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.DefaultValueAttribute(posUnitType.deg)]
        public posUnitType pos2_unit = posUnitType.deg;
    }

    /// <summary>
    /// Value (double[]) and Reference (string) differ in type, so no choice enum is needed. The
    /// serializer picks the element name from Item's runtime type.
    /// </summary>
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:nvo-coords")]
    public class coord3ValueType {
        
        [System.Xml.Serialization.XmlElementAttribute("Value", typeof(double[]))]
        [System.Xml.Serialization.XmlElementAttribute("Reference", typeof(string), DataType="IDREFS")]
        public object Item;
        
        /// <summary>
        /// The three unit attributes have no default. Each is written only when its matching
        /// Specified flag is true, and the serializer sets that flag when it reads the attribute.
        /// Assigning a unit without setting its flag drops it on write.
        /// </summary>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public posUnitType pos1_unit;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool pos1_unitSpecified;
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public posUnitType pos2_unit;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool pos2_unitSpecified;
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public posUnitType pos3_unit;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool pos3_unitSpecified;

        /// <summary>
        /// Needs Item to be a double[] of at least three numbers. A Reference string throws
        /// InvalidCastException and a shorter array throws IndexOutOfRangeException. The prefix is
        /// CARTESIAN whatever the unit fields hold, and any fourth or later number is dropped.
        /// </summary>
        public override String ToString()
        {
            String retval = "CARTESIAN";
            double[] arr = (double[]) Item;
            // For example, Item {1, 0, 0.5} gives "CARTESIAN 1 0 0.5", with a decimal point
            // whatever the current culture.
            retval += " " + arr[0].ToString(System.Globalization.CultureInfo.InvariantCulture);
            retval += " " + arr[1].ToString(System.Globalization.CultureInfo.InvariantCulture);
            retval += " " + arr[2].ToString(System.Globalization.CultureInfo.InvariantCulture);
            return retval;
        }
    }

    /// <summary>
    /// A coordIntervalType that adds vel_time_unit, so Item, its choice enum and the include flags
    /// behave as in the base class. The unit is written only when it is not s.
    /// </summary>
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(coordAreaTypeVelocityInterval))]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:nvo-stc")]
    public class velIntervalType : coordIntervalType {
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.DefaultValueAttribute(velTimeUnitType.s)]
        public velTimeUnitType vel_time_unit = velTimeUnitType.s;
    }

    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:nvo-stc")]
    public class coordAreaTypeVelocityInterval : velIntervalType {
    }

    /// <summary>
    /// Abstract base of every region. A field typed regionType can only be serialized when its
    /// object is one of the XmlInclude'd classes, and xsi:type names which one. note is an optional
    /// free-text attribute, omitted when null.
    /// </summary>
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(intersectionType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(convexHullType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(convexType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(ellipseType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(negationType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(unionType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(shapeType))]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:nvo-region")]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(sectorType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(polygonType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(circleType))]
    public abstract class regionType {

        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string note;

        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.DefaultValueAttribute(1)]
        public double fill_factor = 1D;
    }

    /// <summary>
    /// XmlRoot lets a negation also be serialized as a top-level Negation element. It wraps exactly
    /// one Region, which may itself be any region, including another composite such as a union.
    /// </summary>
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:nvo-region")]
    [System.Xml.Serialization.XmlRootAttribute("Negation", Namespace="urn:nvo-region", IsNullable=false)]
    public class negationType : regionType {
        
        public regionType Region;
    }

    /// <summary>
    /// Region is written as repeated Region elements directly inside, each carrying xsi:type for
    /// its concrete class. Unlike shapeType, this class has no coord_system_id.
    /// </summary>
    [System.Xml.Serialization.XmlRootAttribute("Intersection", Namespace="urn:nvo-region", IsNullable=false)]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:nvo-region")]
    public class intersectionType : regionType {
        
        [System.Xml.Serialization.XmlElementAttribute("Region")]
        public regionType[] Region;
    }

    /// <summary>
    /// Same layout as intersectionType: a flat list of Region children, each written with xsi:type.
    /// </summary>
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:nvo-region")]
    [System.Xml.Serialization.XmlRootAttribute("Union", Namespace="urn:nvo-region", IsNullable=false)]
    public class unionType : regionType {
        
        [System.Xml.Serialization.XmlElementAttribute("Region")]
        public regionType[] Region;
    }

    /// <summary>
    /// Abstract base for the concrete shapes. It adds coord_system_id, an IDREF kept as plain text,
    /// which the composite regions lack.
    /// </summary>
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(polygonType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(sectorType))]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:nvo-region")]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(convexType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(convexHullType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(circleType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(ellipseType))]
    public abstract class shapeType : regionType {
        
        [System.Xml.Serialization.XmlAttributeAttribute(DataType="IDREF")]
        public string coord_system_id;
    }

    /// <summary>
    /// Point is written as repeated Point elements, one coordsType each, in array order.
    /// </summary>
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:nvo-region")]
    [System.Xml.Serialization.XmlRootAttribute("ConvexHull", Namespace="urn:nvo-region", IsNullable=false)]
    public class convexHullType : shapeType {
        
        [System.Xml.Serialization.XmlElementAttribute("Point")]
        public coordsType[] Point;
    }

    /// <summary>
    /// Constraint is written as repeated Constraint elements in array order.
    /// </summary>
    [System.Xml.Serialization.XmlRootAttribute("Convex", Namespace="urn:nvo-region", IsNullable=false)]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:nvo-region")]
    public class convexType : shapeType {
        
        [System.Xml.Serialization.XmlElementAttribute("Constraint")]
        public constraintType[] Constraint;
    }

    /// <summary>
    /// A Vector coordinate and an Offset number. Offset is a double with no default, so it is
    /// written even when zero.
    /// </summary>
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:nvo-region")]
    public class constraintType {
        
        public coordsType Vector;
        
        public double Offset;
    }

    /// <summary>
    /// A Position plus two angles. Both angles are always written, and pos_angle_unit is omitted
    /// when it is deg. This unit is a posUnitType, whereas ellipseType's angle unit is an
    /// angleUnitType.
    /// </summary>
    [System.Xml.Serialization.XmlRootAttribute("Sector", Namespace="urn:nvo-region", IsNullable=false)]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:nvo-region")]
    public class sectorType : shapeType {
        
        public coordsType Position;
        
        public double PosAngle1;
        
        public double PosAngle2;
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.DefaultValueAttribute(posUnitType.deg)]
        public posUnitType pos_angle_unit = posUnitType.deg;
    }

    /// <summary>
    /// Vertex is written as repeated Vertex elements in array order, so the array order is the
    /// vertex order in the XML.
    /// </summary>
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:nvo-region")]
    [System.Xml.Serialization.XmlRootAttribute("Polygon", Namespace="urn:nvo-region", IsNullable=false)]
    public class polygonType : shapeType {
        
        [System.Xml.Serialization.XmlElementAttribute("Vertex")]
        public vertexType[] Vertex;
    }

    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:nvo-region")]
    public class vertexType {
        
        public coordsType Position;
        
        /// <summary>
        /// IsNullable makes a null SmallCircle be written as an element with xsi:nil="true" rather
        /// than left out. A nil element reads back as null.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public smallCircleType SmallCircle;
    }

    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:nvo-region")]
    public class smallCircleType {
        
        public coordsType Pole;
    }

    /// <summary>
    /// The XmlInclude of ellipseType lets a circleType field hold an ellipse, written with
    /// xsi:type.
    /// </summary>
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:nvo-region")]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(ellipseType))]
    [System.Xml.Serialization.XmlRootAttribute("Circle", Namespace="urn:nvo-region", IsNullable=false)]
    public class circleType : shapeType {
        
        public coordsType Center;
        
        public double Radius;

        /// <summary>
        /// Builds REGION('CIRCLE, the center text, the radius, then a closing quote and
        /// parenthesis. For example, if Center's item renders as J2000 10.5 -3.25 and Radius is
        /// 0.5, the result is REGION('CIRCLE J2000 10.5 -3.25 0.5'). A null Center throws
        /// NullReferenceException.
        /// </summary>
        public override String ToString()
        {
            String retval = "REGION('CIRCLE";
            retval += " "+Center.ToString();
            // The radius is written as a bare number with a decimal point whatever the current
            // culture. radius_unit does not appear in the text.
            retval += " "+Radius.ToString(System.Globalization.CultureInfo.InvariantCulture);
            retval += "')";
            return retval;
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.DefaultValueAttribute(posUnitType.deg)]
        public posUnitType radius_unit = posUnitType.deg;
    }

    /// <summary>
    /// Inherits Center, Radius and radius_unit from circleType and adds MinorRadius and PosAngle.
    /// pos_angle_unit is an angleUnitType written only when not deg.
    /// </summary>
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:nvo-region")]
    [System.Xml.Serialization.XmlRootAttribute("Ellipse", Namespace="urn:nvo-region", IsNullable=false)]
    public class ellipseType : circleType {
        
        public double MinorRadius;
        
        public double PosAngle;
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.DefaultValueAttribute(angleUnitType.deg)]
        public angleUnitType pos_angle_unit = angleUnitType.deg;
    }

    /// <summary>
    /// Unlike coordIntervalType, both limits are separate fields here, so an interval can carry a
    /// low and a high limit together. Either is omitted when null.
    /// </summary>
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:nvo-stc")]
    public class coordAreaTypeSpectralInterval {
        
        public coordSpectralValueType LoLimit;
        
        public coordSpectralValueType HiLimit;
        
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

    /// <summary>
    /// Value is a double and Reference a string, so Item's type alone picks the element name.
    /// spectral_unit is omitted when Hz and reads back as Hz when absent.
    /// </summary>
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:nvo-coords")]
    public class coordSpectralValueType {
        
        [System.Xml.Serialization.XmlElementAttribute("Value", typeof(double))]
        [System.Xml.Serialization.XmlElementAttribute("Reference", typeof(string), DataType="IDREF")]
        public object Item;
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.DefaultValueAttribute(spectralUnitType.Hz)]
        public spectralUnitType spectral_unit = spectralUnitType.Hz;
    }

    /// <summary>
    /// Two coordValueType limits, each omitted when null. Include flags default to true,
    /// vel_time_unit to s and fill_factor to 1, and each is written only when it differs from that
    /// default.
    /// </summary>
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:nvo-stc")]
    public class coordAreaTypeRedshiftInterval {
        
        public coordValueType LoLimit;
        
        public coordValueType HiLimit;
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.DefaultValueAttribute(true)]
        public bool lo_include = true;
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.DefaultValueAttribute(true)]
        public bool hi_include = true;
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.DefaultValueAttribute(velTimeUnitType.s)]
        public velTimeUnitType vel_time_unit = velTimeUnitType.s;
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.DefaultValueAttribute(typeof(float), "1")]
        public float fill_factor = 1F;
    }

    /// <summary>
    /// An empty subclass that gives the search location's CoordArea its own XML type name. The base
    /// class's XmlInclude makes it acceptable where a coordAreaType is expected.
    /// </summary>
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:nvo-stc")]
    public class STCmetadataSearchLocationCoordArea : coordAreaType {
    }

    /// <summary>
    /// Coordinate systems plus one Coords element, with no area.
    /// </summary>
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:nvo-stc")]
    public class STCmetadataObservatoryLocation {
        
        [System.Xml.Serialization.XmlElementAttribute("CoordSystem")]
        public coordSystemType[] CoordSystem;
        
        public coordsType Coords;
        
        [System.Xml.Serialization.XmlAttributeAttribute(DataType="ID")]
        public string ID;
    }

    /// <summary>
    /// Unlike the observation location, Coords and CoordArea are arrays here. Each is written as
    /// repeated sibling elements with no wrapper.
    /// </summary>
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:nvo-stc")]
    public class STCmetadataCatalogEntryLocation {
        
        [System.Xml.Serialization.XmlElementAttribute("CoordSystem")]
        public coordSystemType[] CoordSystem;
        
        [System.Xml.Serialization.XmlElementAttribute("Coords")]
        public coordsType[] Coords;
        
        [System.Xml.Serialization.XmlElementAttribute("CoordArea")]
        public coordAreaType[] CoordArea;
        
        [System.Xml.Serialization.XmlAttributeAttribute(DataType="ID")]
        public string ID;
    }

    /// <summary>
    /// CoordArea is typed as the search-location subclass, and CoordSpec is one coordsType. Either
    /// is omitted when null.
    /// </summary>
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:nvo-stc")]
    public class STCmetadataSearchLocation {
        
        [System.Xml.Serialization.XmlElementAttribute("CoordSystem")]
        public coordSystemType[] CoordSystem;
        
        public STCmetadataSearchLocationCoordArea CoordArea;
        
        public coordsType CoordSpec;
        
        [System.Xml.Serialization.XmlAttributeAttribute(DataType="ID")]
        public string ID;
    }

    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:nvo-stc")]
    public class coordFlavorType {
        
        /// <summary>
        /// Kept as a string but typed xs:integer. The default check compares text, so only exactly
        /// "2" is left off on write, and an absent attribute reads back as "2".
        /// </summary>
        [System.Xml.Serialization.XmlAttributeAttribute(DataType="integer")]
        [System.ComponentModel.DefaultValueAttribute("2")]
        public string coord_naxes = "2";
        
        /// <summary>
        /// coord_type defaults to SPHERICAL, and coord_vel and coord_doppler to false. Each is
        /// written only when it differs from its default.
        /// </summary>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.DefaultValueAttribute(coordFlavorTypeCoord_type.SPHERICAL)]
        public coordFlavorTypeCoord_type coord_type = coordFlavorTypeCoord_type.SPHERICAL;
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.DefaultValueAttribute(false)]
        public bool coord_vel = false;
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.DefaultValueAttribute(false)]
        public bool coord_doppler = false;
    }

    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:nvo-stc")]
    public class dopplerType {
        
        public dopplerDefinitionType DopplerDefinition;
        
        public dopplerReferenceType DopplerReference;
        
        /// <summary>
        /// XmlText collects the element's character data into this array, one piece per run of text
        /// between child elements.
        /// </summary>
        [System.Xml.Serialization.XmlTextAttribute()]
        public string[] Text;
        
        /// <summary>
        /// Written only when it is not "VELOCITY", and an absent attribute reads back as
        /// "VELOCITY".
        /// </summary>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.DefaultValueAttribute("VELOCITY")]
        public string value_type = "VELOCITY";
    }

    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:nvo-stc")]
    public class coordFrameType {
        
        public string CoordEquinox;

        /// <summary>
        /// Xaxis and Pole_Zaxis are both coordsType, so ItemElementName is needed to say which of
        /// the two a coordsType Item is. RefSystem and StandardPole have their own types.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute("Xaxis", typeof(coordsType))]
        [System.Xml.Serialization.XmlElementAttribute("RefSystem", typeof(coordFrameTypeRefSystem))]
        [System.Xml.Serialization.XmlElementAttribute("Pole_Zaxis", typeof(coordsType))]
        [System.Xml.Serialization.XmlChoiceIdentifierAttribute("ItemElementName")]
        [System.Xml.Serialization.XmlElementAttribute("StandardPole", typeof(coordFrameTypeStandardPole))]
        public object Item;

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public ItemChoiceType6 ItemElementName;
    }

    /// <summary>
    /// Pairs a coordinate frame with a reference position. Either is omitted when null.
    /// </summary>
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:nvo-stc")]
    public class spaceFrameType {
        
        public coordFrameType CoordFrame;
        
        public refPosType CoordRefPosition;
    }

    /// <summary>
    /// The spectral counterpart of coordTimeType. CoordValue is the value and the other four
    /// coordSpectralValueType fields give error, resolution, size and pixel size, each omitted when
    /// null.
    /// </summary>
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:nvo-coords")]
    public class coordSpectralType {
        
        public string Name;
        
        public coordSpectralValueType CoordValue;
        
        public coordSpectralValueType CoordError;
        
        public coordSpectralValueType CoordResolution;
        
        public coordSpectralValueType CoordSize;
        
        public coordSpectralValueType CoordPixsize;
    }

    /// <summary>
    /// Abstract base for velocity coordinates. A velCoordType field can only hold one of the three
    /// included subclasses, written with xsi:type. vel_time_unit is omitted when s.
    /// </summary>
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(vel3VectorType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(vel2VectorType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(velScalarType))]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:nvo-coords")]
    public abstract class velCoordType {
        
        public string Name;
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.DefaultValueAttribute(velTimeUnitType.s)]
        public velTimeUnitType vel_time_unit = velTimeUnitType.s;
    }

    /// <summary>
    /// A three-part velocity value with four coord3SizeType descriptors, each omitted when null.
    /// pos_ang_unit is written only when it is not deg.
    /// </summary>
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:nvo-coords")]
    public class vel3VectorType : velCoordType {
        
        public coord3ValueType CoordValue;
        
        public coord3SizeType CoordError;
        
        public coord3SizeType CoordResolution;
        
        public coord3SizeType CoordSize;
        
        public coord3SizeType CoordPixsize;
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.DefaultValueAttribute(angleUnitType.deg)]
        public angleUnitType pos_ang_unit = angleUnitType.deg;
    }

    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:nvo-coords")]
    public class coord3SizeType {
        
        /// <summary>
        /// Reference and PosAngleRef are both strings, while Value, Matrix and PosAngle are all
        /// doubles. ItemElementName is therefore the only record of which element Item came from,
        /// for example whether a double is a Value or a PosAngle.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute("Reference", typeof(string), DataType="IDREFS")]
        [System.Xml.Serialization.XmlChoiceIdentifierAttribute("ItemElementName")]
        [System.Xml.Serialization.XmlElementAttribute("Value", typeof(double))]
        [System.Xml.Serialization.XmlElementAttribute("PosAngleRef", typeof(string), DataType="IDREFS")]
        [System.Xml.Serialization.XmlElementAttribute("Matrix", typeof(double))]
        [System.Xml.Serialization.XmlElementAttribute("PosAngle", typeof(double))]
        public object Item;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public ItemChoiceType4 ItemElementName;
        
        /// <summary>
        /// Each unit attribute is written only when its Specified flag is true, and the flag is set
        /// on read when the attribute is present.
        /// </summary>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public posUnitType pos1_unit;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool pos1_unitSpecified;
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public posUnitType pos2_unit;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool pos2_unitSpecified;
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public posUnitType pos3_unit;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool pos3_unitSpecified;
    }

    /// <summary>
    /// The two-part counterpart of vel3VectorType. CoordValue is a coord2ValueType, so calling its
    /// ToString needs a Value array, as in coord2ValueType.
    /// </summary>
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:nvo-coords")]
    public class vel2VectorType : velCoordType {
        
        public coord2ValueType CoordValue;
        
        public coord2SizeType CoordError;
        
        public coord2SizeType CoordResolution;
        
        public coord2SizeType CoordSize;
        
        public coord2SizeType CoordPixsize;
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.DefaultValueAttribute(angleUnitType.deg)]
        public angleUnitType pos_ang_unit = angleUnitType.deg;
    }
}
