/*
 * Proxy for the handshake service, which has no callbacks. It builds plain clients from the base
 * class's binding and address.
 */
using Raltania.Integration.Proxies.HandshakeService.v1308;

namespace Raltania.Integration.Proxies.v1308
{
    public class HandshakeServiceProxy : ServiceProxy<HandshakeServiceClient, IHandshakeService>
    {
        public static readonly string DefaultPipeAddress = "net.pipe://localhost/Raltania.SDK/Handshake/13.08";

        /// <summary>
        /// Without an address, even a non-pipe protocol uses the net.pipe default.
        /// </summary>
        public HandshakeServiceProxy(TransportProtocol protocol = TransportProtocol.NamedPipe, string address = null)
            : base(protocol, address ?? DefaultPipeAddress)
        {
        }

        protected override HandshakeServiceClient CreateClient()
        {
            return new HandshakeServiceClient(Binding, EndpointAddress);
        }
    }
}
