using System;
using System.IO;
using System.Collections;
using antlr;

namespace net.taltaza.region
{
    /// <summary>
    /// Lexer for region strings such as "circle j2000 10 -20 0.5" or "poly cartesian 1 0 0 0 1 0
    /// 0 0 1". Words are looked up in the literals table without regard to case; a number is one
    /// token whose text is the number as written, sign included. Whitespace is skipped.
    /// </summary>
    public class RegionLexer : antlr.CharScanner, TokenStream
    {
        public const int EOF = 1;
        public const int CIRCLE = 4;
        public const int POLY = 5;
        public const int CHULL = 6;
        public const int J2000 = 7;
        public const int CARTESIAN = 8;
        public const int NUMBER = 9;
        public const int WORD = 10;

        public RegionLexer(TextReader r) : base(new LexerSharedInputState(new CharBuffer(r)))
        {
            caseSensitiveLiterals = false;
            setCaseSensitive(false);
            literals = new Hashtable(CaseInsensitiveHashCodeProvider.Default, CaseInsensitiveComparer.Default);
            literals.Add("circle", CIRCLE);
            literals.Add("poly", POLY);
            literals.Add("chull", CHULL);
            literals.Add("j2000", J2000);
            literals.Add("cartesian", CARTESIAN);
        }

        /// <summary>Returns the next token; at end of input an EOF token with no text.</summary>
        override public Token nextToken()
        {
            for (;;)
            {
                resetText();
                try
                {
                    char c = LA(1);
                    if (c == ' ' || c == '\t' || c == '\r' || c == '\n')
                    {
                        consume();
                        continue;
                    }
                    if (c == EOF_CHAR)
                    {
                        uponEOF();
                        return makeToken(Token.EOF_TYPE);
                    }
                    if (c >= 'a' && c <= 'z')
                        mWORD();
                    else if ((c >= '0' && c <= '9') || c == '-' || c == '+' || c == '.')
                        mNUMBER();
                    else
                        throw new NoViableAltForCharException(c, getFilename(), getLine(), getColumn());
                    return returnToken_;
                }
                catch (RecognitionException e)
                {
                    throw new TokenStreamRecognitionException(e);
                }
            }
        }

        /// <summary>A letter followed by letters and digits; a keyword if the literals table has it.</summary>
        protected void mWORD()
        {
            matchRange('a', 'z');
            while ((LA(1) >= 'a' && LA(1) <= 'z') || (LA(1) >= '0' && LA(1) <= '9'))
                consume();
            returnToken_ = makeToken(testLiteralsTable(WORD));
            returnToken_.setText(text.ToString());
        }

        /// <summary>
        /// An optional sign, digits with an optional fraction (at least one digit in all), and an
        /// optional exponent: "3", "-32", "1.1", "-0.76", ".5", "1e-3".
        /// </summary>
        protected void mNUMBER()
        {
            if (LA(1) == '-' || LA(1) == '+')
                consume();
            int digits = 0;
            while (LA(1) >= '0' && LA(1) <= '9')
            {
                consume();
                digits++;
            }
            if (LA(1) == '.')
            {
                consume();
                while (LA(1) >= '0' && LA(1) <= '9')
                {
                    consume();
                    digits++;
                }
            }
            if (digits == 0)
                throw new NoViableAltForCharException(LA(1), getFilename(), getLine(), getColumn());
            if (LA(1) == 'e')
            {
                consume();
                if (LA(1) == '-' || LA(1) == '+')
                    consume();
                do
                    matchRange('0', '9');
                while (LA(1) >= '0' && LA(1) <= '9');
            }
            returnToken_ = makeToken(NUMBER);
            returnToken_.setText(text.ToString());
        }
    }
}
