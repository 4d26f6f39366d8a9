namespace EidAnmeldung.ServiceReferenceIdToken {

    /// <remarks/>
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    public class GetIdTokenResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Name="GetIdTokenResponse", Namespace="http://tempuri.org/", Order=0)]
        public EidAnmeldung.ServiceReferenceIdToken.GetIdTokenResponseBody Body;
        
        public GetIdTokenResponse() {
        }
        
        public GetIdTokenResponse(EidAnmeldung.ServiceReferenceIdToken.GetIdTokenResponseBody Body) {
            this.Body = Body;
        }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.Runtime.Serialization.DataContractAttribute(Namespace="http://tempuri.org/")]
    public class GetIdTokenResponseBody {
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=0)]
        public string GetIdTokenResult;
        
        public GetIdTokenResponseBody() {
        }
        
        public GetIdTokenResponseBody(string GetIdTokenResult) {
            this.GetIdTokenResult = GetIdTokenResult;
        }
    }
}
