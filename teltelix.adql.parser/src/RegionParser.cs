// teltelix.adql.parser.RegionParser (added), written from its call in ADQLYaccClass (rule P44, REGION('...')):
// reads the region text with 001's region lexer and parser, as 001's ADQLBuilder.StackRegion does (quotes
// removed), and returns 001's region object.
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
