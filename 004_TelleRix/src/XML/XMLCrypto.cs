using System;
using System.Security.Cryptography.Pkcs;
using System.Security.Cryptography.X509Certificates;
using System.Text;
using BRARENEX.Security;

namespace TelleRix.XML
{
    /// <summary>
    /// Signs the XML strings that XMLTransport sends and checks the ones it receives: a signed
    /// string is the Base64 text of a PKCS#7 message (DigitaleSignature) holding the XML.
    /// </summary>
    public abstract class XMLCrypto
    {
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
