namespace Raltania.Integration.Proxies.DatabaseService.v1308 {
    
    
    [System.Serializable()]
    [System.Runtime.Serialization.DataContractAttribute(Name="PatientData", Namespace="www.evvalin.hu/services/raltania/sdk/13.08/PatientData")]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    public class PatientData : object, System.Runtime.Serialization.IExtensibleDataObject, System.ComponentModel.INotifyPropertyChanged {
        
        [System.NonSerializedAttribute()]
        private System.Runtime.Serialization.ExtensionDataObject extensionDataField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string AddressField;
        
        private System.DateTime BirthDateField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string CustomField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string EmailField;
        
        private string FirstNameField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private Raltania.Integration.Proxies.DatabaseService.v1308.EGender GenderField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private int HeightField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool IsEmergencyField;
        
        private string LastNameField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string MobileField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string PacemakerDescField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private Raltania.Integration.Proxies.DatabaseService.v1308.PacemakerTypeId PacemakerTypeField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string PhoneField;
        
        private string UniqueIdField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private int WeightField;

        private System.ComponentModel.PropertyChangedEventHandler PropertyChangedEvent;

        [System.ComponentModel.BrowsableAttribute(false)]
        public System.Runtime.Serialization.ExtensionDataObject ExtensionData {
            get {
                return this.extensionDataField;
            }
            set {
                this.extensionDataField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Address {
            get {
                return this.AddressField;
            }
            set {
                if ((object.ReferenceEquals(this.AddressField, value) != true)) {
                    this.AddressField = value;
                    this.RaisePropertyChanged("Address");
                }
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true)]
        public System.DateTime BirthDate {
            get {
                return this.BirthDateField;
            }
            set {
                if ((this.BirthDateField.Equals(value) != true)) {
                    this.BirthDateField = value;
                    this.RaisePropertyChanged("BirthDate");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Custom {
            get {
                return this.CustomField;
            }
            set {
                if ((object.ReferenceEquals(this.CustomField, value) != true)) {
                    this.CustomField = value;
                    this.RaisePropertyChanged("Custom");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Email {
            get {
                return this.EmailField;
            }
            set {
                if ((object.ReferenceEquals(this.EmailField, value) != true)) {
                    this.EmailField = value;
                    this.RaisePropertyChanged("Email");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true)]
        public string FirstName {
            get {
                return this.FirstNameField;
            }
            set {
                if ((object.ReferenceEquals(this.FirstNameField, value) != true)) {
                    this.FirstNameField = value;
                    this.RaisePropertyChanged("FirstName");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public Raltania.Integration.Proxies.DatabaseService.v1308.EGender Gender {
            get {
                return this.GenderField;
            }
            set {
                if ((this.GenderField.Equals(value) != true)) {
                    this.GenderField = value;
                    this.RaisePropertyChanged("Gender");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int Height {
            get {
                return this.HeightField;
            }
            set {
                if ((this.HeightField.Equals(value) != true)) {
                    this.HeightField = value;
                    this.RaisePropertyChanged("Height");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool IsEmergency {
            get {
                return this.IsEmergencyField;
            }
            set {
                if ((this.IsEmergencyField.Equals(value) != true)) {
                    this.IsEmergencyField = value;
                    this.RaisePropertyChanged("IsEmergency");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true)]
        public string LastName {
            get {
                return this.LastNameField;
            }
            set {
                if ((object.ReferenceEquals(this.LastNameField, value) != true)) {
                    this.LastNameField = value;
                    this.RaisePropertyChanged("LastName");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Mobile {
            get {
                return this.MobileField;
            }
            set {
                if ((object.ReferenceEquals(this.MobileField, value) != true)) {
                    this.MobileField = value;
                    this.RaisePropertyChanged("Mobile");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string PacemakerDesc {
            get {
                return this.PacemakerDescField;
            }
            set {
                if ((object.ReferenceEquals(this.PacemakerDescField, value) != true)) {
                    this.PacemakerDescField = value;
                    this.RaisePropertyChanged("PacemakerDesc");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public Raltania.Integration.Proxies.DatabaseService.v1308.PacemakerTypeId PacemakerType {
            get {
                return this.PacemakerTypeField;
            }
            set {
                if ((this.PacemakerTypeField.Equals(value) != true)) {
                    this.PacemakerTypeField = value;
                    this.RaisePropertyChanged("PacemakerType");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Phone {
            get {
                return this.PhoneField;
            }
            set {
                if ((object.ReferenceEquals(this.PhoneField, value) != true)) {
                    this.PhoneField = value;
                    this.RaisePropertyChanged("Phone");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true)]
        public string UniqueId {
            get {
                return this.UniqueIdField;
            }
            set {
                if ((object.ReferenceEquals(this.UniqueIdField, value) != true)) {
                    this.UniqueIdField = value;
                    this.RaisePropertyChanged("UniqueId");
                }
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public int Weight {
            get {
                return this.WeightField;
            }
            set {
                if ((this.WeightField.Equals(value) != true)) {
                    this.WeightField = value;
                    this.RaisePropertyChanged("Weight");
                }
            }
        }

        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged {
            add {
                System.ComponentModel.PropertyChangedEventHandler PropertyChangedEventNull = this.PropertyChangedEvent;
                System.ComponentModel.PropertyChangedEventHandler PropertyChangedEventLocale;
                do {
                    PropertyChangedEventLocale = PropertyChangedEventNull;
                    System.ComponentModel.PropertyChangedEventHandler PropertyChangedEventNew =
                            ((System.ComponentModel.PropertyChangedEventHandler)(System.Delegate.Combine(PropertyChangedEventLocale, value)));
                    PropertyChangedEventNull =
                            System.Threading.Interlocked.CompareExchange(ref this.PropertyChangedEvent, PropertyChangedEventNew, PropertyChangedEventLocale);
                }
                while ((PropertyChangedEventNull != PropertyChangedEventLocale));
            }
            remove {
                System.ComponentModel.PropertyChangedEventHandler PropertyChangedEventNull = this.PropertyChangedEvent;
                System.ComponentModel.PropertyChangedEventHandler PropertyChangedEventLocale;
                do {
                    PropertyChangedEventLocale = PropertyChangedEventNull;
                    System.ComponentModel.PropertyChangedEventHandler PropertyChangedEventNew =
                            ((System.ComponentModel.PropertyChangedEventHandler)(System.Delegate.Remove(PropertyChangedEventLocale, value)));
                    PropertyChangedEventNull =
                            System.Threading.Interlocked.CompareExchange(ref this.PropertyChangedEvent, PropertyChangedEventNew, PropertyChangedEventLocale);
                }
                while ((PropertyChangedEventNull != PropertyChangedEventLocale));
            }
        }

        protected void RaisePropertyChanged(string propertyName) {
            System.ComponentModel.PropertyChangedEventHandler PropertyChangedEventLocal = this.PropertyChangedEvent;
            if ((PropertyChangedEventLocal != null)) {
                PropertyChangedEventLocal(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
            }
        }
    }
    
    
    [System.Serializable()]
    [System.Runtime.Serialization.DataContractAttribute(Name="RecordData", Namespace="www.evvalin.hu/services/raltania/sdk/13.08/RecordData")]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    public class RecordData : object, System.Runtime.Serialization.IExtensibleDataObject, System.ComponentModel.INotifyPropertyChanged {
        
        [System.NonSerializedAttribute()]
        private System.Runtime.Serialization.ExtensionDataObject extensionDataField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.DateTime DateOfRecordingField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private Raltania.Integration.Proxies.DatabaseService.v1308.EEcgModule ModuleField;

        private System.ComponentModel.PropertyChangedEventHandler PropertyChangedEvent;

        [System.ComponentModel.BrowsableAttribute(false)]
        public System.Runtime.Serialization.ExtensionDataObject ExtensionData {
            get {
                return this.extensionDataField;
            }
            set {
                this.extensionDataField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.DateTime DateOfRecording {
            get {
                return this.DateOfRecordingField;
            }
            set {
                if ((this.DateOfRecordingField.Equals(value) != true)) {
                    this.DateOfRecordingField = value;
                    this.RaisePropertyChanged("DateOfRecording");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public Raltania.Integration.Proxies.DatabaseService.v1308.EEcgModule Module {
            get {
                return this.ModuleField;
            }
            set {
                if ((this.ModuleField.Equals(value) != true)) {
                    this.ModuleField = value;
                    this.RaisePropertyChanged("Module");
                }
            }
        }

        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged {
            add {
                System.ComponentModel.PropertyChangedEventHandler PropertyChangedEventNull = this.PropertyChangedEvent;
                System.ComponentModel.PropertyChangedEventHandler PropertyChangedEventLocale;
                do {
                    PropertyChangedEventLocale = PropertyChangedEventNull;
                    System.ComponentModel.PropertyChangedEventHandler PropertyChangedEventNew =
                            ((System.ComponentModel.PropertyChangedEventHandler)(System.Delegate.Combine(PropertyChangedEventLocale, value)));
                    PropertyChangedEventNull =
                            System.Threading.Interlocked.CompareExchange(ref this.PropertyChangedEvent, PropertyChangedEventNew, PropertyChangedEventLocale);
                }
                while ((PropertyChangedEventNull != PropertyChangedEventLocale));
            }
            remove {
                System.ComponentModel.PropertyChangedEventHandler PropertyChangedEventNull = this.PropertyChangedEvent;
                System.ComponentModel.PropertyChangedEventHandler PropertyChangedEventLocale;
                do {
                    PropertyChangedEventLocale = PropertyChangedEventNull;
                    System.ComponentModel.PropertyChangedEventHandler PropertyChangedEventNew =
                            ((System.ComponentModel.PropertyChangedEventHandler)(System.Delegate.Remove(PropertyChangedEventLocale, value)));
                    PropertyChangedEventNull =
                            System.Threading.Interlocked.CompareExchange(ref this.PropertyChangedEvent, PropertyChangedEventNew, PropertyChangedEventLocale);
                }
                while ((PropertyChangedEventNull != PropertyChangedEventLocale));
            }
        }

        protected void RaisePropertyChanged(string propertyName) {
            System.ComponentModel.PropertyChangedEventHandler PropertyChangedEventLocal = this.PropertyChangedEvent;
            if ((PropertyChangedEventLocal != null)) {
                PropertyChangedEventLocal(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
            }
        }
    }
}


namespace Raltania.Integration.Proxies.DatabaseService.v1308 {
    
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="LogoutResponse", WrapperNamespace="www.evvalin.hu/services/raltania/sdk/13.08/Authentication", IsWrapped=true)]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    public class LogoutResponse {
        
        public LogoutResponse() {
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="Unsubscribe", WrapperNamespace="www.evvalin.hu/services/raltania/sdk/13.08/Callback", IsWrapped=true)]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    public class Unsubscribe {
        
        public Unsubscribe() {
        }
    }
}


namespace Raltania.Integration.Proxies.DatabaseService.v1308 {
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    public class DatabaseServiceClient : System.ServiceModel.DuplexClientBase<IDatabaseService>, IDatabaseService {
        
        public DatabaseServiceClient(System.ServiceModel.InstanceContext callbackInstance) : 
                base(callbackInstance) {
        }
        
        public DatabaseServiceClient(System.ServiceModel.InstanceContext callbackInstance, string endpointConfigurationName) : 
                base(callbackInstance, endpointConfigurationName) {
        }
        
        public DatabaseServiceClient(System.ServiceModel.InstanceContext callbackInstance, string endpointConfigurationName, string remoteAddress) : 
                base(callbackInstance, endpointConfigurationName, remoteAddress) {
        }
        
        public DatabaseServiceClient(System.ServiceModel.InstanceContext callbackInstance, string endpointConfigurationName, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(callbackInstance, endpointConfigurationName, remoteAddress) {
        }
        
        public DatabaseServiceClient(System.ServiceModel.InstanceContext callbackInstance, System.ServiceModel.Channels.Binding binding, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(callbackInstance, binding, remoteAddress) {
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        Raltania.Integration.Proxies.DatabaseService.v1308.AnonymousLoginResponse Raltania.Integration.Proxies.DatabaseService.v1308.IDatabaseService.AnonymousLogin(Raltania.Integration.Proxies.DatabaseService.v1308.AnonymousLoginRequest request) {
            return base.Channel.AnonymousLogin(request);
        }
        
        public void AnonymousLogin() {
            Raltania.Integration.Proxies.DatabaseService.v1308.AnonymousLoginRequest inValue = new Raltania.Integration.Proxies.DatabaseService.v1308.AnonymousLoginRequest();
            ((Raltania.Integration.Proxies.DatabaseService.v1308.IDatabaseService)(this)).AnonymousLogin(inValue);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        Raltania.Integration.Proxies.DatabaseService.v1308.LoginResponse Raltania.Integration.Proxies.DatabaseService.v1308.IDatabaseService.Login(Raltania.Integration.Proxies.DatabaseService.v1308.LoginRequest request) {
            return base.Channel.Login(request);
        }
        
        public void Login(string userName, string password) {
            Raltania.Integration.Proxies.DatabaseService.v1308.LoginRequest inValue = new Raltania.Integration.Proxies.DatabaseService.v1308.LoginRequest();
            inValue.userName = userName;
            inValue.password = password;
            ((Raltania.Integration.Proxies.DatabaseService.v1308.IDatabaseService)(this)).Login(inValue);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        Raltania.Integration.Proxies.DatabaseService.v1308.LogoutResponse Raltania.Integration.Proxies.DatabaseService.v1308.IDatabaseService.Logout(Raltania.Integration.Proxies.DatabaseService.v1308.LogoutRequest request) {
            return base.Channel.Logout(request);
        }
        
        public void Logout() {
            Raltania.Integration.Proxies.DatabaseService.v1308.LogoutRequest inValue = new Raltania.Integration.Proxies.DatabaseService.v1308.LogoutRequest();
            ((Raltania.Integration.Proxies.DatabaseService.v1308.IDatabaseService)(this)).Logout(inValue);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        void Raltania.Integration.Proxies.DatabaseService.v1308.IDatabaseService.Subscribe(Raltania.Integration.Proxies.DatabaseService.v1308.Subscribe request) {
            base.Channel.Subscribe(request);
        }
        
        public void Subscribe() {
            Raltania.Integration.Proxies.DatabaseService.v1308.Subscribe inValue = new Raltania.Integration.Proxies.DatabaseService.v1308.Subscribe();
            ((Raltania.Integration.Proxies.DatabaseService.v1308.IDatabaseService)(this)).Subscribe(inValue);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        void Raltania.Integration.Proxies.DatabaseService.v1308.IDatabaseService.Unsubscribe(Raltania.Integration.Proxies.DatabaseService.v1308.Unsubscribe request) {
            base.Channel.Unsubscribe(request);
        }
        
        public void Unsubscribe() {
            Raltania.Integration.Proxies.DatabaseService.v1308.Unsubscribe inValue = new Raltania.Integration.Proxies.DatabaseService.v1308.Unsubscribe();
            ((Raltania.Integration.Proxies.DatabaseService.v1308.IDatabaseService)(this)).Unsubscribe(inValue);
        }
        
        public void ExitProgram() {
            base.Channel.ExitProgram();
        }
        
        public Raltania.Integration.Proxies.DatabaseService.v1308.PatientData[] QueryPatients(int first, int max) {
            return base.Channel.QueryPatients(first, max);
        }
        
        public Raltania.Integration.Proxies.DatabaseService.v1308.PatientData FindOrAddPatient(Raltania.Integration.Proxies.DatabaseService.v1308.PatientData patient) {
            return base.Channel.FindOrAddPatient(patient);
        }
        
        public Raltania.Integration.Proxies.DatabaseService.v1308.PatientData QueryPatient(string id) {
            return base.Channel.QueryPatient(id);
        }
        
        public Raltania.Integration.Proxies.DatabaseService.v1308.PatientData ModifyPatientData(Raltania.Integration.Proxies.DatabaseService.v1308.PatientData patient) {
            return base.Channel.ModifyPatientData(patient);
        }
        
        public Raltania.Integration.Proxies.DatabaseService.v1308.RecordData[] QueryRecords(string id) {
            return base.Channel.QueryRecords(id);
        }
        
        public void OpenRecord(string patientUniqueId, Raltania.Integration.Proxies.DatabaseService.v1308.RecordData data) {
            base.Channel.OpenRecord(patientUniqueId, data);
        }
        
        public void StartMonitoring(Raltania.Integration.Proxies.DatabaseService.v1308.PatientData patient, Raltania.Integration.Proxies.DatabaseService.v1308.EEcgModule programMode) {
            base.Channel.StartMonitoring(patient, programMode);
        }
        
        public void UploadMferRecord(byte[] contents) {
            base.Channel.UploadMferRecord(contents);
        }
        
        public void SetReportsDirectory(string directory) {
            base.Channel.SetReportsDirectory(directory);
        }
        
        public void ToggleSpecialButton(string name, bool enabled, string title) {
            base.Channel.ToggleSpecialButton(name, enabled, title);
        }
        
        public void SelectPatient(Raltania.Integration.Proxies.DatabaseService.v1308.PatientData patientData) {
            base.Channel.SelectPatient(patientData);
        }
        
        public Raltania.Integration.Proxies.DatabaseService.v1308.EEcgModule[] GetAvailableModules() {
            return base.Channel.GetAvailableModules();
        }
    }
}
