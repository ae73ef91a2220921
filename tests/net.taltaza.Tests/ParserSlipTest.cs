using System.IO;
using System.Xml.Serialization;
using NUnit.Framework;

namespace net.taltaza.adql
{
    /// <summary>The two mended slips, and a query with a region through ADQL XML and back.</summary>
    [TestFixture]
    public class ParserSlipTest
    {
        private static selectType parse(string qry)
        {
            SqlParser p = new SqlParser(new SqlLexer(new StringReader(qry)));
            p.sql();
            return p.adqlb.GetSelectType();
        }

        [Test]
        public void SelectStar()
        {
            selectType st = parse("select * from t a");
            Assert.IsInstanceOf(typeof(allSelectionItemType), st.SelectionList.Item[0]);
            Assert.AreEqual("SELECT * FROM t a", st.ToString().Trim());
        }

        [Test]
        public void BinaryMinusKeepsNumberSign()
        {
            // A binary minus leaves the number after it as it is; a second "-" still negates it.
            selectType st = parse("select a.c - 5, a.d - 5.5, a.e - -5 from t a");
            Assert.AreEqual("SELECT a.c - 5, a.d - 5.5, a.e - -5 FROM t a", st.ToString().Trim());
        }

        [Test]
        public void UnaryMinusOnColumn()
        {
            // A "-" before a column is kept as a unary minus, but not the binary minus before it.
            selectType st = parse("select -a.c, a.d - a.e, a.d - -a.e from t a");
            Assert.AreEqual("SELECT - a.c, a.d - a.e, a.d - - a.e FROM t a", st.ToString().Trim());
        }

        [Test]
        public void RegionQueryXmlRoundTrip()
        {
            selectType st = parse("select a.c from t a where region('circle j2000 1 2 3')");
            XmlSerializer xs = new XmlSerializer(typeof(selectType));
            StringWriter sw = new StringWriter();
            xs.Serialize(sw, st);
            selectType back = (selectType) xs.Deserialize(new StringReader(sw.ToString()));
            Assert.AreEqual(st.ToString(), back.ToString());
            StringAssert.Contains("CIRCLE J2000 1 2 3", back.ToString());
        }
    }
}
