// Stand-in for the Raltania ECG system's patient and record database service (SDK Database/13.08).
// Patients and records live in memory for as long as the host runs.
using System;
using System.Collections.Generic;
using System.Linq;
using System.ServiceModel;
using Raltania.Integration.Proxies.DatabaseService.v1308;

namespace RaltaniaHost
{
    [ServiceBehavior(InstanceContextMode = InstanceContextMode.Single, ConcurrencyMode = ConcurrencyMode.Multiple)]
    public class DatabaseService : IDatabaseService
    {
        private readonly Authentication authentication;
        private readonly object sync = new object();
        private readonly List<PatientData> patients = new List<PatientData>();
        private readonly Dictionary<string, List<RecordData>> records = new Dictionary<string, List<RecordData>>();
        private readonly List<IDatabaseServiceCallback> subscribers = new List<IDatabaseServiceCallback>();
        private int nextId = 1;

        public DatabaseService(Authentication authentication)
        {
            this.authentication = authentication;
        }

        public event EventHandler ExitRequested;

        /// <summary>The record the host was last asked to open: patient id and record.</summary>
        public Tuple<string, RecordData> OpenedRecord { get; private set; }
        public PatientData SelectedPatient { get; private set; }
        public string ReportsDirectory { get; private set; }
        public Dictionary<string, Tuple<bool, string>> SpecialButtons { get; } = new Dictionary<string, Tuple<bool, string>>();
        public EEcgModule[] Modules { get; set; } = Enum.GetValues(typeof(EEcgModule)).Cast<EEcgModule>().Where(m => m != EEcgModule.Unknown).ToArray();
        public int SubscriberCount { get { lock (sync) return subscribers.Count; } }

        public AnonymousLoginResponse AnonymousLogin(AnonymousLoginRequest request) => new AnonymousLoginResponse();

        public LoginResponse Login(LoginRequest request)
        {
            authentication.Login(request.userName, request.password);
            return new LoginResponse();
        }

        public LogoutResponse Logout(LogoutRequest request)
        {
            Unsubscribe(null);
            return new LogoutResponse();
        }

        public void Subscribe(Subscribe request)
        {
            var callback = OperationContext.Current.GetCallbackChannel<IDatabaseServiceCallback>();
            lock (sync) if (!subscribers.Contains(callback)) subscribers.Add(callback);
            // A subscription ends with its session.
            EventHandler drop = (s, e) => { lock (sync) subscribers.Remove(callback); };
            OperationContext.Current.Channel.Closed += drop;
            OperationContext.Current.Channel.Faulted += drop;
        }

        public void Unsubscribe(Unsubscribe request)
        {
            var callback = OperationContext.Current.GetCallbackChannel<IDatabaseServiceCallback>();
            lock (sync) subscribers.Remove(callback);
        }

        public void ExitProgram() => ExitRequested?.Invoke(this, EventArgs.Empty);

        public PatientData[] QueryPatients(int first, int max)
        {
            lock (sync) return patients.Skip(first).Take(max).ToArray();
        }

        /// <summary>Finds the patient by unique id, else by name and birth date; adds it when not found.</summary>
        public PatientData FindOrAddPatient(PatientData patient)
        {
            lock (sync)
            {
                var found = Find(patient.UniqueId) ?? patients.FirstOrDefault(p =>
                    p.LastName == patient.LastName && p.FirstName == patient.FirstName && p.BirthDate.Date == patient.BirthDate.Date);
                if (found != null)
                    return found;
                if (string.IsNullOrEmpty(patient.UniqueId))
                    patient.UniqueId = "P" + (nextId++).ToString("D6");
                patients.Add(patient);
                records[patient.UniqueId] = new List<RecordData>();
                return patient;
            }
        }

        public PatientData QueryPatient(string id)
        {
            lock (sync) return Find(id);
        }

        public PatientData ModifyPatientData(PatientData patient)
        {
            lock (sync)
            {
                var index = patients.FindIndex(p => p.UniqueId == patient.UniqueId);
                if (index < 0)
                    throw new FaultException("Unknown patient " + patient.UniqueId);
                patients[index] = patient;
                return patient;
            }
        }

        public RecordData[] QueryRecords(string id)
        {
            lock (sync) return records.TryGetValue(id ?? "", out var list) ? list.ToArray() : new RecordData[0];
        }

        public void OpenRecord(string patientUniqueId, RecordData data)
        {
            lock (sync)
            {
                if (records.TryGetValue(patientUniqueId ?? "", out var list) &&
                    list.Any(r => r.Module == data.Module && r.DateOfRecording == data.DateOfRecording))
                    OpenedRecord = Tuple.Create(patientUniqueId, data);
            }
        }

        /// <summary>A monitoring session records a new ECG of the patient in the given module.</summary>
        public void StartMonitoring(PatientData patient, EEcgModule programMode)
        {
            AddRecord(FindOrAddPatient(patient), programMode);
        }

        /// <summary>An uploaded MFER file becomes a resting ECG record of the selected patient.</summary>
        public void UploadMferRecord(byte[] contents)
        {
            var patient = SelectedPatient;
            if (patient != null && contents != null && contents.Length > 0)
                AddRecord(patient, EEcgModule.Rest);
        }

        public void SetReportsDirectory(string directory) => ReportsDirectory = directory;

        public void ToggleSpecialButton(string name, bool enabled, string title)
        {
            lock (sync) SpecialButtons[name] = Tuple.Create(enabled, title);
        }

        public void SelectPatient(PatientData patientData)
        {
            lock (sync) SelectedPatient = Find(patientData?.UniqueId);
        }

        public EEcgModule[] GetAvailableModules() => Modules.ToArray();

        private PatientData Find(string id) => string.IsNullOrEmpty(id) ? null : patients.FirstOrDefault(p => p.UniqueId == id);

        private void AddRecord(PatientData patient, EEcgModule module)
        {
            var record = new RecordData { DateOfRecording = DateTime.Now, Module = module };
            IDatabaseServiceCallback[] targets;
            lock (sync)
            {
                records[patient.UniqueId].Add(record);
                targets = subscribers.ToArray();
            }
            foreach (var callback in targets)
            {
                try { callback.NewRecordCreated(patient, record); }
                catch (Exception) { lock (sync) subscribers.Remove(callback); }
            }
        }
    }
}
