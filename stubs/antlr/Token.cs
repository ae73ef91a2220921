// Replacement of the ANTLR 2 C# runtime's token types, written from the callers in
// net.taltaza (SqlLexer, SqlParser, RegionParser, ADQLBuilder, RegionBuilder).
namespace antlr
{
    /// <summary>A token: its type, its text and where it started. The end-of-input token has no text.</summary>
    public class Token
    {
        public const int INVALID_TYPE = 0;
        public const int EOF_TYPE = 1;
        public const int SKIP = -1;

        private string text;
        private int line;
        private int column;

        public Token(int type)
        {
            Type = type;
        }

        public int Type { get; set; }

        public string getText() { return text; }
        public void setText(string t) { text = t; }
        public int getLine() { return line; }
        public void setLine(int l) { line = l; }
        public int getColumn() { return column; }
        public void setColumn(int c) { column = c; }

        public override string ToString()
        {
            return "[\"" + text + "\",<" + Type + ">,line=" + line + ",col=" + column + "]";
        }
    }

    /// <summary>A source of tokens, such as a lexer.</summary>
    public interface TokenStream
    {
        Token nextToken();
    }
}
