using GARTELIX.Global;

namespace GARTELIX.CertificateStoreManager
{
    /// <summary>
    /// The proxy through which the program reaches the certificate service, kept in the program's
    /// registry key; ConnectionSettingsForm edits it.
    /// </summary>
    public static class SettingsStore
    {
        private static string Get(string name)
        {
            // A null result reads as an empty string, so a flag that was never written reads as
            // false.
            return (RegKeyWorker.getRegistryKeyValue(RegKeyWorker.REGISTRY_KEYS.REGISTRY_BASE_PATH_CERTSTOREMgr, name) ?? string.Empty).ToString();
        }

        private static void Set(string name, object value)
        {
            RegKeyWorker.setRegistryKeyValue(RegKeyWorker.REGISTRY_KEYS.REGISTRY_BASE_PATH_CERTSTOREMgr, name, value.ToString());
        }

        public static string proxyAdress { get { return Get("ProxyAddress"); } set { Set("ProxyAddress", value); } }
        /// <summary>
        /// Flags are written as "True" or "False", and only the exact text "True" reads as true.
        /// </summary>
        public static bool proxyDefaultCredentialsYN { get { return Get("ProxyDefaultCredentials") == bool.TrueString; } set { Set("ProxyDefaultCredentials", value); } }
        public static string proxyUserName { get { return Get("ProxyUserName"); } set { Set("ProxyUserName", value); } }
        public static string proxyUserPassword { get { return Get("ProxyUserPassword"); } set { Set("ProxyUserPassword", value); } }
        public static bool proxyBypassLocalYN { get { return Get("ProxyBypassLocal") == bool.TrueString; } set { Set("ProxyBypassLocal", value); } }
    }
}
