/*
 * Proxy for the stress remote service over a duplex channel. Each client it creates wraps the same
 * callback handler in a new instance context.
 */
using System.ServiceModel;
using Raltania.Integration.Proxies.StressRemote.v1308;

namespace Raltania.Integration.Proxies.v1308
{
    public class StressRemoteProxy : ServiceProxy<StressRemoteClient, IStressRemote>
    {
        public static readonly string DefaultPipeAddress = "net.pipe://localhost/Raltania.SDK/StressRemote/13.08";

        private readonly IStressRemoteCallback callback;

        public StressRemoteProxy(IStressRemoteCallback callback = null, TransportProtocol protocol = TransportProtocol.NamedPipe, string address = null)
            : base(protocol, address ?? DefaultPipeAddress)
        {
            // A null callback falls back to the empty handler, since every client needs a callback
            // object for its instance context.
            this.callback = callback ?? new DummyStressRemoteCallback();
        }

        protected override StressRemoteClient CreateClient()
        {
            return new StressRemoteClient(new InstanceContext(callback), Binding, EndpointAddress);
        }
    }
}
