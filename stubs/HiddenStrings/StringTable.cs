// Stand-in for the hidden string table StringTable (005): the table is missing and its strings are
// hidden on purpose, so nothing is decoded here. Each key gives its own digits as text.
using System.Globalization;

public static class StringTable
{
    public static string bf(int key)
    {
        return key.ToString(CultureInfo.InvariantCulture);
    }
}
