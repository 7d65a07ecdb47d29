// Stand-in for the Raltania ECG system's SDK service host (the main program, not available here).
// It hosts the service contracts of Raltania.Integration.Proxies on net.tcp at 127.0.0.1, one port
// per service (Mono's WCF has no named pipes), and keeps everything it is sent in memory.
using System;
using System.Collections.Generic;
using System.Linq;
using System.ServiceModel;

namespace RaltaniaHost
{
    public class SdkHost : IDisposable
    {
        public const string Host = "127.0.0.1";

        private readonly List<ServiceHost> hosts = new List<ServiceHost>();

        public HandshakeService Handshake { get; }
        public DatabaseService Database { get; }
        public StressRemoteService StressRemote { get; }
        public DiagnosticsService Diagnostics { get; }

        public string HandshakeAddress { get; }
        public string DatabaseAddress { get; }
        public string StressRemoteAddress { get; }
        public string DiagnosticsAddress { get; }

        /// <param name="users">user name → password pairs that Login accepts.</param>
        public SdkHost(int handshakePort, int databasePort, int stressRemotePort, int diagnosticsPort, IDictionary<string, string> users)
        {
            var authentication = new Authentication(users);
            HandshakeAddress = Address(handshakePort, "Handshake/13.08");
            DatabaseAddress = Address(databasePort, "Database/13.08");
            StressRemoteAddress = Address(stressRemotePort, "StressRemote/13.08");
            DiagnosticsAddress = Address(diagnosticsPort, "Diagnostics/13.10");

            Handshake = new HandshakeService(new[] { "13.08", "13.10" });
            Database = new DatabaseService(authentication);
            StressRemote = new StressRemoteService(authentication);
            Diagnostics = new DiagnosticsService(authentication);

            try
            {
                Open(Handshake, typeof(Raltania.Integration.Proxies.HandshakeService.v1308.IHandshakeService), HandshakeAddress);
                Open(Database, typeof(Raltania.Integration.Proxies.DatabaseService.v1308.IDatabaseService), DatabaseAddress);
                Open(StressRemote, typeof(Raltania.Integration.Proxies.StressRemote.v1308.IStressRemote), StressRemoteAddress);
                Open(Diagnostics, typeof(Raltania.Integration.Proxies.DiagnosticsService.v1310.IDiagnosticsService), DiagnosticsAddress);
            }
            catch
            {
                Dispose();
                throw;
            }
        }

        private static string Address(int port, string path) => $"net.tcp://{Host}:{port}/Raltania.SDK/{path}";

        private void Open(object service, Type contract, string address)
        {
            var host = new ServiceHost(service);
            host.AddServiceEndpoint(contract, new NetTcpBinding(SecurityMode.None), address);
            hosts.Add(host);
            host.Open();
        }

        public void Dispose()
        {
            foreach (var host in hosts.AsEnumerable().Reverse())
            {
                try { host.Close(); } catch { host.Abort(); }
            }
            hosts.Clear();
        }
    }

    /// <summary>The ECG system's user check behind Login; AnonymousLogin opens a session without a user.</summary>
    public class Authentication
    {
        private readonly IDictionary<string, string> users;

        public Authentication(IDictionary<string, string> users)
        {
            this.users = users ?? new Dictionary<string, string>();
        }

        public void Login(string userName, string password)
        {
            if (userName == null || !users.TryGetValue(userName, out var expected) || expected != password)
                throw new FaultException("Invalid user name or password");
        }
    }
}
