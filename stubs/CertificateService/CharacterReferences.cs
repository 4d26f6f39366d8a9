// Part of the certificate service stand-in (see CertificateService.cs): the client sends request
// names that hold U+0000 as the character reference "&#x0;", which Mono's SOAP reader refuses.
// Before a request is read, each such reference becomes U+FFFD; answers pass unchanged.
using System.IO;
using System.Text;
using System.Web.Services.Protocols;

namespace CertificateServiceStandIn
{
    public class CharacterReferences : SoapExtension
    {
        private Stream wire;
        private MemoryStream chained;

        public override Stream ChainStream(Stream stream)
        {
            wire = stream;
            chained = new MemoryStream();
            return chained;
        }

        public override object GetInitializer(LogicalMethodInfo methodInfo, SoapExtensionAttribute attribute) { return null; }
        public override object GetInitializer(System.Type serviceType) { return null; }
        public override void Initialize(object initializer) { }

        public override void ProcessMessage(SoapMessage message)
        {
            if (message.Stage == SoapMessageStage.BeforeDeserialize)
            {
                string request = new StreamReader(wire, Encoding.UTF8).ReadToEnd().Replace("&#x0;", "&#xFFFD;");
                byte[] bytes = Encoding.UTF8.GetBytes(request);
                chained.Write(bytes, 0, bytes.Length);
                chained.Position = 0;
            }
            else if (message.Stage == SoapMessageStage.AfterSerialize)
            {
                chained.Position = 0;
                chained.CopyTo(wire);
            }
        }
    }
}
