// Stand-in for the hidden string table ResourceStrings (001, 015): the table is missing and its
// strings are hidden on purpose, so nothing is decoded here. Each key gives its own digits as text.
using System.Globalization;

public static class ResourceStrings
{
    public static string GetString(int key)
    {
        return key.ToString(CultureInfo.InvariantCulture);
    }
}
