/*
 * Start brings up the database and copies the site with this test assembly and NUnit in its bin.
 * It points web.config at the new port and data folder, hosts the site through SiteRunner, then
 * signs in and creates the tables through the short-job service. The tests call the plot pages
 * with Get, which returns the body as UTF-8 text, and with Preview, which parses the preview
 * page's XML. All tests share one site and one sign-in, and a loaded table stays in effect for
 * later pages, so each test first loads the table it needs.
 */
using System;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;
using System.Xml;
using NUnit.Framework;

// The plot tool's pages as the site joins them: a copy of site/ served in an ASP.NET application
// domain, its databases on the SQL Server stand-in (started on a free port with a fresh data folder),
// signed in as the seed's user demo, whose MyDB gets a table pts with three numeric columns and a text one,
// and a table frac whose float column holds fractions.
[TestFixture]
public class PagesTest
{
    /// <summary>
    /// The database process, killed in Stop.
    /// </summary>
    Process server;
    string tmp;
    SiteRunner site;

    [OneTimeSetUp]
    public void Start()
    {
        string repo = SqlStandIn.Repo();
        tmp = Path.Combine(Path.GetTempPath(), "cview-" + Guid.NewGuid().ToString("N"));
        int port;
        server = SqlStandIn.Start(Path.Combine(tmp, "data"), out port);

        string root = Path.Combine(tmp, "site");
        Copy(Path.Combine(repo, "site"), root);
        // The hosted application domain needs these assemblies in the site's bin; true overwrites
        // any copy already there.
        foreach (string f in new[] { typeof(PagesTest).Assembly.Location, typeof(Assert).Assembly.Location })
            File.Copy(f, Path.Combine(root, "bin", Path.GetFileName(f)), true);
        string config = Path.Combine(root, "web.config");
        // Replaces the fixed database port 14330 and the MyDB folder /tmp/mydb with this run's
        // values.
        File.WriteAllText(config, File.ReadAllText(config).Replace("127.0.0.1,14330", "127.0.0.1," + port)
            .Replace("/tmp/mydb", Path.Combine(tmp, "data")));
        site = SiteRunner.Start(root);

        // Every later request depends on this sign-in as demo.
        Get("Login.aspx", "userid=demo&password=demo");
        foreach (string q in new[] { "create table pts (x int, y int, z float, s varchar(10))",
            "insert into pts values (0, 0, -50.0, 'a'), (50, 25, 15.5, 'b'), (100, 50, 80.0, 'a')", "create table other (a int)",
            "create table frac (x int, f float)", "insert into frac values (0, 0.25), (1, 0.75)" })
            StringAssert.DoesNotContain("Exception", Get("CasJobs.asmx/SubmitShortJob",
                "wsid=2&target=MyDB&taskname=t&autocomplete=0&qry=" + Uri.EscapeDataString(q)));
    }

    [OneTimeTearDown]
    public void Stop()
    {
        if (server != null && !server.HasExited) server.Kill();
        // Waiting up to five seconds lets the process let go of its data files before the folder
        // is deleted.
        if (server != null) server.WaitForExit(5000);
        if (tmp != null && Directory.Exists(tmp)) Directory.Delete(tmp, true);
    }

    static void Copy(string from, string to)
    {
        Directory.CreateDirectory(to);
        foreach (string f in Directory.GetFiles(from))
            File.Copy(f, Path.Combine(to, Path.GetFileName(f)));
        foreach (string d in Directory.GetDirectories(from))
            if (Path.GetFileName(d) != "obj") Copy(d, Path.Combine(to, Path.GetFileName(d)));
    }

    string Get(string page, string query)
    {
        string type;
        // The content type is dropped; tests that need it call site.Get directly.
        return Encoding.UTF8.GetString(site.Get(page, query, out type));
    }

    XmlElement Preview(string query)
    {
        XmlDocument doc = new XmlDocument();
        // Plot type p1 and the Avg aggregate are fixed, and each call adds one selection. The
        // reply's root carries status and ssid, plus elements such as tokens, query and error.
        doc.LoadXml(Get("bp/preview.aspx", "ptype=p1&agg=Avg&" + query));
        return doc.DocumentElement;
    }

    [Test]
    public void RangeAndSeriesPanesListTheTablesColumns()
    {
        // loadptype=p1 with atab chooses the table and gives the range pane, with one button per
        // column.
        string range = Get("bp/load_members.aspx", "loadptype=p1&atab=pts");
        StringAssert.Contains("onload=\"window.parent.ptm.SetPlotType();window.parent.ceb.ReToggleAll();\"", range);
        foreach (string c in new[] { "x", "y", "z", "s" })
            StringAssert.Contains("<input title=\"" + c + "\" id=\"p1rs_[" + c + "]\" sel=\"0\" type=\"button\" onclick=\"ceb.Toggle('p1r','[" + c + "]');\"", range);
        string series = Get("bp/load_members.aspx", "loadseries=1&prefix=p1s2&atab=pts");
        // &#39; is the encoded apostrophe inside the onload attribute.
        StringAssert.Contains("onload=\"window.parent.sm.SetNewSeries(&#39;p1s2&#39;);\"", series);
        StringAssert.Contains("id=\"p1s2s_[z]\"", series);
    }

    [Test]
    public void AColumnsHierarchyListsItsDistinctValues()
    {
        string members = Get("bp/load_members.aspx", "atab=pts&prefix=p1s1&uid=" + Uri.EscapeDataString("[s].[s]"));
        StringAssert.Contains("onload=\"window.parent.ceb.SetMembers(&#39;p1s1p_[s].[s]&#39;);\"", members);
        // pts holds the s values 'a', 'b', 'a', so there are two distinct members; sorting removes
        // any dependence on their order.
        Assert.AreEqual(new[] { "p1s1s_[s].[s].[a]", "p1s1s_[s].[s].[b]" },
            Regex.Matches(members, "id=\"(p1s1s_[^\"]*)\"").Cast<Match>().Select(m => m.Groups[1].Value).OrderBy(s => s).ToArray());
    }

    [Test]
    public void BPDefaultListsTheTablesAndHandsItsTableToThePanes()
    {
        StringAssert.Contains("<a href=\"BPDefault.aspx?tableName=pts\">pts</a>", Get("bp/BPDefault.aspx", ""));
        // Choosing other here makes it the table load_members uses when no atab is given, so its
        // column a appears.
        Get("bp/BPDefault.aspx", "tableName=other");
        StringAssert.Contains("id=\"p1s1s_[a]\"", Get("bp/load_members.aspx", "loadseries=1&prefix=p1s1"));
    }

    [Test]
    public void ASelectionIsPreviewedAndItsPlotComesAsPng()
    {
        Get("bp/load_members.aspx", "loadptype=p1&atab=pts");
        XmlElement p = Preview("targ=p1r&val=[x]");
        // Status is 1 after the range alone, and 2 below once a series is added with doplot.
        Assert.AreEqual("1", p.GetAttribute("status"));
        p = Preview("targ=p1s1&val=[y]&doplot=true&rez=2&width=320&height=200");
        Assert.AreEqual("2", p.GetAttribute("status"), p.InnerText);
        StringAssert.Contains("Plot Summary", p["tokens"].InnerText);
        // bins from the min/max query: x 0..100 over 215 pixels and y 0..50 over 115 pixels, in blocks of 2
        StringAssert.Contains("CAST(floor((107*([x] - 0))/100) AS int) as XDIM_x", p["query"].InnerText);
        StringAssert.Contains("CAST(((115/2) - floor((57*(y - 0))/50)) AS int) as YDIM_y_1", p["query"].InnerText);

        string type;
        // The ssid from the preview names the plot to stream.
        Bitmap png = new Bitmap(new MemoryStream(site.Get("bp/plotstream.aspx", "ssid=" + p.GetAttribute("ssid"), out type)));
        Assert.AreEqual("image/png", type);
        // (50, 25) is bin (53, 29): left margin 80 + 2*53, top margin 25 + 2*29
        Color point = png.GetPixel(186, 83);
        // 235,235,235 is the background grey, and the bin's pixel must differ from it.
        Assert.AreNotEqual(Color.FromArgb(235, 235, 235).ToArgb(), point.ToArgb());
        // (187, 84) is the opposite corner of the same 2-pixel block, so it has the same colour.
        Assert.AreEqual(point.ToArgb(), png.GetPixel(187, 84).ToArgb());
        // Four pixels to the right is past the block and back to background.
        Assert.AreEqual(Color.FromArgb(235, 235, 235).ToArgb(), png.GetPixel(190, 83).ToArgb());
    }

    [Test]
    public void FractionalBinBoundsReachTheQueryAsSqlNumbersUnderACommaCulture()
    {
        // de-DE writes decimals with a comma; the null set below restores the default.
        site.SetCulture("de-DE");
        try
        {
            Get("bp/load_members.aspx", "loadptype=p1&atab=frac");
            Preview("targ=p1r&val=[x]");
            XmlElement p = Preview("targ=p1s1&val=[f]&doplot=true&rez=2");
            Assert.AreEqual("2", p.GetAttribute("status"), p.InnerText);
            // f from 0.25 to 0.75 over 115 pixels, in blocks of 2
            StringAssert.Contains("floor((57*(f - 0.25))/0.5)", p["query"].InnerText);
        }
        finally
        {
            site.SetCulture(null);
        }
    }

    [Test]
    public void ATextColumnGivesTheCodesOwnError()
    {
        Get("bp/load_members.aspx", "loadptype=p1&atab=pts");
        Preview("targ=p1r&val=[x]");
        XmlElement p = Preview("targ=p1s1&val=[s]&doplot=true&rez=2");
        // Status 3 marks an error, whose text comes in the error element.
        Assert.AreEqual("3", p.GetAttribute("status"));
        Assert.AreEqual("<pre>String has no corresponding DBNumber type</pre>", p["error"].InnerText);
    }
}
