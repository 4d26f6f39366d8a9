using System.CodeDom.Compiler;
using System.ComponentModel;
using System.Diagnostics;
using System.Web.Services;
using System.Web.Services.Description;
using System.Web.Services.Protocols;
using System.Xml.Serialization;

namespace GARTELIX.CertificateStoreManager
{
    /// <summary>
    /// Client of the certificate web service (SOAP 1.1); the URL comes from SYSPARAM
    /// WFServerWebService or the setting CertificateStoreManager_ws_DataService.
    /// </summary>
    [GeneratedCode("wsdl", "4.0.30319.33440")]
    [DebuggerStepThrough]
    [DesignerCategory("code")]
    [WebServiceBinding(Name = "CertificateServiceSoap", Namespace = CertificateServiceClient.ServiceNamespace)]
    public class CertificateServiceClient : SoapHttpClientProtocol
    {
        internal const string ServiceNamespace = "http://fpv.example/certificateservice";

        public CertificateServiceClient()
        {
            this.Url = global::GARTELIX.CertificateStoreManager.Properties.Settings.Default.CertificateStoreManager_ws_DataService;
        }

        public void SetUrl(string url)
        {
            this.Url = url;
        }

        [SoapDocumentMethod(ServiceNamespace + "/CYVEFENRequestCertificate", RequestNamespace = ServiceNamespace, ResponseNamespace = ServiceNamespace, Use = SoapBindingUse.Literal, ParameterStyle = SoapParameterStyle.Wrapped)]
        public int CYVEFENRequestCertificate(string name, string manufacturer, string validationKey, string serviceKey)
        {
            object[] results = this.Invoke("CYVEFENRequestCertificate", new object[] { name, manufacturer, validationKey, serviceKey });
            return ((int)(results[0]));
        }

        [SoapDocumentMethod(ServiceNamespace + "/CYVEFENDownloadCertificate", RequestNamespace = ServiceNamespace, ResponseNamespace = ServiceNamespace, Use = SoapBindingUse.Literal, ParameterStyle = SoapParameterStyle.Wrapped)]
        public WebServices.ZertificateStoreInternal CYVEFENDownloadCertificate(int number, bool isCYVEFEN, string validationKey, string serviceKey)
        {
            object[] results = this.Invoke("CYVEFENDownloadCertificate", new object[] { number, isCYVEFEN, validationKey, serviceKey });
            return ((WebServices.ZertificateStoreInternal)(results[0]));
        }

        [SoapDocumentMethod(ServiceNamespace + "/CYVEFENGetPS_Public_Root_Certificate", RequestNamespace = ServiceNamespace, ResponseNamespace = ServiceNamespace, Use = SoapBindingUse.Literal, ParameterStyle = SoapParameterStyle.Wrapped)]
        [return: XmlElement(DataType = "base64Binary")]
        public byte[] CYVEFENGetPS_Public_Root_Certificate(string validationKey, string serviceKey)
        {
            object[] results = this.Invoke("CYVEFENGetPS_Public_Root_Certificate", new object[] { validationKey, serviceKey });
            return ((byte[])(results[0]));
        }

        [SoapDocumentMethod(ServiceNamespace + "/CYVEFENGetPS_Public_Certificate", RequestNamespace = ServiceNamespace, ResponseNamespace = ServiceNamespace, Use = SoapBindingUse.Literal, ParameterStyle = SoapParameterStyle.Wrapped)]
        [return: XmlElement(DataType = "base64Binary")]
        public byte[] CYVEFENGetPS_Public_Certificate(string validationKey, string serviceKey)
        {
            object[] results = this.Invoke("CYVEFENGetPS_Public_Certificate", new object[] { validationKey, serviceKey });
            return ((byte[])(results[0]));
        }
    }
}

namespace GARTELIX.CertificateStoreManager.WebServices
{
    /// <summary>A downloaded certificate: with its private key (.p12) and public (PEM).</summary>
    [GeneratedCode("wsdl", "4.0.30319.33440")]
    [DesignerCategory("code")]
    [XmlType(Namespace = GARTELIX.CertificateStoreManager.CertificateServiceClient.ServiceNamespace)]
    public class ZertificateStoreInternal
    {
        [XmlElement(DataType = "base64Binary")]
        public byte[] privateCert;

        public string publicCert;
    }
}
