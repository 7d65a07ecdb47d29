namespace Raltania.Integration.Proxies.DiagnosticsService.v1310 {
    using System;
    using System.CodeDom.Compiler;
    using System.ComponentModel;
    using System.Diagnostics;
    using System.ServiceModel;

    [GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [DebuggerStepThroughAttribute()]
    public class DiagnosticsServiceClient : DuplexClientBase<IDiagnosticsService>, IDiagnosticsService {
        
        public DiagnosticsServiceClient(InstanceContext callbackInstance) : 
                base(callbackInstance) {
        }
        
        public DiagnosticsServiceClient(InstanceContext callbackInstance, string endpointConfigurationName) : 
                base(callbackInstance, endpointConfigurationName) {
        }
        
        public DiagnosticsServiceClient(InstanceContext callbackInstance, string endpointConfigurationName, string remoteAddress) : 
                base(callbackInstance, endpointConfigurationName, remoteAddress) {
        }
        
        public DiagnosticsServiceClient(InstanceContext callbackInstance, string endpointConfigurationName, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(callbackInstance, endpointConfigurationName, remoteAddress) {
        }
        
        public DiagnosticsServiceClient(InstanceContext callbackInstance, System.ServiceModel.Channels.Binding binding, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(callbackInstance, binding, remoteAddress) {
        }
        
        [EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
        AnonymousLoginResponse IDiagnosticsService.AnonymousLogin(AnonymousLoginRequest request) {
            return base.Channel.AnonymousLogin(request);
        }
        
        public void AnonymousLogin() {
            AnonymousLoginRequest inValue = new AnonymousLoginRequest();
            ((IDiagnosticsService)(this)).AnonymousLogin(inValue);
        }
        
        [EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
        LoginResponse IDiagnosticsService.Login(LoginRequest request) {
            return base.Channel.Login(request);
        }
        
        public void Login(string userName, string password) {
            LoginRequest inValue = new LoginRequest();
            inValue.userName = userName;
            inValue.password = password;
            ((IDiagnosticsService)(this)).Login(inValue);
        }
        
        [EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
        LogoutResponse IDiagnosticsService.Logout(LogoutRequest request) {
            return base.Channel.Logout(request);
        }
        
        public void Logout() {
            LogoutRequest inValue = new LogoutRequest();
            ((IDiagnosticsService)(this)).Logout(inValue);
        }
        
        [EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
        void IDiagnosticsService.Subscribe(Subscribe request) {
            base.Channel.Subscribe(request);
        }
        
        public void Subscribe() {
            Subscribe inValue = new Subscribe();
            ((IDiagnosticsService)(this)).Subscribe(inValue);
        }
        
        [EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
        void IDiagnosticsService.Unsubscribe(Unsubscribe request) {
            base.Channel.Unsubscribe(request);
        }
        
        public void Unsubscribe() {
            Unsubscribe inValue = new Unsubscribe();
            ((IDiagnosticsService)(this)).Unsubscribe(inValue);
        }
    }
}
