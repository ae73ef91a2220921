/*
 * Checks that the ADQL parser reads queries into a selectType tree, which prints back as
 * normalized text with keywords and function names in upper case and which serializes to XML. The
 * tests also fix details of the tree: string literals keep their quotes, xmatch tells included
 * tables from dropped ones, real literals parse the same under a decimal-comma culture, region
 * text goes to the region parser, and bad input throws SSYaccException.
 */
using System.IO;
using System.Xml.Serialization;
using NUnit.Framework;
using net.taltaza.adql;
using teltelix.adql.parser;

[TestFixture]
public class ADQLParserTests
{
    private static selectType Parse(string query)
    {
        return new ADQLParser().Parse(query, false);
    }

    [Test]
    public void QueryWithEveryClause_PrintsBackAndSerializesEachPart()
    {
        // Uses every clause at once, with an archive-qualified table written as db:tab. Each part
        // must appear in the XML as its own element or attribute.
        selectType st = Parse("select top 5 a.x as ax, count(*) from db:tab a, t b where a.x between 1 and 2"
            + " group by a.x having count(*) > 2 order by a.x desc");

        Assert.AreEqual("SELECT TOP 5 a.x AS ax, COUNT(*) FROM db:tab a, t b WHERE a.x BETWEEN 1 AND 2"
            + " GROUP BY a.x HAVING COUNT(*) > 2 ORDER BY a.x DESC", st.ToString());
        StringWriter xml = new StringWriter();
        new XmlSerializer(typeof(selectType)).Serialize(xml, st);
        foreach (string part in new string[] { "<Restrict Top=\"5\"", "As=\"ax\"", "Archive=\"db\"", "betweenPredType",
                                               "<GroupBy>", "<Having>", "Direction=\"DESC\"" })
            StringAssert.Contains(part, xml.ToString());
    }

    [Test]
    public void Operators_PrintBackAsWritten()
    {
        // Every comparison operator, unary minus, the arithmetic and NOT BETWEEN must print back
        // exactly with the spacing given, and ALL is kept when it is written.
        string where = "t.a = 1 AND t.b <> 2 AND t.c > 3 AND t.d >= 4 AND t.e < 5 AND t.f <= 6"
            + " AND - t.g + t.h * 2 / 3 - 1 < 0 AND t.i NOT BETWEEN 1 AND 2";
        Assert.AreEqual("SELECT ALL t.a FROM t t WHERE " + where, Parse("select all t.a from t t where " + where).ToString());
    }

    [Test]
    public void QuotedString_KeepsItsQuotesAndEscapes()
    {
        likePredType like = (likePredType)Parse("select t.a from t t where t.a like 'it''s %'").Where.Condition;
        // The literal keeps its enclosing quotes and the doubled quote just as written.
        Assert.AreEqual("'it''s %'", ((stringType)like.Value.Item).Value);
    }

    [Test]
    public void XMatch_ReadsTablesComparisonAndDistance()
    {
        // A table marked with ! is read as a dropped table and the other as included. The
        // comparison and the distance are kept as separate parts.
        xMatchType xm = (xMatchType)Parse("select a.x from t a, u b where xmatch(a, !b) < 3.5").Where.Condition;
        Assert.IsInstanceOf<includeTableType>(xm.Tables[0]);
        Assert.AreEqual("b", ((dropTableType)xm.Tables[1]).Name);
        Assert.AreEqual(comparisonType.LT, xm.Comparison);
        Assert.AreEqual(3.5, ((realType)xm.Distance).Value);
    }

    [Test]
    public void XMatch_OtherComparisonPrintsBack()
    {
        Assert.AreEqual("SELECT a.x FROM t a, u b WHERE XMATCH(a, b) > 3.5",
            Parse("select a.x from t a, u b where xmatch(a, b) > 3.5").ToString());
    }

    [Test]
    public void RealLiteral_ReadWithDecimalCommaCulture()
    {
        System.Globalization.CultureInfo culture = System.Threading.Thread.CurrentThread.CurrentCulture;
        // Under de-DE the comma is the decimal separator, so this checks that 2.5 is still read as
        // 2.5. The finally block restores the thread's culture so other tests are not affected.
        System.Threading.Thread.CurrentThread.CurrentCulture = new System.Globalization.CultureInfo("de-DE");
        try
        {
            comparisonPredType cp = (comparisonPredType)Parse("select a.x from t a where a.x > 2.5").Where.Condition;
            Assert.AreEqual(2.5, ((realType)((atomType)cp.Item[1]).Item).Value);
        }
        finally
        {
            System.Threading.Thread.CurrentThread.CurrentCulture = culture;
        }
    }

    [Test]
    public void Region_IsReadByTheRegionParser()
    {
        regionSearchType rs = (regionSearchType)Parse(
            "select a.x from t a where region('circle j2000 10 20 1')").Where.Condition;
        // The last number of the circle becomes its radius.
        Assert.AreEqual(1.0, ((net.taltaza.region.circleType)rs.Region).Radius);
    }

    [Test]
    public void BadQuery_ThrowsParseError()
    {
        // An empty select list fails at from, and 7 is the position of from in the text.
        SSVParseLib.SSYaccException e = Assert.Throws<SSVParseLib.SSYaccException>(() => Parse("select from t a"));
        Assert.AreEqual(7, e.Lexeme.index());
        // An unclosed string literal also throws the parse error.
        Assert.Throws<SSVParseLib.SSYaccException>(() => Parse("select a.x from t a where a.x = 'open"));
    }
}
