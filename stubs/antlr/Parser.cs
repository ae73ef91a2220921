// Replacement of the ANTLR 2 C# runtime's parser side (token buffer, shared parser state, Parser
// and LLkParser), written from the callers in net.taltaza (SqlParser, RegionParser,
// ADQLBuilder, RegionBuilder).
using System;
using System.Collections.Generic;
using antlr.collections.impl;

namespace antlr
{
    /// <summary>
    /// Tokens read on demand from a TokenStream and all kept, so LT(i) reaches any depth ahead,
    /// LT(0) and LT(-1) give the tokens already consumed, and mark/rewind can go back.
    /// </summary>
    public class TokenBuffer
    {
        private readonly TokenStream input;
        private readonly List<Token> tokens = new List<Token>();
        private int pos;

        public TokenBuffer(TokenStream input)
        {
            this.input = input;
        }

        private void fill(int amount)
        {
            while (tokens.Count < pos + amount)
                tokens.Add(input.nextToken());
        }

        /// <summary>The i-th token ahead for i &gt;= 1; for i &lt;= 0 a consumed one (0 = the last), null if none.</summary>
        public Token LT(int i)
        {
            if (i <= 0)
            {
                int back = pos + i - 1;
                return back >= 0 ? tokens[back] : null;
            }
            fill(i);
            return tokens[pos + i - 1];
        }

        public int LA(int i)
        {
            return LT(i).Type;
        }

        public void consume()
        {
            fill(1);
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

    /// <summary>State a parser shares: its tokens and how deep it is in syntactic predicates.</summary>
    public class ParserSharedInputState
    {
        public TokenBuffer input;
        public int guessing = 0;
        public string filename;
    }

    /// <summary>Base of generated parsers: token lookahead, matching, recovery and error reports.</summary>
    public abstract class Parser
    {
        protected internal ParserSharedInputState inputState;
        protected string[] tokenNames;

        protected Parser(ParserSharedInputState state)
        {
            inputState = state;
        }

        public virtual int LA(int i)
        {
            return inputState.input.LA(i);
        }

        public virtual Token LT(int i)
        {
            return inputState.input.LT(i);
        }

        public virtual void consume()
        {
            inputState.input.consume();
        }

        /// <summary>Skips tokens until the next one is in the set or is the end of input.</summary>
        public virtual void consumeUntil(BitSet set)
        {
            while (LA(1) != Token.EOF_TYPE && !set.member(LA(1)))
                consume();
        }

        public virtual void match(int t)
        {
            if (LA(1) != t)
                throw new MismatchedTokenException(tokenNames, LT(1), t, getFilename());
            consume();
        }

        /// <summary>Consumes the next token if its type is in the set.</summary>
        public virtual void match(BitSet b)
        {
            if (!b.member(LA(1)))
                throw new MismatchedTokenException(LT(1), getFilename());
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

        /// <summary>Reports a syntax error on standard error; the generated rules then recover.</summary>
        public virtual void reportError(RecognitionException ex)
        {
            Console.Error.WriteLine(ex.ToString());
        }

        public string getFilename()
        {
            return inputState.filename;
        }
    }

    /// <summary>A parser with k tokens of lookahead.</summary>
    public class LLkParser : Parser
    {
        protected int k;

        public LLkParser(TokenStream lexer, int k_) : base(new ParserSharedInputState())
        {
            inputState.input = new TokenBuffer(lexer);
            k = k_;
        }
    }
}
