// Example: drives the Raltania.Integration.Proxies clients against a running RaltaniaHost stand-in
// (stubs/RaltaniaHost) on 127.0.0.1:
//   RaltaniaProxies.exe basePort userName password
using System;
using System.Linq;
using System.ServiceModel;
using System.Threading;
using Raltania.Integration.Proxies;
using Raltania.Integration.Proxies.DatabaseService.v1308;
using Raltania.Integration.Proxies.DiagnosticsService.v1310;
using Raltania.Integration.Proxies.StressRemote.v1308;
using Raltania.Integration.Proxies.v1308;
using Raltania.Integration.Proxies.v1310;

namespace RaltaniaProxies
{
    /// <summary>
    /// Each service sits on its own port counting up from the first argument. With basePort 8000
    /// that is Handshake on 8000, Database on 8001, StressRemote on 8002 and Diagnostics on 8003.
    /// </summary>
    internal static class Program
    {
        private static string Address(int port, string path) => $"net.tcp://127.0.0.1:{port}/Raltania.SDK/{path}";

        /// <summary>
        /// Mono's duplex client never finishes Close (it waits out the whole close timeout), so the
        /// session is closed with a short timeout and the client then aborted.
        /// </summary>
        private static void EndDuplex(ICommunicationObject client)
        {
            // Only a timeout leads to Abort. Any other exception from Close leaves Main.
            try { client.Close(TimeSpan.FromSeconds(1)); }
            catch (TimeoutException) { client.Abort(); }
        }

        private static void Main(string[] args)
        {
            // Three arguments are needed: args[1] and args[2] are the diagnostics login. int.Parse
            // throws on a missing or non-numeric port.
            int basePort = int.Parse(args[0]);

            using (var handshake = new HandshakeServiceProxy(TransportProtocol.Tcp, Address(basePort, "Handshake/13.08")))
            {
                Console.WriteLine($"software {handshake.Client.GetSoftwareVersion()}, API {handshake.Client.GetHighestApiVersion()} of {string.Join(", ", handshake.Client.GetAllApiVersions())}");
            }

            // The DatabaseCallback instance receives the host's calls for this session, and they
            // only arrive after Subscribe.
            using (var database = new DatabaseServiceProxy(new DatabaseCallback(), TransportProtocol.Tcp, Address(basePort + 1, "Database/13.08")))
            {
                database.Client.AnonymousLogin();
                database.Client.Subscribe();
                // The returned patient carries the UniqueId used for every later query on this
                // service.
                var patient = database.Client.FindOrAddPatient(new Raltania.Integration.Proxies.DatabaseService.v1308.PatientData
                { FirstName = "Anna", LastName = "Kovacs", BirthDate = new DateTime(1961, 4, 23), Gender = Raltania.Integration.Proxies.DatabaseService.v1308.EGender.Female });
                Console.WriteLine($"added patient {patient.UniqueId}");
                var found = database.Client.QueryPatient(patient.UniqueId);
                Console.WriteLine($"queried back: {found.FirstName} {found.LastName}, born {found.BirthDate:yyyy-MM-dd}");
                // Main waits half a second after starting monitoring before it lists the patient's
                // records.
                database.Client.StartMonitoring(found, EEcgModule.Rest);
                Thread.Sleep(500);
                foreach (var record in database.Client.QueryRecords(found.UniqueId))
                {
                    Console.WriteLine($"opening {record.Module} record of {record.DateOfRecording}");
                    database.Client.OpenRecord(found.UniqueId, record);
                }
                // The session is ended here, before the using block disposes the proxy.
                EndDuplex(database.Client);
            }

            // No callback object is given, so nothing in this example handles calls from the
            // stress service.
            using (var stress = new StressRemoteProxy(null, TransportProtocol.Tcp, Address(basePort + 2, "StressRemote/13.08")))
            {
                stress.Client.AnonymousLogin();
                stress.Client.ToggleCommunication(true);
                Console.WriteLine($"stress remote status: {stress.Client.GetStatus()}, protocols: {string.Join(", ", stress.Client.QueryStressProtocols(EStressDeviceType.Ergometer))}");
                stress.Client.IncreaseLoadStep();
                // Read after the load step, so the printed watts show the changed load.
                var data = stress.Client.GetStressData();
                Console.WriteLine($"after a load step: {data.LoadWatts} W ({data.StressDeviceName}, {data.StressProtocolName})");
                EndDuplex(stress.Client);
            }

            using (var diagnostics = new DiagnosticsProxy(new DiagnosticsCallback(), TransportProtocol.Tcp, Address(basePort + 3, "Diagnostics/13.10")))
            {
                // User name and password come from the second and third command-line arguments.
                diagnostics.Client.Login(args[1], args[2]);
                diagnostics.Client.Subscribe();
                Console.WriteLine("diagnostics: logged in and subscribed");
                EndDuplex(diagnostics.Client);
            }

            // The overrides below do nothing, so OnStart and OnStop do only what the base class
            // does. IsAlive is read between the two.
            using (var service = new AuxiliaryService())
            {
                service.OnStart(args);
                Console.WriteLine($"auxiliary service registered over IPC, alive: {service.IsAlive}");
                service.OnStop();
            }
        }

        /// <summary>An auxiliary service announcing itself to the host's remoting handshake service.</summary>
        private class AuxiliaryService : Raltania.Integration.Remoting.ServiceBase
        {
            /// <summary>
            /// The URI under which this service announces itself.
            /// </summary>
            protected override string ObjectUri => "RaltaniaProxies.Example";
            protected override void StartService(string[] args) { }
            protected override void StopService() { }
        }

        /// <summary>
        /// Only NewRecordCreated prints anything. The other three calls are accepted and ignored.
        /// </summary>
        private class DatabaseCallback : IDatabaseServiceCallback
        {
            public void NewRecordCreated(Raltania.Integration.Proxies.DatabaseService.v1308.PatientData patient, RecordData record) =>
                Console.WriteLine($"callback: new {record.Module} record for {patient.UniqueId}");
            public void ReportSaved(Raltania.Integration.Proxies.DatabaseService.v1308.PatientData patient, RecordData record, string[] outputFiles, string format) { }
            public void InterpretationChanged(Raltania.Integration.Proxies.DatabaseService.v1308.PatientData patient, RecordData record, string interpretation) { }
            public void SpecialButtonClicked(string buttonName, Raltania.Integration.Proxies.DatabaseService.v1308.PatientData patient) { }
        }

        /// <summary>The host asks for an interpretation; this example only describes the record it got.</summary>
        private class DiagnosticsCallback : IDiagnosticsServiceCallback
        {
            /// <summary>
            /// A record with 12 channels and 5000 samples at 500 Hz yields the diagnosis "12
            /// channels, 5000 samples at 500 Hz".
            /// </summary>
            public DiagnosticsData GetDiagnostics(EcgRecordData record) =>
                new DiagnosticsData { Diagnosis = $"{record.NumChannels} channels, {record.NumSamples} samples at {record.SampleRate} Hz" };
        }
    }
}
