/*
 * Unit tests for the support libraries: PerfLib.TimeDuration's timing text, the STC coordinate
 * types' region text and XML round trips, and the PS writers' header and value formats. Two tests
 * switch the thread to a culture with a decimal comma to prove numbers still come out with a
 * point. They restore the culture in finally so later tests are unaffected. Pos, RoundTrip and
 * Lines are shared helpers.
 */
using System;
using System.Data;
using System.Globalization;
using System.IO;
using System.Threading;
using System.Xml.Serialization;
using NUnit.Framework;

[TestFixture]
public class LibrariesTest
{
    [Test]
    public void TimeDurationDisplaysTheNamedSpan()
    {
        PerfLib.TimeDuration td = new PerfLib.TimeDuration("query");
        td.start();
        // The 30 ms sleep is only asserted as above 20 ms, leaving room for timer granularity.
        System.Threading.Thread.Sleep(30);
        td.stop();
        string text = td.display();
        StringAssert.StartsWith("TimeDuration for query is \t\t\t00:00:00.", text);
        // The elapsed time is the text after the last tab, parsed as a TimeSpan.
        Assert.Greater(TimeSpan.Parse(text.Substring(text.LastIndexOf('\t') + 1)).TotalMilliseconds, 20);
    }

    /// <summary>
    /// Builds a coordinate wrapping the 2-vector (a, b). ItemElementName must name the chosen
    /// element, since the XML serializer writes the choice from it.
    /// </summary>
    static edu.pelsalia.stc.coordsType Pos(double a, double b)
    {
        edu.pelsalia.stc.pos2VectorType pos = new edu.pelsalia.stc.pos2VectorType();
        pos.CoordValue = new edu.pelsalia.stc.coord2ValueType();
        pos.CoordValue.Item = new double[] { a, b };
        edu.pelsalia.stc.coordsType c = new edu.pelsalia.stc.coordsType();
        c.Item = pos;
        c.ItemElementName = edu.pelsalia.stc.ItemChoiceType5.Pos2Vector;
        return c;
    }

    /// <summary>
    /// Serializes to a string and reads it back, giving a new object built only from the XML.
    /// </summary>
    static T RoundTrip<T>(T value)
    {
        XmlSerializer xs = new XmlSerializer(typeof(T));
        StringWriter sw = new StringWriter();
        xs.Serialize(sw, value);
        return (T)xs.Deserialize(new StringReader(sw.ToString()));
    }

    [Test]
    public void StcCircleAndPolygonRoundTripAsXml()
    {
        edu.pelsalia.stc.circleType circle = new edu.pelsalia.stc.circleType();
        circle.Center = Pos(10.5, -3.25);
        circle.Radius = 0.1;
        // Center 10.5, -3.25 and radius 0.1 follow CIRCLE J2000 in that order.
        Assert.AreEqual("REGION('CIRCLE J2000 10.5 -3.25 0.1')", circle.ToString());
        Assert.AreEqual(circle.ToString(), RoundTrip(circle).ToString());

        edu.pelsalia.stc.polygonType polygon = new edu.pelsalia.stc.polygonType();
        polygon.Vertex = new edu.pelsalia.stc.vertexType[3];
        for (int i = 0; i < 3; i++)
        {
            polygon.Vertex[i] = new edu.pelsalia.stc.vertexType();
            // Vertex i sits at (i, 2i), so the third vertex reads J2000 2 4 after the round trip.
            polygon.Vertex[i].Position = Pos(i, 2 * i);
        }
        edu.pelsalia.stc.polygonType back = RoundTrip(polygon);
        Assert.AreEqual(3, back.Vertex.Length);
        Assert.AreEqual("J2000 2 4", back.Vertex[2].Position.ToString());
    }

    [Test]
    public void StcCircleTextKeepsItsPointUnderACommaCulture()
    {
        CultureInfo culture = Thread.CurrentThread.CurrentCulture;
        // de-DE writes 10.5 as 10,5, so the expected text only holds if the region text ignores
        // the thread culture.
        Thread.CurrentThread.CurrentCulture = new CultureInfo("de-DE");
        try
        {
            edu.pelsalia.stc.circleType circle = new edu.pelsalia.stc.circleType();
            circle.Center = Pos(10.5, -3.25);
            circle.Radius = 0.1;
            Assert.AreEqual("REGION('CIRCLE J2000 10.5 -3.25 0.1')", circle.ToString());
        }
        finally
        {
            Thread.CurrentThread.CurrentCulture = culture;
        }
    }

    [Test]
    public void StcVectorPositionsWithoutCoordValueGiveText()
    {
        // Vectors without a CoordValue must survive the round trip and print as empty text rather
        // than throw.
        Assert.AreEqual("", RoundTrip(new edu.pelsalia.stc.pos2VectorType()).ToString());
        Assert.AreEqual("", RoundTrip(new edu.pelsalia.stc.pos3VectorType()).ToString());
    }

    [Test]
    public void PSWriterWritesEveryValue()
    {
        DataTable t = new DataTable("t");
        t.Columns.Add("name", typeof(string));
        t.Columns.Add("n", typeof(int));
        t.Columns.Add("ra", typeof(double));
        t.Columns.Add("at", typeof(DateTime));
        t.Columns.Add("ok", typeof(bool));
        DateTime at = new DateTime(2024, 1, 2, 3, 4, 5);
        t.Rows.Add("a\"b", 42, 181.25, at, true);
        StringWriter sw = new StringWriter();
        new com.calnolia.ps.psdatafilelib.PSWriter().WriteDataTable(t, sw);
        string[] lines = sw.ToString().Split(new[] { Environment.NewLine }, StringSplitOptions.RemoveEmptyEntries);
        // The header has one [name]:Type entry per column, mapping string, int, double, DateTime
        // and bool to String, Integer, Float, DateTime and Boolean.
        Assert.AreEqual("[name]:String,[n]:Integer,[ra]:Float,[at]:DateTime,[ok]:Boolean", lines[0]);
        // Strings are quoted, with an inner quote escaped by a backslash, so a"b becomes "a\"b".
        // Numbers and booleans are bare, and the date is month/day/year with a 24-hour time.
        Assert.AreEqual("\"a\\\"b\",42,181.25,01/02/2024 03:04:05,True", lines[1]);
    }

    /// <summary>
    /// Splits on newlines and drops empty entries, so a trailing newline adds no line.
    /// </summary>
    static string[] Lines(StringWriter sw)
    {
        return sw.ToString().Split(new[] { Environment.NewLine }, StringSplitOptions.RemoveEmptyEntries);
    }

    [Test]
    public void PSWritersWriteNumbersWithAPointUnderACommaCulture()
    {
        CultureInfo culture = Thread.CurrentThread.CurrentCulture;
        Thread.CurrentThread.CurrentCulture = new CultureInfo("de-DE");
        try
        {
            DataTable t = new DataTable("t");
            t.Columns.Add("mag", typeof(decimal));
            t.Columns.Add("ra", typeof(double));
            t.Rows.Add(19.75m, 181.25);
            StringWriter sw = new StringWriter();
            new com.calnolia.ps.psdatafilelib.PSWriter().WriteDataTable(t, sw);
            Assert.AreEqual("19.75,181.25", Lines(sw)[1]);

            // PSFileWriter (internal) takes its column types from the provider's DataTypeName.
            using (Mono.Data.Sqlite.SqliteConnection c = new Mono.Data.Sqlite.SqliteConnection("Data Source=:memory:"))
            {
                c.Open();
                IDbCommand cmd = c.CreateCommand();
                cmd.CommandText = "create table t(n bigint, mag decimal(10,2), ra float, ok bit, at datetime, name nvarchar(10));"
                    + "insert into t values (42, 19.75, 181.25, 1, '2024-01-02 03:04:05', 'x')";
                cmd.ExecuteNonQuery();
                cmd.CommandText = "select * from t";
                sw = new StringWriter();
                // Found by name in PSWriter's assembly and built by reflection, with the open data
                // reader as its constructor argument.
                object w = Activator.CreateInstance(typeof(com.calnolia.ps.psdatafilelib.PSWriter).Assembly
                    .GetType("com.calnolia.ps.psdatafilelib.PSFileWriter"), cmd.ExecuteReader());
                w.GetType().GetMethod("WriteFile", new[] { typeof(TextWriter) }).Invoke(w, new object[] { sw });
                // Sizes follow the declared SQL types: bigint gives Integer:8, decimal(10,2) gives
                // Decimal:10.2 and nvarchar(10) gives String:10.
                Assert.AreEqual("[n]:Integer:8,[mag]:Decimal:10.2,[ra]:Float:8,[ok]:Boolean:1,[at]:DateTime:8,[name]:String:10", Lines(sw)[0]);
                Assert.AreEqual("42,19.75,181.25,True,01/02/2024 03:04:05,\"x\"", Lines(sw)[1]);
            }
        }
        finally
        {
            Thread.CurrentThread.CurrentCulture = culture;
        }
    }

    [Test]
    public void PSWriterWritesBinaryAsBase64()
    {
        DataTable t = new DataTable("t");
        t.Columns.Add("blob", typeof(byte[]));
        t.Rows.Add(new byte[] { 1, 2, 3 });
        StringWriter sw = new StringWriter();
        new com.calnolia.ps.psdatafilelib.PSWriter().WriteDataTable(t, sw);
        // The three bytes 1, 2, 3 come out as the base64 text AQID.
        Assert.AreEqual("AQID", Lines(sw)[1]);
    }
}
