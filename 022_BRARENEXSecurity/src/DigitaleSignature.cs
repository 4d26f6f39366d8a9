using System;
using System.Security.Cryptography;
using System.Security.Cryptography.Pkcs;
using System.Security.Cryptography.X509Certificates;
using CAPICOM;

namespace BRARENEX.Security {
    //This class provides the core cryptographic functions for the HCSignatureLib
    public abstract class DigitaleSignature {
        protected DigitaleSignature() {
        }

        /// <summary>
        /// Static settings and the cache are shared by all callers in the process and are not
        /// synchronized.
        /// </summary>
        private static bool _disableChainValidationToRemoteServer = false;
        private static string _thumbPrintOfRootCert = string.Empty;
        private static CertificateClass _cachedCert = null;

        public static bool DisableChainValidationToRemoteServer {
            get { return _disableChainValidationToRemoteServer; }
            set { _disableChainValidationToRemoteServer = value; }
        }

        public static string ThumbPrintOfRootCert {
            get { return _thumbPrintOfRootCert; }
            set { _thumbPrintOfRootCert = value; }
        }

        public static void ResetChachedCertificates() {
            _cachedCert = null;
        }

        /// <summary>
        /// Create X509 Certificate signature based on the data (array of bytes) and the certificate (X509Certificate2)
        /// </summary>
        /// <param name="data">data that should be signed</param>
        /// <param name="signatureCert">Certificat</param>
        /// <returns>An object Exception or a byte array, containing the signature in X509 format.</returns>
        public static byte[] getSignedData(byte[] data, X509Certificate2 signatureCert) {
            return createSignature(data, signatureCert, false);
        }

        /// <summary>
        /// Create X509 Certificate signature based on the data (array of bytes) and the certificate (X509Certificate2)
        /// </summary>
        /// <param name="data">data that should be signed</param>
        /// <param name="signatureCert">Certificat</param>
        /// <returns>An object Exception or a byte array, containing the signature in X509 format.</returns>
        public static byte[] getSign(byte[] data, X509Certificate2 signatureCert) {
            return createSignature(data, signatureCert, true);
        }

        /// <summary>
        /// Never returns false: it either returns true or throws, so the caller's else branch never
        /// runs. With no thumbprint set, no chain check happens at all.
        /// </summary>
        private static bool checkRootCertificateIsTrustedWhenThumbPrintIsUsed(X509Certificate2 signerCert) {
            if(! string.IsNullOrEmpty(ThumbPrintOfRootCert)) {

                X509Chain chain = new X509Chain();
                // Revocation is not checked, so the one-minute URL timeout applies only to
                // fetching missing chain certificates.
                chain.ChainPolicy.RevocationMode = X509RevocationMode.NoCheck;
                chain.ChainPolicy.VerificationFlags = X509VerificationFlags.IgnoreInvalidPolicy;
                chain.ChainPolicy.UrlRetrievalTimeout = new TimeSpan(0, 1, 0);
                chain.ChainPolicy.RevocationFlag = X509RevocationFlag.EndCertificateOnly;
                
                bool valid = chain.Build(signerCert);
                
                if(!valid) {
                    string sMsg = "Certificate chain doesn't satisfy the requirement. \r\n";
                    foreach(X509ChainStatus status in chain.ChainStatus) {
                        sMsg += "\r\n -" + status.StatusInformation;
                    }
                    throw new Exception(sMsg);
                }
                
                bool hasValidRootCertificate = false;
                // The setting may hold several thumbprints separated by semicolons; any one
                // matching the chain's last element, the root, passes, ignoring case and
                // surrounding spaces.
                foreach(string thumbprint in ThumbPrintOfRootCert.Split(';')) {
                    if(chain.ChainElements[chain.ChainElements.Count - 1].Certificate.Thumbprint.ToUpper().Trim() == thumbprint.ToUpper().Trim()) {
                        hasValidRootCertificate = true;
                        break;
                    }
                }
                
                if(! hasValidRootCertificate) {
                    throw new Exception("Certificate has non valid root CA");
                }
            }

            return true;
        }

        private static byte[] createSignature(byte[] data, X509Certificate2 signatureCert, bool detachedSignatures) {
            // When true, signing goes through CAPICOM with only the end-entity certificate
            // embedded; otherwise SignedCms includes the chain by its defaults.
            if(DisableChainValidationToRemoteServer) {
                SignedData signedData = new SignedData();
                Utilities utils = new Utilities();
                // CAPICOM takes content as a binary string, hence the conversion from the byte
                // array.
                signedData.Content = utils.ByteArrayToBinaryString(data);
                System.GC.Collect();

                //obtaining the certificateObj from the X509Certificate2 object. e.g. used methods: Sign or Verify
                Signer signer = new Signer();
                signer.Options = CAPICOM_CERTIFICATE_INCLUDE_OPTION.CAPICOM_CERTIFICATE_INCLUDE_END_ENTITY_ONLY;
                //if already imported then use the cached certificate otherwise import it
                if(_cachedCert != null && _cachedCert.Thumbprint == signatureCert.Thumbprint) {
                    signer.Certificate = _cachedCert;
                } else {
                    CertificateClass capicomSignCert = new CertificateClass();
                    capicomSignCert.Import(
                        Convert.ToBase64String(
                            signatureCert.Export(X509ContentType.SerializedCert))
                    );

                    signer.Certificate = capicomSignCert;
                }
                System.GC.Collect();

                if(checkRootCertificateIsTrustedWhenThumbPrintIsUsed(signatureCert)) {
                    // Get back a Base-64-encoded string. This is a signed and detached content.
                    return Convert.FromBase64String(signedData.Sign(signer, detachedSignatures, CAPICOM_ENCODING_TYPE.CAPICOM_ENCODE_BASE64));
                } else {
                    return new byte[0];
                }
            } else {
                // The detached flag decides whether Encode includes the content or only the
                // signature.
                SignedCms signedCms = new SignedCms(new ContentInfo(data), detachedSignatures);
                CmsSigner signer = new CmsSigner(signatureCert);

                signedCms.ComputeSignature(signer);
                return signedCms.Encode();
            }
        }

        /// <summary>
        /// Check signatur (X509Certificate2) against the data (byte array).
        /// </summary>
        /// <param name="data">data that should be signed</param>
        /// <param name="allowUnTrusted">Certificate must not come from a trustable authority</param>
        public static byte[] CheckAndRemoveSignature(byte[] data, bool allowUnTrusted) {
            return CheckAndRemoveSignature(data, allowUnTrusted, null);
        }

        /// <summary>
        /// Check signatur (X509Certificate2) against the data (byte array).
        /// </summary>
        /// <param name="data">data that should be signed</param>
        /// <param name="allowUnTrusted">Certificate must not come from a trustable authority</param>
        /// <param name="extraStore">additional certificates used to check the signature</param>
        public static byte[] CheckAndRemoveSignature(byte[] data, bool allowUnTrusted, X509Certificate2Collection extraStore) {
            // load the SignedCms object
            SignedCms signedMessage = null;
            return CheckAndRemoveSignature(data, allowUnTrusted, extraStore, out signedMessage);
        }

        /// <summary>
        /// Check signatur (X509Certificate2) against the data (byte array).
        /// </summary>
        /// <param name="data">data that should be signed</param>
        /// <param name="allowUnTrusted">Certificate must not come from a trustable authority</param>
        public static byte[] CheckAndRemoveSignature(byte[] data, bool allowUnTrusted, out SignedCms out_signedMessage) {
            return CheckAndRemoveSignature(data, allowUnTrusted, null, out out_signedMessage);
        }

        /// <summary>
        /// Check signatur (X509Certificate2) against the data (byte array).
        /// </summary>
        /// <param name="data">data that should be signed</param>
        /// <param name="allowUnTrusted">Certificate must not come from a trustable authority</param>
        /// <param name="extraStore">additional certificates used to check the signature</param>
        public static byte[] CheckAndRemoveSignature(byte[] data, bool allowUnTrusted, X509Certificate2Collection extraStore, out SignedCms out_signedMessage) {
            // load the SignedCms object
            SignedCms signedMessage = new SignedCms();
            // Decode must run before CheckSignature; malformed data throws.
            signedMessage.Decode(data);

            if(extraStore != null && extraStore.Count > 0) {
                // Extra certificates help build the chain only when the collection is non-empty;
                // an empty one is treated like null.
                signedMessage.CheckSignature(extraStore, allowUnTrusted);
            } else {
                signedMessage.CheckSignature(allowUnTrusted);
            }

            // Runs after the cryptographic check, so the root thumbprint rule adds to it and
            // throws on a mismatch.
            foreach(SignerInfo signerInfo in signedMessage.SignerInfos) {
                checkRootCertificateIsTrustedWhenThumbPrintIsUsed(signerInfo.Certificate);
            }

            out_signedMessage = signedMessage;
            // return the content
            return signedMessage.ContentInfo.Content;
        }

        // Check the signature of a message deconstructed to data and signature
        public static bool CheckDetachedSignature(byte[] data, byte[] signature, bool allowUnTrusted) {
            // The content is supplied here because a detached signature does not carry it.
            SignedCms signedCS = new SignedCms(new ContentInfo(data), true);

            signedCS.Decode(signature);

            // Only verification failures become false; a malformed signature throws from Decode
            // above.
            try {
                signedCS.CheckSignature(allowUnTrusted);
                foreach(SignerInfo signerInfo in signedCS.SignerInfos) {
                    checkRootCertificateIsTrustedWhenThumbPrintIsUsed(signerInfo.Certificate);
                }
            } catch {
                return false;
            }

            return true;
        }
    }
}
