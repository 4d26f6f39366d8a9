namespace EidAnmeldung.ServiceReferenceIdToken {

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    public class IdTokenServiceSoapClient : System.ServiceModel.ClientBase<EidAnmeldung.ServiceReferenceIdToken.IdTokenServiceSoap>, EidAnmeldung.ServiceReferenceIdToken.IdTokenServiceSoap {

        public IdTokenServiceSoapClient() {
        }

        public IdTokenServiceSoapClient(string endpointConfigurationName) :
                base(endpointConfigurationName) {
        }

        public IdTokenServiceSoapClient(string endpointConfigurationName, string remoteAddress) :
                base(endpointConfigurationName, remoteAddress) {
        }
        
        public IdTokenServiceSoapClient(string endpointConfigurationName, System.ServiceModel.EndpointAddress remoteAddress) :
                base(endpointConfigurationName, remoteAddress) {
        }

        public IdTokenServiceSoapClient(System.ServiceModel.Channels.Binding binding, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(binding, remoteAddress) {
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        EidAnmeldung.ServiceReferenceIdToken.GetIdTokenResponse EidAnmeldung.ServiceReferenceIdToken.IdTokenServiceSoap.GetIdToken(EidAnmeldung.ServiceReferenceIdToken.GetIdTokenRequest request) {
            return base.Channel.GetIdToken(request);
        }
        
        public string GetIdToken(string code, string Fs, string Ps) {
            EidAnmeldung.ServiceReferenceIdToken.GetIdTokenRequest inValue = new EidAnmeldung.ServiceReferenceIdToken.GetIdTokenRequest();
            inValue.Body = new EidAnmeldung.ServiceReferenceIdToken.GetIdTokenRequestBody();
            inValue.Body.code = code;
            inValue.Body.SecondaryCode = Fs;
            inValue.Body.TertiaryCode = Ps;
            EidAnmeldung.ServiceReferenceIdToken.GetIdTokenResponse retVal = ((EidAnmeldung.ServiceReferenceIdToken.IdTokenServiceSoap)(this)).GetIdToken(inValue);
            return retVal.Body.GetIdTokenResult;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<EidAnmeldung.ServiceReferenceIdToken.GetIdTokenResponse> EidAnmeldung.ServiceReferenceIdToken.IdTokenServiceSoap.GetIdTokenAsync(EidAnmeldung.ServiceReferenceIdToken.GetIdTokenRequest request) {
            return base.Channel.GetIdTokenAsync(request);
        }
        
        public System.Threading.Tasks.Task<EidAnmeldung.ServiceReferenceIdToken.GetIdTokenResponse> GetIdTokenAsync(string code, string Fs, string Ps) {
            EidAnmeldung.ServiceReferenceIdToken.GetIdTokenRequest inValue = new EidAnmeldung.ServiceReferenceIdToken.GetIdTokenRequest();
            inValue.Body = new EidAnmeldung.ServiceReferenceIdToken.GetIdTokenRequestBody();
            inValue.Body.code = code;
            inValue.Body.SecondaryCode = Fs;
            inValue.Body.TertiaryCode = Ps;
            return ((EidAnmeldung.ServiceReferenceIdToken.IdTokenServiceSoap)(this)).GetIdTokenAsync(inValue);
        }
    }
}
