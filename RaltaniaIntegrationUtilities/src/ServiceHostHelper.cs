/*
 * Wraps a WCF ServiceHost for one service type. The constructor records the service and contract
 * types, the endpoint name and the base address, Start builds and opens the host, and Dispose
 * closes it. Start adds a named-pipe endpoint only when the program's configuration defined none
 * for the service. With EnableMex, which is on by default, it then adds a metadata endpoint under
 * the first endpoint's address, using a binding that matches that address's scheme.
 */
using System;
using System.ServiceModel;
using System.ServiceModel.Channels;
using System.ServiceModel.Description;

namespace Raltania.Integration.Utilities
{
    /// <summary>
    /// Hosts an add-in's WCF service under the SDK's add-in address.
    /// The endpoint comes from the settings: a &lt;system.serviceModel&gt;&lt;services&gt; entry for the
    /// service in the program's .config (e.g. netTcpBinding on net.tcp://127.0.0.1:port/...) is used as
    /// it stands; without one the service listens at baseAddress/name with GetBinding().
    /// </summary>
    public abstract class ServiceHostHelper : IDisposable
    {
        public const string DefaultBaseAddress = "net.pipe://localhost/Raltania.SDK/Addins/13.10";

        readonly Type serviceType;
        readonly Type contractType;
        readonly string name;
        readonly Uri baseAddress;
        ServiceHost host;

        protected ServiceHostHelper(Type serviceType, Type contractType, string name, Uri baseAddress)
        {
            this.serviceType = serviceType;
            this.contractType = contractType;
            this.name = name;
            this.baseAddress = baseAddress ?? new Uri(DefaultBaseAddress);
            EnableMex = true;
        }

        public bool EnableMex { get; set; }

        protected virtual Binding GetBinding()
        {
            return new NetNamedPipeBinding(NetNamedPipeSecurityMode.None);
        }

        public void Start()
        {
            host = new ServiceHost(serviceType);
            // TrimEnd('/') keeps the joined address to a single slash whether or not the base
            // address ends in one.
            if (host.Description.Endpoints.Count == 0)
                host.AddServiceEndpoint(contractType, GetBinding(), new Uri(baseAddress.ToString().TrimEnd('/') + "/" + name));

            if (EnableMex)
            {
                var endpoint = host.Description.Endpoints[0];
                var mexAddress = new Uri(endpoint.Address.Uri.ToString().TrimEnd('/') + "/mex");
                host.Description.Behaviors.Add(new ServiceMetadataBehavior());
                host.AddServiceEndpoint(ServiceMetadataBehavior.MexContractName, GetMexBinding(mexAddress.Scheme), mexAddress);
            }
            host.Open();
        }

        static Binding GetMexBinding(string scheme)
        {
            if (scheme == Uri.UriSchemeNetTcp) return MetadataExchangeBindings.CreateMexTcpBinding();
            if (scheme == Uri.UriSchemeNetPipe) return MetadataExchangeBindings.CreateMexNamedPipeBinding();
            // Any scheme other than net.tcp and net.pipe, https included, gets the plain HTTP mex
            // binding.
            return MetadataExchangeBindings.CreateMexHttpBinding();
        }

        public void Dispose()
        {
            // Dispose does nothing before Start and nothing on a second call, because host is
            // cleared at the end.
            if (host == null) return;
            try
            {
                host.Close();
            }
            catch
            {
                // Close throws on a faulted host, so Abort tears it down without the graceful
                // shutdown.
                host.Abort();
            }
            host = null;
        }
    }
}
