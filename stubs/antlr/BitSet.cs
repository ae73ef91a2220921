// Replacement of the ANTLR 2 C# runtime's antlr.collections.impl.BitSet, written from the callers
// in net.taltaza (the generated token sets of SqlLexer and SqlParser).
namespace antlr.collections.impl
{
    /// <summary>A set of small non-negative ints; bit i lives in word i >> 6.</summary>
    public class BitSet
    {
        protected internal long[] dataBits;

        public BitSet(long[] bits)
        {
            dataBits = bits;
        }

        public bool member(int el)
        {
            if (el < 0)
                return false;
            int n = el >> 6;
            if (n >= dataBits.Length)
                return false;
            return (dataBits[n] & (1L << (el & 63))) != 0;
        }
    }
}
