namespace Raltania.Integration.Proxies.StressRemote.v1308 {
    using System.CodeDom.Compiler;
    using System.ComponentModel;
    using System.Diagnostics;
    using System.ServiceModel;

    [EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
    [DebuggerStepThroughAttribute()]
    [GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [MessageContractAttribute(WrapperName="AnonymousLoginResponse", WrapperNamespace="www.evvalin.hu/services/raltania/sdk/13.08/Authentication", IsWrapped=true)]
    public class AnonymousLoginResponse {
        
        public AnonymousLoginResponse() {
        }
    }

    [EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
    [DebuggerStepThroughAttribute()]
    [GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [MessageContractAttribute(WrapperName="Login", WrapperNamespace="www.evvalin.hu/services/raltania/sdk/13.08/Authentication", IsWrapped=true)]
    public class LoginRequest {
        
        [MessageBodyMemberAttribute(Namespace="www.evvalin.hu/services/raltania/sdk/13.08/Authentication", Order=0)]
        public string userName;
        
        [MessageBodyMemberAttribute(Namespace="www.evvalin.hu/services/raltania/sdk/13.08/Authentication", Order=1)]
        public string password;
        
        public LoginRequest() {
        }
        
        public LoginRequest(string userName, string password) {
            this.userName = userName;
            this.password = password;
        }
    }

    [EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
    [DebuggerStepThroughAttribute()]
    [GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [MessageContractAttribute(WrapperName="LoginResponse", WrapperNamespace="www.evvalin.hu/services/raltania/sdk/13.08/Authentication", IsWrapped=true)]
    public class LoginResponse {
        
        public LoginResponse() {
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

    [EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
    [DebuggerStepThroughAttribute()]
    [GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [MessageContractAttribute(WrapperName="Subscribe", WrapperNamespace="www.evvalin.hu/services/raltania/sdk/13.08/Callback", IsWrapped=true)]
    public class Subscribe {
        
        public Subscribe() {
        }
    }
}
