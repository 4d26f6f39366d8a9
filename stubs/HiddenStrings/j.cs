// Stand-in for the hidden string table j (020 LOGViewer): the table is missing and its strings are
// hidden on purpose, so nothing is decoded here. Each key gives its own digits as text.
using System.Globalization;

public static class j
{
    public static string ba(int key)
    {
        return key.ToString(CultureInfo.InvariantCulture);
    }
}
