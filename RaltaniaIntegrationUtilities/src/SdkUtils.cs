using System;
using System.Configuration;
using Raltania.Integration.Proxies;
using Raltania.Integration.Proxies.v1308;

namespace Raltania.Integration.Utilities
{
    public static class SdkUtils
    {
        /// <summary>
        /// The SDK's handshake address, from the setting "Raltania.SDK.Handshake" (appSettings); without
        /// it the SDK's own named pipe. The protocol follows the address: net.tcp, net.pipe or http.
        /// </summary>
        static readonly Lazy<HandshakeServiceProxy> handshake = new Lazy<HandshakeServiceProxy>(() =>
        {
            var address = ConfigurationManager.AppSettings["Raltania.SDK.Handshake"];
            if (string.IsNullOrEmpty(address))
                return new HandshakeServiceProxy();
            var scheme = new Uri(address).Scheme;
            var protocol = scheme == Uri.UriSchemeNetTcp ? TransportProtocol.Tcp
                : scheme == Uri.UriSchemeNetPipe ? TransportProtocol.NamedPipe : TransportProtocol.Http;
            return new HandshakeServiceProxy(protocol, address);
        });

        /// <summary>
        /// True while the ECG system's SDK answers on its handshake service.
        /// </summary>
        public static bool IsSdkAvailable
        {
            get
            {
                try
                {
                    handshake.Value.Client.GetSoftwareVersion();
                    return true;
                }
                catch
                {
                    return false;
                }
            }
        }
    }
}
