namespace BRARENEX.Security
{
    /// <summary>
    /// The fixed texts of CertificateManager: key folders, the makecert call and its errors.
    /// </summary>
    internal static class Res
    {
        internal const string resPathSeparator = "\\";
        internal const string resMachineKeysFolder = "\\Microsoft\\Crypto\\RSA\\MachineKeys";
        internal const string resUserKeysFolder = "\\Microsoft\\Crypto\\RSA";
        internal const string resDefaultKeyContainerDirectory = "C:\\ProgramData\\Microsoft\\Crypto\\RSA\\MachineKeys";
        // start, end, subject, certificate file, store name
        internal const string resMakecertArguments = "-r -pe -b {0} -e {1} -n \"CN={2}\" -eku 1.3.6.1.5.5.7.3.1 -ss {4} -sr localMachine -sky exchange -sp \"Microsoft RSA SChannel Cryptographic Provider\" -sy 12 \"{3}\"";
        internal const string resMakecertDateFormat = "MM-dd-yyyy";
        internal const string resErrorNoCertificatesInStore = "No certificates found in the store.";
        internal const string resErrorCertificatesITemNull = "No certificate matches the search.";
    }
}
