namespace Raltania.Integration.Proxies.DatabaseService.v1308 {
    using System.CodeDom.Compiler;
    using System.ServiceModel;

    [GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [ServiceContractAttribute(Namespace="www.evvalin.hu/services/raltania/sdk/13.08/Database", ConfigurationName="DatabaseService.v1308.IDatabaseService", CallbackContract=typeof(IDatabaseServiceCallback), SessionMode=SessionMode.Required)]
    public interface IDatabaseService {
        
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
        
        [OperationContractAttribute(IsOneWay=true, Action="www.evvalin.hu/services/raltania/sdk/13.08/Callback/ICallbackService/Subscribe")]
        void Subscribe(Subscribe request);
        
        [OperationContractAttribute(IsOneWay=true, Action="www.evvalin.hu/services/raltania/sdk/13.08/Callback/ICallbackService/Unsubscribe")]
        void Unsubscribe(Unsubscribe request);
        
        [OperationContractAttribute(IsOneWay=true, IsInitiating=false, Action="www.evvalin.hu/services/raltania/sdk/13.08/Database/IDatabaseService/ExitProgram" +
            "")]
        void ExitProgram();
        
        [OperationContractAttribute(IsInitiating=false, Action="www.evvalin.hu/services/raltania/sdk/13.08/Database/IDatabaseService/QueryPatie" +
            "nts", ReplyAction="www.evvalin.hu/services/raltania/sdk/13.08/Database/IDatabaseService/QueryPatie" +
            "ntsResponse")]
        PatientData[] QueryPatients(int first, int max);
        
        [OperationContractAttribute(IsInitiating=false, Action="www.evvalin.hu/services/raltania/sdk/13.08/Database/IDatabaseService/FindOrAddP" +
            "atient", ReplyAction="www.evvalin.hu/services/raltania/sdk/13.08/Database/IDatabaseService/FindOrAddP" +
            "atientResponse")]
        PatientData FindOrAddPatient(PatientData patient);
        
        [OperationContractAttribute(IsInitiating=false, Action="www.evvalin.hu/services/raltania/sdk/13.08/Database/IDatabaseService/QueryPatie" +
            "nt", ReplyAction="www.evvalin.hu/services/raltania/sdk/13.08/Database/IDatabaseService/QueryPatie" +
            "ntResponse")]
        PatientData QueryPatient(string id);
        
        [OperationContractAttribute(IsInitiating=false, Action="www.evvalin.hu/services/raltania/sdk/13.08/Database/IDatabaseService/ModifyPati" +
            "entData", ReplyAction="www.evvalin.hu/services/raltania/sdk/13.08/Database/IDatabaseService/ModifyPati" +
            "entDataResponse")]
        PatientData ModifyPatientData(PatientData patient);
        
        [OperationContractAttribute(IsInitiating=false, Action="www.evvalin.hu/services/raltania/sdk/13.08/Database/IDatabaseService/QueryReco" +
            "rds", ReplyAction="www.evvalin.hu/services/raltania/sdk/13.08/Database/IDatabaseService/QueryReco" +
            "rdsResponse")]
        RecordData[] QueryRecords(string id);
        
        [OperationContractAttribute(IsOneWay=true, IsInitiating=false, Action="www.evvalin.hu/services/raltania/sdk/13.08/Database/IDatabaseService/OpenRecord")]
        void OpenRecord(string patientUniqueId, RecordData data);
        
        [OperationContractAttribute(IsOneWay=true, IsInitiating=false, Action="www.evvalin.hu/services/raltania/sdk/13.08/Database/IDatabaseService/StartMonitoring")]
        void StartMonitoring(PatientData patient, EEcgModule programMode);
        
        [OperationContractAttribute(IsOneWay=true, IsInitiating=false, Action="www.evvalin.hu/services/raltania/sdk/13.08/Database/IDatabaseService/UploadMferRecord" +
            "")]
        void UploadMferRecord(byte[] contents);
        
        [OperationContractAttribute(IsOneWay=true, IsInitiating=false, Action="www.evvalin.hu/services/raltania/sdk/13.08/Database/IDatabaseService/SetReportsDirect" +
            "ory")]
        void SetReportsDirectory(string directory);
        
        [OperationContractAttribute(IsOneWay=true, IsInitiating=false, Action="www.evvalin.hu/services/raltania/sdk/13.08/Database/IDatabaseService/ToggleSpecialBu" +
            "tton")]
        void ToggleSpecialButton(string name, bool enabled, string title);
        
        [OperationContractAttribute(IsOneWay=true, IsInitiating=false, Action="www.evvalin.hu/services/raltania/sdk/13.08/Database/IDatabaseService/SelectPatient" +
            "")]
        void SelectPatient(PatientData patientData);
        
        [OperationContractAttribute(IsInitiating=false, Action="www.evvalin.hu/services/raltania/sdk/13.08/Database/IDatabaseService/GetAvailab" +
            "leModules", ReplyAction="www.evvalin.hu/services/raltania/sdk/13.08/Database/IDatabaseService/GetAvailab" +
            "leModulesResponse")]
        EEcgModule[] GetAvailableModules();
    }
    
    [GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    public interface IDatabaseServiceCallback {
        
        [OperationContractAttribute(IsOneWay=true, Action="www.evvalin.hu/services/raltania/sdk/13.08/Database/IDatabaseService/NewRecordCrea" +
            "ted")]
        void NewRecordCreated(PatientData patient, RecordData record);
        
        [OperationContractAttribute(IsOneWay=true, Action="www.evvalin.hu/services/raltania/sdk/13.08/Database/IDatabaseService/ReportSaved")]
        void ReportSaved(PatientData patient, RecordData record, string[] outputFiles, string format);
        
        [OperationContractAttribute(IsOneWay=true, Action="www.evvalin.hu/services/raltania/sdk/13.08/Database/IDatabaseService/Interpretat" +
            "ionChanged")]
        void InterpretationChanged(PatientData patient, RecordData record, string interpretation);
        
        [OperationContractAttribute(IsOneWay=true, Action="www.evvalin.hu/services/raltania/sdk/13.08/Database/IDatabaseService/SpecialButto" +
            "nClicked")]
        void SpecialButtonClicked(string buttonName, PatientData patient);
    }
}
