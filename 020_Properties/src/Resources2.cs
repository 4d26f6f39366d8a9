using System.CodeDom.Compiler;
using System.Diagnostics;
using System.Globalization;
using System.Resources;

[GeneratedCode("System.Resources.Tools.StronglyTypedResourceBuilder", "16.0.0.0")]
[DebuggerNonUserCode]
internal sealed class Resources2
{
    private static ResourceManager resourceManager;
    private static CultureInfo resourceCulture;

    internal Resources2()
    {
    }

    internal static ResourceManager GetResourceManager()
    {
        if (object.ReferenceEquals(Resources2.resourceManager, null))
            Resources2.resourceManager = new ResourceManager(j.ba(385796554), typeof(Resources2).Assembly);
        return Resources2.resourceManager;
    }

    internal static CultureInfo GetCulture()
    {
        return Resources2.resourceCulture;
    }

    internal static void SetCulture(CultureInfo culture)
    {
        Resources2.resourceCulture = culture;
    }
}
