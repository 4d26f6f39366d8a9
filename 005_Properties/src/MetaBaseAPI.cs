using System;
using System.DirectoryServices;
using System.Linq;

/// <summary>
/// Properties of the IIS 6 metabase (IIS://localhost/...), read and written through
/// System.DirectoryServices.
/// </summary>
public static class MetaBaseAPI
{
    private static DirectoryEntry open(String metabasePath)
    {
        return new DirectoryEntry("IIS://localhost" + metabasePath);
    }

    /// <summary>The property's value as text; empty when it is not set.</summary>
    public static String GetProperty(String metabasePath, String propertyName)
    {
        using (DirectoryEntry entry = open(metabasePath))
        {
            Object value = entry.Properties[propertyName].Value;
            return value == null ? String.Empty : Convert.ToString(value);
        }
    }

    public static void SetProperty(String metabasePath, String propertyName, String value)
    {
        using (DirectoryEntry entry = open(metabasePath))
        {
            entry.Properties[propertyName].Value = value;
            entry.CommitChanges();
        }
    }

    /// <summary>Writes a binary property given as comma-separated hex bytes ("0A1,0B2").</summary>
    public static void SetBinaryProperty(String metabasePath, String propertyName, String hexBytes)
    {
        using (DirectoryEntry entry = open(metabasePath))
        {
            entry.Properties[propertyName].Value = hexBytes.Split(',').Select(b => Convert.ToByte(b, 16)).ToArray();
            entry.CommitChanges();
        }
    }

    public static void ClearProperty(String metabasePath, String propertyName)
    {
        using (DirectoryEntry entry = open(metabasePath))
        {
            entry.Properties[propertyName].Clear();
            entry.CommitChanges();
        }
    }
}
