namespace EidAnmeldung.ServiceReferenceIdToken {

    /// <remarks/>
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    public class GetIdTokenRequest {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Name="GetIdToken", Namespace="http://tempuri.org/", Order=0)]
        public EidAnmeldung.ServiceReferenceIdToken.GetIdTokenRequestBody Body;
        
        public GetIdTokenRequest() {
        }
        
        public GetIdTokenRequest(EidAnmeldung.ServiceReferenceIdToken.GetIdTokenRequestBody Body) {
            this.Body = Body;
        }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.Runtime.Serialization.DataContractAttribute(Namespace="http://tempuri.org/")]
    public class GetIdTokenRequestBody {
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=0)]
        public string code;
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute(Name="Fs", EmitDefaultValue=false, Order=1)]
        public string SecondaryCode;
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute(Name="Ps", EmitDefaultValue=false, Order=2)]
        public string TertiaryCode;
        
        public GetIdTokenRequestBody() {
        }
        
        public GetIdTokenRequestBody(string code, string Fs, string Ps) {
            this.code = code;
            this.SecondaryCode = Fs;
            this.TertiaryCode = Ps;
        }
    }
}
