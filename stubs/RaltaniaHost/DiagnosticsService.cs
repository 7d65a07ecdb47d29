// Stand-in for the Raltania ECG system's diagnostics service (SDK Diagnostics/13.10): add-ins log in
// and subscribe, and the host asks its subscribers for the interpretation of an ECG record through
// the request-reply callback GetDiagnostics.
using System;
using System.Collections.Generic;
using System.ServiceModel;
using Raltania.Integration.Proxies.DiagnosticsService.v1310;

namespace RaltaniaHost
{
    [ServiceBehavior(InstanceContextMode = InstanceContextMode.Single, ConcurrencyMode = ConcurrencyMode.Multiple)]
    public class DiagnosticsService : IDiagnosticsService
    {
        private readonly Authentication authentication;
        private readonly object sync = new object();
        private readonly List<IDiagnosticsServiceCallback> subscribers = new List<IDiagnosticsServiceCallback>();

        public DiagnosticsService(Authentication authentication)
        {
            this.authentication = authentication;
        }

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
            var callback = OperationContext.Current.GetCallbackChannel<IDiagnosticsServiceCallback>();
            Subscribe(callback);
            // A subscription ends with its session.
            EventHandler drop = (s, e) => { lock (sync) subscribers.Remove(callback); };
            OperationContext.Current.Channel.Closed += drop;
            OperationContext.Current.Channel.Faulted += drop;
        }

        /// <summary>Adds a subscriber; over WCF that is the session's callback channel.</summary>
        public void Subscribe(IDiagnosticsServiceCallback callback)
        {
            lock (sync) if (!subscribers.Contains(callback)) subscribers.Add(callback);
        }

        public void Unsubscribe(Unsubscribe request)
        {
            var callback = OperationContext.Current.GetCallbackChannel<IDiagnosticsServiceCallback>();
            lock (sync) subscribers.Remove(callback);
        }

        /// <summary>
        /// Asks the subscribers in turn for the interpretation of the record and returns the first
        /// answer; a subscriber whose channel fails is dropped. Null when nobody answers.
        /// </summary>
        public DiagnosticsData RequestDiagnostics(EcgRecordData record)
        {
            IDiagnosticsServiceCallback[] targets;
            lock (sync) targets = subscribers.ToArray();
            foreach (var callback in targets)
            {
                try
                {
                    return callback.GetDiagnostics(record);
                }
                catch (Exception)
                {
                    lock (sync) subscribers.Remove(callback);
                }
            }
            return null;
        }
    }
}
