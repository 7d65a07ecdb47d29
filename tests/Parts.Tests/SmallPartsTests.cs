/*
 * Small tests for several libraries. They cover transducer and coupler lookups in
 * TransducerManager, ECG channel truncation in TorvariaDiagnInput, and a ServiceBase subclass
 * talking to a locally published IPC handshake server. They also run the SQLite migration tool to
 * check how it answers a missing input. HandshakeService records each remote call in a static
 * list, and the remoting test compares that list to the expected register, ping and unregister
 * sequence.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Runtime.Remoting;
using System.Runtime.Remoting.Channels;
using System.Runtime.Remoting.Channels.Ipc;
using ATlib;
using CyreNor;
using Raltania.Integration.Remoting;
using Raltania.Integration.Remoting.Handshake;
using Xunit;

namespace Parts.Tests
{
    public class ATlibTests
    {
        [Fact]
        public void TransducersAndCouplersAreFoundByIndexAndName()
        {
            var manager = TransducerManager.GetInstance;
            Transducer_class byIndex = manager.GetTranducerByIndex(2);
            Assert.Equal("Headband with TDH-39 supra-aural", byIndex.Name);
            // Assert.Same requires the name lookup to return the very instance the index lookup
            // gave.
            Assert.Same(byIndex, manager.GetTranducerByName(byIndex.Name));
            Assert.Equal(3, byIndex.IEC_Coupler.Index);
            Assert.NotEmpty(byIndex.RETspl);

            IEC_Coupler_class coupler = manager.Get_IEC_CouplerByName("IEC60318-3 Artificial ear");
            Assert.Same(coupler, manager.Get_IEC_Coupler(3));
        }

        [Fact]
        public void UnknownNamesFindNothing()
        {
            var manager = TransducerManager.GetInstance;
            // Neither a different spelling of the transducer nor a shortened coupler name is
            // expected to match anything.
            Assert.Null(manager.GetTranducerByName("tdh-39"));
            Assert.Null(manager.Get_IEC_CouplerByName("IEC60318-3"));
            // An out-of-range index is expected to return null rather than throw.
            Assert.Null(manager.GetTranducerByIndex(-1));
        }
    }

    public class CyreNorTests
    {
        [Fact]
        public void FillEcgCutsALongChannelAt32000Samples()
        {
            var input = new TorvariaDiagnInput();
            var buf = new short[40100];
            for (int i = 0; i < buf.Length; i++)
                buf[i] = (short)(i % 1000 + 1);

            input.FillEcg(0, buf, 100, 40100);

            Assert.Equal(32000, input.Ecg[0].Length);
            Assert.Equal(32000, input.numSamples);
            Assert.Equal(buf[100], input.Ecg[0][0]);
            // The copy starts at offset 100 and keeps 32000 samples, so the last kept sample is
            // buf[100 + 31999] = buf[32099].
            Assert.Equal(buf[32099], input.Ecg[0][31999]);
        }
    }

    public class HandshakeService : MarshalByRefObject, IHandshakeService
    {
        /// <summary>
        /// Calls come in through the IPC channel, possibly on other threads, so each append locks
        /// the shared list.
        /// </summary>
        public static readonly System.Collections.Generic.List<string> Calls = new System.Collections.Generic.List<string>();
        public void RegisterService(string objUri) { lock (Calls) Calls.Add("register " + objUri); }
        public void UnregisterService(string objUri) { lock (Calls) Calls.Add("unregister " + objUri); }
        public void Ping() { lock (Calls) Calls.Add("ping"); }
    }

    public class EchoService : ServiceBase
    {
        public bool Running;
        protected override string ObjectUri { get { return "Test.EchoService"; } }
        protected override void StartService(string[] args) { Running = true; }
        protected override void StopService() { Running = false; }
    }

    public class RemotingTests
    {
        [Fact]
        public void ServiceBaseRegistersPingsAndUnregistersThroughTheHandshake()
        {
            // Before any handshake server is published, a new service must not report itself
            // alive.
            using (var idle = new EchoService())
                Assert.False(idle.IsAlive);

            // The channel name and object URI come from HandshakeServiceProperties, so the service
            // side reaches this published instance.
            var server = new IpcServerChannel(HandshakeServiceProperties.IPChannelName);
            ChannelServices.RegisterChannel(server, false);
            var handshake = new HandshakeService();
            ObjRef published = RemotingServices.Marshal(handshake, HandshakeServiceProperties.ObjectUri);
            try
            {
                using (var service = new EchoService())
                {
                    service.OnStart(new string[0]);
                    Assert.True(service.Running);
                    Assert.True(service.IsAlive);
                    service.OnStop();
                    Assert.False(service.Running);
                }
                Assert.Equal(new[] { "register Test.EchoService", "ping", "unregister Test.EchoService" }, HandshakeService.Calls);
            }
            finally
            {
                // The instance is disconnected and the channel unregistered so the channel name is
                // free for later tests.
                RemotingServices.Disconnect(handshake);
                ChannelServices.UnregisterChannel(server);
            }
        }
    }

    public class MigrationToolTests
    {
        [Fact]
        public void AMissingInputIsAnsweredWithTheFailureAndNoSuccessLine()
        {
            string tool = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "SQLiteMigrationTool.exe");
            // The tool is run through mono, with its path quoted in case it contains spaces.
            var start = new ProcessStartInfo("mono", "\"" + tool + "\"")
            {
                RedirectStandardInput = true,
                RedirectStandardOutput = true,
                UseShellExecute = false,
            };
            using (var process = Process.Start(start))
            {
                // One line of the form "input|output" is sent, then stdin is closed so the tool
                // sees the end of its input.
                process.StandardInput.WriteLine(Path.Combine(Path.GetTempPath(), "missing.mdb") + "|" + Path.Combine(Path.GetTempPath(), "out.db"));
                process.StandardInput.Close();
                string answer = process.StandardOutput.ReadToEnd();
                process.WaitForExit(20000);
                // Only the first output line is checked: it must be present and must not be "1",
                // the line treated as success.
                string first = answer.Split('\n')[0].Trim();
                Assert.NotEqual("", first);
                Assert.NotEqual("1", first);
            }
        }
    }
}
