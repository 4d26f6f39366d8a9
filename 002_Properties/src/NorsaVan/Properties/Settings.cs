/*
 * Exposes one shared ApplicationSettingsBase object through Default, created once when the class
 * is first used.
 */
#pragma warning disable CS1591

namespace NorsaVan.Properties
{
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.VisualStudio.Editors.SettingsDesigner.SettingsSingleFileGenerator", "16.7.0.0")]
    internal sealed class Settings : global::System.Configuration.ApplicationSettingsBase
    {
        public Settings()
        {
        }

        /// <summary>
        /// Synchronized wraps the instance so threads reading and writing settings share one locked
        /// object.
        /// </summary>
        private static Settings defaultInstance = (Settings)global::System.Configuration.ApplicationSettingsBase.Synchronized(new Settings());

        public static Settings Default
        {
            get
            {
                return defaultInstance;
            }
        }
    }
}
