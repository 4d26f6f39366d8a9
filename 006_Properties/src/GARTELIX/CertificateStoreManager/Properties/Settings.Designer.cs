using System.CodeDom.Compiler;
using System.Runtime.CompilerServices;
namespace GARTELIX.CertificateStoreManager.Properties
{
	[GeneratedCode("Microsoft.VisualStudio.Editors.SettingsDesigner.SettingsSingleFileGenerator", "16.7.0.0")]
	internal sealed class Settings : System.Configuration.ApplicationSettingsBase
	{
		private static Settings defaultInstance = (Settings)System.Configuration.SettingsBase.Synchronized(new Settings());

		public Settings()
		{
		}

		public static Settings Default
		{
			get
			{
				return defaultInstance;
			}
		}
	}
}
