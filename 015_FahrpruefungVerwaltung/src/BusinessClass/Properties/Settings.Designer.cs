using System.CodeDom.Compiler;
using System.Configuration;
using System.Diagnostics;
namespace BusinessClass.Properties
{
	[GeneratedCode("Microsoft.VisualStudio.Editors.SettingsDesigner.SettingsSingleFileGenerator", "16.7.0.0")]
	internal sealed class Settings : ApplicationSettingsBase
	{
		private static Settings defaultInstance;

		public static Settings Default
		{
			get
			{
				return Settings.defaultInstance;
			}
		}

		[DefaultSettingValue("http://proxyhost.example:8080")]
		[DebuggerNonUserCode]
		[UserScopedSetting]
		public string ProxyUri
		{
			get
			{
				return (string)this["ProxyUri"];
			}
			set
			{
				this["ProxyUri"] = value;
			}
		}

		[DebuggerNonUserCode]
		[DefaultSettingValue("True")]
		[UserScopedSetting]
		public bool DefaultProxyCredentials
		{
			get
			{
				return (bool)this["DefaultProxyCredentials"];
			}
			set
			{
				this["DefaultProxyCredentials"] = value;
			}
		}

		[DebuggerNonUserCode]
		[DefaultSettingValue("True")]
		[UserScopedSetting]
		public bool BypassProxyOnLocal
		{
			get
			{
				return (bool)this["BypassProxyOnLocal"];
			}
			set
			{
				this["BypassProxyOnLocal"] = value;
			}
		}

		[DebuggerNonUserCode]
		[DefaultSettingValue("")]
		[UserScopedSetting]
		public string ProxyUsername
		{
			get
			{
				return (string)this["ProxyUsername"];
			}
			set
			{
				this["ProxyUsername"] = value;
			}
		}

		[DefaultSettingValue("")]
		[DebuggerNonUserCode]
		[UserScopedSetting]
		public string ProxyPassword
		{
			get
			{
				return (string)this["ProxyPassword"];
			}
			set
			{
				this["ProxyPassword"] = value;
			}
		}

		[DebuggerNonUserCode]
		[DefaultSettingValue("")]
		[UserScopedSetting]
		public string Standarddrucker
		{
			get
			{
				return (string)this["Standarddrucker"];
			}
			set
			{
				this["Standarddrucker"] = value;
			}
		}

		[ApplicationScopedSetting]
		[DebuggerNonUserCode]
		[DefaultSettingValue("modulehost.example")]
		public string GARTELIX_MODULE_HOST
		{
			get
			{
				return (string)this["GARTELIX_MODULE_HOST"];
			}
		}

		static Settings()
		{
			Settings.defaultInstance = (Settings)SettingsBase.Synchronized(new Settings());
		}

		public Settings()
		{
		}
	}
}
