using System;
using antlr;

namespace net.taltaza.region
{
    /// <summary>
    /// Parser for one region string: a shape keyword, a coordinate keyword and the numbers.
    ///   region : CIRCLE coords NUMBER NUMBER NUMBER (NUMBER)? EOF
    ///          | POLY coords (NUMBER)+ EOF
    ///          | CHULL coords (NUMBER)+ EOF ;
    ///   coords : J2000 | CARTESIAN ;
    /// The builder reads the numbers itself from the lookahead, so it is told about them while
    /// LT(1) is the first number. Syntax errors are reported on standard error and the rest of the
    /// input is skipped.
    /// </summary>
    public class RegionParser : antlr.LLkParser
    {
        public const int EOF = 1;
        public const int CIRCLE = 4;
        public const int POLY = 5;
        public const int CHULL = 6;
        public const int J2000 = 7;
        public const int CARTESIAN = 8;
        public const int NUMBER = 9;
        public const int WORD = 10;

        public static readonly string[] tokenNames_ = new string[] {
            "<0>", "EOF", "<2>", "NULL_TREE_LOOKAHEAD", "\"circle\"", "\"poly\"", "\"chull\"",
            "\"j2000\"", "\"cartesian\"", "NUMBER", "WORD"
        };

        /// <summary>Builds the region as the parse goes; GetRegion() gives the result.</summary>
        public RegionBuilder regionb;

        public RegionParser(TokenStream lexer) : base(lexer, 5)
        {
            tokenNames = tokenNames_;
            regionb = new RegionBuilder();
            regionb.rp = this;
        }

        public void region()
        {
            try
            {
                switch (LA(1))
                {
                    case CIRCLE:
                    {
                        match(CIRCLE);
                        if (0 == inputState.guessing)
                            regionb.circle();
                        // J2000 takes RA, Dec and radius; cartesian takes x, y, z and radius.
                        // The lookahead picks the form before the builder reads the numbers.
                        int count;
                        if (LA(1) == J2000 && LA(2) == NUMBER && LA(3) == NUMBER && LA(4) == NUMBER)
                            count = 3;
                        else if (LA(1) == CARTESIAN && LA(2) == NUMBER && LA(3) == NUMBER && LA(4) == NUMBER && LA(5) == NUMBER)
                            count = 4;
                        else
                            throw new NoViableAltException(LT(1), getFilename());
                        coords();
                        if (0 == inputState.guessing)
                            regionb.addCircleNums();
                        for (int i = 0; i < count; i++)
                            match(NUMBER);
                        break;
                    }
                    case POLY:
                    {
                        match(POLY);
                        if (0 == inputState.guessing)
                            regionb.poly();
                        coords();
                        if (0 == inputState.guessing)
                            regionb.addPolyNums();
                        numbers();
                        break;
                    }
                    case CHULL:
                    {
                        match(CHULL);
                        if (0 == inputState.guessing)
                            regionb.chull();
                        coords();
                        if (0 == inputState.guessing)
                            regionb.addChullNums();
                        numbers();
                        break;
                    }
                    default:
                        throw new NoViableAltException(LT(1), getFilename());
                }
                match(EOF);
            }
            catch (RecognitionException ex)
            {
                if (0 == inputState.guessing)
                {
                    reportError(ex);
                    consume();
                    consumeUntil(tokenSet_0_);
                }
                else
                    throw;
            }
        }

        /// <summary>The coordinate keyword, which tells the builder how to group the numbers.</summary>
        private void coords()
        {
            switch (LA(1))
            {
                case J2000:
                    match(J2000);
                    if (0 == inputState.guessing)
                        regionb.setJ2K();
                    break;
                case CARTESIAN:
                    match(CARTESIAN);
                    if (0 == inputState.guessing)
                        regionb.setCartesian();
                    break;
                default:
                    throw new NoViableAltException(LT(1), getFilename());
            }
        }

        /// <summary>One or more numbers.</summary>
        private void numbers()
        {
            do
                match(NUMBER);
            while (LA(1) == NUMBER);
        }

        private static long[] mk_tokenSet_0_()
        {
            long[] data = { 2L };
            return data;
        }
        public static readonly antlr.collections.impl.BitSet tokenSet_0_ = new antlr.collections.impl.BitSet(mk_tokenSet_0_());
    }
}
