namespace Raltania.Integration.Proxies.StressRemote.v1308 {

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    public class StressRemoteClient : System.ServiceModel.DuplexClientBase<IStressRemote>, IStressRemote {
        
        public StressRemoteClient(System.ServiceModel.InstanceContext callbackInstance) : 
                base(callbackInstance) {
        }
        
        public StressRemoteClient(System.ServiceModel.InstanceContext callbackInstance, string endpointConfigurationName) : 
                base(callbackInstance, endpointConfigurationName) {
        }
        
        public StressRemoteClient(System.ServiceModel.InstanceContext callbackInstance, string endpointConfigurationName, string remoteAddress) : 
                base(callbackInstance, endpointConfigurationName, remoteAddress) {
        }
        
        public StressRemoteClient(System.ServiceModel.InstanceContext callbackInstance, string endpointConfigurationName, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(callbackInstance, endpointConfigurationName, remoteAddress) {
        }
        
        public StressRemoteClient(System.ServiceModel.InstanceContext callbackInstance, System.ServiceModel.Channels.Binding binding, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(callbackInstance, binding, remoteAddress) {
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        AnonymousLoginResponse Raltania.Integration.Proxies.StressRemote.v1308.IStressRemote.AnonymousLogin(AnonymousLoginRequest request) {
            return base.Channel.AnonymousLogin(request);
        }
        
        public void AnonymousLogin() {
            AnonymousLoginRequest inValue = new AnonymousLoginRequest();
            ((Raltania.Integration.Proxies.StressRemote.v1308.IStressRemote)(this)).AnonymousLogin(inValue);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        LoginResponse Raltania.Integration.Proxies.StressRemote.v1308.IStressRemote.Login(LoginRequest request) {
            return base.Channel.Login(request);
        }
        
        public void Login(string userName, string password) {
            LoginRequest inValue = new LoginRequest();
            inValue.userName = userName;
            inValue.password = password;
            ((Raltania.Integration.Proxies.StressRemote.v1308.IStressRemote)(this)).Login(inValue);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        LogoutResponse Raltania.Integration.Proxies.StressRemote.v1308.IStressRemote.Logout(LogoutRequest request) {
            return base.Channel.Logout(request);
        }
        
        public void Logout() {
            LogoutRequest inValue = new LogoutRequest();
            ((Raltania.Integration.Proxies.StressRemote.v1308.IStressRemote)(this)).Logout(inValue);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        void Raltania.Integration.Proxies.StressRemote.v1308.IStressRemote.Subscribe(Subscribe request) {
            base.Channel.Subscribe(request);
        }
        
        public void Subscribe() {
            Subscribe inValue = new Subscribe();
            ((Raltania.Integration.Proxies.StressRemote.v1308.IStressRemote)(this)).Subscribe(inValue);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        void Raltania.Integration.Proxies.StressRemote.v1308.IStressRemote.Unsubscribe(Unsubscribe request) {
            base.Channel.Unsubscribe(request);
        }
        
        public void Unsubscribe() {
            Unsubscribe inValue = new Unsubscribe();
            ((Raltania.Integration.Proxies.StressRemote.v1308.IStressRemote)(this)).Unsubscribe(inValue);
        }
        
        public void AssignWorkstationNumber(int wsNumber) {
            base.Channel.AssignWorkstationNumber(wsNumber);
        }
        
        public int GetWorkstationNumber() {
            return base.Channel.GetWorkstationNumber();
        }
        
        public string[] QueryStressProtocols(EStressDeviceType stressDevice) {
            return base.Channel.QueryStressProtocols(stressDevice);
        }
        
        public void ChangeStressProtocol(EStressDeviceType stressDevice, string protocolName) {
            base.Channel.ChangeStressProtocol(stressDevice, protocolName);
        }
        
        public void StartBloodPressureMeasurement() {
            base.Channel.StartBloodPressureMeasurement();
        }
        
        public StressData GetStressData() {
            return base.Channel.GetStressData();
        }
        
        public StatusData GetStatus() {
            return base.Channel.GetStatus();
        }
        
        public void CreateMarker(string title) {
            base.Channel.CreateMarker(title);
        }
        
        public void ToggleCommunication(bool enabled) {
            base.Channel.ToggleCommunication(enabled);
        }
        
        public void SetEcgChannels(int[] channels) {
            base.Channel.SetEcgChannels(channels);
        }
        
        public void IncreaseLoadStep() {
            base.Channel.IncreaseLoadStep();
        }
        
        public void DecreaseLoadStep() {
            base.Channel.DecreaseLoadStep();
        }
        
        public void IncLoadErgometer(int watts) {
            base.Channel.IncLoadErgometer(watts);
        }
        
        public void IncLoadTreadmill(double speed, double grade) {
            base.Channel.IncLoadTreadmill(speed, grade);
        }
        
        public void NextPhase() {
            base.Channel.NextPhase();
        }
        
        public void EmergencyStop() {
            base.Channel.EmergencyStop();
        }
    }
}
