using System;
using System.IO;
using NUnit.Framework;
using antlr;

// the new namespace
namespace net.taltaza.region {

    /// <summary>
    /// a low level test suite for the RegionParser class.  There are
    /// a lot of methods here and they should be pretty self-explanatory. 
    /// </summary>
    [TestFixture]
    public class RegionTest {



        ////////////////////////////////////////////////////////
        ///   Tests
        ////////////////////////////////////////////////////////
        [Test]
        public void ChullCart() {

            // With j2000 the numbers are paired, so these twelve values give six hull points.
            string q = "chull j2000 1.1 1.2 1.3 2.1 2.2 2.3 3.1 3.2 3.3 4.1 4.2 4.3";
            regionType rt = getregion(q);
            compare(q, rt);
        }

        [Test]
        public void ChullJ2K() {

            string q = "chull j2000 1.1 1.2 2.1 2.2 3.1 3.2 4.1 4.2";
            regionType rt = getregion(q);
            compare(q, rt);
        }

        [Test]
        public void CircleIntCart() {

            // In cartesian form the first three numbers are the center and the fourth is the
            // radius.
            string q = "circle cartesian 1 2 3 4";
            regionType rt = getregion(q);
            compare(q, rt);
        }

        [Test]
        public void CircleIntJ2K() {

            string q = "circle j2000 1 2 3";
            regionType rt = getregion(q);
            compare(q, rt);
        }

        [Test]
        public void CircleSignedIntJ2K() {

            // The signed declination must print back with its minus sign.
            string q = "circle j2000 1 -32 3";
            regionType rt = getregion(q);
            compare(q, rt);
        }

        [Test]
        public void CircleFloatJ2K() {

            string q = "circle j2000 1.1 2.2 3.3";
            regionType rt = getregion(q);
            compare(q, rt);
        }

        [Test]
        public void CircleSignedFloatJ2K() {

            string q = "circle j2000 1.1 -2.2 3.3";
            regionType rt = getregion(q);
            compare(q, rt);
        }

        [Test]
        public void CircleFloatJ2KDecimalCommaCulture() {

            // A culture with a decimal comma must not change the radius text.
            System.Globalization.CultureInfo culture = System.Threading.Thread.CurrentThread.CurrentCulture;
            System.Threading.Thread.CurrentThread.CurrentCulture = new System.Globalization.CultureInfo("de-DE");
            try {
                string q = "circle j2000 1.1 -2.2 3.3";
                regionType rt = getregion(q);
                compare(q, rt);
            } finally {
                System.Threading.Thread.CurrentThread.CurrentCulture = culture;
            }
        }

        [Test]
        public void EllipseJ2K() {

            // An ellipse keeps its own keyword, minor radius and position angle.
            ellipseType e = new ellipseType();
            e.Center = "10 20";
            e.Radius = 0.5;
            e.MinorRadius = 0.2;
            e.PosAngle = 45;
            compare("ellipse j2000 10 20 0.5 0.2 45", e);
        }

        [Test]
        public void PolyCart() {

            string q = "poly j2000 1.1 1.2 1.3 2.1 2.2 2.3 3.1 3.2 3.3 4.1 4.2 4.3";
            regionType rt = getregion(q);
            compare(q, rt);
        }


        [Test]
        public void PolyJ2K() {

            string q = "poly j2000 1.1 1.2 2.1 2.2 3.1 3.2 4.1 4.2";
            regionType rt = getregion(q);
            compare(q, rt);
        }


        ////////////////////////////////////////////////////////
        /// Private Methods
        ////////////////////////////////////////////////////////
        private regionType getregion(string r) {

            // Each test builds a fresh lexer, parser and builder, so the coordinate type always
            // starts as J2K.
            RegionLexer lexer = new RegionLexer(new StringReader(r));
            RegionParser rp = new RegionParser((TokenStream)lexer);


            /////////////////   action     /////////////////
            rp.region();
            ////////////////////////////////////////////////

            return rp.regionb.GetRegion();

        }//end getregion

        // surround with region()
        private string region2region(string s) {

            return "Region('" + s + "')";
        }//end region2region


        // crunch the input string

        private string crunch(string s) {


            // Unlike the query tests, inner spacing is kept, so the region must print back with
            // single spaces between numbers.
            return s.ToUpper().Trim();
        }//end crunch


        //compare as two objects


        private void compare(object a, object b) {



            // this is where we do the comparison
            Assert.AreEqual(crunch(a.ToString()), crunch(b.ToString()));

       }//end compare


    }
} // end namespace region
