using System;
using System.Data;
using System.Drawing;
using System.IO;
using System.Linq;
using ms.aq.cview.draw;
using ms.aq.cview.query;
using ms.aq.cview.util;
using NUnit.Framework;

// Rules the plot rests on that need no database: where Clotter puts a bin, and the selection sets.
[TestFixture]
public class PlotRulesTest
{
    static SelectionSets XAgainstY()
    {
        SelectionSets ss = new SelectionSets();
        ss.PlotType = "p1";
        ss.AddSelection("p1r", "[x]");
        ss.AddSelection("p1s1", "[y]");
        return ss;
    }

    static DataSet Table(string[] names, params object[] values)
    {
        DataTable t = new DataTable();
        foreach (string n in names)
            t.Columns.Add(n, typeof(int));
        for (int i = 0; i < values.Length; i += names.Length)
            t.Rows.Add(new ArraySegment<object>(values, i, names.Length).ToArray());
        DataSet ds = new DataSet();
        ds.Tables.Add(t);
        return ds;
    }

    [Test]
    public void EachBinIsDrawnAsOneBlockInsideTheMargins()
    {
        DataSet minMax = Table(new[] { "x_MAX", "x_MIN", "y_MAX", "y_MIN", "CNT" }, 100, 0, 50, 0, 7);
        Clotter c = new Clotter(minMax, XAgainstY(), 320, 200, 25, 25, 60, 80, 15, 10, 5, 5, 2);
        Serie[] legend;
        int drawn = c.DrawPoints(Table(new[] { "XDIM_x", "YDIM_y_1", "HITS" }, 10, 20, 3, 30, 5, 3), out legend);

        Assert.AreEqual(2, drawn);
        Assert.AreEqual("YDIM_y_1", legend[0].Name);
        Assert.AreEqual(2, legend[0].SCount);
        MemoryStream ms = new MemoryStream();
        c.Save(ms);
        Bitmap png = new Bitmap(new MemoryStream(ms.ToArray()));
        // bin (10,20) at block size 2 covers pixels 80+20..21, 25+40..41
        Color point = legend[0].WColor.GetColor();
        Assert.AreEqual(point.ToArgb(), png.GetPixel(100, 65).ToArgb());
        Assert.AreEqual(point.ToArgb(), png.GetPixel(141, 36).ToArgb());
        Assert.AreEqual(Clotter.BCKGRND.ToArgb(), png.GetPixel(102, 65).ToArgb());
    }

    [Test]
    public void APlotNeedsARangeAndASeries()
    {
        DataSet minMax = Table(new[] { "x_MAX", "x_MIN", "CNT" }, 100, 0, 7);
        SelectionSets ss = new SelectionSets();
        ss.PlotType = "p1";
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
        System.Threading.Thread.Sleep(20);
        Assert.AreNotEqual(id, ss.ComputeIdentifier());
        ss.RemoveSelection("p1s1", "__EVERYTHING__");
        Assert.AreEqual(new[] { "[x]" }, ss.GetAllTokens().Cast<string>().ToArray());
        ss.PlotType = "p2";
        Assert.AreEqual(0, ss.GetAllTokens().Count);
    }
}
