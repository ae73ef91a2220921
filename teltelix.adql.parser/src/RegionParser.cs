// teltelix.adql.parser.RegionParser, called from ADQLYaccClass (rule P44, REGION('...')): reads the region
// text with net.taltaza's region lexer and parser, as net.taltaza's ADQLBuilder.StackRegion does (quotes
// removed), and returns net.taltaza's region object.
using System;
using System.IO;

namespace teltelix.adql.parser
{
    public class RegionParser
    {
        public net.taltaza.region.regionType Parse(string regionText, bool verbose)
        {
            if (verbose)
                Console.WriteLine("region: " + regionText);
            net.taltaza.region.RegionLexer rl = new net.taltaza.region.RegionLexer(new StringReader(regionText.Replace("'", "")));
            net.taltaza.region.RegionParser rp = new net.taltaza.region.RegionParser(rl);
            rp.region();
            return rp.regionb.GetRegion();
        }
    }
}
