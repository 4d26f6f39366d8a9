/// <remarks/>
[System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.8.3752.0")]
public delegate void CompletedEventHandler(object sender, OperationCompletedEventArgs e);

/// <remarks/>
public enum ServiceEnvironment {

    /// <remarks/>
    DebuggingEidWebServiceLocallyWithCode, 

    /// <remarks/>
    Test, 

    /// <remarks/>
    ProdExtern, 

    /// <remarks/>
    ProdIntern,
}
