using System;
using System.Data;
using System.Globalization;
using System.IO;
using System.Xml.Serialization;

// One verb a library job: each feeds its library from the command line or standard input and prints
// what the library returns. Usage is in the README.
class Program
{
    static int Main(string[] args)
    {
        string verb = args.Length > 0 ? args[0] : "";
        switch (verb)
        {
            case "perf":
                // PerfLib: times reading standard input under the name given.
                PerfLib.TimeDuration td = new PerfLib.TimeDuration(args.Length > 1 ? args[1] : "stdin");
                td.start();
                int lines = 0;
                while (Console.In.ReadLine() != null)
                    lines++;
                td.stop();
                Console.WriteLine(lines + " lines read");
                Console.WriteLine(td.display());
                return 0;
            case "stc-circle":
                // edu.pelsalia.stc: an STC circle from RA, Dec and radius, as its region text and its STC XML.
                edu.pelsalia.stc.circleType circle = new edu.pelsalia.stc.circleType();
                edu.pelsalia.stc.pos2VectorType pos = new edu.pelsalia.stc.pos2VectorType();
                pos.CoordValue = new edu.pelsalia.stc.coord2ValueType();
                pos.CoordValue.Item = new double[] { double.Parse(args[1], CultureInfo.InvariantCulture), double.Parse(args[2], CultureInfo.InvariantCulture) };
                circle.Center = new edu.pelsalia.stc.coordsType();
                circle.Center.Item = pos;
                circle.Center.ItemElementName = edu.pelsalia.stc.ItemChoiceType5.Pos2Vector;
                circle.Radius = double.Parse(args[3], CultureInfo.InvariantCulture);
                Show(circle);
                return 0;
            case "psdata":
                // com.calnolia.ps.psdatafilelib: a DataSet XML (with its inline schema) on standard input, written as a PS data file.
                DataSet ds = new DataSet();
                ds.ReadXml(Console.In);
                new com.calnolia.ps.psdatafilelib.PSWriter().WriteDataSet(ds, Console.Out);
                return 0;
            case "adql":
                // net.taltaza: a query parsed into the ADQL tree, printed back, and serialized as ADQL XML.
                net.taltaza.adql.SqlParser sp = new net.taltaza.adql.SqlParser(new net.taltaza.adql.SqlLexer(new StringReader(args[1])));
                sp.sql();
                net.taltaza.adql.selectType st = sp.adqlb.GetSelectType();
                Show(st);
                return 0;
            case "region":
                // net.taltaza: a region string parsed, printed back, and serialized as STC region XML.
                net.taltaza.region.RegionParser rp = new net.taltaza.region.RegionParser(new net.taltaza.region.RegionLexer(new StringReader(args[1])));
                rp.region();
                net.taltaza.region.regionType rt = rp.regionb.GetRegion();
                Show(rt);
                return 0;
            case "adql-lalr":
                // teltelix.adql.parser: a query parsed by the table-driven parser, printed back, and serialized as ADQL XML.
                net.taltaza.adql.selectType lalr;
                try { lalr = new teltelix.adql.parser.ADQLParser().Parse(args[1], false); }
                catch (SSVParseLib.SSYaccException e) { Console.Error.WriteLine(e.Message); return 1; }
                Show(lalr);
                return 0;
        }
        Console.Error.WriteLine("usage: example perf NAME < input | stc-circle RA DEC RADIUS | psdata < dataset.xml | adql QUERY | region REGION | adql-lalr QUERY");
        return 2;
    }

    // Prints what a library returned: its text, then its XML.
    static void Show(object value)
    {
        Console.WriteLine(value.ToString());
        new XmlSerializer(value.GetType()).Serialize(Console.Out, value);
        Console.WriteLine();
    }
}
