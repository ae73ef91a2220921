/*
 * Enumerations that XmlSerializer uses to map the fixed text values of a space-time coordinate XML
 * vocabulary onto C# enum values. Each enum carries an XmlType namespace that places it in one of
 * two XML namespaces. A member is written and read as its own name unless XmlEnum gives different
 * text. Since no member has an explicit value, each member's integer is its position from zero, so
 * reordering members changes any stored numeric values.
 */
using System.Xml.Serialization;

namespace net.taltaza.region
{
    [System.Xml.Serialization.XmlTypeAttribute(Namespace = "http://www.taltaza.net/xml/STC/STCcoords/v1.10")]
    public enum posUnitType
    {
        deg,

        /// <summary>
        /// The XML text contains spaces and cannot be an identifier, so the member is named degdegm
        /// and XmlEnum supplies the text; reading any text with no matching member makes the
        /// serializer throw.
        /// </summary>
        [System.Xml.Serialization.XmlEnumAttribute("deg deg m")]
        degdegm,

        rad,

        h,

        arcmin,

        arcsec,

        /// <summary>
        /// m and mm also appear in spectralUnitType; as separate enum types, the same text is
        /// matched against whichever enum the serialized member declares.
        /// </summary>
        m,

        km,

        mm,

        au,

        pc,

        kpc,

        Mpc,

        lyr,

        [System.Xml.Serialization.XmlEnumAttribute("")]
        Item,
    }

    /// <summary>
    /// Shares the length members m and mm with posUnitType, plus frequency, wavelength and energy
    /// units.
    /// </summary>
    [System.Xml.Serialization.XmlTypeAttribute(Namespace = "http://www.taltaza.net/xml/STC/STCcoords/v1.10")]
    public enum spectralUnitType
    {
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

        TeV,
    }

    [System.Xml.Serialization.XmlTypeAttribute(Namespace = "http://www.taltaza.net/xml/STC/STCcoords/v1.10")]
    public enum timeUnitType
    {
        s,

        h,

        d,

        a,

        yr,

        cy,

        [System.Xml.Serialization.XmlEnumAttribute("")]
        Item,
    }

    /// <summary>
    /// Has the same members in the same order as timeUnitType, but without the extra Item member,
    /// so that member has no counterpart here.
    /// </summary>
    [System.Xml.Serialization.XmlTypeAttribute(Namespace = "http://www.taltaza.net/xml/STC/STCcoords/v1.10")]
    public enum velTimeUnitType
    {
        s,

        h,

        d,

        a,

        yr,

        cy,
    }

    /// <summary>
    /// Holds the five angular members of posUnitType, without degdegm or any length unit.
    /// </summary>
    [System.Xml.Serialization.XmlTypeAttribute(Namespace = "http://www.taltaza.net/xml/STC/STCcoords/v1.10")]
    public enum angleUnitType
    {
        deg,

        rad,

        h,

        arcmin,

        arcsec,
    }

    [System.Xml.Serialization.XmlTypeAttribute(Namespace = "http://www.taltaza.net/xml/STC/STCcoords/v1.10")]
    public enum timeScaleType
    {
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

        LOCAL,
    }

    /// <summary>
    /// IncludeInSchema = false keeps this enum out of any XML schema exported from these types;
    /// ItemChoiceType4 and ItemChoiceType5 have identical members, but as distinct types a value of
    /// one needs a cast to become another.
    /// </summary>
    [System.Xml.Serialization.XmlTypeAttribute(Namespace = "http://www.taltaza.net/xml/STC/stc-v1.10.xsd", IncludeInSchema = false)]
    public enum ItemChoiceType2
    {
        TOPOCENTER,

        BARYCENTER,

        HELIOCENTER,

        GEOCENTER,

        LSR,

        GALACTIC_CENTER,

        SUPER_GALACTIC_CENTER,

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

        RELOCATABLE,

        UNKNOWNRefPos,

        CustomRefPos,
    }

    /// <summary>
    /// XmlRoot lets this enum be serialized on its own as a TimeOrigin root element; with a single
    /// member, RELOCATABLE is the only text it accepts.
    /// </summary>
    [System.Xml.Serialization.XmlTypeAttribute(Namespace = "http://www.taltaza.net/xml/STC/STCcoords/v1.10")]
    [System.Xml.Serialization.XmlRootAttribute("TimeOrigin", Namespace = "http://www.taltaza.net/xml/STC/STCcoords/v1.10", IsNullable = false)]
    public enum astronTimeTypeAbsoluteTimeTimeOrigin
    {
        RELOCATABLE,
    }

    [System.Xml.Serialization.XmlTypeAttribute(Namespace = "http://www.taltaza.net/xml/STC/stc-v1.10.xsd")]
    public enum planetaryEphemType
    {
        /// <summary>
        /// The hyphens make the XML text invalid as an identifier, so the members drop them and
        /// XmlEnum keeps the original text.
        /// </summary>
        [System.Xml.Serialization.XmlEnumAttribute("JPL-DE200")]
        JPLDE200,

        [System.Xml.Serialization.XmlEnumAttribute("JPL-DE405")]
        JPLDE405,
    }

    /// <summary>
    /// Each choice enum in this pair holds just a value member and a matching Ref member;
    /// ItemChoiceType1 pairs the Value2 names in the same way.
    /// </summary>
    [System.Xml.Serialization.XmlTypeAttribute(Namespace = "http://www.taltaza.net/xml/STC/STCcoords/v1.10", IncludeInSchema = false)]
    public enum ItemChoiceType
    {
        Value3,

        Value3Ref,
    }

    [System.Xml.Serialization.XmlTypeAttribute(Namespace = "http://www.taltaza.net/xml/STC/STCcoords/v1.10", IncludeInSchema = false)]
    public enum ItemChoiceType1
    {
        Value2,

        Value2Ref,
    }

    [System.Xml.Serialization.XmlTypeAttribute(Namespace = "http://www.taltaza.net/xml/STC/stc-v1.10.xsd")]
    public enum dopplerDefinitionType
    {
        OPTICAL,

        RADIO,

        RELATIVISTIC,
    }

    /// <summary>
    /// Holds the coordinate frame names; the last two members cover an unknown frame and a custom
    /// one.
    /// </summary>
    [System.Xml.Serialization.XmlTypeAttribute(Namespace = "http://www.taltaza.net/xml/STC/stc-v1.10.xsd", IncludeInSchema = false)]
    public enum ItemChoiceType3
    {
        ICRS,

        FK4,

        FK5,

        ECLIPTIC,

        GALACTIC_I,

        GALACTIC_II,

        SUPER_GALACTIC,

        AZ_EL,

        BODY,

        GEO,

        GEOD,

        MAG,

        GSE,

        GSM,

        SM,

        HGC,

        HEE,

        HEEQ,

        HCI,

        HCD,

        MERCURY_C,

        VENUS_C,

        LUNA_C,

        MARS_C,

        JUPITER_C_III,

        SATURN_C_III,

        URANUS_C_III,

        NEPTUNE_C_III,

        PLUTO_C,

        MERCURY_G,

        VENUS_G,

        LUNA_G,

        MARS_G,

        JUPITER_G_III,

        SATURN_G_III,

        URANUS_G_III,

        NEPTUNE_G_III,

        PLUTO_G,

        UNKNOWNFrame,

        CustomSpaceRefFrame,
    }

    /// <summary>
    /// Same members and order as ItemChoiceType2 and ItemChoiceType5, so same-named members share
    /// integer values across the three.
    /// </summary>
    [System.Xml.Serialization.XmlTypeAttribute(Namespace = "http://www.taltaza.net/xml/STC/stc-v1.10.xsd", IncludeInSchema = false)]
    public enum ItemChoiceType4
    {
        TOPOCENTER,

        BARYCENTER,

        HELIOCENTER,

        GEOCENTER,

        LSR,

        GALACTIC_CENTER,

        SUPER_GALACTIC_CENTER,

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

        RELOCATABLE,

        UNKNOWNRefPos,

        CustomRefPos,
    }

    [System.Xml.Serialization.XmlTypeAttribute(Namespace = "http://www.taltaza.net/xml/STC/stc-v1.10.xsd", IncludeInSchema = false)]
    public enum ItemChoiceType5
    {
        TOPOCENTER,

        BARYCENTER,

        HELIOCENTER,

        GEOCENTER,

        LSR,

        GALACTIC_CENTER,

        SUPER_GALACTIC_CENTER,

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

        RELOCATABLE,

        UNKNOWNRefPos,

        CustomRefPos,
    }
}
