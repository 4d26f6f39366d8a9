using GARTELIX.Global;

namespace GARTELIX.CertificateStoreManager
{
    /// <summary>
    /// The progress of the certificate steps, kept in the registry key of the program
    /// (RegKeyWorker.REGISTRY_KEYS.REGISTRY_BASE_PATH_CERTSTOREMgr): the numbers of the two
    /// requested certificates, whether each was downloaded, and the folder they were saved to.
    /// </summary>
    public class RegistrySettings
    {
        private static object Get(string name)
        {
            return RegKeyWorker.getRegistryKeyValue(RegKeyWorker.REGISTRY_KEYS.REGISTRY_BASE_PATH_CERTSTOREMgr, name);
        }

        private static void Set(string name, object value)
        {
            RegKeyWorker.setRegistryKeyValue(RegKeyWorker.REGISTRY_KEYS.REGISTRY_BASE_PATH_CERTSTOREMgr, name, value);
        }

        private static int Number(string name)
        {
            int number;
            return int.TryParse((Get(name) ?? string.Empty).ToString(), out number) ? number : 0;
        }

        public int GetNumberA() { return Number("NumberA"); }
        public int GetNumberB() { return Number("NumberB"); }

        /// <summary>Stores the numbers of a new request; the download flags start again.</summary>
        public void SaveSettings(int numberA, int numberB)
        {
            Set("NumberA", numberA.ToString());
            Set("NumberB", numberB.ToString());
            SetFirstFlag(false);
            SetSecondFlag(false);
        }

        public bool GetFirstFlag() { return (Get("FirstFlag") ?? string.Empty).ToString() == bool.TrueString; }
        public bool GetSecondFlag() { return (Get("SecondFlag") ?? string.Empty).ToString() == bool.TrueString; }
        public void SetFirstFlag(bool value) { Set("FirstFlag", value.ToString()); }
        public void SetSecondFlag(bool value) { Set("SecondFlag", value.ToString()); }

        public string GetLabel() { return (Get("Label") ?? string.Empty).ToString(); }
        public void SetLabel(string label) { Set("Label", label); }
    }
}
