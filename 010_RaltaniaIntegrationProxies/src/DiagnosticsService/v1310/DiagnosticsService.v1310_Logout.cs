namespace Raltania.Integration.Proxies.DiagnosticsService.v1310 {
    using System.CodeDom.Compiler;
    using System.ComponentModel;
    using System.Diagnostics;
    using System.ServiceModel;

    [EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
    [DebuggerStepThroughAttribute()]
    [GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [MessageContractAttribute(WrapperName="Logout", WrapperNamespace="www.evvalin.hu/services/raltania/sdk/13.08/Authentication", IsWrapped=true)]
    public class LogoutRequest {
        
        public LogoutRequest() {
        }
    }
    
    [EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
    [DebuggerStepThroughAttribute()]
    [GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [MessageContractAttribute(WrapperName="LogoutResponse", WrapperNamespace="www.evvalin.hu/services/raltania/sdk/13.08/Authentication", IsWrapped=true)]
    public class LogoutResponse {
        
        public LogoutResponse() {
        }
    }
}
