namespace Raltania.Integration.Proxies.DiagnosticsService.v1310 {
    using System.CodeDom.Compiler;
    using System.ServiceModel;

    [GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [ServiceContractAttribute(Namespace="www.evvalin.hu/services/raltania/sdk/13.10/Diagnostics", ConfigurationName="DiagnosticsService.v1310.IDiagnosticsService", CallbackContract=typeof(IDiagnosticsServiceCallback), SessionMode=SessionMode.Required)]
    public interface IDiagnosticsService {
        
        [OperationContractAttribute(Action="www.evvalin.hu/services/raltania/sdk/13.08/Authentication/IAuthenticationService/Anony" +
            "mousLogin", ReplyAction="www.evvalin.hu/services/raltania/sdk/13.08/Authentication/IAuthenticationService/Anony" +
            "mousLoginResponse")]
        AnonymousLoginResponse AnonymousLogin(AnonymousLoginRequest request);
        
        [OperationContractAttribute(Action="www.evvalin.hu/services/raltania/sdk/13.08/Authentication/IAuthenticationService/Login", ReplyAction="www.evvalin.hu/services/raltania/sdk/13.08/Authentication/IAuthenticationService/Login" +
            "Response")]
        LoginResponse Login(LoginRequest request);
        
        [OperationContractAttribute(IsTerminating=true, IsInitiating=false, Action="www.evvalin.hu/services/raltania/sdk/13.08/Authentication/IAuthenticationService/Logo" +
            "ut", ReplyAction="www.evvalin.hu/services/raltania/sdk/13.08/Authentication/IAuthenticationService/Logo" +
            "utResponse")]
        LogoutResponse Logout(LogoutRequest request);
        
        [OperationContractAttribute(IsOneWay=true, IsInitiating=false, Action="www.evvalin.hu/services/raltania/sdk/13.08/Callback/ICallbackService/Subscribe")]
        void Subscribe(Subscribe request);
        
        [OperationContractAttribute(IsOneWay=true, IsInitiating=false, Action="www.evvalin.hu/services/raltania/sdk/13.08/Callback/ICallbackService/Unsubscribe")]
        void Unsubscribe(Unsubscribe request);
    }
    
    [GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    public interface IDiagnosticsServiceCallback {
        
        [OperationContractAttribute(Action="www.evvalin.hu/services/raltania/sdk/13.10/Diagnostics/IDiagnosticsService/GetDiagno" +
            "stics", ReplyAction="www.evvalin.hu/services/raltania/sdk/13.10/Diagnostics/IDiagnosticsService/GetDiagno" +
            "sticsResponse")]
        DiagnosticsData GetDiagnostics(EcgRecordData record);
    }
}
