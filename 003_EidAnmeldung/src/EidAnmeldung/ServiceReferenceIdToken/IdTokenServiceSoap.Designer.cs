namespace EidAnmeldung.ServiceReferenceIdToken {

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.ServiceContractAttribute(ConfigurationName="ServiceReferenceIdToken.IdTokenServiceSoap")]
    public interface IdTokenServiceSoap {
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/GetIdToken", ReplyAction="*")]
        EidAnmeldung.ServiceReferenceIdToken.GetIdTokenResponse GetIdToken(EidAnmeldung.ServiceReferenceIdToken.GetIdTokenRequest request);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/GetIdToken", ReplyAction="*")]
        System.Threading.Tasks.Task<EidAnmeldung.ServiceReferenceIdToken.GetIdTokenResponse> GetIdTokenAsync(EidAnmeldung.ServiceReferenceIdToken.GetIdTokenRequest request);
    }
}
