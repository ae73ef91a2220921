namespace net.taltaza.region
{
    using System.Xml.Serialization;
    
    
    /// <remarks/>
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.taltaza.net/xml/STC/STCcoords/v1.10")]
    public class astroCoordsType {
        
        /// <remarks/>
        public timeCoordinateType Time;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("Position1D", typeof(astroCoordsTypePositionPosition1D))]
        [System.Xml.Serialization.XmlElementAttribute("Position2D", typeof(astroCoordsTypePositionPosition2D))]
        [System.Xml.Serialization.XmlElementAttribute("Position3D", typeof(astroCoordsTypePositionPosition3D))]
        public coordinateType Item;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("Velocity1D", typeof(astroCoordsTypeVelocityVelocity1D))]
        [System.Xml.Serialization.XmlElementAttribute("Velocity2D", typeof(astroCoordsTypeVelocityVelocity2D))]
        [System.Xml.Serialization.XmlElementAttribute("Velocity3D", typeof(astroCoordsTypeVelocityVelocity3D))]
        public coordinateType Item1;
        
        /// <remarks/>
        public astroCoordsTypeSpectral Spectral;
        
        /// <remarks/>
        public astroCoordsTypeRedshift Redshift;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("PixelCoordinate", typeof(astroCoordsTypeCoordinatePixelCoordinate))]
        [System.Xml.Serialization.XmlElementAttribute("ScalarCoordinate", typeof(astroCoordsTypeCoordinateScalarCoordinate))]
        [System.Xml.Serialization.XmlElementAttribute("StringCoordinate", typeof(astroCoordsTypeCoordinateStringCoordinate))]
        public coordinateType Item2;
        
        /// <remarks/>
        public astroCoordsFileType CoordFile;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute(DataType="IDREF")]
        public string coord_system_id;
    }

    /// <remarks/>
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.taltaza.net/xml/STC/STCcoords/v1.10")]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(astroCoordsTypeCoordinateStringCoordinate))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(vector2CoordinateType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(astroCoordsTypeVelocityVelocity2D))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(astroCoordsTypePositionPosition2D))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(vector3CoordinateType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(astroCoordsTypeVelocityVelocity3D))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(astroCoordsTypePositionPosition3D))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(timeCoordinateType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(scalarCoordinateType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(astroCoordsTypeCoordinateScalarCoordinate))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(astroCoordsTypeRedshift))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(astroCoordsTypeSpectral))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(astroCoordsTypeCoordinatePixelCoordinate))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(astroCoordsTypePositionPosition1D))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(astroCoordsTypeVelocityVelocity1D))]
    public abstract class coordinateType {
        
        /// <remarks/>
        public string Name;
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.taltaza.net/xml/STC/STCcoords/v1.10")]
    public class timeCoordinateType : coordinateType {
        
        /// <remarks/>
        public astronTimeType TimeInstant;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("Error", typeof(double))]
        [System.Xml.Serialization.XmlElementAttribute("ErrorRef", typeof(string), DataType="IDREF")]
        public object Item;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("Resolution", typeof(double))]
        [System.Xml.Serialization.XmlElementAttribute("ResolutionRef", typeof(string), DataType="IDREF")]
        public object Item1;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("Size", typeof(double))]
        [System.Xml.Serialization.XmlElementAttribute("SizeRef", typeof(string), DataType="IDREF")]
        public object Item2;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("PixSize", typeof(double))]
        [System.Xml.Serialization.XmlElementAttribute("PixSizeRef", typeof(string), DataType="IDREF")]
        public object Item3;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.DefaultValueAttribute(timeUnitType.s)]
        public timeUnitType unit = timeUnitType.s;
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.taltaza.net/xml/STC/STCcoords/v1.10")]
    public class astronTimeType {
        
        /// <remarks/>
        public timeScaleType Timescale;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("TimeOffset", typeof(astronTimeTypeRelativeTimeTimeOffset))]
        [System.Xml.Serialization.XmlElementAttribute("TimeOffsetRef", typeof(astronTimeTypeRelativeTimeTimeOffsetRef))]
        public object Item;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("ISOTime", typeof(System.DateTime))]
        [System.Xml.Serialization.XmlElementAttribute("ISOTimeRef", typeof(string), DataType="IDREF")]
        [System.Xml.Serialization.XmlElementAttribute("JDTime", typeof(decimal))]
        [System.Xml.Serialization.XmlElementAttribute("JDTimeRef", typeof(string), DataType="IDREF")]
        [System.Xml.Serialization.XmlElementAttribute("MJDTime", typeof(decimal))]
        [System.Xml.Serialization.XmlElementAttribute("MJDTimeRef", typeof(string), DataType="IDREF")]
        [System.Xml.Serialization.XmlElementAttribute("TimeOrigin", typeof(astronTimeTypeAbsoluteTimeTimeOrigin))]
        [System.Xml.Serialization.XmlChoiceIdentifierAttribute("Item1ElementName")]
        public object Item1;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public Item1ChoiceType Item1ElementName;
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.taltaza.net/xml/STC/STCcoords/v1.10")]
    [System.Xml.Serialization.XmlRootAttribute("TimeOffset", Namespace="http://www.taltaza.net/xml/STC/STCcoords/v1.10", IsNullable=false)]
    public class astronTimeTypeRelativeTimeTimeOffset {
        
        /// <remarks/>
        [System.Xml.Serialization.XmlTextAttribute()]
        public decimal Value;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.DefaultValueAttribute(timeUnitType.s)]
        public timeUnitType unit = timeUnitType.s;
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.taltaza.net/xml/STC/STCcoords/v1.10")]
    [System.Xml.Serialization.XmlRootAttribute("TimeOffsetRef", Namespace="http://www.taltaza.net/xml/STC/STCcoords/v1.10", IsNullable=false)]
    public class astronTimeTypeRelativeTimeTimeOffsetRef {
        
        /// <remarks/>
        [System.Xml.Serialization.XmlTextAttribute(DataType="IDREF")]
        public string Value;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.DefaultValueAttribute(timeUnitType.s)]
        public timeUnitType unit = timeUnitType.s;
    }

    /// <remarks/>
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.taltaza.net/xml/STC/STCcoords/v1.10")]
    [System.Xml.Serialization.XmlRootAttribute("PixelCoordinate", Namespace="http://www.taltaza.net/xml/STC/STCcoords/v1.10", IsNullable=false)]
    public class astroCoordsTypeCoordinatePixelCoordinate : coordinateType {
        
        /// <remarks/>
        public double Value;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool ValueSpecified;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string unit;
    }

    /// <remarks/>
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.taltaza.net/xml/STC/STCcoords/v1.10")]
    [System.Xml.Serialization.XmlRootAttribute("StringCoordinate", Namespace="http://www.taltaza.net/xml/STC/STCcoords/v1.10", IsNullable=false)]
    public class astroCoordsTypeCoordinateStringCoordinate : coordinateType {
        
        /// <remarks/>
        public string Value;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string unit;
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.taltaza.net/xml/STC/STCcoords/v1.10")]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(astroCoordsTypeVelocityVelocity2D))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(astroCoordsTypePositionPosition2D))]
    public class vector2CoordinateType : coordinateType {
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("Value2", typeof(string))]
        [System.Xml.Serialization.XmlElementAttribute("Value2Ref", typeof(string), DataType="IDREF")]
        [System.Xml.Serialization.XmlChoiceIdentifierAttribute("ItemElementName")]
        public string Item;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public ItemChoiceType1 ItemElementName;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("Error2", typeof(size2Type))]
        [System.Xml.Serialization.XmlElementAttribute("Error2Matrix", typeof(string))]
        [System.Xml.Serialization.XmlElementAttribute("Error2Ref", typeof(string), DataType="IDREF")]
        [System.Xml.Serialization.XmlChoiceIdentifierAttribute("Item1ElementName")]
        public object Item1;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public Item1ChoiceType2 Item1ElementName;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("Resolution2", typeof(size2Type))]
        [System.Xml.Serialization.XmlElementAttribute("Resolution2Matrix", typeof(string))]
        [System.Xml.Serialization.XmlElementAttribute("Resolution2Ref", typeof(string), DataType="IDREF")]
        [System.Xml.Serialization.XmlChoiceIdentifierAttribute("Item2ElementName")]
        public object Item2;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public Item2ChoiceType1 Item2ElementName;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("Size2", typeof(size2Type))]
        [System.Xml.Serialization.XmlElementAttribute("Size2Matrix", typeof(string))]
        [System.Xml.Serialization.XmlElementAttribute("Size2Ref", typeof(string), DataType="IDREF")]
        [System.Xml.Serialization.XmlChoiceIdentifierAttribute("Item3ElementName")]
        public object Item3;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public Item3ChoiceType1 Item3ElementName;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("PixSize2", typeof(size2Type))]
        [System.Xml.Serialization.XmlElementAttribute("PixSize2Matrix", typeof(string))]
        [System.Xml.Serialization.XmlElementAttribute("PixSize2Ref", typeof(string), DataType="IDREF")]
        [System.Xml.Serialization.XmlChoiceIdentifierAttribute("Item4ElementName")]
        public object Item4;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public Item4ChoiceType1 Item4ElementName;
    }

    /// <remarks/>
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.taltaza.net/xml/STC/STCcoords/v1.10")]
    [System.Xml.Serialization.XmlRootAttribute("Error2", Namespace="http://www.taltaza.net/xml/STC/STCcoords/v1.10", IsNullable=false)]
    public class size2Type {
        
        /// <remarks/>
        [System.Xml.Serialization.XmlTextAttribute()]
        public string Value;
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.taltaza.net/xml/STC/STCcoords/v1.10")]
    [System.Xml.Serialization.XmlRootAttribute("Velocity2D", Namespace="http://www.taltaza.net/xml/STC/STCcoords/v1.10", IsNullable=false)]
    public class astroCoordsTypeVelocityVelocity2D : vector2CoordinateType {
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public posUnitType unit;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public velTimeUnitType vel_time_unit;
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.taltaza.net/xml/STC/STCcoords/v1.10")]
    [System.Xml.Serialization.XmlRootAttribute("Position2D", Namespace="http://www.taltaza.net/xml/STC/STCcoords/v1.10", IsNullable=false)]
    public class astroCoordsTypePositionPosition2D : vector2CoordinateType {
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public posUnitType unit;
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.taltaza.net/xml/STC/STCcoords/v1.10")]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(astroCoordsTypeVelocityVelocity3D))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(astroCoordsTypePositionPosition3D))]
    public class vector3CoordinateType : coordinateType {
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("Value3", typeof(string))]
        [System.Xml.Serialization.XmlElementAttribute("Value3Ref", typeof(string), DataType="IDREF")]
        [System.Xml.Serialization.XmlChoiceIdentifierAttribute("ItemElementName")]
        public string Item;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public ItemChoiceType ItemElementName;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("Error3", typeof(size3Type))]
        [System.Xml.Serialization.XmlElementAttribute("Error3Matrix", typeof(string))]
        [System.Xml.Serialization.XmlElementAttribute("Error3Ref", typeof(string), DataType="IDREF")]
        [System.Xml.Serialization.XmlChoiceIdentifierAttribute("Item1ElementName")]
        public object Item1;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public Item1ChoiceType1 Item1ElementName;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("Resolution3", typeof(size3Type))]
        [System.Xml.Serialization.XmlElementAttribute("Resolution3Matrix", typeof(string))]
        [System.Xml.Serialization.XmlElementAttribute("Resolution3Ref", typeof(string), DataType="IDREF")]
        [System.Xml.Serialization.XmlChoiceIdentifierAttribute("Item2ElementName")]
        public object Item2;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public Item2ChoiceType Item2ElementName;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("Size3", typeof(size3Type))]
        [System.Xml.Serialization.XmlElementAttribute("Size3Matrix", typeof(string))]
        [System.Xml.Serialization.XmlElementAttribute("Size3Ref", typeof(string), DataType="IDREF")]
        [System.Xml.Serialization.XmlChoiceIdentifierAttribute("Item3ElementName")]
        public object Item3;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public Item3ChoiceType Item3ElementName;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("PixSize3", typeof(size3Type))]
        [System.Xml.Serialization.XmlElementAttribute("PixSize3Matrix", typeof(string))]
        [System.Xml.Serialization.XmlElementAttribute("PixSize3Ref", typeof(string), DataType="IDREF")]
        [System.Xml.Serialization.XmlChoiceIdentifierAttribute("Item4ElementName")]
        public object Item4;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public Item4ChoiceType Item4ElementName;
    }

    /// <remarks/>
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.taltaza.net/xml/STC/STCcoords/v1.10")]
    [System.Xml.Serialization.XmlRootAttribute("Error3", Namespace="http://www.taltaza.net/xml/STC/STCcoords/v1.10", IsNullable=false)]
    public class size3Type {
        
        /// <remarks/>
        [System.Xml.Serialization.XmlTextAttribute()]
        public string Value;
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.taltaza.net/xml/STC/STCcoords/v1.10")]
    [System.Xml.Serialization.XmlRootAttribute("Velocity3D", Namespace="http://www.taltaza.net/xml/STC/STCcoords/v1.10", IsNullable=false)]
    public class astroCoordsTypeVelocityVelocity3D : vector3CoordinateType {
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public posUnitType unit;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public velTimeUnitType vel_time_unit;
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.taltaza.net/xml/STC/STCcoords/v1.10")]
    [System.Xml.Serialization.XmlRootAttribute("Position3D", Namespace="http://www.taltaza.net/xml/STC/STCcoords/v1.10", IsNullable=false)]
    public class astroCoordsTypePositionPosition3D : vector3CoordinateType {
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public posUnitType unit;
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.taltaza.net/xml/STC/STCcoords/v1.10")]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(astroCoordsTypePositionPosition1D))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(astroCoordsTypeCoordinateScalarCoordinate))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(astroCoordsTypeRedshift))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(astroCoordsTypeSpectral))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(astroCoordsTypeVelocityVelocity1D))]
    public class scalarCoordinateType : coordinateType {
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("Value", typeof(double))]
        [System.Xml.Serialization.XmlElementAttribute("ValueRef", typeof(string), DataType="IDREF")]
        public object Item;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("Error", typeof(double))]
        [System.Xml.Serialization.XmlElementAttribute("ErrorRef", typeof(string), DataType="IDREF")]
        public object Item1;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("Resolution", typeof(double))]
        [System.Xml.Serialization.XmlElementAttribute("ResolutionRef", typeof(string), DataType="IDREF")]
        public object Item2;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("Size", typeof(double))]
        [System.Xml.Serialization.XmlElementAttribute("SizeRef", typeof(string), DataType="IDREF")]
        public object Item3;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("PixSize", typeof(double))]
        [System.Xml.Serialization.XmlElementAttribute("PixSizeRef", typeof(string), DataType="IDREF")]
        public object Item4;
    }

    /// <remarks/>
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.taltaza.net/xml/STC/STCcoords/v1.10")]
    [System.Xml.Serialization.XmlRootAttribute("ScalarCoordinate", Namespace="http://www.taltaza.net/xml/STC/STCcoords/v1.10", IsNullable=false)]
    public class astroCoordsTypeCoordinateScalarCoordinate : scalarCoordinateType {
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string unit;
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.taltaza.net/xml/STC/STCcoords/v1.10")]
    public class astroCoordsTypeRedshift : scalarCoordinateType {
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public posUnitType unit;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool unitSpecified;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public velTimeUnitType vel_time_unit;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool vel_time_unitSpecified;
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.taltaza.net/xml/STC/STCcoords/v1.10")]
    public class astroCoordsTypeSpectral : scalarCoordinateType {
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public spectralUnitType unit;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool unitSpecified;
    }

    /// <remarks/>
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.taltaza.net/xml/STC/STCcoords/v1.10")]
    [System.Xml.Serialization.XmlRootAttribute("Velocity1D", Namespace="http://www.taltaza.net/xml/STC/STCcoords/v1.10", IsNullable=false)]
    public class astroCoordsTypeVelocityVelocity1D : scalarCoordinateType {
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public posUnitType unit;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public velTimeUnitType vel_time_unit;
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.taltaza.net/xml/STC/STCcoords/v1.10")]
    [System.Xml.Serialization.XmlRootAttribute("Position1D", Namespace="http://www.taltaza.net/xml/STC/STCcoords/v1.10", IsNullable=false)]
    public class astroCoordsTypePositionPosition1D : scalarCoordinateType {
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public posUnitType unit;
    }
}
