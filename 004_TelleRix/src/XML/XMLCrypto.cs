using System;
using System.Security.Cryptography.Pkcs;
using System.Security.Cryptography.X509Certificates;
using System.Security.Principal;
using System.Text;
using BRARENEX.Security;

namespace TelleRix.XML
{
    /// <summary>
    /// Signs the XML strings that XMLTransport sends and checks the ones it receives: a signed
    /// string is the Base64 text of a PKCS#7 message (DigitaleSignature) holding the XML. It also
    /// handles a host's certificate in the LocalMachine stores through CertificateManager.
    /// </summary>
    public abstract class XMLCrypto
    {
        /// <summary>The certificate whose subject names the host in LocalMachine's store, or null.</summary>
        public static X509Certificate2 getCertificate(string hostName, StoreName storeName = StoreName.My)
        {
            var store = new X509Store(storeName, StoreLocation.LocalMachine);
            try
            {
                store.Open(OpenFlags.ReadOnly);
                X509Certificate2Collection found = store.Certificates.Find(X509FindType.FindBySubjectName, hostName, false);
                return found.Count > 0 ? found[0] : null;
            }
            finally
            {
                store.Close();
            }
        }

        /// <summary>A new server certificate for the host (CertificateManager.createSeverCertificate).</summary>
        public static bool createSeverCertificate(string makecertPath, string certificatePath, DateTime startDate, DateTime endDate, string hostName, StoreName storeName)
        {
            return CertificateManager.createSeverCertificate(makecertPath, certificatePath, startDate, endDate, hostName, storeName);
        }

        public static bool deleteCertificate(X509Certificate2 certificate, StoreName storeName)
        {
            return CertificateManager.deleteCertificate(certificate, storeName, StoreLocation.LocalMachine);
        }

        /// <summary>Copies the host's certificate from one LocalMachine store to another (with its private key if asked).</summary>
        public static bool copyX509Certificate(string hostName, StoreName from, StoreName to, bool withPrivateKey)
        {
            X509Certificate2 certificate = getCertificate(hostName, from);
            return certificate != null && CertificateManager.importCertificate(CertificateManager.exportCertificate(certificate, withPrivateKey), to, StoreLocation.LocalMachine);
        }

        public static string getUserNameForWellKnownSid(WellKnownSidType wellKnownSid)
        {
            return CertificateManager.getUserNameForWellKnownSid(wellKnownSid);
        }

        /// <summary>Lets the user read the private key of the host's certificate in the LocalMachine store.</summary>
        public static bool grantAccessToEveryone(string hostName, string domain, string user, StoreName storeName = StoreName.My)
        {
            X509Certificate2 certificate = getCertificate(hostName, storeName);
            return certificate != null && CertificateManager.grantAccessToEveryone(certificate, domain, user);
        }

        /// <summary>
        /// Signs xml with the certificate of that subject in LocalMachine\My. Without the
        /// certificate, or when signing fails, the xml comes back unsigned and the result says so.
        /// </summary>
        public static string signString(string xml, string certificateSubject, XMLValidationResult validationResult)
        {
            try
            {
                X509Certificate2 certificate = CertificateManager.findCertificates(X509FindType.FindBySubjectName, certificateSubject, false, StoreLocation.LocalMachine)[0];
                string signed = Convert.ToBase64String(DigitaleSignature.getSignedData(Encoding.UTF8.GetBytes(xml), certificate));
                validationResult.IsSignatureValid = true;
                validationResult.SignatureFingerPrint = certificate.Thumbprint;
                return signed;
            }
            catch (Exception ex)
            {
                validationResult.IsSignatureValid = false;
                validationResult.ExceptionMessageSignature = ex;
                return xml;
            }
        }

        /// <summary>
        /// Checks a signed string and gives the XML inside it (localCert helps to build the
        /// chain). A string that is not signed, or whose signature fails, comes back as it is and
        /// the result says so.
        /// </summary>
        public static string unsignString(string data, XMLValidationResult validationResult, X509Certificate2 localCert)
        {
            try
            {
                SignedCms message;
                X509Certificate2Collection extraStore = localCert == null ? null : new X509Certificate2Collection(localCert);
                byte[] content = DigitaleSignature.CheckAndRemoveSignature(Convert.FromBase64String(data), true, extraStore, out message);
                validationResult.IsSignatureValid = true;
                validationResult.SignatureFingerPrint = message.SignerInfos[0].Certificate.Thumbprint;
                return Encoding.UTF8.GetString(content);
            }
            catch (Exception ex)
            {
                validationResult.IsSignatureValid = false;
                validationResult.ExceptionMessageSignature = ex;
                return data;
            }
        }
    }
}
