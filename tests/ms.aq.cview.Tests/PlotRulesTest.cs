/*
 * Builds the plot objects directly and checks what they produce. That covers Clotter drawing bins
 * into a PNG and refusing incomplete selections, SelectionSets identifiers and clearing,
 * PostQueryFactory and common.sqlifyValue writing numbers, QueryInfoManager conditions,
 * P1QueryFactory column lists and html_factory markup. XAgainstY gives the usual plot, x as range
 * and y as first series, and Table turns a flat value list into an int DataSet. Tests that switch
 * to a comma culture restore the thread's culture in finally, so later tests run unaffected.
 */
using System;
using System.Collections;
using System.Collections.Specialized;
using System.Data;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using System.Threading;
using ms.aq.cview.draw;
using ms.aq.cview.query;
using ms.aq.cview.util;
using NUnit.Framework;

// Rules the plot rests on that need no database: where Clotter puts a bin, the selection sets, the SQL and
// markup built from them.
[TestFixture]
public class PlotRulesTest
{
    static SelectionSets XAgainstY()
    {
        // In p1 selections, p1r is the range and p1s1 the first series.
        SelectionSets ss = new SelectionSets();
        ss.PlotType = "p1";
        ss.AddSelection("p1r", "[x]");
        ss.AddSelection("p1s1", "[y]");
        return ss;
    }

    // a table_cube_interface left without its CasJobs (whose making reads the site's settings): the rules
    // below ask it for no query
    static table_cube_interface NoQueries()
    {
        // No constructor runs, so every field holds its default.
        return (table_cube_interface)System.Runtime.Serialization.FormatterServices.GetUninitializedObject(typeof(table_cube_interface));
    }

    static DataSet Table(string[] names, params object[] values)
    {
        DataTable t = new DataTable();
        // Every column is int, whatever the values.
        foreach (string n in names)
            t.Columns.Add(n, typeof(int));
        // Values are read row by row, names.Length at a time; e.g. three names and six values make
        // two rows. A short last row makes ArraySegment throw.
        for (int i = 0; i < values.Length; i += names.Length)
            t.Rows.Add(new ArraySegment<object>(values, i, names.Length).ToArray());
        DataSet ds = new DataSet();
        ds.Tables.Add(t);
        return ds;
    }

    [Test]
    public void EachBinIsDrawnAsOneBlockInsideTheMargins()
    {
        // One row of maximum and minimum columns: x from 0 to 100, y from 0 to 50.
        DataSet minMax = Table(new[] { "x_MAX", "x_MIN", "y_MAX", "y_MIN", "CNT" }, 100, 0, 50, 0, 7);
        Clotter c = new Clotter(minMax, XAgainstY(), 320, 200, 25, 25, 60, 80, 15, 10, 5, 5, 2);
        Serie[] legend;
        // Two bins, (10, 20) and (30, 5), each with 3 hits.
        int drawn = c.DrawPoints(Table(new[] { "XDIM_x", "YDIM_y_1", "HITS" }, 10, 20, 3, 30, 5, 3), out legend);

        Assert.AreEqual(2, drawn);
        Assert.AreEqual("YDIM_y_1", legend[0].Name);
        // Both bins count towards the single series.
        Assert.AreEqual(2, legend[0].SCount);
        MemoryStream ms = new MemoryStream();
        c.Save(ms);
        Bitmap png = new Bitmap(new MemoryStream(ms.ToArray()));
        // bin (10,20) at block size 2 covers pixels 80+20..21, 25+40..41
        Color point = legend[0].WColor.GetColor();
        Assert.AreEqual(point.ToArgb(), png.GetPixel(100, 65).ToArgb());
        // Bin (30, 5) covers pixels 80+60..61 and 25+10..11, so (141, 36) is its far corner.
        Assert.AreEqual(point.ToArgb(), png.GetPixel(141, 36).ToArgb());
        // Two pixels right of the first bin's left edge is already past its block.
        Assert.AreEqual(Clotter.BCKGRND.ToArgb(), png.GetPixel(102, 65).ToArgb());
    }

    [Test]
    public void APlotNeedsARangeAndASeries()
    {
        DataSet minMax = Table(new[] { "x_MAX", "x_MIN", "CNT" }, 100, 0, 7);
        SelectionSets ss = new SelectionSets();
        ss.PlotType = "p1";
        // A p1 plot with no selections fails on the range first, and then, once a range is added,
        // on the missing series.
        Exception e = Assert.Catch(() => new Clotter(minMax, ss, 320, 200, 25, 25, 60, 80, 15, 10, 5, 5, 2));
        Assert.AreEqual("Cannot plot, no range selected.", e.Message);
        ss.AddSelection("p1r", "[x]");
        e = Assert.Catch(() => new Clotter(minMax, ss, 320, 200, 25, 25, 60, 80, 15, 10, 5, 5, 2));
        Assert.AreEqual("Cannot plot, no series added", e.Message);
    }

    [Test]
    public void SelectionIdentifiersDifferForEachMomentAndAPlotTypeChangeClearsTheSets()
    {
        SelectionSets ss = XAgainstY();
        string id = ss.ComputeIdentifier();
        StringAssert.IsMatch("^[0-9]+$", id);
        // The sleep lets the clock move on, so the next identifier differs.
        System.Threading.Thread.Sleep(20);
        Assert.AreNotEqual(id, ss.ComputeIdentifier());
        // __EVERYTHING__ removes all of p1s1, leaving only the range's token.
        ss.RemoveSelection("p1s1", "__EVERYTHING__");
        Assert.AreEqual(new[] { "[x]" }, ss.GetAllTokens().Cast<string>().ToArray());
        // Changing the plot type empties every selection.
        ss.PlotType = "p2";
        Assert.AreEqual(0, ss.GetAllTokens().Count);
    }

    [Test]
    public void PostQueriesWriteTheirBoundsAsSqlNumbersUnderACommaCulture()
    {
        ClotTable ct = new ClotTable();
        ct.TableName = "t";
        ct.XCols.Add("XDIM_x");
        ct.YCols.Add("YDIM_y_1");
        string nl = Environment.NewLine;
        CultureInfo culture = Thread.CurrentThread.CurrentCulture;
        // Under de-DE a float would print as "0,5", but the expected SQL keeps "0.5".
        Thread.CurrentThread.CurrentCulture = new CultureInfo("de-DE");
        try
        {
            // Each column gets _MAX and _MIN from the given bounds: x from 0.5 to 1.5 and y from
            // 2.5 to 3.5.
            Assert.AreEqual("SELECT" + nl + "\t1.5 as XDIM_x_MAX," + nl + "\t0.5 as XDIM_x_MIN," + nl + "\t3.5 as YDIM_y_1_MAX," + nl
                + "\t2.5 as YDIM_y_1_MIN" + nl, PostQueryFactory.BuildMinMax(ct, 0.5f, 1.5f, 2.5f, 3.5f));
            Assert.AreEqual("SELECT * FROM t" + nl + "WHERE" + nl + "XDIM_x between 0.5 and 1.5 AND" + nl + "YDIM_y_1 between 2.5 and 3.5" + nl,
                PostQueryFactory.BuildDataQuery(ct, 0.5f, 1.5f, 2.5f, 3.5f));
        }
        finally
        {
            Thread.CurrentThread.CurrentCulture = culture;
        }
    }

    [Test]
    public void OnlyPlainFiniteNumbersGoIntoSqlUnquoted()
    {
        Assert.AreEqual("2.5", common.sqlifyValue("2.5"));
        // A thousands separator or NaN is not a plain number, so it is quoted.
        Assert.AreEqual("'1,000'", common.sqlifyValue("1,000"));
        Assert.AreEqual("'NaN'", common.sqlifyValue("NaN"));
        CultureInfo culture = Thread.CurrentThread.CurrentCulture;
        Thread.CurrentThread.CurrentCulture = new CultureInfo("de-DE");
        try
        {
            // Even where the comma is the decimal sign, "1,5" is quoted.
            Assert.AreEqual("'1,5'", common.sqlifyValue("1,5"));
        }
        finally
        {
            Thread.CurrentThread.CurrentCulture = culture;
        }
    }

    [Test]
    public void QueryInfoKeepsTheSeriesConstraintsAsConditions()
    {
        SelectionSets ss = XAgainstY();
        // p1c1 adds a constraint on member a of the hierarchy [s].[s].
        ss.AddSelection("p1c1", "[s].[s].[a]");
        Hashtable ahs = new Hashtable(), dims = new Hashtable();
        StringCollection conditions = new QueryInfoManager(ref ahs, ref dims, ref ss, "pts", NoQueries()).GetConditions();
        Assert.AreEqual(1, conditions.Count);
        // The single condition compares with 'a'.
        StringAssert.Contains(" = 'a')", conditions[0]);
    }

    [Test]
    public void EachSeriesColumnIsQualifiedWithItsOwnTable()
    {
        SelectionSets ss = XAgainstY();
        ss.AddSelection("p1s2", "[z]");
        ss.ActiveSeries = 1;
        ss.Agg = AggregateFunctions.Avg;
        Hashtable ftmap = new Hashtable();
        // [x] maps to table ta with alias a, [y] to tb as b, and [z] to tc as c.
        foreach (string[] t in new[] { new[] { "[x]", "a" }, new[] { "[y]", "b" }, new[] { "[z]", "c" } })
        {
            FromTable f = new FromTable();
            f.Table = "t" + t[1];
            f.Alias = t[1];
            ftmap[t[0]] = f;
        }
        Hashtable series = new Hashtable();
        series["p1s1"] = ss.GetCollection("p1s1");
        series["p1s2"] = ss.GetCollection("p1s2");
        StringCollection sel = new P1QueryFactory(NoQueries()).GetSelections(ss, ftmap, new Hashtable(), series);
        // The aggregate wraps only the first series. Every alias in the result names is the
        // range's a, while each column carries its own table's alias.
        CollectionAssert.AreEquivalent(new[] { "a.[x] as XDIM_a", "avg(b.[y]) as YDIM_a_1", "c.[z] as YDIM_a_2" }, sel.Cast<string>().ToArray());
    }

    [Test]
    public void ADeepHierarchysFromBlockClosesBeforeItsToBlock()
    {
        VHierarchy vh = new VHierarchy("h", new VDimension("d", VDType.DEEP, null, null), "t", VHType.DEEP);
        string html = html_factory.GetHierarchyHTML(NoQueries(), "p1s1", vh);
        // The from block's fieldset and div must close before the to block's div opens.
        StringAssert.Contains("</fieldset>" + Environment.NewLine + "</div>" + Environment.NewLine + "<div id=\"p1s1T[d].[h]\">", html);
        // Opening and closing div tags must be equal in number.
        Assert.AreEqual(Regex.Matches(html, "<div").Count, Regex.Matches(html, "</div>").Count);
    }
}
