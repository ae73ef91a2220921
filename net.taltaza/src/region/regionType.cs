/*
 * XML-serializable region shapes that can also be written out as one-line text region strings.
 * Each concrete shape's ToString emits a keyword, then a frame word chosen by counting the
 * space-separated tokens in its first position (a multiple of three gives CARTESIAN, anything else
 * J2000), then the coordinates as stored. The XmlInclude attributes on shapeType let the
 * serializer map the Polygon, Circle, Ellipse, ConvexHull, Sector and Convex elements to their
 * classes. Sector, convex and union shapes keep object's ToString, which returns the type name
 * rather than region text, so only polygons, circles, ellipses and convex hulls produce a usable
 * string.
 */
namespace net.taltaza.region
{
    using System.Xml.Serialization;
    
    
    /// <remarks/>
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(ellipseType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(skyIndexType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(circleType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(polygonType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(convexHullType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(sectorType))]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.taltaza.net/xml/STC/STCregion/v1.10")]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(convexType))]
    public abstract class shapeType : regionType {
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute(DataType="IDREF")]
        public string coord_system_id;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public posUnitType unit;
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.taltaza.net/xml/STC/STCregion/v1.10")]
    [System.Xml.Serialization.XmlRootAttribute("Polygon", Namespace="http://www.taltaza.net/xml/STC/STCregion/v1.10", IsNullable=false)]
    public class polygonType : shapeType {
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("Vertex")]
        public vertexType[] Vertex;
        
        /// <summary>
        /// Needs Vertex to be non-null with at least one entry: a null array throws
        /// NullReferenceException and an empty one throws IndexOutOfRangeException at the first
        /// index.
        /// </summary>
        public override string ToString() {
            // Only the first vertex sets the frame; "10 20" splits into 2 tokens, and 2 % 3 is not
            // 0, so J2000; "1 0 0" splits into 3, so CARTESIAN. Splitting on single spaces turns a
            // double space into an empty token, so "10  20" counts 3 and comes out CARTESIAN.
            string cspeq = (this.Vertex[0].Position.Split(' ').Length % 3 == 0)
                         ? "CARTESIAN"
                         : "J2000";
            string polySTR = "POLY " + cspeq;
            // Vertices are appended in array order with each position copied verbatim, giving for
            // example "POLY J2000 10 20 11 20 11 21"; later vertices are not checked against the
            // chosen frame.
            foreach (vertexType p in Vertex) {
                polySTR += " " + p.Position;
            }
            return polySTR;
        }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.taltaza.net/xml/STC/STCregion/v1.10")]
    public abstract class skyIndexType : shapeType {
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.taltaza.net/xml/STC/STCregion/v1.10")]
    [System.Xml.Serialization.XmlRootAttribute("Circle", Namespace="http://www.taltaza.net/xml/STC/STCregion/v1.10", IsNullable=false)]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(ellipseType))]
    public class circleType : shapeType {
        
        /// <remarks/>
        public string Center;
        
        /// <remarks/>
        public double Radius;

        /// <summary>
        /// Needs Center to be non-null, since it is split before anything else; the coord_system_id
        /// and unit attributes are not written.
        /// </summary>
        public override string ToString() {
            // Same token rule as the polygon: "10 20" gives J2000, while a three-token centre such
            // as "1 0 0" gives CARTESIAN.
            string cspc = (this.Center.Split(' ').Length % 3 == 0)
                         ? "CARTESIAN"
                         : "J2000";
            // Radius is written with a decimal point whatever the current culture, as the region
            // parser reads it. Ellipses write their own text, below.
            string circleSTR = "CIRCLE " + cspc + " " + Center + " " + Radius.ToString(System.Globalization.CultureInfo.InvariantCulture);
            // With Center "10 20" and Radius 0.5 this returns "CIRCLE J2000 10 20 0.5".
            return circleSTR;
        }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.taltaza.net/xml/STC/STCregion/v1.10")]
    [System.Xml.Serialization.XmlRootAttribute("Ellipse", Namespace="http://www.taltaza.net/xml/STC/STCregion/v1.10", IsNullable=false)]
    public class ellipseType : circleType {
        
        /// <remarks/>
        public double MinorRadius;
        
        /// <remarks/>
        public double PosAngle;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.DefaultValueAttribute(angleUnitType.deg)]
        public angleUnitType pos_angle_unit = angleUnitType.deg;

        /// <summary>
        /// Replaces the circle's text entirely, so the keyword is ELLIPSE; like the circle it needs
        /// a non-null Center, and pos_angle_unit is not written, so the angle appears as a bare
        /// number.
        /// </summary>
        public override string ToString() {
            // Written as the circle is, with the minor radius and position angle after the radius:
            // "ELLIPSE J2000 10 20 0.5 0.2 45".
            string cspc = (this.Center.Split(' ').Length % 3 == 0)
                         ? "CARTESIAN"
                         : "J2000";
            // All three numbers go through the invariant culture so that, for example, 0.5 is
            // never written as "0,5" under a culture that uses a decimal comma.
            System.Globalization.CultureInfo inv = System.Globalization.CultureInfo.InvariantCulture;
            string ellipseSTR = "ELLIPSE " + cspc + " " + Center + " " + Radius.ToString(inv) + " " + MinorRadius.ToString(inv) + " " + PosAngle.ToString(inv);
            return ellipseSTR;
        }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.taltaza.net/xml/STC/STCregion/v1.10")]
    [System.Xml.Serialization.XmlRootAttribute("ConvexHull", Namespace="http://www.taltaza.net/xml/STC/STCregion/v1.10", IsNullable=false)]
    public class convexHullType : shapeType {
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("Point")]
        public string[] Point;

        /// <summary>
        /// Needs a non-null Point array with at least one entry, for the same reason as the
        /// polygon.
        /// </summary>
        public override string ToString() {
            // The first point alone decides the frame, using the same token count as the other
            // shapes.
            string cspeq = (this.Point[0].Split(' ').Length % 3 == 0)
                         ? "CARTESIAN"
                         : "J2000";
            string chullSTR = "CHULL " + cspeq;
            // Points are appended verbatim in order: three cartesian points give "CHULL CARTESIAN
            // 1 0 0 0 1 0 0 0 1".
            foreach (string c in Point) {
                chullSTR += " " + c;
            }
            return chullSTR;
        }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.taltaza.net/xml/STC/STCregion/v1.10")]
    [System.Xml.Serialization.XmlRootAttribute("Sector", Namespace="http://www.taltaza.net/xml/STC/STCregion/v1.10", IsNullable=false)]
    public class sectorType : shapeType {
        
        /// <remarks/>
        public string Position;
        
        /// <remarks/>
        public double PosAngle1;
        
        /// <remarks/>
        public double PosAngle2;

        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.DefaultValueAttribute(posUnitType.deg)]
        public posUnitType pos_angle_unit = posUnitType.deg;
    }

    /// <remarks/>
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.taltaza.net/xml/STC/STCregion/v1.10")]
    [System.Xml.Serialization.XmlRootAttribute("Convex", Namespace="http://www.taltaza.net/xml/STC/STCregion/v1.10", IsNullable=false)]
    public class convexType : shapeType {
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("Constraint")]
        public constraintType[] Constraint;
    }

    /// <remarks/>
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.taltaza.net/xml/STC/STCregion/v1.10")]
    [System.Xml.Serialization.XmlRootAttribute("Union", Namespace="http://www.taltaza.net/xml/STC/STCregion/v1.10", IsNullable=false)]
    public class unionType : regionType {
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("Region")]
        public regionType[] Region;
    }
}
