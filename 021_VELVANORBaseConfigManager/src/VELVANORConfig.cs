namespace VELVANOR.BaseConfigManager
{
    /// <summary>
    /// Base of every settings class that TalviVia saves and loads: its public fields that carry a
    /// VELVANORConfigAttribute are the stored values.
    /// </summary>
    public abstract class VELVANORConfig
    {
    }
}
