/*
 * Defines five serializable data contracts for a diagnostics service, each storing its values in
 * private fields exposed through change-notifying properties. EcgRecordData carries a jagged
 * short-array recording plus per-subject and per-recording settings. DiagnosticsData is the
 * composite that bundles a Globals record, a MedianData record and an array of ChannelParams with
 * two free-text strings. The classes share no state and require no call order: a serializer or
 * caller fills properties in any sequence. Each setter raises PropertyChanged only when the stored
 * value actually changes, and each class keeps unrecognised wire elements in ExtensionData so they
 * survive a read-then-write round trip.
 */
namespace Raltania.Integration.Proxies.DiagnosticsService.v1310 {
    /// <summary>
    /// The explicit contract Name keeps the wire type name fixed even if the class is renamed, but
    /// no DataMember gives its own Name, so renaming any property below changes the element name on
    /// the wire and breaks compatibility with existing peers. Because DataContractAttribute is
    /// present, DataContractSerializer reads and writes only the DataMember properties; the
    /// SerializableAttribute and the OptionalField markers on the backing fields matter only to
    /// formatter-based serialization.
    /// </summary>
    [global::System.Runtime.Serialization.DataContractAttribute(Name="EcgRecordData", Namespace="http://schemas.datacontract.org/2004/07/Raltania.SDK.Services.v1310.Data")]
    [global::System.SerializableAttribute()]
    [global::System.Diagnostics.DebuggerStepThroughAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    public class EcgRecordData : object, System.Runtime.Serialization.IExtensibleDataObject, System.ComponentModel.INotifyPropertyChanged {
        /// <summary>
        /// Excluded from formatter-based serialization, so unknown elements captured here are
        /// carried across only by the data contract path through the ExtensionData property, not by
        /// a binary copy of the object.
        /// </summary>
        [global::System.NonSerializedAttribute()]
        private System.Runtime.Serialization.ExtensionDataObject extensionDataField;
        
        /// <summary>
        /// OptionalField lets a formatter stream that lacks this field still deserialize; the field
        /// then keeps its default of 0, so a zero Age cannot be told apart from an absent one.
        /// </summary>
        [global::System.Runtime.Serialization.OptionalFieldAttribute()]
        private int AgeField;
        
        /// <summary>
        /// Jagged rather than rectangular, so inner arrays may differ in length; nothing here
        /// checks them against NumChannels or NumSamples, and the field is null until assigned.
        /// </summary>
        [global::System.Runtime.Serialization.OptionalFieldAttribute()]
        private short[][] EcgField;
        
        /// <summary>
        /// Plain bool flags default to false, which is also what a missing element deserializes to.
        /// </summary>
        [global::System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool EnablePossibleField;
        
        [global::System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool EnableUnspecField;
        
        [global::System.Runtime.Serialization.OptionalFieldAttribute()]
        private EGender GenderField;
        
        [global::System.Runtime.Serialization.OptionalFieldAttribute()]
        private int HeightField;
        
        [global::System.Runtime.Serialization.OptionalFieldAttribute()]
        private TorvariaLanguage LanguageField;
        
        [global::System.Runtime.Serialization.OptionalFieldAttribute()]
        private int NumChannelsField;
        
        [global::System.Runtime.Serialization.OptionalFieldAttribute()]
        private int NumSamplesField;
        
        [global::System.Runtime.Serialization.OptionalFieldAttribute()]
        private int ResolutionField;
        
        [global::System.Runtime.Serialization.OptionalFieldAttribute()]
        private int SampleRateField;
        
        [global::System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool StressField;
        
        [global::System.Runtime.Serialization.OptionalFieldAttribute()]
        private int WeightField;
        
        /// <summary>
        /// Filled by DataContractSerializer with elements it finds on the wire that match no
        /// DataMember, and written back out when this object is serialized again, so a client built
        /// against fewer members still forwards the extra data. Hidden from designer property
        /// grids, and unlike the data properties its setter raises no change notification.
        /// </summary>
        [global::System.ComponentModel.BrowsableAttribute(false)]
        public System.Runtime.Serialization.ExtensionDataObject ExtensionData {
            get {
                return this.extensionDataField;
            }
            set {
                this.extensionDataField = value;
            }
        }
        
        /// <summary>
        /// Value-type setters compare with Equals before storing: setting Age from 40 to 40 does
        /// nothing, while 40 to 41 stores 41 and raises PropertyChanged with "Age". There is no
        /// range check, so negative values are stored as given.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public int Age {
            get {
                return this.AgeField;
            }
            set {
                if ((this.AgeField.Equals(value) != true)) {
                    this.AgeField = value;
                    this.RaisePropertyChanged("Age");
                }
            }
        }
        
        /// <summary>
        /// The setter compares by reference, not content: assigning a new array with identical
        /// samples still raises "Ecg", while changing elements inside the current array in place
        /// raises nothing, so listeners must be told some other way about in-place edits.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public short[][] Ecg {
            get {
                return this.EcgField;
            }
            set {
                if ((object.ReferenceEquals(this.EcgField, value) != true)) {
                    this.EcgField = value;
                    this.RaisePropertyChanged("Ecg");
                }
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public bool EnablePossible {
            get {
                return this.EnablePossibleField;
            }
            set {
                if ((this.EnablePossibleField.Equals(value) != true)) {
                    this.EnablePossibleField = value;
                    this.RaisePropertyChanged("EnablePossible");
                }
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public bool EnableUnspec {
            get {
                return this.EnableUnspecField;
            }
            set {
                if ((this.EnableUnspecField.Equals(value) != true)) {
                    this.EnableUnspecField = value;
                    this.RaisePropertyChanged("EnableUnspec");
                }
            }
        }
        
        /// <summary>
        /// Enum values are compared through Equals on the boxed value, so reassigning the same
        /// member is a no-op; an unassigned instance holds the enum's zero value, which is also
        /// what a missing element yields.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public EGender Gender {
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
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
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
        
        /// <summary>
        /// Same change-only rule as Gender; the field starts at the enum's zero value until a
        /// caller or the serializer sets it.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public TorvariaLanguage Language {
            get {
                return this.LanguageField;
            }
            set {
                if ((this.LanguageField.Equals(value) != true)) {
                    this.LanguageField = value;
                    this.RaisePropertyChanged("Language");
                }
            }
        }
        
        /// <summary>
        /// Stored independently of Ecg: changing this count does not resize the array and assigning
        /// Ecg does not update it, so a caller that edits one must keep the other consistent
        /// itself.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public int NumChannels {
            get {
                return this.NumChannelsField;
            }
            set {
                if ((this.NumChannelsField.Equals(value) != true)) {
                    this.NumChannelsField = value;
                    this.RaisePropertyChanged("NumChannels");
                }
            }
        }
        
        /// <summary>
        /// Like NumChannels, kept apart from the actual inner array lengths of Ecg; any agreement
        /// between the two is the caller's responsibility.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public int NumSamples {
            get {
                return this.NumSamplesField;
            }
            set {
                if ((this.NumSamplesField.Equals(value) != true)) {
                    this.NumSamplesField = value;
                    this.RaisePropertyChanged("NumSamples");
                }
            }
        }
        
        /// <summary>
        /// An unconstrained int with no unit attached in this class; 0 is both the default and the
        /// value a missing element deserializes to.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public int Resolution {
            get {
                return this.ResolutionField;
            }
            set {
                if ((this.ResolutionField.Equals(value) != true)) {
                    this.ResolutionField = value;
                    this.RaisePropertyChanged("Resolution");
                }
            }
        }
        
        /// <summary>
        /// No validation is applied, so 0 or negative values pass straight through to whoever
        /// consumes the record.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public int SampleRate {
            get {
                return this.SampleRateField;
            }
            set {
                if ((this.SampleRateField.Equals(value) != true)) {
                    this.SampleRateField = value;
                    this.RaisePropertyChanged("SampleRate");
                }
            }
        }
        
        /// <summary>
        /// Defaults to false; because bool setters compare by value, toggling true to true raises
        /// nothing.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public bool Stress {
            get {
                return this.StressField;
            }
            set {
                if ((this.StressField.Equals(value) != true)) {
                    this.StressField = value;
                    this.RaisePropertyChanged("Stress");
                }
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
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
        
        /// <summary>
        /// A freshly created or deserialized instance has no subscribers, so setter calls made
        /// while the serializer fills the object raise nothing unless a handler was attached first.
        /// </summary>
        public event global::System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
        
        /// <summary>
        /// Shared by every setter in this class; it is protected so a subclass can raise
        /// notifications under its own property names.
        /// </summary>
        protected void RaisePropertyChanged(string propertyName) {
            // Copying the delegate to a local first means a handler removed on another thread
            // between the null check and the call cannot leave a null to invoke.
            global::System.ComponentModel.PropertyChangedEventHandler propertyChanged = this.PropertyChanged;
            if ((propertyChanged != null)) {
                propertyChanged(this, new global::System.ComponentModel.PropertyChangedEventArgs(propertyName));
            }
        }
    }

    /// <summary>
    /// Composite result type: its reference-typed members are null until set, so a consumer reading
    /// Globals, Medians or Params must handle null when the wire omitted them. The contract Name is
    /// fixed here, while member names come straight from the property names.
    /// </summary>
    [global::System.Runtime.Serialization.DataContractAttribute(Name="DiagnosticsData", Namespace="http://schemas.datacontract.org/2004/07/Raltania.SDK.Services.v1310.Data")]
    [global::System.SerializableAttribute()]
    [global::System.Diagnostics.DebuggerStepThroughAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    public class DiagnosticsData : object, System.Runtime.Serialization.IExtensibleDataObject, System.ComponentModel.INotifyPropertyChanged {
        
        /// <summary>
        /// Not carried by formatter serialization; unknown data contract elements reach it only
        /// through ExtensionData during data contract reads.
        /// </summary>
        [global::System.NonSerializedAttribute()]
        private System.Runtime.Serialization.ExtensionDataObject extensionDataField;
        
        /// <summary>
        /// Strings default to null, and a missing element on the wire leaves them null rather than
        /// empty.
        /// </summary>
        [global::System.Runtime.Serialization.OptionalFieldAttribute()]
        private string DiagnosisField;
        
        [global::System.Runtime.Serialization.OptionalFieldAttribute()]
        private string ErrorField;
        
        /// <summary>
        /// Holds a reference to a separate Globals instance; replacing that instance raises
        /// "Globals" on this object, but property changes inside the held Globals are raised only
        /// on the Globals object itself.
        /// </summary>
        [global::System.Runtime.Serialization.OptionalFieldAttribute()]
        private Raltania.Integration.Proxies.DiagnosticsService.v1310.Globals GlobalsField;
        
        /// <summary>
        /// As with Globals, edits to the held MedianData notify subscribers of that object, not
        /// subscribers of this one.
        /// </summary>
        [global::System.Runtime.Serialization.OptionalFieldAttribute()]
        private Raltania.Integration.Proxies.DiagnosticsService.v1310.MedianData MediansField;
        
        /// <summary>
        /// An array of per-channel records with no length tied to any count field in this class;
        /// null until set.
        /// </summary>
        [global::System.Runtime.Serialization.OptionalFieldAttribute()]
        private Raltania.Integration.Proxies.DiagnosticsService.v1310.ChannelParams[] ParamsField;
        
        /// <summary>
        /// Lets this composite round-trip elements that a newer contract adds, in addition to
        /// whatever each nested object keeps in its own ExtensionData.
        /// </summary>
        [global::System.ComponentModel.BrowsableAttribute(false)]
        public System.Runtime.Serialization.ExtensionDataObject ExtensionData {
            get {
                return this.extensionDataField;
            }
            set {
                this.extensionDataField = value;
            }
        }
        
        /// <summary>
        /// Strings are compared by reference here, so assigning "abc" built at run time over an
        /// existing "abc" literal is a different instance and raises "Diagnosis", even though the
        /// text is unchanged.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string Diagnosis {
            get {
                return this.DiagnosisField;
            }
            set {
                if ((object.ReferenceEquals(this.DiagnosisField, value) != true)) {
                    this.DiagnosisField = value;
                    this.RaisePropertyChanged("Diagnosis");
                }
            }
        }
        
        /// <summary>
        /// Same reference-based comparison as Diagnosis; assigning null over null raises nothing,
        /// and null over any string raises "Error".
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string Error {
            get {
                return this.ErrorField;
            }
            set {
                if ((object.ReferenceEquals(this.ErrorField, value) != true)) {
                    this.ErrorField = value;
                    this.RaisePropertyChanged("Error");
                }
            }
        }
        
        /// <summary>
        /// Only the reference is compared, so reassigning the same Globals object is a no-op while
        /// a new object with identical values still notifies.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public Raltania.Integration.Proxies.DiagnosticsService.v1310.Globals Globals {
            get {
                return this.GlobalsField;
            }
            set {
                if ((object.ReferenceEquals(this.GlobalsField, value) != true)) {
                    this.GlobalsField = value;
                    this.RaisePropertyChanged("Globals");
                }
            }
        }
        
        /// <summary>
        /// Reference comparison, as for Globals; the nested object's own fields are not inspected.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public Raltania.Integration.Proxies.DiagnosticsService.v1310.MedianData Medians {
            get {
                return this.MediansField;
            }
            set {
                if ((object.ReferenceEquals(this.MediansField, value) != true)) {
                    this.MediansField = value;
                    this.RaisePropertyChanged("Medians");
                }
            }
        }
        
        /// <summary>
        /// Replacing the array raises "Params", but setting an element inside the current array
        /// does not, because the array reference is unchanged.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public Raltania.Integration.Proxies.DiagnosticsService.v1310.ChannelParams[] Params {
            get {
                return this.ParamsField;
            }
            set {
                if ((object.ReferenceEquals(this.ParamsField, value) != true)) {
                    this.ParamsField = value;
                    this.RaisePropertyChanged("Params");
                }
            }
        }
        
        /// <summary>
        /// Subscribers here see only whole-member replacements of this object's five data
        /// properties, never changes made inside the nested objects.
        /// </summary>
        public event global::System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
        
        /// <summary>
        /// Identical in behaviour to the helper in EcgRecordData; each class keeps its own copy
        /// because the event and helper are instance members of that class.
        /// </summary>
        protected void RaisePropertyChanged(string propertyName) {
            // The local copy keeps a concurrent unsubscribe from turning the invoke into a null
            // call after the check has passed.
            global::System.ComponentModel.PropertyChangedEventHandler propertyChanged = this.PropertyChanged;
            if ((propertyChanged != null)) {
                propertyChanged(this, new global::System.ComponentModel.PropertyChangedEventArgs(propertyName));
            }
        }
    }

    /// <summary>
    /// All nine members are ints with no range checks, so each defaults to 0 and a missing element
    /// also yields 0. DataContractSerializer writes members without an Order in ordinal name order,
    /// which is why uppercase-second names sort first: PQ comes before Pax because 'Q' (0x51) is
    /// below 'a' (0x61).
    /// </summary>
    [global::System.Runtime.Serialization.DataContractAttribute(Name="Globals", Namespace="http://schemas.datacontract.org/2004/07/Raltania.SDK.Services.v1310.Data")]
    [global::System.SerializableAttribute()]
    [global::System.Diagnostics.DebuggerStepThroughAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    public class Globals : object, System.Runtime.Serialization.IExtensibleDataObject, System.ComponentModel.INotifyPropertyChanged {
        
        /// <summary>
        /// Excluded from formatter serialization; unknown data contract elements are kept via the
        /// ExtensionData property instead.
        /// </summary>
        [global::System.NonSerializedAttribute()]
        private System.Runtime.Serialization.ExtensionDataObject extensionDataField;
        
        /// <summary>
        /// Optional for formatter streams: an older stream without this field leaves it at 0.
        /// </summary>
        [global::System.Runtime.Serialization.OptionalFieldAttribute()]
        private int AvgHRField;
        
        [global::System.Runtime.Serialization.OptionalFieldAttribute()]
        private int PQField;
        
        [global::System.Runtime.Serialization.OptionalFieldAttribute()]
        private int PaxField;
        
        [global::System.Runtime.Serialization.OptionalFieldAttribute()]
        private int PdField;
        
        [global::System.Runtime.Serialization.OptionalFieldAttribute()]
        private int QRSField;
        
        [global::System.Runtime.Serialization.OptionalFieldAttribute()]
        private int QRSaxField;
        
        [global::System.Runtime.Serialization.OptionalFieldAttribute()]
        private int QTField;
        
        [global::System.Runtime.Serialization.OptionalFieldAttribute()]
        private int QTcField;
        
        [global::System.Runtime.Serialization.OptionalFieldAttribute()]
        private int TaxField;
        
        /// <summary>
        /// Keeps elements this class does not declare so that forwarding a Globals object does not
        /// drop them.
        /// </summary>
        [global::System.ComponentModel.BrowsableAttribute(false)]
        public System.Runtime.Serialization.ExtensionDataObject ExtensionData {
            get {
                return this.extensionDataField;
            }
            set {
                this.extensionDataField = value;
            }
        }
        
        /// <summary>
        /// Change-only setter: 72 over 72 raises nothing, 72 over 0 raises "AvgHR".
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public int AvgHR {
            get {
                return this.AvgHRField;
            }
            set {
                if ((this.AvgHRField.Equals(value) != true)) {
                    this.AvgHRField = value;
                    this.RaisePropertyChanged("AvgHR");
                }
            }
        }
        
        /// <summary>
        /// Wire order follows ordinal names, giving AvgHR, PQ, Pax, Pd, QRS, QRSax, QT, QTc, Tax;
        /// adding a member changes where it appears, so peers that expect a fixed element order
        /// must be checked.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public int PQ {
            get {
                return this.PQField;
            }
            set {
                if ((this.PQField.Equals(value) != true)) {
                    this.PQField = value;
                    this.RaisePropertyChanged("PQ");
                }
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public int Pax {
            get {
                return this.PaxField;
            }
            set {
                if ((this.PaxField.Equals(value) != true)) {
                    this.PaxField = value;
                    this.RaisePropertyChanged("Pax");
                }
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public int Pd {
            get {
                return this.PdField;
            }
            set {
                if ((this.PdField.Equals(value) != true)) {
                    this.PdField = value;
                    this.RaisePropertyChanged("Pd");
                }
            }
        }
        
        /// <summary>
        /// QRS precedes QRSax, and QRSax precedes QT because 'R' (0x52) sorts below 'T' (0x54) in
        /// ordinal order.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public int QRS {
            get {
                return this.QRSField;
            }
            set {
                if ((this.QRSField.Equals(value) != true)) {
                    this.QRSField = value;
                    this.RaisePropertyChanged("QRS");
                }
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public int QRSax {
            get {
                return this.QRSaxField;
            }
            set {
                if ((this.QRSaxField.Equals(value) != true)) {
                    this.QRSaxField = value;
                    this.RaisePropertyChanged("QRSax");
                }
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public int QT {
            get {
                return this.QTField;
            }
            set {
                if ((this.QTField.Equals(value) != true)) {
                    this.QTField = value;
                    this.RaisePropertyChanged("QT");
                }
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public int QTc {
            get {
                return this.QTcField;
            }
            set {
                if ((this.QTcField.Equals(value) != true)) {
                    this.QTcField = value;
                    this.RaisePropertyChanged("QTc");
                }
            }
        }
        
        /// <summary>
        /// Sorted last of the nine because 'T' is the highest first letter among them.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public int Tax {
            get {
                return this.TaxField;
            }
            set {
                if ((this.TaxField.Equals(value) != true)) {
                    this.TaxField = value;
                    this.RaisePropertyChanged("Tax");
                }
            }
        }
        
        /// <summary>
        /// Raised once per effective change; a setter that receives the current value never reaches
        /// RaisePropertyChanged.
        /// </summary>
        public event global::System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
        
        /// <summary>
        /// Same null-safe raise as the other classes; notifications report the property name string
        /// passed by each setter, so a renamed property must also have its string updated to stay
        /// consistent.
        /// </summary>
        protected void RaisePropertyChanged(string propertyName) {
            global::System.ComponentModel.PropertyChangedEventHandler propertyChanged = this.PropertyChanged;
            if ((propertyChanged != null)) {
                propertyChanged(this, new global::System.ComponentModel.PropertyChangedEventArgs(propertyName));
            }
        }
    }

    /// <summary>
    /// Pairs a jagged int array with scalar markers and counts; none of the scalars is checked
    /// against the array, so Begin, End, STBegin, STEnd and Iso can hold any int, including values
    /// outside the array bounds. Consumers that index Data with these markers must do their own
    /// bounds checks.
    /// </summary>
    [global::System.Runtime.Serialization.DataContractAttribute(Name="MedianData", Namespace="http://schemas.datacontract.org/2004/07/Raltania.SDK.Services.v1310.Data")]
    [global::System.SerializableAttribute()]
    [global::System.Diagnostics.DebuggerStepThroughAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    public class MedianData : object, System.Runtime.Serialization.IExtensibleDataObject, System.ComponentModel.INotifyPropertyChanged {
        
        /// <summary>
        /// Not part of formatter serialization; only the data contract path uses it through
        /// ExtensionData.
        /// </summary>
        [global::System.NonSerializedAttribute()]
        private System.Runtime.Serialization.ExtensionDataObject extensionDataField;
        
        [global::System.Runtime.Serialization.OptionalFieldAttribute()]
        private int BeginField;
        
        /// <summary>
        /// Jagged, so each inner array can have its own length, and the outer reference is null
        /// until assigned.
        /// </summary>
        [global::System.Runtime.Serialization.OptionalFieldAttribute()]
        private int[][] DataField;
        
        [global::System.Runtime.Serialization.OptionalFieldAttribute()]
        private int EndField;
        
        [global::System.Runtime.Serialization.OptionalFieldAttribute()]
        private int IsoField;
        
        [global::System.Runtime.Serialization.OptionalFieldAttribute()]
        private int NumChannelsField;
        
        [global::System.Runtime.Serialization.OptionalFieldAttribute()]
        private int NumSamplesField;
        
        [global::System.Runtime.Serialization.OptionalFieldAttribute()]
        private int STBeginField;
        
        [global::System.Runtime.Serialization.OptionalFieldAttribute()]
        private int STEndField;
        
        [global::System.ComponentModel.BrowsableAttribute(false)]
        public System.Runtime.Serialization.ExtensionDataObject ExtensionData {
            get {
                return this.extensionDataField;
            }
            set {
                this.extensionDataField = value;
            }
        }
        
        /// <summary>
        /// No ordering rule is enforced between Begin and End: Begin 300 with End 100 is stored as
        /// given.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public int Begin {
            get {
                return this.BeginField;
            }
            set {
                if ((this.BeginField.Equals(value) != true)) {
                    this.BeginField = value;
                    this.RaisePropertyChanged("Begin");
                }
            }
        }
        
        /// <summary>
        /// Reference comparison only: filling the existing arrays in place raises nothing, so
        /// assign a new array when listeners must be told.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public int[][] Data {
            get {
                return this.DataField;
            }
            set {
                if ((object.ReferenceEquals(this.DataField, value) != true)) {
                    this.DataField = value;
                    this.RaisePropertyChanged("Data");
                }
            }
        }
        
        /// <summary>
        /// Set independently of Begin; a setter call here never adjusts any other marker.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public int End {
            get {
                return this.EndField;
            }
            set {
                if ((this.EndField.Equals(value) != true)) {
                    this.EndField = value;
                    this.RaisePropertyChanged("End");
                }
            }
        }
        
        /// <summary>
        /// A plain int with the same change-only setter; 0 is both the default and the
        /// missing-element value.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public int Iso {
            get {
                return this.IsoField;
            }
            set {
                if ((this.IsoField.Equals(value) != true)) {
                    this.IsoField = value;
                    this.RaisePropertyChanged("Iso");
                }
            }
        }
        
        /// <summary>
        /// Not derived from Data.Length; a caller that replaces Data must update this count itself
        /// if consumers rely on it.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public int NumChannels {
            get {
                return this.NumChannelsField;
            }
            set {
                if ((this.NumChannelsField.Equals(value) != true)) {
                    this.NumChannelsField = value;
                    this.RaisePropertyChanged("NumChannels");
                }
            }
        }
        
        /// <summary>
        /// Independent of the inner lengths of Data, exactly as NumChannels is independent of the
        /// outer length.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public int NumSamples {
            get {
                return this.NumSamplesField;
            }
            set {
                if ((this.NumSamplesField.Equals(value) != true)) {
                    this.NumSamplesField = value;
                    this.RaisePropertyChanged("NumSamples");
                }
            }
        }
        
        /// <summary>
        /// No relation to STEnd is enforced, just as none is enforced between Begin and End.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public int STBegin {
            get {
                return this.STBeginField;
            }
            set {
                if ((this.STBeginField.Equals(value) != true)) {
                    this.STBeginField = value;
                    this.RaisePropertyChanged("STBegin");
                }
            }
        }
        
        /// <summary>
        /// Ordinal member order puts STBegin and STEnd after NumSamples and before nothing else,
        /// since 'S' is the highest first letter here.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public int STEnd {
            get {
                return this.STEndField;
            }
            set {
                if ((this.STEndField.Equals(value) != true)) {
                    this.STEndField = value;
                    this.RaisePropertyChanged("STEnd");
                }
            }
        }
        
        /// <summary>
        /// Subscribers are notified per property; replacing Data and updating the counts produces
        /// separate notifications in the order the setters are called.
        /// </summary>
        public event global::System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
        
        /// <summary>
        /// Same pattern as in the other classes: local copy, null check, then invoke with the
        /// property name.
        /// </summary>
        protected void RaisePropertyChanged(string propertyName) {
            global::System.ComponentModel.PropertyChangedEventHandler propertyChanged = this.PropertyChanged;
            if ((propertyChanged != null)) {
                propertyChanged(this, new global::System.ComponentModel.PropertyChangedEventArgs(propertyName));
            }
        }
    }

    /// <summary>
    /// Twenty-two int members, each with a change-only setter and a default of 0; DiagnosticsData
    /// holds these in an array. Ordinal wire order places digits before uppercase before lowercase,
    /// so S1a and S1d come before the ST_ members, which come before Sa, Sd and Slp: '1' (0x31)
    /// &lt; 'T' (0x54) &lt; 'a' (0x61).
    /// </summary>
    [global::System.Runtime.Serialization.DataContractAttribute(Name="ChannelParams", Namespace="http://schemas.datacontract.org/2004/07/Raltania.SDK.Services.v1310.Data")]
    [global::System.SerializableAttribute()]
    [global::System.Diagnostics.DebuggerStepThroughAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    public class ChannelParams : object, System.Runtime.Serialization.IExtensibleDataObject, System.ComponentModel.INotifyPropertyChanged {
        
        /// <summary>
        /// Excluded from formatter serialization; the data contract path fills it through
        /// ExtensionData.
        /// </summary>
        [global::System.NonSerializedAttribute()]
        private System.Runtime.Serialization.ExtensionDataObject extensionDataField;
        
        /// <summary>
        /// Optional for formatter streams; a stream lacking it leaves 0, indistinguishable from a
        /// real 0.
        /// </summary>
        [global::System.Runtime.Serialization.OptionalFieldAttribute()]
        private int P1aField;
        
        [global::System.Runtime.Serialization.OptionalFieldAttribute()]
        private int PaField;
        
        [global::System.Runtime.Serialization.OptionalFieldAttribute()]
        private int QaField;
        
        [global::System.Runtime.Serialization.OptionalFieldAttribute()]
        private int QdField;
        
        [global::System.Runtime.Serialization.OptionalFieldAttribute()]
        private int R1aField;
        
        [global::System.Runtime.Serialization.OptionalFieldAttribute()]
        private int R1dField;
        
        [global::System.Runtime.Serialization.OptionalFieldAttribute()]
        private int RaField;
        
        [global::System.Runtime.Serialization.OptionalFieldAttribute()]
        private int RdField;
        
        [global::System.Runtime.Serialization.OptionalFieldAttribute()]
        private int S1aField;
        
        [global::System.Runtime.Serialization.OptionalFieldAttribute()]
        private int S1dField;
        
        /// <summary>
        /// The underscore sorts after all uppercase letters but before lowercase ones in ordinal
        /// order, which places ST_E through ST_M between S1d and Sa.
        /// </summary>
        [global::System.Runtime.Serialization.OptionalFieldAttribute()]
        private int ST_EField;
        
        [global::System.Runtime.Serialization.OptionalFieldAttribute()]
        private int ST_JField;
        
        /// <summary>
        /// ST_J30, ST_J40, ST_J60 and ST_J80 follow ST_J because a longer name sharing its prefix
        /// sorts after it.
        /// </summary>
        [global::System.Runtime.Serialization.OptionalFieldAttribute()]
        private int ST_J30Field;
        
        [global::System.Runtime.Serialization.OptionalFieldAttribute()]
        private int ST_J40Field;
        
        [global::System.Runtime.Serialization.OptionalFieldAttribute()]
        private int ST_J60Field;
        
        [global::System.Runtime.Serialization.OptionalFieldAttribute()]
        private int ST_J80Field;
        
        [global::System.Runtime.Serialization.OptionalFieldAttribute()]
        private int ST_MField;
        
        [global::System.Runtime.Serialization.OptionalFieldAttribute()]
        private int SaField;
        
        [global::System.Runtime.Serialization.OptionalFieldAttribute()]
        private int SdField;
        
        [global::System.Runtime.Serialization.OptionalFieldAttribute()]
        private int SlpField;
        
        [global::System.Runtime.Serialization.OptionalFieldAttribute()]
        private int T1aField;
        
        [global::System.Runtime.Serialization.OptionalFieldAttribute()]
        private int TaField;
        
        /// <summary>
        /// Lets a ChannelParams element carry members it does not declare through a read-then-write
        /// cycle.
        /// </summary>
        [global::System.ComponentModel.BrowsableAttribute(false)]
        public System.Runtime.Serialization.ExtensionDataObject ExtensionData {
            get {
                return this.extensionDataField;
            }
            set {
                this.extensionDataField = value;
            }
        }
        
        /// <summary>
        /// Typical change-only setter: -5 over -5 is a no-op, -5 over 0 raises "P1a"; negative
        /// values are accepted.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public int P1a {
            get {
                return this.P1aField;
            }
            set {
                if ((this.P1aField.Equals(value) != true)) {
                    this.P1aField = value;
                    this.RaisePropertyChanged("P1a");
                }
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public int Pa {
            get {
                return this.PaField;
            }
            set {
                if ((this.PaField.Equals(value) != true)) {
                    this.PaField = value;
                    this.RaisePropertyChanged("Pa");
                }
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public int Qa {
            get {
                return this.QaField;
            }
            set {
                if ((this.QaField.Equals(value) != true)) {
                    this.QaField = value;
                    this.RaisePropertyChanged("Qa");
                }
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public int Qd {
            get {
                return this.QdField;
            }
            set {
                if ((this.QdField.Equals(value) != true)) {
                    this.QdField = value;
                    this.RaisePropertyChanged("Qd");
                }
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public int R1a {
            get {
                return this.R1aField;
            }
            set {
                if ((this.R1aField.Equals(value) != true)) {
                    this.R1aField = value;
                    this.RaisePropertyChanged("R1a");
                }
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public int R1d {
            get {
                return this.R1dField;
            }
            set {
                if ((this.R1dField.Equals(value) != true)) {
                    this.R1dField = value;
                    this.RaisePropertyChanged("R1d");
                }
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public int Ra {
            get {
                return this.RaField;
            }
            set {
                if ((this.RaField.Equals(value) != true)) {
                    this.RaField = value;
                    this.RaisePropertyChanged("Ra");
                }
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public int Rd {
            get {
                return this.RdField;
            }
            set {
                if ((this.RdField.Equals(value) != true)) {
                    this.RdField = value;
                    this.RaisePropertyChanged("Rd");
                }
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public int S1a {
            get {
                return this.S1aField;
            }
            set {
                if ((this.S1aField.Equals(value) != true)) {
                    this.S1aField = value;
                    this.RaisePropertyChanged("S1a");
                }
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public int S1d {
            get {
                return this.S1dField;
            }
            set {
                if ((this.S1dField.Equals(value) != true)) {
                    this.S1dField = value;
                    this.RaisePropertyChanged("S1d");
                }
            }
        }
        
        /// <summary>
        /// Each ST_ setter raises its own name string, so renaming a property without updating that
        /// string leaves listeners receiving a name no property has.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public int ST_E {
            get {
                return this.ST_EField;
            }
            set {
                if ((this.ST_EField.Equals(value) != true)) {
                    this.ST_EField = value;
                    this.RaisePropertyChanged("ST_E");
                }
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public int ST_J {
            get {
                return this.ST_JField;
            }
            set {
                if ((this.ST_JField.Equals(value) != true)) {
                    this.ST_JField = value;
                    this.RaisePropertyChanged("ST_J");
                }
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public int ST_J30 {
            get {
                return this.ST_J30Field;
            }
            set {
                if ((this.ST_J30Field.Equals(value) != true)) {
                    this.ST_J30Field = value;
                    this.RaisePropertyChanged("ST_J30");
                }
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public int ST_J40 {
            get {
                return this.ST_J40Field;
            }
            set {
                if ((this.ST_J40Field.Equals(value) != true)) {
                    this.ST_J40Field = value;
                    this.RaisePropertyChanged("ST_J40");
                }
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public int ST_J60 {
            get {
                return this.ST_J60Field;
            }
            set {
                if ((this.ST_J60Field.Equals(value) != true)) {
                    this.ST_J60Field = value;
                    this.RaisePropertyChanged("ST_J60");
                }
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public int ST_J80 {
            get {
                return this.ST_J80Field;
            }
            set {
                if ((this.ST_J80Field.Equals(value) != true)) {
                    this.ST_J80Field = value;
                    this.RaisePropertyChanged("ST_J80");
                }
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public int ST_M {
            get {
                return this.ST_MField;
            }
            set {
                if ((this.ST_MField.Equals(value) != true)) {
                    this.ST_MField = value;
                    this.RaisePropertyChanged("ST_M");
                }
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public int Sa {
            get {
                return this.SaField;
            }
            set {
                if ((this.SaField.Equals(value) != true)) {
                    this.SaField = value;
                    this.RaisePropertyChanged("Sa");
                }
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public int Sd {
            get {
                return this.SdField;
            }
            set {
                if ((this.SdField.Equals(value) != true)) {
                    this.SdField = value;
                    this.RaisePropertyChanged("Sd");
                }
            }
        }
        
        /// <summary>
        /// Sorted after Sd because 'l' (0x6C) is above 'd' (0x64).
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public int Slp {
            get {
                return this.SlpField;
            }
            set {
                if ((this.SlpField.Equals(value) != true)) {
                    this.SlpField = value;
                    this.RaisePropertyChanged("Slp");
                }
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public int T1a {
            get {
                return this.T1aField;
            }
            set {
                if ((this.T1aField.Equals(value) != true)) {
                    this.T1aField = value;
                    this.RaisePropertyChanged("T1a");
                }
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public int Ta {
            get {
                return this.TaField;
            }
            set {
                if ((this.TaField.Equals(value) != true)) {
                    this.TaField = value;
                    this.RaisePropertyChanged("Ta");
                }
            }
        }
        
        /// <summary>
        /// Changes to an element inside DiagnosticsData.Params notify only subscribers of that
        /// element, not subscribers of the containing DiagnosticsData.
        /// </summary>
        public event global::System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
        
        /// <summary>
        /// Shared by all twenty-two setters in this class; it invokes handlers synchronously on the
        /// thread that ran the setter.
        /// </summary>
        protected void RaisePropertyChanged(string propertyName) {
            global::System.ComponentModel.PropertyChangedEventHandler propertyChanged = this.PropertyChanged;
            if ((propertyChanged != null)) {
                propertyChanged(this, new global::System.ComponentModel.PropertyChangedEventArgs(propertyName));
            }
        }
    }
}
