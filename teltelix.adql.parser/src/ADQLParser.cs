// Entry of the table-driven parser: parses a query text with ADQLLexClass and ADQLYaccClass over the lexer and parse
// tables in tables/ (made by grammar/maketables.py from grammar/adql.lex and grammar/adql.y, embedded in this
// assembly) and returns the selectType built by the reduce cases. Text the grammar does not accept throws
// SSVParseLib.SSYaccException.
using System.IO;
using net.taltaza.adql;
using SSVParseLib;

namespace teltelix.adql.parser
{
    public class ADQLParser
    {
        public selectType Parse(string text, bool verbose)
        {
            ADQLLexClass lex = new ADQLLexClass(new SSLexTable(Table("adql.lex.txt")), new SSLexConsumer(text));
            ADQLYaccClass yacc = new ADQLYaccClass(new SSYaccTable(Table("adql.yacc.txt")), lex, verbose);
            yacc.parse();
            return yacc.ParseResult;
        }

        private static TextReader Table(string name)
        {
            return new StreamReader(typeof(ADQLParser).Assembly.GetManifestResourceStream(name));
        }
    }
}
