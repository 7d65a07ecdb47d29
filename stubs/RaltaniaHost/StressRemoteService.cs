// Stand-in for the Raltania ECG system's stress-test remote control service (SDK StressRemote/13.08).
// It keeps the test's state (workstation, protocol, load, phase, markers) in memory; there is no
// patient signal behind it, so heart rate, blood pressure and ST values stay at zero.
using System;
using System.Collections.Generic;
using System.Linq;
using System.ServiceModel;
using Raltania.Integration.Proxies.StressRemote.v1308;

namespace RaltaniaHost
{
    [ServiceBehavior(InstanceContextMode = InstanceContextMode.Single, ConcurrencyMode = ConcurrencyMode.Multiple)]
    public class StressRemoteService : IStressRemote
    {
        /// <summary>The host's protocol catalogue per loading device, with the load each step adds.</summary>
        private static readonly Dictionary<EStressDeviceType, string[]> Protocols = new Dictionary<EStressDeviceType, string[]>
        {
            { EStressDeviceType.Ergometer, new[] { "WHO", "Ramp" } },
            { EStressDeviceType.Treadmill, new[] { "Bruce", "Modified Bruce", "Naughton" } },
        };
        private const int ErgometerStepWatts = 25;
        private const double TreadmillStepSpeed = 0.8, TreadmillStepGrade = 2.0;

        private readonly Authentication authentication;
        private readonly object sync = new object();
        private readonly List<IStressRemoteCallback> subscribers = new List<IStressRemoteCallback>();
        private EStressDeviceType device = EStressDeviceType.Ergometer;
        private string protocol = "WHO";
        private int watts;
        private double speed, grade;
        private EStressPhase phase = EStressPhase.PreLoad;
        private bool communication;
        private DateTime? testStart, phaseStart;

        public StressRemoteService(Authentication authentication)
        {
            this.authentication = authentication;
        }

        public int WorkstationNumber { get; private set; }
        public int[] EcgChannels { get; private set; } = new int[0];
        public List<string> Markers { get; } = new List<string>();
        public int BloodPressureRequests { get; private set; }
        public int SubscriberCount { get { lock (sync) return subscribers.Count; } }

        public AnonymousLoginResponse AnonymousLogin(AnonymousLoginRequest request) => new AnonymousLoginResponse();

        public LoginResponse Login(LoginRequest request)
        {
            authentication.Login(request.userName, request.password);
            return new LoginResponse();
        }

        public LogoutResponse Logout(LogoutRequest request) => new LogoutResponse();

        public void Subscribe(Subscribe request)
        {
            var callback = OperationContext.Current.GetCallbackChannel<IStressRemoteCallback>();
            lock (sync) if (!subscribers.Contains(callback)) subscribers.Add(callback);
            // A subscription ends with its session.
            EventHandler drop = (s, e) => { lock (sync) subscribers.Remove(callback); };
            OperationContext.Current.Channel.Closed += drop;
            OperationContext.Current.Channel.Faulted += drop;
        }

        public void Unsubscribe(Unsubscribe request)
        {
            var callback = OperationContext.Current.GetCallbackChannel<IStressRemoteCallback>();
            lock (sync) subscribers.Remove(callback);
        }

        public void AssignWorkstationNumber(int wsNumber) => WorkstationNumber = wsNumber;

        public int GetWorkstationNumber() => WorkstationNumber;

        public string[] QueryStressProtocols(EStressDeviceType stressDevice) =>
            Protocols.TryGetValue(stressDevice, out var names) ? names.ToArray() : new string[0];

        public void ChangeStressProtocol(EStressDeviceType stressDevice, string protocolName)
        {
            if (!QueryStressProtocols(stressDevice).Contains(protocolName))
                return;
            lock (sync) { device = stressDevice; protocol = protocolName; }
            Notify();
        }

        public void StartBloodPressureMeasurement()
        {
            lock (sync) BloodPressureRequests++;
        }

        public StressData GetStressData()
        {
            lock (sync)
            {
                var now = DateTime.Now;
                return new StressData
                {
                    WorkstationNumber = WorkstationNumber,
                    StressDeviceName = device.ToString(),
                    StressProtocolName = protocol,
                    LoadWatts = watts,
                    LoadSpeed = speed,
                    LoadGrade = grade,
                    Phase = phase,
                    TotalTime = testStart.HasValue ? (int)(now - testStart.Value).TotalSeconds : 0,
                    PhaseTime = phaseStart.HasValue ? (int)(now - phaseStart.Value).TotalSeconds : 0,
                };
            }
        }

        /// <summary>Idle without communication, Monitoring before the load phases, Recording from warming up on.</summary>
        public StatusData GetStatus()
        {
            lock (sync)
            {
                if (!communication) return StatusData.Idle;
                return phase == EStressPhase.PreLoad ? StatusData.Monitoring : StatusData.Recording;
            }
        }

        public void CreateMarker(string title)
        {
            lock (sync) Markers.Add(title);
        }

        public void ToggleCommunication(bool enabled)
        {
            lock (sync) communication = enabled;
            Notify();
        }

        public void SetEcgChannels(int[] channels) => EcgChannels = channels ?? new int[0];

        public void IncreaseLoadStep() => ChangeLoad(1);

        public void DecreaseLoadStep() => ChangeLoad(-1);

        public void IncLoadErgometer(int watts)
        {
            lock (sync) this.watts = Math.Max(0, this.watts + watts);
            Notify();
        }

        public void IncLoadTreadmill(double speed, double grade)
        {
            lock (sync) { this.speed = Math.Max(0, this.speed + speed); this.grade = Math.Max(0, this.grade + grade); }
            Notify();
        }

        public void NextPhase()
        {
            lock (sync)
            {
                if (phase >= EStressPhase.PostLoad2) return;
                phase++;
                phaseStart = DateTime.Now;
                if (testStart == null) testStart = phaseStart;
            }
            Notify();
        }

        public void EmergencyStop()
        {
            lock (sync)
            {
                watts = 0; speed = 0; grade = 0;
                if (phase < EStressPhase.PostLoad1) { phase = EStressPhase.PostLoad1; phaseStart = DateTime.Now; }
            }
            Notify();
        }

        private void ChangeLoad(int steps)
        {
            lock (sync)
            {
                if (device == EStressDeviceType.Treadmill)
                {
                    speed = Math.Max(0, speed + steps * TreadmillStepSpeed);
                    grade = Math.Max(0, grade + steps * TreadmillStepGrade);
                }
                else
                {
                    watts = Math.Max(0, watts + steps * ErgometerStepWatts);
                }
            }
            Notify();
        }

        /// <summary>Pushes the status and stress data to every subscriber (one-way callbacks).</summary>
        private void Notify()
        {
            IStressRemoteCallback[] targets;
            lock (sync) targets = subscribers.ToArray();
            var status = GetStatus();
            var data = GetStressData();
            foreach (var callback in targets)
            {
                try { callback.ReceiveStatus(status); callback.ReceiveStressData(data); }
                catch (Exception) { lock (sync) subscribers.Remove(callback); }
            }
        }
    }
}
