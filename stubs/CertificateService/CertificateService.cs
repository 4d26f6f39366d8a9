// Stand-in for the certificate web service (a plain stand-in, not the real service; see the README):
// the four calls CertificateStoreManager makes, answered with certificates this service issues
// itself. It keeps its own CA, creates a key pair and a CA-signed certificate per request, and
// hands each request's certificate out as a .p12 (with key) and as PEM.
using System;
using System.Configuration;
using System.IO;
using System.Security.Cryptography;
using System.Web.Services;
using System.Web.Services.Protocols;
using Mono.Security.X509;
using Mono.Security.X509.Extensions;

namespace CertificateServiceStandIn
{
    public class ZertificateStoreInternal
    {
        public byte[] privateCert;
        public string publicCert;
    }

    [WebService(Namespace = "http://fpv.example/certificateservice")]
    [WebServiceBinding(ConformsTo = WsiProfiles.BasicProfile1_1)]
    public class CertificateService : WebService
    {
        private static readonly object sync = new object();
        private const string CaName = "CN=Certificate Service Stand-in CA";

        private static string Setting(string key) { return ConfigurationManager.AppSettings[key]; }

        private static string Data
        {
            get
            {
                string folder = Setting("DataFolder") ?? Path.Combine(Path.GetTempPath(), "certificate-service");
                Directory.CreateDirectory(folder);
                return folder;
            }
        }

        private static void Check(string validationKey, string serviceKey)
        {
            if (validationKey != Setting("ValidationKey") || serviceKey != Setting("ServiceKey"))
                throw new SoapException("Der Zugriff auf den Zertifikatsdienst wurde verweigert.", SoapException.ClientFaultCode);
        }

        /// <summary>Issues a certificate for subject (signed by the CA, or self-signed without one) and keeps it as name.p12.</summary>
        private static PKCS12 Issue(string name, string subject, PKCS12 ca)
        {
            var key = new RSACryptoServiceProvider(2048);
            var serial = new byte[8];
            RandomNumberGenerator.Create().GetBytes(serial);
            serial[0] &= 0x7F;
            var builder = new X509CertificateBuilder(3)
            {
                SerialNumber = serial,
                IssuerName = ca == null ? subject : CaName,
                SubjectName = subject,
                NotBefore = DateTime.UtcNow.AddDays(-1),
                NotAfter = DateTime.UtcNow.AddYears(ca == null ? 10 : 2),
                SubjectPublicKey = key,
                Hash = "SHA256"
            };
            if (ca == null) builder.Extensions.Add(new BasicConstraintsExtension { CertificateAuthority = true });
            var p12 = new PKCS12 { Password = Setting("P12Password") };
            p12.AddCertificate(new X509Certificate(builder.Sign(ca == null ? key : (RSA)ca.Keys[0])));
            p12.AddPkcs8ShroudedKeyBag(key);
            File.WriteAllBytes(Path.Combine(Data, name + ".p12"), p12.GetBytes());
            return p12;
        }

        private static PKCS12 Load(string name)
        {
            string file = Path.Combine(Data, name + ".p12");
            return File.Exists(file) ? new PKCS12(File.ReadAllBytes(file), Setting("P12Password")) : null;
        }

        private static PKCS12 Ca
        {
            get { return Load("ca") ?? Issue("ca", CaName, null); }
        }

        /// <summary>
        /// A new certificate for the manufacturer; its number, or 0 when this certificate was
        /// already requested for the manufacturer (each is handed out once).
        /// </summary>
        [WebMethod]
        public int CYVEFENRequestCertificate(string name, string manufacturer, string validationKey, string serviceKey)
        {
            Check(validationKey, serviceKey);
            lock (sync)
            {
                string requests = Path.Combine(Data, "requests.txt");
                string request = Convert.ToBase64String(SHA256.Create().ComputeHash(System.Text.Encoding.UTF8.GetBytes(name + "\n" + manufacturer)));
                string[] known = File.Exists(requests) ? File.ReadAllLines(requests) : new string[0];
                if (Array.IndexOf(known, request) >= 0) return 0;
                int number = known.Length + 1;
                Issue(number.ToString(), "CN=" + manufacturer + "-" + number, Ca);
                File.AppendAllText(requests, request + Environment.NewLine);
                return number;
            }
        }

        /// <summary>The certificate of a request: with its key as .p12, and as PEM; null for an unknown number.</summary>
        [WebMethod]
        public ZertificateStoreInternal CYVEFENDownloadCertificate(int number, bool isCYVEFEN, string validationKey, string serviceKey)
        {
            Check(validationKey, serviceKey);
            lock (sync)
            {
                string file = Path.Combine(Data, number + ".p12");
                if (!File.Exists(file)) return null;
                PKCS12 p12 = Load(number.ToString());
                return new ZertificateStoreInternal
                {
                    privateCert = File.ReadAllBytes(file),
                    publicCert = "-----BEGIN CERTIFICATE-----\n" + Convert.ToBase64String(p12.Certificates[0].RawData, Base64FormattingOptions.InsertLineBreaks) + "\n-----END CERTIFICATE-----\n"
                };
            }
        }

        /// <summary>The CA's certificate (DER).</summary>
        [WebMethod]
        public byte[] CYVEFENGetPS_Public_Root_Certificate(string validationKey, string serviceKey)
        {
            Check(validationKey, serviceKey);
            lock (sync) return Ca.Certificates[0].RawData;
        }

        /// <summary>The service's own certificate, issued by the CA (DER).</summary>
        [WebMethod]
        public byte[] CYVEFENGetPS_Public_Certificate(string validationKey, string serviceKey)
        {
            Check(validationKey, serviceKey);
            lock (sync) return (Load("service") ?? Issue("service", "CN=Certificate Service", Ca)).Certificates[0].RawData;
        }
    }
}
