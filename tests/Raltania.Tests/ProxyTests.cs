/*
 * Drives the client proxies over net.tcp against an in-process SDK host that listens on four free
 * loopback ports and knows one user and password. xUnit creates a new instance of the class for
 * each test, so each test gets its own host, which Dispose shuts down. Each test opens one proxy,
 * calls the service, and checks either the replies or the host's state. Duplex sessions are ended
 * through EndDuplex.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.ServiceModel;
using System.Threading;
using Raltania.Integration.Proxies;
using Raltania.Integration.Proxies.DatabaseService.v1308;
using Raltania.Integration.Proxies.DiagnosticsService.v1310;
using Raltania.Integration.Proxies.StressRemote.v1308;
using Raltania.Integration.Proxies.v1308;
using Raltania.Integration.Proxies.v1310;
using RaltaniaHost;
using Xunit;

namespace Raltania.Tests
{
    /// <summary>The proxies of Raltania.Integration.Proxies over net.tcp against the RaltaniaHost stand-in on free 127.0.0.1 ports.</summary>
    public class ProxyTests : IDisposable
    {
        /// <summary>
        /// The dictionary holds the single user and password pair that the Diagnostics test logs in
        /// with.
        /// </summary>
        readonly SdkHost host = new SdkHost(FreePort(), FreePort(), FreePort(), FreePort(), new Dictionary<string, string> { { "doctor", "secret" } });

        public void Dispose() => host.Dispose();

        static int FreePort()
        {
            // Port 0 lets the OS choose an unused port; the port is read and the listener stopped,
            // so the port is free again when it is returned.
            var listener = new TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            var port = ((IPEndPoint)listener.LocalEndpoint).Port;
            listener.Stop();
            return port;
        }

        /// <summary>Mono's duplex client never finishes Close, so the session is closed briefly and then aborted.</summary>
        static void EndDuplex(ICommunicationObject client)
        {
            // Only a TimeoutException leads to Abort; any other failure from Close propagates and
            // fails the test.
            try { client.Close(TimeSpan.FromSeconds(1)); }
            catch (TimeoutException) { client.Abort(); }
        }

        static void WaitFor(Func<bool> condition)
        {
            // Polls up to 100 times at 50 ms, about 5 s, then asserts one last check so a timeout
            // fails with that result.
            for (int i = 0; i < 100 && !condition(); i++) Thread.Sleep(50);
            Assert.True(condition());
        }

        [Fact]
        public void HandshakeReportsApiVersions()
        {
            using (var proxy = new HandshakeServiceProxy(TransportProtocol.Tcp, host.HandshakeAddress))
            {
                // Assert.Equal compares the arrays in order, so the versions must come back lowest
                // first.
                Assert.Equal(new[] { "13.08", "13.10" }, proxy.Client.GetAllApiVersions());
                Assert.Equal("13.10", proxy.Client.GetHighestApiVersion());
            }
        }

        class RecordCallback : IDatabaseServiceCallback
        {
            /// <summary>
            /// Only NewRecordCreated signals this event; the other callbacks are accepted and
            /// ignored.
            /// </summary>
            public readonly ManualResetEventSlim Created = new ManualResetEventSlim();
            public void NewRecordCreated(Raltania.Integration.Proxies.DatabaseService.v1308.PatientData patient, RecordData record) => Created.Set();
            public void ReportSaved(Raltania.Integration.Proxies.DatabaseService.v1308.PatientData patient, RecordData record, string[] outputFiles, string format) { }
            public void InterpretationChanged(Raltania.Integration.Proxies.DatabaseService.v1308.PatientData patient, RecordData record, string interpretation) { }
            public void SpecialButtonClicked(string buttonName, Raltania.Integration.Proxies.DatabaseService.v1308.PatientData patient) { }
        }

        [Fact]
        public void DatabaseAddsPatientQueriesItBackAndOpensItsRecord()
        {
            var callback = new RecordCallback();
            using (var proxy = new DatabaseServiceProxy(callback, TransportProtocol.Tcp, host.DatabaseAddress))
            {
                proxy.Client.AnonymousLogin();
                // Subscribe comes before StartMonitoring, so the record-creation callback awaited
                // at 270 has a subscriber to reach.
                proxy.Client.Subscribe();
                var added = proxy.Client.FindOrAddPatient(new Raltania.Integration.Proxies.DatabaseService.v1308.PatientData
                { FirstName = "Anna", LastName = "Kovacs", BirthDate = new DateTime(1961, 4, 23) });

                var found = proxy.Client.QueryPatient(added.UniqueId);
                Assert.Equal("Kovacs", found.LastName);
                Assert.Contains(proxy.Client.QueryPatients(0, 10), p => p.UniqueId == added.UniqueId);

                proxy.Client.StartMonitoring(found, EEcgModule.Rest);
                // Waits up to 5 s for the host to report the record that StartMonitoring created.
                Assert.True(callback.Created.Wait(5000));
                // Single requires exactly one record for the patient; none or more throws.
                var record = proxy.Client.QueryRecords(found.UniqueId).Single();
                proxy.Client.OpenRecord(found.UniqueId, record);
                // The null-conditional makes the check false, rather than throwing, until the host
                // has recorded an opened record.
                WaitFor(() => host.Database.OpenedRecord?.Item1 == found.UniqueId);
                EndDuplex(proxy.Client);
            }
        }

        [Fact]
        public void StressRemoteReportsStatusAndTakesALoadStep()
        {
            // No callback object is passed for this duplex proxy.
            using (var proxy = new StressRemoteProxy(null, TransportProtocol.Tcp, host.StressRemoteAddress))
            {
                proxy.Client.AnonymousLogin();
                proxy.Client.ToggleCommunication(true);
                Assert.Equal(StatusData.Monitoring, proxy.Client.GetStatus());
                proxy.Client.IncreaseLoadStep();
                // One IncreaseLoadStep on a fresh host is expected to give 25 watts.
                Assert.Equal(25, proxy.Client.GetStressData().LoadWatts);
                EndDuplex(proxy.Client);
            }
        }

        class DiagnosisCallback : IDiagnosticsServiceCallback
        {
            /// <summary>
            /// Builds the diagnosis text from the channel count, e.g. 12 channels gives "12
            /// channels".
            /// </summary>
            public DiagnosticsData GetDiagnostics(EcgRecordData record) => new DiagnosticsData { Diagnosis = record.NumChannels + " channels" };
        }

        [Fact]
        public void DiagnosticsLogsInSubscribesAndAnswersTheCallback()
        {
            using (var proxy = new DiagnosticsProxy(new DiagnosisCallback(), TransportProtocol.Tcp, host.DiagnosticsAddress))
            {
                proxy.Client.Login("doctor", "secret");
                proxy.Client.Subscribe();
                // The host may count the subscriber only after Subscribe returns, so this polls
                // until it sees exactly one.
                WaitFor(() => host.Diagnostics.SubscriberCount == 1);

                // Mono's WCF cannot carry a request-reply callback: the host calls the proxy's callback instance directly.
                var callback = (IDiagnosticsServiceCallback)proxy.Client.InnerDuplexChannel.CallbackInstance.GetServiceInstance();
                // A separate service object, subscribed with the client's own callback instance,
                // so RequestDiagnostics reaches DiagnosisCallback without going through the
                // channel.
                var answer = new DiagnosticsService(null);
                answer.Subscribe(callback);
                Assert.Equal("12 channels", answer.RequestDiagnostics(new EcgRecordData { NumChannels = 12 }).Diagnosis);
                EndDuplex(proxy.Client);
            }
        }

        [Fact]
        public void CallWithoutServiceFails()
        {
            // The port comes from FreePort and was released, so nothing should listen at this
            // address.
            using (var proxy = new HandshakeServiceProxy(TransportProtocol.Tcp, $"net.tcp://127.0.0.1:{FreePort()}/Raltania.SDK/Handshake/13.08"))
            {
                // .NET reports EndpointNotFoundException; Mono lets the SocketException through.
                var error = Record.Exception(() => proxy.Client.GetSoftwareVersion());
                // The message shows the exception, or "no error" when the call did not throw.
                Assert.True(error is CommunicationException || error is SocketException, error?.ToString() ?? "no error");
            }
        }
    }
}
