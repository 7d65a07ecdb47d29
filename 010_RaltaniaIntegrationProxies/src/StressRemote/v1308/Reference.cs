using System;
using System.CodeDom.Compiler;
using System.ComponentModel;
using System.Diagnostics;
using System.Runtime.Serialization;
using System.ServiceModel;

namespace Raltania.Integration.Proxies.StressRemote.v1308
{
    [Serializable]
    [DebuggerStepThrough]
    [GeneratedCode("System.Runtime.Serialization", "4.0.0.0")]
    [DataContract(Name = "StressData", Namespace = "www.evvalin.hu/services/raltania/sdk/13.08/StressData")]
    public class StressData : IExtensibleDataObject, INotifyPropertyChanged
    {
        [NonSerialized]
        private ExtensionDataObject extensionDataField;

        [OptionalField]
        private int CuffPressureField;

        [OptionalField]
        private int DiastoleField;

        [OptionalField]
        private int DiastoleLimitField;

        [OptionalField]
        private int HeartRateField;

        [OptionalField]
        private int HeartRateLimitField;

        [OptionalField]
        private double LoadGradeField;

        [OptionalField]
        private double LoadSpeedField;

        [OptionalField]
        private int LoadWattsField;

        [OptionalField]
        private EStressPhase PhaseField;

        [OptionalField]
        private int PhaseTimeField;

        [OptionalField]
        private int Spo2Field;

        [OptionalField]
        private double[] StField;

        [OptionalField]
        private double StDepressionLimitField;

        [OptionalField]
        private double StElevationLimitField;

        [OptionalField]
        private string StressDeviceNameField;

        [OptionalField]
        private string StressProtocolNameField;

        [OptionalField]
        private int SystoleField;

        [OptionalField]
        private int SystoleLimitField;

        [OptionalField]
        private int TargetHeartRateField;

        [OptionalField]
        private int TotalTimeField;

        [OptionalField]
        private int VrunEventsField;

        [OptionalField]
        private int VtchEventsField;

        [OptionalField]
        private int WorkstationNumberField;

        public event PropertyChangedEventHandler PropertyChanged;

        [Browsable(false)]
        public ExtensionDataObject ExtensionData
        {
            get { return extensionDataField; }
            set { extensionDataField = value; }
        }

        [DataMember]
        public int CuffPressure
        {
            get { return CuffPressureField; }
            set
            {
                if (!CuffPressureField.Equals(value))
                {
                    CuffPressureField = value;
                    RaisePropertyChanged("CuffPressure");
                }
            }
        }

        [DataMember]
        public int Diastole
        {
            get { return DiastoleField; }
            set
            {
                if (!DiastoleField.Equals(value))
                {
                    DiastoleField = value;
                    RaisePropertyChanged("Diastole");
                }
            }
        }

        [DataMember]
        public int DiastoleLimit
        {
            get { return DiastoleLimitField; }
            set
            {
                if (!DiastoleLimitField.Equals(value))
                {
                    DiastoleLimitField = value;
                    RaisePropertyChanged("DiastoleLimit");
                }
            }
        }

        [DataMember]
        public int HeartRate
        {
            get { return HeartRateField; }
            set
            {
                if (!HeartRateField.Equals(value))
                {
                    HeartRateField = value;
                    RaisePropertyChanged("HeartRate");
                }
            }
        }

        [DataMember]
        public int HeartRateLimit
        {
            get { return HeartRateLimitField; }
            set
            {
                if (!HeartRateLimitField.Equals(value))
                {
                    HeartRateLimitField = value;
                    RaisePropertyChanged("HeartRateLimit");
                }
            }
        }

        [DataMember]
        public double LoadGrade
        {
            get { return LoadGradeField; }
            set
            {
                if (!LoadGradeField.Equals(value))
                {
                    LoadGradeField = value;
                    RaisePropertyChanged("LoadGrade");
                }
            }
        }

        [DataMember]
        public double LoadSpeed
        {
            get { return LoadSpeedField; }
            set
            {
                if (!LoadSpeedField.Equals(value))
                {
                    LoadSpeedField = value;
                    RaisePropertyChanged("LoadSpeed");
                }
            }
        }

        [DataMember]
        public int LoadWatts
        {
            get { return LoadWattsField; }
            set
            {
                if (!LoadWattsField.Equals(value))
                {
                    LoadWattsField = value;
                    RaisePropertyChanged("LoadWatts");
                }
            }
        }

        [DataMember]
        public EStressPhase Phase
        {
            get { return PhaseField; }
            set
            {
                if (!PhaseField.Equals(value))
                {
                    PhaseField = value;
                    RaisePropertyChanged("Phase");
                }
            }
        }

        [DataMember]
        public int PhaseTime
        {
            get { return PhaseTimeField; }
            set
            {
                if (!PhaseTimeField.Equals(value))
                {
                    PhaseTimeField = value;
                    RaisePropertyChanged("PhaseTime");
                }
            }
        }

        [DataMember]
        public int Spo2
        {
            get { return Spo2Field; }
            set
            {
                if (!Spo2Field.Equals(value))
                {
                    Spo2Field = value;
                    RaisePropertyChanged("Spo2");
                }
            }
        }

        [DataMember]
        public double[] St
        {
            get { return StField; }
            set
            {
                if (!ReferenceEquals(StField, value))
                {
                    StField = value;
                    RaisePropertyChanged("St");
                }
            }
        }

        [DataMember]
        public double StDepressionLimit
        {
            get { return StDepressionLimitField; }
            set
            {
                if (!StDepressionLimitField.Equals(value))
                {
                    StDepressionLimitField = value;
                    RaisePropertyChanged("StDepressionLimit");
                }
            }
        }

        [DataMember]
        public double StElevationLimit
        {
            get { return StElevationLimitField; }
            set
            {
                if (!StElevationLimitField.Equals(value))
                {
                    StElevationLimitField = value;
                    RaisePropertyChanged("StElevationLimit");
                }
            }
        }

        [DataMember]
        public string StressDeviceName
        {
            get { return StressDeviceNameField; }
            set
            {
                if (!ReferenceEquals(StressDeviceNameField, value))
                {
                    StressDeviceNameField = value;
                    RaisePropertyChanged("StressDeviceName");
                }
            }
        }

        [DataMember]
        public string StressProtocolName
        {
            get { return StressProtocolNameField; }
            set
            {
                if (!ReferenceEquals(StressProtocolNameField, value))
                {
                    StressProtocolNameField = value;
                    RaisePropertyChanged("StressProtocolName");
                }
            }
        }

        [DataMember]
        public int Systole
        {
            get { return SystoleField; }
            set
            {
                if (!SystoleField.Equals(value))
                {
                    SystoleField = value;
                    RaisePropertyChanged("Systole");
                }
            }
        }

        [DataMember]
        public int SystoleLimit
        {
            get { return SystoleLimitField; }
            set
            {
                if (!SystoleLimitField.Equals(value))
                {
                    SystoleLimitField = value;
                    RaisePropertyChanged("SystoleLimit");
                }
            }
        }

        [DataMember]
        public int TargetHeartRate
        {
            get { return TargetHeartRateField; }
            set
            {
                if (!TargetHeartRateField.Equals(value))
                {
                    TargetHeartRateField = value;
                    RaisePropertyChanged("TargetHeartRate");
                }
            }
        }

        [DataMember]
        public int TotalTime
        {
            get { return TotalTimeField; }
            set
            {
                if (!TotalTimeField.Equals(value))
                {
                    TotalTimeField = value;
                    RaisePropertyChanged("TotalTime");
                }
            }
        }

        [DataMember]
        public int VrunEvents
        {
            get { return VrunEventsField; }
            set
            {
                if (!VrunEventsField.Equals(value))
                {
                    VrunEventsField = value;
                    RaisePropertyChanged("VrunEvents");
                }
            }
        }

        [DataMember]
        public int VtchEvents
        {
            get { return VtchEventsField; }
            set
            {
                if (!VtchEventsField.Equals(value))
                {
                    VtchEventsField = value;
                    RaisePropertyChanged("VtchEvents");
                }
            }
        }

        [DataMember]
        public int WorkstationNumber
        {
            get { return WorkstationNumberField; }
            set
            {
                if (!WorkstationNumberField.Equals(value))
                {
                    WorkstationNumberField = value;
                    RaisePropertyChanged("WorkstationNumber");
                }
            }
        }

        protected void RaisePropertyChanged(string propertyName)
        {
            PropertyChangedEventHandler handler = PropertyChanged;
            if (handler != null)
            {
                handler(this, new PropertyChangedEventArgs(propertyName));
            }
        }
    }

    [DebuggerStepThrough]
    [EditorBrowsable(EditorBrowsableState.Advanced)]
    [MessageContract(WrapperName = "AnonymousLogin", WrapperNamespace = "www.evvalin.hu/services/raltania/sdk/13.08/Authentication", IsWrapped = true)]
    [GeneratedCode("System.ServiceModel", "4.0.0.0")]
    public class AnonymousLoginRequest
    {
    }

    [EditorBrowsable(EditorBrowsableState.Advanced)]
    [MessageContract(WrapperName = "Logout", WrapperNamespace = "www.evvalin.hu/services/raltania/sdk/13.08/Authentication", IsWrapped = true)]
    [GeneratedCode("System.ServiceModel", "4.0.0.0")]
    [DebuggerStepThrough]
    public class LogoutRequest
    {
    }

    [MessageContract(WrapperName = "Unsubscribe", WrapperNamespace = "www.evvalin.hu/services/raltania/sdk/13.08/Callback", IsWrapped = true)]
    [DebuggerStepThrough]
    [EditorBrowsable(EditorBrowsableState.Advanced)]
    [GeneratedCode("System.ServiceModel", "4.0.0.0")]
    public class Unsubscribe
    {
    }
}
