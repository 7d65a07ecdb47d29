/*
 * Builds duplex diagnostics service clients that send server callbacks to the handler passed in,
 * defaulting to a local named-pipe address.
 */
namespace Raltania.Integration.Proxies.v1310 {
    using Raltania.Integration.Proxies.DiagnosticsService.v1310;
    using System.ServiceModel;

    public class DiagnosticsProxy : ServiceProxy<DiagnosticsServiceClient, IDiagnosticsService> {
        public static readonly string DefaultPipeAddress =
            "net.pipe://localhost/Raltania.SDK/Diagnostics/13.10";

        private readonly IDiagnosticsServiceCallback callback;

        /// <summary>
        /// A null address falls back to DefaultPipeAddress, even when another protocol is chosen.
        /// </summary>
        public DiagnosticsProxy(IDiagnosticsServiceCallback callback,
                                TransportProtocol protocol = TransportProtocol.NamedPipe, string address = null)
            : base(protocol, address ?? DefaultPipeAddress) {
            this.callback = callback;
        }

        /// <summary>
        /// Each client gets a fresh InstanceContext around the stored callback.
        /// </summary>
        protected override DiagnosticsServiceClient CreateClient() {
            return new DiagnosticsServiceClient(new InstanceContext(callback), Binding, EndpointAddress);
        }
    }
}
