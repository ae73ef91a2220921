// Replacement of the ANTLR 2 C# runtime's exceptions, written from the callers in net.taltaza.
using System;
using System.IO;

namespace antlr
{
    public class ANTLRException : Exception
    {
        public ANTLRException() { }
        public ANTLRException(string s) : base(s) { }
        public ANTLRException(string s, Exception inner) : base(s, inner) { }
    }

    /// <summary>Base of every match and no-viable-alternative error; carries where it happened.</summary>
    public class RecognitionException : ANTLRException
    {
        public string fileName;
        public int line;
        public int column;

        public RecognitionException(string s, string fileName, int line, int column) : base(s)
        {
            this.fileName = fileName;
            this.line = line;
            this.column = column;
        }

        public override string ToString()
        {
            return (fileName == null ? "line " + line : fileName + ":" + line) + ":" + column + ": " + Message;
        }
    }

    public class NoViableAltException : RecognitionException
    {
        public Token token;

        public NoViableAltException(Token t, string fileName)
            : base("unexpected token: " + (t == null ? "null" : (t.getText() ?? "<EOF>")), fileName,
                   t == null ? 0 : t.getLine(), t == null ? 0 : t.getColumn())
        {
            token = t;
        }
    }

    public class NoViableAltForCharException : RecognitionException
    {
        public char foundChar;

        public NoViableAltForCharException(char c, string fileName, int line, int column)
            : base("unexpected char: " + (c == CharScanner.EOF_CHAR ? "<EOF>" : "'" + c + "'"), fileName, line, column)
        {
            foundChar = c;
        }
    }

    /// <summary>Thrown by the parser's match when the next token is not the one expected.</summary>
    public class MismatchedTokenException : RecognitionException
    {
        public MismatchedTokenException(string[] tokenNames, Token t, int expecting, string fileName)
            : base("expecting " + name(tokenNames, expecting) + ", found '" + (t.getText() ?? "<EOF>") + "'",
                   fileName, t.getLine(), t.getColumn())
        {
        }

        public MismatchedTokenException(Token t, string fileName)
            : base("unexpected token: " + (t.getText() ?? "<EOF>"), fileName, t.getLine(), t.getColumn())
        {
        }

        private static string name(string[] tokenNames, int type)
        {
            return tokenNames != null && type >= 0 && type < tokenNames.Length ? tokenNames[type] : "<" + type + ">";
        }
    }

    /// <summary>Thrown by the lexer's match methods when the next character does not fit.</summary>
    public class MismatchedCharException : RecognitionException
    {
        public MismatchedCharException(string expecting, char found, string fileName, int line, int column)
            : base("expecting " + expecting + ", found " + (found == CharScanner.EOF_CHAR ? "<EOF>" : "'" + found + "'"),
                   fileName, line, column)
        {
        }
    }

    public class CharStreamException : ANTLRException
    {
        public CharStreamException(string s) : base(s) { }
    }

    public class CharStreamIOException : CharStreamException
    {
        public IOException io;

        public CharStreamIOException(IOException io) : base(io.Message)
        {
            this.io = io;
        }
    }

    public class TokenStreamException : ANTLRException
    {
        public TokenStreamException(string s) : base(s) { }
        public TokenStreamException(string s, Exception inner) : base(s, inner) { }
    }

    public class TokenStreamIOException : TokenStreamException
    {
        public IOException io;

        public TokenStreamIOException(IOException io) : base(io.Message, io)
        {
            this.io = io;
        }
    }

    /// <summary>A lexer error as it leaves the token stream.</summary>
    public class TokenStreamRecognitionException : TokenStreamException
    {
        public RecognitionException recog;

        public TokenStreamRecognitionException(RecognitionException re) : base(re.Message, re)
        {
            recog = re;
        }

        public override string ToString()
        {
            return recog.ToString();
        }
    }
}
