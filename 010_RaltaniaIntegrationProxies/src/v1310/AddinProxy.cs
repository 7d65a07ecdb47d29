/*
 * Proxy for the add-in interface, fixed to named pipes. Only the address can be overridden;
 * without one, the default pipe address is used.
 */
using Raltania.Integration.Proxies.AddinService.v1310;

namespace Raltania.Integration.Proxies.v1310
{
    public class AddinProxy : ServiceProxy<AddinInterfaceClient, IAddinInterface>
    {
        public static readonly string DefaultPipeAddress = "net.pipe://localhost/Raltania.SDK/Addins/13.10";

        public AddinProxy(string address = null)
            : base(TransportProtocol.NamedPipe, address ?? DefaultPipeAddress)
        {
        }

        protected override AddinInterfaceClient CreateClient()
        {
            return new AddinInterfaceClient(Binding, EndpointAddress);
        }
    }
}
