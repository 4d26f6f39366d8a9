using System.CodeDom.Compiler;
using System.ComponentModel;
using System.Diagnostics;
using System.Web.Services;
using System.Web.Services.Description;
using System.Web.Services.Protocols;

/// <summary>
/// Client of the IdToken web service (SOAP 1.1): exchanges the code of the sign-in callback for
/// the ID token. The program sets the URL per environment.
/// </summary>
[GeneratedCode("System.Web.Services", "4.8.3752.0")]
[DebuggerStepThrough]
[DesignerCategory("code")]
[WebServiceBinding(Name = "IdTokenServiceSoap", Namespace = "http://tempuri.org/")]
public class TokenClient : SoapHttpClientProtocol
{
    public void SetEid_Application_IdToken_Service(string url)
    {
        this.Url = url;
    }

    [SoapDocumentMethod("http://tempuri.org/GetIdToken", RequestNamespace = "http://tempuri.org/", ResponseNamespace = "http://tempuri.org/", Use = SoapBindingUse.Literal, ParameterStyle = SoapParameterStyle.Wrapped)]
    public string GetIdToken(string code, string lizenz, string machine, string bundesland, string version, bool isTest)
    {
        object[] results = this.Invoke("GetIdToken", new object[] { code, lizenz, machine, bundesland, version, isTest });
        return ((string)(results[0]));
    }
}

/// <remarks/>
[GeneratedCode("System.Web.Services", "4.8.3752.0")]
[DebuggerStepThrough]
[DesignerCategory("code")]
public class OperationCompletedEventArgs : AsyncCompletedEventArgs
{
    private readonly object[] results;

    internal OperationCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState)
    {
        this.results = results;
    }

    /// <remarks/>
    public string Result
    {
        get
        {
            this.RaiseExceptionIfNecessary();
            return ((string)(this.results[0]));
        }
    }
}
