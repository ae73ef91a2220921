// Replacement of the ANTLR 2 C# runtime's lexer side (input buffers, shared lexer state and
// CharScanner), written from the callers in net.taltaza (SqlLexer, RegionLexer).
using System;
using System.Collections;
using System.IO;
using System.Text;
using antlr.collections.impl;

namespace antlr
{
    /// <summary>
    /// Characters read on demand from a source and kept, so LA can look ahead to any depth and
    /// mark/rewind can go back to any earlier position.
    /// </summary>
    public abstract class InputBuffer
    {
        private readonly StringBuilder data = new StringBuilder();
        private int pos;
        private bool atEnd;

        /// <summary>Reads the next character from the source, or -1 at its end.</summary>
        protected abstract int readChar();

        private void fill(int amount)
        {
            while (!atEnd && data.Length < pos + amount)
            {
                int c;
                try
                {
                    c = readChar();
                }
                catch (IOException e)
                {
                    throw new CharStreamIOException(e);
                }
                if (c < 0)
                    atEnd = true;
                else
                    data.Append((char) c);
            }
        }

        /// <summary>The i-th character ahead (1-based), or CharScanner.EOF_CHAR past the end.</summary>
        public char LA(int i)
        {
            fill(i);
            return pos + i - 1 < data.Length ? data[pos + i - 1] : CharScanner.EOF_CHAR;
        }

        public void consume()
        {
            fill(1);
            if (pos < data.Length)
                pos++;
        }

        public int mark()
        {
            return pos;
        }

        public void rewind(int m)
        {
            pos = m;
        }
    }

    /// <summary>Characters from a TextReader.</summary>
    public class CharBuffer : InputBuffer
    {
        private readonly TextReader input;

        public CharBuffer(TextReader input)
        {
            this.input = input;
        }

        protected override int readChar()
        {
            return input.Read();
        }
    }

    /// <summary>Bytes from a Stream, each taken as one character.</summary>
    public class ByteBuffer : InputBuffer
    {
        private readonly Stream input;

        public ByteBuffer(Stream input)
        {
            this.input = input;
        }

        protected override int readChar()
        {
            return input.ReadByte();
        }
    }

    /// <summary>State a lexer shares with the code that drives it: input, position and guess depth.</summary>
    public class LexerSharedInputState
    {
        public InputBuffer input;
        public int line = 1;
        public int column = 1;
        public int tokenStartLine = 1;
        public int tokenStartColumn = 1;
        public int guessing = 0;
        public string filename;

        public LexerSharedInputState(InputBuffer inbuf)
        {
            input = inbuf;
        }
    }

    /// <summary>Base of generated lexers: character lookahead, matching and token making.</summary>
    public abstract class CharScanner : TokenStream
    {
        public const char EOF_CHAR = (char) 0xFFFF;

        protected internal StringBuilder text = new StringBuilder();
        protected bool caseSensitiveLiterals = true;
        protected bool caseSensitive = true;
        protected Hashtable literals;
        protected internal Token returnToken_;
        protected internal LexerSharedInputState inputState;

        public CharScanner(LexerSharedInputState state)
        {
            inputState = state;
        }

        public abstract Token nextToken();

        /// <summary>The i-th character ahead; lower-cased when the scanner is not case sensitive.</summary>
        public virtual char LA(int i)
        {
            char c = inputState.input.LA(i);
            if (caseSensitive || c == EOF_CHAR)
                return c;
            return char.ToLowerInvariant(c);
        }

        public void setCaseSensitive(bool t)
        {
            caseSensitive = t;
        }

        /// <summary>Adds the next character, in its original case, to the token text (unless guessing) and moves on.</summary>
        public virtual void consume()
        {
            char c = inputState.input.LA(1);
            if (inputState.guessing == 0)
                text.Append(c);
            if (c == '\n')
            {
                inputState.line++;
                inputState.column = 1;
            }
            else
                inputState.column++;
            inputState.input.consume();
        }

        public void match(char c)
        {
            if (LA(1) != c)
                throw new MismatchedCharException("'" + c + "'", LA(1), getFilename(), getLine(), getColumn());
            consume();
        }

        public void match(string s)
        {
            foreach (char c in s)
                match(c);
        }

        public void match(BitSet b)
        {
            if (!b.member(LA(1)))
                throw new MismatchedCharException("a character of a set", LA(1), getFilename(), getLine(), getColumn());
            consume();
        }

        public void matchNot(char c)
        {
            if (LA(1) == c || LA(1) == EOF_CHAR)
                throw new MismatchedCharException("anything but '" + c + "'", LA(1), getFilename(), getLine(), getColumn());
            consume();
        }

        public void matchRange(char c1, char c2)
        {
            if (LA(1) < c1 || LA(1) > c2)
                throw new MismatchedCharException("'" + c1 + "'..'" + c2 + "'", LA(1), getFilename(), getLine(), getColumn());
            consume();
        }

        public int mark()
        {
            return inputState.input.mark();
        }

        public void rewind(int pos)
        {
            inputState.input.rewind(pos);
        }

        /// <summary>Starts a new token: empties the text and notes where the token begins.</summary>
        public void resetText()
        {
            text.Length = 0;
            inputState.tokenStartLine = inputState.line;
            inputState.tokenStartColumn = inputState.column;
        }

        /// <summary>A new token of type t at the current token start; the caller sets its text.</summary>
        protected virtual Token makeToken(int t)
        {
            Token tok = new Token(t);
            tok.setLine(inputState.tokenStartLine);
            tok.setColumn(inputState.tokenStartColumn);
            return tok;
        }

        /// <summary>The keyword type of the current token text, if the literals table has it, else ttype.</summary>
        public int testLiteralsTable(int ttype)
        {
            if (literals == null)
                return ttype;
            object t = literals[text.ToString()];
            return t == null ? ttype : (int) t;
        }

        /// <summary>Hook run when the end of input is reached, before the EOF token is made.</summary>
        public virtual void uponEOF()
        {
            // A lexer that must check something at end of input overrides this.
        }

        public string getFilename() { return inputState.filename; }
        public int getLine() { return inputState.line; }
        public int getColumn() { return inputState.column; }
    }
}
