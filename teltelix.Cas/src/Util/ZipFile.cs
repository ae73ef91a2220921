/*
 * Declares ZipFile, a public class with no members.
 */
namespace teltelix.Cas.Util

{
    public class ZipFile
    {
    }
}
