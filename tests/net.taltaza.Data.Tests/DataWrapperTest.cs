/*
 * Checks that a DataSet wrapped by WrapperFactory comes out as the same three rows in HTML, in CSV
 * and in a serialized VOTable, and that RowCap and a per-cell character limit cut down what is
 * shown. Each test builds its input fresh from Result, so a RowCap set in one test never reaches
 * another. The expected strings fix how quotes and angle brackets are escaped, how a DBNull cell
 * prints, and that doubles print without trailing zeros.
 */
using System;
using System.Data;
using System.IO;
using System.Xml.Serialization;
using NUnit.Framework;
using net.taltaza.data;
using net.taltaza.VOTable;

[TestFixture]
public class DataWrapperTest
{
    /// <summary>
    /// Builds one table whose rows hit the edge cases: a string with a comma and double quotes, a
    /// DBNull name, and a string with angle brackets. The typed columns (long, string, double)
    /// decide the VOTable datatypes checked later.
    /// </summary>
    static DataSet Result()
    {
        DataTable t = new DataTable("result");
        t.Columns.Add("objid", typeof(long));
        t.Columns.Add("name", typeof(string));
        t.Columns.Add("ra", typeof(double));
        t.Rows.Add(7L, "a, \"b\"", 1.5);
        t.Rows.Add(8L, DBNull.Value, 2.25);
        t.Rows.Add(9L, "<c>", 3.0);
        DataSet ds = new DataSet();
        ds.Tables.Add(t);
        return ds;
    }

    [Test]
    public void HtmlTableOfDataSet()
    {
        DataWrapper data = WrapperFactory.GetDataWrapper(Result());
        // The class and border arguments go into the opening tag. The alt class marks the header
        // and every second data row (row 8). With -1 the cell text is not cut, as the full strings
        // below show.
        string html = WrapperFactory.Wrapper2HTML(data, "rsttable", "alt", null, null, "alt", "0", "0", -1);
        Assert.AreEqual("<table class=\"rsttable\" border=\"0\" cellpadding=\"0\">\n"
            + "<tr class=\"alt\"><th>objid</th><th>name</th><th>ra</th></tr>\n"
            + "<tr><td>7</td><td>a, &quot;b&quot;</td><td>1.5</td></tr>\n"
            + "<tr class=\"alt\"><td>8</td><td></td><td>2.25</td></tr>\n"
            + "<tr><td>9</td><td>&lt;c&gt;</td><td>3</td></tr>\n"
            + "</table>", html);
    }

    [Test]
    public void RowCapAndMaxCharsLimitWhatIsShown()
    {
        DataWrapper data = WrapperFactory.GetDataWrapper(Result());
        // Setting RowCap to 1 lowers RowCount at once, and the DataSet rebuilt from the wrapper
        // below keeps the same cap.
        data.RowCap = 1;
        Assert.AreEqual(1, data.RowCount);
        // The last argument, 2, keeps two characters per cell, so the name becomes "a," and 1.5
        // becomes "1.", and row 7 is the last row before the closing tag.
        string html = WrapperFactory.Wrapper2HTML(data, null, null, null, null, null, null, null, 2);
        StringAssert.Contains("<tr><td>7</td><td>a,</td><td>1.</td></tr>\n</table>", html);
        Assert.AreEqual(1, DataSetWrapper.Wrapper2DataSet(data).Tables[0].Rows.Count);
    }

    [Test]
    public void CsvOfDataSet()
    {
        DataWrapper data = WrapperFactory.GetDataWrapper(Result());
        // Only the field holding a comma is quoted, and its inner quotes are doubled. The DBNull
        // name leaves an empty field, the angle brackets are kept as they are, and the given
        // separator ends every line, the last one included.
        Assert.AreEqual("objid,name,ra\n7,\"a, \"\"b\"\"\",1.5\n8,,2.25\n9,<c>,3\n",
            WrapperFactory.Wrapper2CSV(data, "\n"));
    }

    [Test]
    public void VOTableOfDataSet()
    {
        VOTABLE vot = VOTableWrapper.Wrapper2VOTable(WrapperFactory.GetDataWrapper(Result()));
        StringWriter text = new StringWriter();
        new XmlSerializer(typeof(VOTABLE)).Serialize(text, vot);

        string xml = text.ToString();
        StringAssert.Contains("xmlns=\"http://www.ivoa.net/xml/VOTable/v1.1\"", xml);
        StringAssert.Contains("<FIELD name=\"objid\" datatype=\"long\" />", xml);
        StringAssert.Contains("<FIELD name=\"name\" datatype=\"char\" arraysize=\"*\" />", xml);
        StringAssert.Contains("<FIELD name=\"ra\" datatype=\"double\" />", xml);
        // Line endings are made uniform first so the indented text matches on any platform. The
        // null cell serializes as an empty TD element.
        StringAssert.Contains("<TR>\n            <TD>8</TD>\n            <TD />\n            <TD>2.25</TD>\n          </TR>",
            xml.Replace("\r\n", "\n"));
        // Splitting on the TR tag and taking away one counts the rows: all three, since no cap was
        // set here.
        Assert.AreEqual(3, xml.Split(new string[] { "<TR>" }, StringSplitOptions.None).Length - 1);
    }
}
