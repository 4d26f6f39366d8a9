// Replacement for CAPICOM (a COM library of Windows, not available here; see the README): the
// members that 022's DigitaleSignature calls, doing the signing with SignedCms.
using System;
using System.Security.Cryptography.Pkcs;
using System.Security.Cryptography.X509Certificates;

namespace CAPICOM
{
    public enum CAPICOM_ENCODING_TYPE { CAPICOM_ENCODE_BASE64 = 0 }

    public enum CAPICOM_CERTIFICATE_INCLUDE_OPTION
    {
        CAPICOM_CERTIFICATE_INCLUDE_CHAIN_EXCEPT_ROOT = 0,
        CAPICOM_CERTIFICATE_INCLUDE_WHOLE_CHAIN = 1,
        CAPICOM_CERTIFICATE_INCLUDE_END_ENTITY_ONLY = 2
    }

    public class Utilities
    {
        /// <summary>A "binary string": one character per byte.</summary>
        public string ByteArrayToBinaryString(byte[] data)
        {
            var chars = new char[data.Length];
            for (int i = 0; i < data.Length; i++) chars[i] = (char)data[i];
            return new string(chars);
        }
    }

    public class CertificateClass
    {
        internal X509Certificate2 Certificate { get; private set; }

        public string Thumbprint { get { return Certificate.Thumbprint; } }

        /// <summary>Takes a Base64 certificate (with its private key where the export held it).</summary>
        public void Import(string encodedCertificate)
        {
            Certificate = new X509Certificate2(Convert.FromBase64String(encodedCertificate));
        }
    }

    public class Signer
    {
        public CertificateClass Certificate { get; set; }
        public CAPICOM_CERTIFICATE_INCLUDE_OPTION Options { get; set; }
    }

    public class SignedData
    {
        public string Content { get; set; }

        /// <summary>Signs Content (a binary string) and returns the PKCS#7 message in Base64.</summary>
        public string Sign(Signer signer, bool detached, CAPICOM_ENCODING_TYPE encodingType)
        {
            var data = new byte[Content.Length];
            for (int i = 0; i < data.Length; i++) data[i] = (byte)Content[i];
            var cms = new SignedCms(new ContentInfo(data), detached);
            var cmsSigner = new CmsSigner(signer.Certificate.Certificate);
            cmsSigner.IncludeOption = signer.Options == CAPICOM_CERTIFICATE_INCLUDE_OPTION.CAPICOM_CERTIFICATE_INCLUDE_END_ENTITY_ONLY ? X509IncludeOption.EndCertOnly
                : signer.Options == CAPICOM_CERTIFICATE_INCLUDE_OPTION.CAPICOM_CERTIFICATE_INCLUDE_WHOLE_CHAIN ? X509IncludeOption.WholeChain : X509IncludeOption.ExcludeRoot;
            cms.ComputeSignature(cmsSigner);
            return Convert.ToBase64String(cms.Encode());
        }
    }
}
