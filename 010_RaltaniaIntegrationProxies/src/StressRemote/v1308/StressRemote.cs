namespace Raltania.Integration.Proxies.StressRemote.v1308 {
    [System.ServiceModel.ServiceContractAttribute(Namespace="www.evvalin.hu/services/raltania/sdk/13.08/StressRemote", ConfigurationName="StressRemote.v1308.IStressRemote", CallbackContract=typeof(IStressRemoteCallback), SessionMode=System.ServiceModel.SessionMode.Required)]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    public interface IStressRemote {
        
        [System.ServiceModel.OperationContractAttribute(Action="www.evvalin.hu/services/raltania/sdk/13.08/Authentication/IAuthenticationServ" +
            "ice/AnonymousLogin", ReplyAction="www.evvalin.hu/services/raltania/sdk/13.08/Authentication/IAuthenticationServ" +
            "ice/AnonymousLoginResponse")]
        Raltania.Integration.Proxies.StressRemote.v1308.AnonymousLoginResponse AnonymousLogin(Raltania.Integration.Proxies.StressRemote.v1308.AnonymousLoginRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="www.evvalin.hu/services/raltania/sdk/13.08/Authentication/IAuthenticationServ" +
            "ice/Login", ReplyAction="www.evvalin.hu/services/raltania/sdk/13.08/Authentication/IAuthenticationServ" +
            "ice/LoginResponse")]
        Raltania.Integration.Proxies.StressRemote.v1308.LoginResponse Login(Raltania.Integration.Proxies.StressRemote.v1308.LoginRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="www.evvalin.hu/services/raltania/sdk/13.08/Authentication/IAuthenticationServ" +
            "ice/Logout", ReplyAction="www.evvalin.hu/services/raltania/sdk/13.08/Authentication/IAuthenticationServ" +
            "ice/LogoutResponse", IsTerminating=true, IsInitiating=false)]
        Raltania.Integration.Proxies.StressRemote.v1308.LogoutResponse Logout(Raltania.Integration.Proxies.StressRemote.v1308.LogoutRequest request);
        
        [System.ServiceModel.OperationContractAttribute(IsOneWay=true, Action="www.evvalin.hu/services/raltania/sdk/13.08/Callback/ICallbackService/S" +
            "ubscribe")]
        void Subscribe(Raltania.Integration.Proxies.StressRemote.v1308.Subscribe request);
        
        [System.ServiceModel.OperationContractAttribute(IsOneWay=true, Action="www.evvalin.hu/services/raltania/sdk/13.08/Callback/ICallbackService/U" +
            "nsubscribe")]
        void Unsubscribe(Raltania.Integration.Proxies.StressRemote.v1308.Unsubscribe request);
        
        [System.ServiceModel.OperationContractAttribute(IsOneWay=true, Action="www.evvalin.hu/services/raltania/sdk/13.08/StressRemote/IStressRem" +
            "ote/AssignWorkstationNumber", IsInitiating=false)]
        void AssignWorkstationNumber(int wsNumber);
        
        [System.ServiceModel.OperationContractAttribute(Action="www.evvalin.hu/services/raltania/sdk/13.08/StressRemote/IStressRem" +
            "ote/GetWorkstationNumber", ReplyAction="www.evvalin.hu/services/raltania/sdk/13.08/StressRemote/IStressRem" +
            "ote/GetWorkstationNumberResponse")]
        int GetWorkstationNumber();
        
        [System.ServiceModel.OperationContractAttribute(Action="www.evvalin.hu/services/raltania/sdk/13.08/StressRemote/IStressRem" +
            "ote/QueryStressProtocols", ReplyAction="www.evvalin.hu/services/raltania/sdk/13.08/StressRemote/IStressRem" +
            "ote/QueryStressProtocolsResponse", IsInitiating=false)]
        string[] QueryStressProtocols(Raltania.Integration.Proxies.StressRemote.v1308.EStressDeviceType stressDevice);
        
        [System.ServiceModel.OperationContractAttribute(IsOneWay=true, Action="www.evvalin.hu/services/raltania/sdk/13.08/StressRemote/IStressRem" +
            "ote/ChangeStressProtocol", IsInitiating=false)]
        void ChangeStressProtocol(Raltania.Integration.Proxies.StressRemote.v1308.EStressDeviceType stressDevice, string protocolName);
        
        [System.ServiceModel.OperationContractAttribute(IsOneWay=true, Action="www.evvalin.hu/services/raltania/sdk/13.08/StressRemote/IStressRem" +
            "ote/StartBloodPressureMeasurement", IsInitiating=false)]
        void StartBloodPressureMeasurement();
        
        [System.ServiceModel.OperationContractAttribute(Action="www.evvalin.hu/services/raltania/sdk/13.08/StressRemote/IStressRem" +
            "ote/GetStressData", ReplyAction="www.evvalin.hu/services/raltania/sdk/13.08/StressRemote/IStressRem" +
            "ote/GetStressDataResponse", IsInitiating=false)]
        Raltania.Integration.Proxies.StressRemote.v1308.StressData GetStressData();
        
        [System.ServiceModel.OperationContractAttribute(Action="www.evvalin.hu/services/raltania/sdk/13.08/StressRemote/IStressRem" +
            "ote/GetStatus", ReplyAction="www.evvalin.hu/services/raltania/sdk/13.08/StressRemote/IStressRem" +
            "ote/GetStatusResponse", IsInitiating=false)]
        Raltania.Integration.Proxies.StressRemote.v1308.StatusData GetStatus();
        
        [System.ServiceModel.OperationContractAttribute(IsOneWay=true, Action="www.evvalin.hu/services/raltania/sdk/13.08/StressRemote/IStressRem" +
            "ote/CreateMarker", IsInitiating=false)]
        void CreateMarker(string title);
        
        [System.ServiceModel.OperationContractAttribute(IsOneWay=true, Action="www.evvalin.hu/services/raltania/sdk/13.08/StressRemote/IStressRem" +
            "ote/ToggleCommunication", IsInitiating=false)]
        void ToggleCommunication(bool enabled);
        
        [System.ServiceModel.OperationContractAttribute(IsOneWay=true, Action="www.evvalin.hu/services/raltania/sdk/13.08/StressRemote/IStressRem" +
            "ote/SetEcgChannels", IsInitiating=false)]
        void SetEcgChannels(int[] channels);
        
        [System.ServiceModel.OperationContractAttribute(IsOneWay=true, Action="www.evvalin.hu/services/raltania/sdk/13.08/StressRemote/IStressRem" +
            "ote/IncreaseLoadStep", IsInitiating=false)]
        void IncreaseLoadStep();
        
        [System.ServiceModel.OperationContractAttribute(IsOneWay=true, Action="www.evvalin.hu/services/raltania/sdk/13.08/StressRemote/IStressRem" +
            "ote/DecreaseLoadStep", IsInitiating=false)]
        void DecreaseLoadStep();
        
        [System.ServiceModel.OperationContractAttribute(IsOneWay=true, Action="www.evvalin.hu/services/raltania/sdk/13.08/StressRemote/IStressRem" +
            "ote/IncLoadErgometer", IsInitiating=false)]
        void IncLoadErgometer(int watts);
        
        [System.ServiceModel.OperationContractAttribute(IsOneWay=true, Action="www.evvalin.hu/services/raltania/sdk/13.08/StressRemote/IStressRem" +
            "ote/IncLoadTreadmill", IsInitiating=false)]
        void IncLoadTreadmill(double speed, double grade);
        
        [System.ServiceModel.OperationContractAttribute(IsOneWay=true, Action="www.evvalin.hu/services/raltania/sdk/13.08/StressRemote/IStressRem" +
            "ote/NextPhase", IsInitiating=false)]
        void NextPhase();
        
        [System.ServiceModel.OperationContractAttribute(IsOneWay=true, Action="www.evvalin.hu/services/raltania/sdk/13.08/StressRemote/IStressRem" +
            "ote/EmergencyStop", IsInitiating=false)]
        void EmergencyStop();
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    public interface IStressRemoteCallback {
        
        [System.ServiceModel.OperationContractAttribute(IsOneWay=true, Action="www.evvalin.hu/services/raltania/sdk/13.08/StressRemote/IStressRem" +
            "ote/ReceiveStatus")]
        void ReceiveStatus(Raltania.Integration.Proxies.StressRemote.v1308.StatusData data);
        
        [System.ServiceModel.OperationContractAttribute(IsOneWay=true, Action="www.evvalin.hu/services/raltania/sdk/13.08/StressRemote/IStressRem" +
            "ote/ReceiveStressData")]
        void ReceiveStressData(Raltania.Integration.Proxies.StressRemote.v1308.StressData data);
        
        [System.ServiceModel.OperationContractAttribute(IsOneWay=true, Action="www.evvalin.hu/services/raltania/sdk/13.08/StressRemote/IStressRem" +
            "ote/ReceiveEcg")]
        void ReceiveEcg(int channelNo, short[] samples);
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="StatusData", Namespace="http://schemas.datacontract.org/2004/07/Raltania.SDK.Services.v1308.Data")]
    public enum StatusData : int {
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Idle = 0,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Monitoring = 1,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Recording = 2,
    }
}
