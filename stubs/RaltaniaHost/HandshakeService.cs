// Stand-in for the Raltania ECG system's version handshake service (SDK Handshake/13.08).
using System;
using System.Linq;
using System.ServiceModel;
using Raltania.Integration.Proxies.HandshakeService.v1308;

namespace RaltaniaHost
{
    [ServiceBehavior(InstanceContextMode = InstanceContextMode.Single)]
    public class HandshakeService : IHandshakeService
    {
        private readonly string[] apiVersions;

        /// <param name="apiVersions">the SDK API versions this host serves.</param>
        public HandshakeService(string[] apiVersions)
        {
            this.apiVersions = apiVersions;
        }

        public string GetSoftwareVersion() => typeof(HandshakeService).Assembly.GetName().Version.ToString();

        public string GetHighestApiVersion() => apiVersions.OrderBy(v => Version.Parse(v)).Last();

        public string[] GetAllApiVersions() => apiVersions.ToArray();
    }
}
