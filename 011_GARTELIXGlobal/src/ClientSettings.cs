/*
 * Holds the client's settings as twelve attribute-tagged public fields, each mirrored by a get/set
 * property that reads and writes that same field. A value set through a property is therefore at
 * once the value of the field, and the other way round. The attribute on each field gives the key
 * it is known by in the settings.
 */
using VELVANOR.BaseConfigManager;

namespace GARTELIX.Global
{
    /// <summary>
    /// The client's settings (settings.xml): database host and login, printer and proxy. TalviVia
    /// stores the public fields; the properties are what callers and data bindings use.
    /// </summary>
    public class ClientSettings : VELVANORConfig
    {
        /// <summary>
        /// Every field starts as an empty string or false; these are the values until something
        /// assigns them.
        /// </summary>
        [VELVANORConfig("GARTELIX_DBMODULE_HOST")] public string dbModuleHost = "";
        [VELVANORConfig("DatabaseName")] public string databaseName = "";
        [VELVANORConfig("DatabaseUser")] public string databaseUser = "";
        [VELVANORConfig("DatabasePassword")] public string databasePassword = "";
        [VELVANORConfig("UseSQLServerAuthentication")] public bool useSQLServerAuthentication = false;
        [VELVANORConfig("UseEncryption")] public bool useEncryption = false;
        [VELVANORConfig("DefaultPrinter")] public string defaultPrinter = "";
        [VELVANORConfig("ProxyUri")] public string proxyUri = "";
        [VELVANORConfig("ProxyDefaultCredentials")] public bool proxyDefaultCredentials = false;
        [VELVANORConfig("ByPassProxyOnLocal")] public bool byPassProxyOnLocal = false;
        [VELVANORConfig("ProxyUsername")] public string proxyUsername = "";
        [VELVANORConfig("ProxyPassword")] public string proxyPassword = "";

        /// <summary>
        /// The property names do not match the attribute keys or the field names, and the
        /// properties add no checks, so any value set here goes straight into the field.
        /// </summary>
        public string GARTELIX_DBMODULE_HOST1 { get { return dbModuleHost; } set { dbModuleHost = value; } }
        public string DatabaseName { get { return databaseName; } set { databaseName = value; } }
        public string DatabaseUser { get { return databaseUser; } set { databaseUser = value; } }
        public string DatabasePassword { get { return databasePassword; } set { databasePassword = value; } }
        public bool UseSQLServerAuthentication { get { return useSQLServerAuthentication; } set { useSQLServerAuthentication = value; } }
        public bool UseEncryption { get { return useEncryption; } set { useEncryption = value; } }
        /// <summary>
        /// This property and several below end in 1 while their fields and keys do not, so anything
        /// that refers to a property by name must use that exact spelling.
        /// </summary>
        public string DefaultPrinter1 { get { return defaultPrinter; } set { defaultPrinter = value; } }
        public string ProxyUri1 { get { return proxyUri; } set { proxyUri = value; } }
        public bool ProxyDefaultCredentials1 { get { return proxyDefaultCredentials; } set { proxyDefaultCredentials = value; } }
        public bool ByPassProxyOnLocal1 { get { return byPassProxyOnLocal; } set { byPassProxyOnLocal = value; } }
        public string ProxyUsername1 { get { return proxyUsername; } set { proxyUsername = value; } }
        public string ProxyPassword1 { get { return proxyPassword; } set { proxyPassword = value; } }
    }
}
