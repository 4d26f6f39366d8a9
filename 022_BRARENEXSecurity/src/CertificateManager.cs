using System;
using System.Diagnostics;
using System.IO;
using System.Security.AccessControl;
using System.Security.Cryptography;
using System.Security.Cryptography.X509Certificates;
using System.Security.Principal;

namespace BRARENEX.Security {
    /// <summary>
    /// This class is used to find,import,export,create and delete certificates.
    /// </summary>
    public abstract class CertificateManager {
        protected CertificateManager() { }

        /// <summary>
        /// Returns digital certificates that meet the criteria specified in the findType parameter of the Find method.
        /// </summary>
        /// <param name="findType">holds the argument of a search</param>
        /// <param name="findValue">holds the value of a search</param>
        /// <param name="onlyValidZertificates">Restrict result to valid Zertificates</param>
        /// <param name="storeLocation">The store location where the specified store can be found.</param>
        public static X509Certificate2Collection findCertificates(X509FindType findType, object findValue, bool onlyValidZertificates, StoreLocation storeLocation) {
            // The single-argument store constructor opens the personal "My" store at the given
            // location, so only that store is searched.
            X509Store store = new X509Store(storeLocation);
            return findCertificates(findType, findValue, onlyValidZertificates, store, null);
        }

        /// <summary>
        /// Returns digital certificates that meet the criteria specified in the findType parameter of the Find method.
        /// </summary>
        /// <param name="findType">holds the argument of a search</param>
        /// <param name="findValue">holds the value of a search</param>
        /// <param name="onlyValidZertificates">Restrict result to valid Zertificates</param>
        /// <param name="storeLocation">The store location where the specified store can be found.</param>
        /// <param name="localCertFile">used for additional cert (local cert file on client side when cert isn't imported on user cert store</param>
        public static X509Certificate2Collection findCertificates(X509FindType findType, object findValue, bool onlyValidZertificates, StoreLocation storeLocation, X509Certificate2 localCertFile) {
            X509Store store = new X509Store(storeLocation);
            return findCertificates(findType, findValue, onlyValidZertificates, store, localCertFile);
        }

        /// <summary>
        /// Throws CryptographicException when nothing matches, so callers never get an empty
        /// collection back; the store is left open if Open, Find or the throw interrupts it.
        /// </summary>
        private static X509Certificate2Collection findCertificates(X509FindType findType, object findValue, bool onlyValidZertificates, X509Store store, X509Certificate2 localCertFile) {

            // open the store
            store.Open(OpenFlags.ReadOnly);

            // get all certificates from the store
            X509Certificate2Collection store_certificates = store.Certificates;

            // add the local certificate
            if (localCertFile != null) {
                // The local certificate joins only this in-memory snapshot; the store itself is
                // opened read-only and never changes.
                if (store_certificates == null) {
                    store_certificates = new X509Certificate2Collection();
                }

                // Adding the local file lets Find match a certificate that was never imported,
                // e.g. a client-side file, with the same criteria as store entries.
                store_certificates.Add(localCertFile);
            }

            // find the certificates in question
            X509Certificate2Collection found_certificates = store_certificates.Find(findType, findValue, onlyValidZertificates);

            // close the store
            store.Close();

            // check found certificates
            if (found_certificates == null || found_certificates.Count <= 0)
                throw new CryptographicException(Res.resErrorCertificatesITemNull);

            // done; return collection
            return found_certificates;
        }

        /// <summary>
        /// Returns digital certificates that meet the criteria specified in the findType parameter of the Find method.
        /// </summary>
        /// <param name="findType">holds the argument of a search</param>
        /// <param name="findValue">holds the value of a search</param>
        /// <param name="onlyValidZertificates">Restrict result to valid Zertificates</param>
        /// <param name="storeName">Gets the X.509 certificate store.</param>
        public static X509Certificate2Collection findCertificates(X509FindType findType, object findValue, bool onlyValidZertificates, StoreName storeName) {
            // Searches the named store at the current user location, unlike the overloads taking a
            // StoreLocation.
            X509Store store = new X509Store(storeName);
            return findCertificates(findType, findValue, onlyValidZertificates, store, null);
        }

        /// <summary>
        /// Export Certificate to ByteArray
        /// </summary>
        /// <param name="cert">Certificate to export</param>
        /// <param name="withPrivateKey">optional export with the private key</param>
        public static byte[] exportCertificate(X509Certificate2 cert, bool withPrivateKey) {
            // Pkcs12 is needed to carry the private key; plain Cert holds only the public part, so
            // a round trip through importCertificate loses the key unless withPrivateKey is true.
            return cert.Export(withPrivateKey ? X509ContentType.Pkcs12 : X509ContentType.Cert);
        }

        /// <summary>
        /// Import a ByteArray of exported Certificate into a Store,
        /// </summary>
        /// <param name="rawData">byte[] array with exported Certificate imported with exportCertificate method</param>
        /// <param name="storName">Gets the X.509 certificate store.</param>
        /// <param name="storeLocation">Gets the X.509 certificate store location.</param>
        public static bool importCertificate(byte[] rawData, StoreName storName, StoreLocation storeLocation) {
            // Any failure, including bad bytes or missing write rights, becomes false with no
            // detail; the store stays open if Add throws.
            try {
                X509Certificate2 cert = new X509Certificate2(rawData, (string)null, X509KeyStorageFlags.PersistKeySet | (storeLocation == StoreLocation.LocalMachine ? X509KeyStorageFlags.MachineKeySet : X509KeyStorageFlags.UserKeySet));
                X509Store store = new X509Store(storName, storeLocation);
                store.Open(OpenFlags.ReadWrite);
                store.Add(cert);
                store.Close();
            } catch (Exception) {
                return false;
            }
            return true;
        }

        /// <summary>
        /// Creates a certificate with the makecert tool and places it into the given store.
        /// </summary>
        /// <param name="makecertPath">path of the makecert tool</param>
        /// <param name="certifiactePath">path of the certificate file to create</param>
        /// <param name="startDate">start of the validity period</param>
        /// <param name="endDate">end of the validity period</param>
        /// <param name="certificateSubject">subject of the certificate</param>
        /// <param name="storeName">store the certificate is placed in</param>
        public static bool createSeverCertificate(string makecertPath, string certifiactePath, DateTime startDate, DateTime endDate, string certificateSubject, StoreName storeName) {
            // The resource string is a format with five slots filled in order: start, end,
            // subject, file path, store name.
            string arguments = Res.resMakecertArguments;
            // Only the date part is used, and any dashes the format yields are turned into slashes
            // for the tool's date argument.
            string start = startDate.Date.ToString(Res.resMakecertDateFormat).Replace('-', '/');
            string end = endDate.Date.ToString(Res.resMakecertDateFormat).Replace('-', '/');

            ProcessStartInfo startInfo = new ProcessStartInfo();
            startInfo.FileName = makecertPath;
            // Quotes are stripped from subject and path so a value cannot close a quoted argument
            // early and inject extra arguments.
            startInfo.Arguments = string.Format(arguments, new object[] { start, end, removeQuotes(certificateSubject), removeQuotes(certifiactePath), storeName.ToString() });
            startInfo.CreateNoWindow = false;
            startInfo.WindowStyle = ProcessWindowStyle.Hidden;
            startInfo.UseShellExecute = true;
            // Waits at most 10 seconds; true is returned only if the tool exits in time with code 0.
            Process process = Process.Start(startInfo);
            if (process == null || !process.WaitForExit(10000))
                return false;
            return process.ExitCode == 0;
        }

        private static string removeQuotes(string value) {
            if (value == null)
                return null;
            return value.Replace("\"", string.Empty);
        }

        /// <summary>
        /// Deletes all certificates with the given subject name from the store.
        /// </summary>
        /// <param name="subject">subject name of the certificates</param>
        /// <param name="store">store the certificates are removed from</param>
        public static bool deleteCertificateBySubjectName(string subject, X509Store store) {
            try {
                // Searches the personal store at the passed store's location, not necessarily the
                // passed store itself, and store is never opened here, so Remove depends on the
                // caller having opened it writable.
                X509Certificate2Collection certificates = findCertificates(X509FindType.FindBySubjectName, subject, false, store.Location);
                // findCertificates throws rather than returning an empty result, so no match ends
                // up in the catch and returns false.
                if (certificates != null) {
                    foreach (X509Certificate2 cert in certificates) {
                        store.Remove(cert);
                    }
                }
            } catch {
                return false;
            }
            return true;
        }

        /// <summary>
        /// Deletes a certificate from a store.
        /// </summary>
        /// <param name="certDelete">Certificate to delete</param>
        /// <param name="storName">Gets the X.509 certificate store.</param>
        /// <param name="storeLocation">Gets the X.509 certificate store location.</param>
        public static bool deleteCertificate(X509Certificate2 certDelete, StoreName storName, StoreLocation storeLocation) {
            // Removing a certificate that is not in the store does not count as a failure here;
            // only exceptions yield false.
            try {
                X509Store store = new X509Store(storName, storeLocation);
                store.Open(OpenFlags.ReadWrite);
                store.Remove(certDelete);
                store.Close();
            } catch (Exception) {
                return false;
            }
            return true;
        }

        /// <summary>
        /// Returns all certificates of the default store.
        /// </summary>
        public static X509Certificate2Collection getCertificates() {
            // The parameterless store is the current user's personal store.
            return getCertificates(new X509Store());
        }

        /// <summary>
        /// Returns all certificates of the store at the given location.
        /// </summary>
        /// <param name="storeLocation">The store location where the specified store can be found.</param>
        public static X509Certificate2Collection getCertificates(StoreLocation storeLocation) {
            return getCertificates(new X509Store(storeLocation));
        }

        /// <summary>
        /// Throws on an empty store before Close runs, leaving the store open on that path.
        /// </summary>
        private static X509Certificate2Collection getCertificates(X509Store store) {
            store.Open(OpenFlags.ReadOnly);
            X509Certificate2Collection certificates = store.Certificates;
            if (certificates == null || certificates.Count <= 0)
                throw new CryptographicException(Res.resErrorNoCertificatesInStore);
            store.Close();
            return certificates;
        }

        /// <summary>
        /// Checks whether a certificate with the given thumbprint exists.
        /// </summary>
        public static bool existsCertificateWithThumbprint(string thumbprint, StoreLocation storeLocation) {
            // A null subject makes the lookup search by thumbprint directly.
            return loadCertificateWithSubjectAndThumbprint(null, thumbprint, storeLocation) != null;
        }

        /// <summary>
        /// Checks whether a certificate with the given subject and thumbprint exists.
        /// </summary>
        public static bool existsCertificateWithSubjectAndThumbprint(string subject, string thumbprint, StoreLocation storeLocation) {
            return loadCertificateWithSubjectAndThumbprint(subject, thumbprint, storeLocation) != null;
        }

        /// <summary>
        /// Loads the certificate with the given subject (optional) and thumbprint; null if none is found.
        /// </summary>
        public static X509Certificate2 loadCertificateWithSubjectAndThumbprint(string subject, string thumbprint, StoreLocation storeLocation) {
            // Every error, including "nothing found" exceptions, ends in null, so callers cannot
            // tell a missing certificate from a failed search.
            try {
                if (thumbprint == null || thumbprint.Length <= 0)
                    return null;

                X509Certificate2Collection certificates;
                // With a subject, the subject search narrows first and the thumbprint check below
                // picks the exact match.
                if (subject != null && subject.Length > 0) {
                    certificates = findCertificates(X509FindType.FindBySubjectName, subject, false, storeLocation);
                } else {
                    certificates = findCertificates(X509FindType.FindByThumbprint, thumbprint, false, storeLocation);
                }

                foreach (X509Certificate2 cert in certificates) {
                    // Exact, case-sensitive comparison; a lowercase or spaced thumbprint never
                    // matches here even if Find matched it.
                    if (cert.Thumbprint.Equals(thumbprint))
                        return cert;
                }
            } catch {
            }
            return null;
        }

        /// <summary>
        /// Returns the account name of a well known SID, or an empty string.
        /// </summary>
        public static string getUserNameForWellKnownSid(WellKnownSidType wellKnownSID) {
            try {
                // Passing a null domain SID works only for SIDs that need no domain; others throw
                // and yield the empty string.
                return ((NTAccount)new SecurityIdentifier(wellKnownSID, null).Translate(typeof(NTAccount))).Value;
            } catch {
            }
            return string.Empty;
        }

        /// <summary>
        /// Grants the given account full control over the private key file of the certificate.
        /// </summary>
        public static bool grantAccessToEveryone(X509Certificate2 certificate, string domain, string user) {
            try {
                // Only RSA CSP keys are handled; other key types fail the cast and return false.
                RSACryptoServiceProvider rsa = (RSACryptoServiceProvider)certificate.PrivateKey;
                if (rsa != null) {
                    FileInfo keyFile = new FileInfo(getKeyContainerDirectory(rsa.CspKeyContainerInfo.UniqueKeyContainerName) + Res.resPathSeparator + rsa.CspKeyContainerInfo.UniqueKeyContainerName);
                    FileSecurity security = keyFile.GetAccessControl();
                    NTAccount account = null;
                    // A null domain throws on Trim and yields false, so pass an empty string for a
                    // local account.
                    if (domain.Trim().Length > 0) {
                        account = new NTAccount(domain, user);
                    } else {
                        account = new NTAccount(user);
                    }
                    // The rule is added to the existing ACL rather than replacing it, so existing
                    // access stays.
                    security.AddAccessRule(new FileSystemAccessRule(account, FileSystemRights.FullControl, AccessControlType.Allow));
                    keyFile.SetAccessControl(security);
                    return true;
                }
            } catch {
            }
            return false;
        }

        /// <summary>
        /// Looks first in the machine key folder, then in each user key subfolder; falls back to a
        /// fixed default directory when the file is in neither.
        /// </summary>
        private static string getKeyContainerDirectory(string keyFileName) {
            string machineKeysDirectory = Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData) + Res.resMachineKeysFolder;
            string[] entries = Directory.GetFiles(machineKeysDirectory, keyFileName);
            if (entries.Length != 0)
                return machineKeysDirectory;

            entries = Directory.GetDirectories(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData) + Res.resUserKeysFolder);
            if (entries.Length != 0) {
                foreach (string directory in entries) {
                    string[] files = Directory.GetFiles(directory, keyFileName);
                    if (files.Length != 0)
                        return directory;
                }
            }
            return Res.resDefaultKeyContainerDirectory;
        }
    }
}
