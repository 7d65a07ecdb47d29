// Stand-in for the Raltania ECG system's .NET Remoting handshake service (ipc://CSPY.IPC_HANDSHAKE/
// CSPY.HandshakeService), with which auxiliary services (Raltania.Integration.Remoting.ServiceBase)
// register themselves.
using System;
using System.Collections.Generic;
using System.Runtime.Remoting;
using System.Runtime.Remoting.Channels;
using System.Runtime.Remoting.Channels.Ipc;
using Raltania.Integration.Remoting.Handshake;

namespace RaltaniaHost
{
    public class RemotingHandshakeService : MarshalByRefObject, IHandshakeService, IDisposable
    {
        private readonly object sync = new object();
        private readonly HashSet<string> services = new HashSet<string>();
        private IpcChannel channel;

        public event Action<string> Log;

        public string[] RegisteredServices { get { lock (sync) { var a = new string[services.Count]; services.CopyTo(a); return a; } } }

        public override object InitializeLifetimeService() => null;

        public void Start()
        {
            channel = new IpcChannel(HandshakeServiceProperties.IPChannelName);
            ChannelServices.RegisterChannel(channel, false);
            RemotingServices.Marshal(this, HandshakeServiceProperties.ObjectUri);
        }

        public void RegisterService(string objUri)
        {
            lock (sync) services.Add(objUri);
            Log?.Invoke("registered " + objUri);
        }

        public void UnregisterService(string objUri)
        {
            lock (sync) services.Remove(objUri);
            Log?.Invoke("unregistered " + objUri);
        }

        public void Ping() => Log?.Invoke("ping");

        public void Dispose()
        {
            if (channel == null) return;
            RemotingServices.Disconnect(this);
            ChannelServices.UnregisterChannel(channel);
            channel = null;
        }
    }
}
