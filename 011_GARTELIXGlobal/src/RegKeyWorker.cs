using System;
using Microsoft.Win32;

namespace GARTELIX.Global
{
    /// <summary>
    /// Stellt ein Schnittstelle zum Auslesen der wichtigen Registry - Parameter dar
    /// </summary>
    public abstract class RegKeyWorker
    {

        /// <summary>
        /// Liest einen Registry - Value zur Key aus
        /// </summary>
        /// <param name="registryKey"></param>
        /// <param name="registryValueCODE"></param>
        /// <returns></returns>
        public static object getRegistryKeyValue(string registryKey, string registryValueCODE)
        {
            try
            {
                // Opened read-only under HKLM. Returns null when the key, the value or access is
                // missing.
                using (RegistryKey subKey = Registry.LocalMachine.OpenSubKey(registryKey, false))
                {
                    if (subKey != null)
                    {
                        return subKey.GetValue(registryValueCODE, null);
                    }
                }
            }
            catch { }

            return null;
        }

        /// <summary>
        /// Schreibt einen Value in einen gegebenen Registry-Key
        /// </summary>
        /// <param name="registryKey"></param>
        /// <param name="registryValueCODE"></param>
        /// <param name="content"></param>
        /// <returns></returns>
        public static bool setRegistryKeyValue(string registryKey, string registryValueCODE, object content)
        {
            try
            {
                // Creates the key when it is absent. Writing under HKLM needs administrative
                // rights; any failure returns false.
                RegistryKey subKey = Registry.LocalMachine.OpenSubKey(registryKey, true);
                if (subKey == null)
                {
                    subKey = Registry.LocalMachine.CreateSubKey(registryKey);
                }


                if (subKey != null)
                {
                    subKey.SetValue(registryValueCODE, content);
                    subKey.Close();
                    return true;
                }
            }
            catch { }

            return false;
        }




        /// <summary>
        /// Sammlung aller wichtigen Registry - Keys für FS
        /// </summary>
        public abstract class REGISTRY_KEYS
        {
            /// <summary>
            /// Prüfen auf 32Bit-Umgebung ist nicht mehr notwendig, da FPV ab 6.1 nur mehr auf 64-Bit Betriebssystemen funktioniert.
            /// </summary>
            public static readonly string REGISTRY_BASE_PATH_PFH = System.Environment.Is64BitProcess ?
                @"Software\Wow6432Node\FSNET" : @"Software\FSNET";

            /// <summary>
            /// A 64-bit process names Wow6432Node explicitly, and a 32-bit process is redirected
            /// there by Windows, so both use the same keys.
            /// </summary>
            public static readonly string REGISTRY_BASE_PATH_FPVServer = REGISTRY_BASE_PATH_PFH +
                @"\FPVServer";

            public static readonly string REGISTRY_BASE_PATH_CERTSTOREMgr = REGISTRY_BASE_PATH_PFH +
                @"\CertStoreManager";
        }

        public abstract class REGISTRY_VALUES
        {
            public const string FPVServer_INSTALL_ROOT = "Install_Root";
            public const string FPVServer_NETWORKSHARE_WIZARD = "Install_NetworkShare";
        }
    }
}
