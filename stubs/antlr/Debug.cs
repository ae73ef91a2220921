// Part of a replacement of the ANTLR 2 C# runtime, written from the callers in net.taltaza:
// the generated files say "using antlr.debug;" but use none of its types, so the namespace only
// has to exist.
namespace antlr.debug
{
    /// <summary>Placeholder that makes the namespace antlr.debug exist; nothing in the callers uses it.</summary>
    internal static class NamespacePlaceholder
    {
    }
}
