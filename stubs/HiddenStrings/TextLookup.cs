// Stand-in for the hidden string table TextLookup (003): the table is missing and its strings are
// hidden on purpose, so nothing is decoded here. Each key gives its own digits as text.
using System.Globalization;

public static class TextLookup
{
    public static string dg(int key)
    {
        return key.ToString(CultureInfo.InvariantCulture);
    }
}
