using System.CodeDom.Compiler;
using System.Diagnostics;
using System.ServiceModel;
using System.ServiceModel.Channels;

namespace Raltania.Integration.Proxies.HandshakeService.v1308
{
    [GeneratedCode("System.ServiceModel", "4.0.0.0")]
    [DebuggerStepThrough]
    public class HandshakeServiceClient : ClientBase<IHandshakeService>, IHandshakeService
    {
        public HandshakeServiceClient()
        {
        }

        public HandshakeServiceClient(string endpointConfigurationName)
            : base(endpointConfigurationName)
        {
        }

        public HandshakeServiceClient(string endpointConfigurationName, string remoteAddress)
            : base(endpointConfigurationName, remoteAddress)
        {
        }

        public HandshakeServiceClient(string endpointConfigurationName, EndpointAddress remoteAddress)
            : base(endpointConfigurationName, remoteAddress)
        {
        }

        public HandshakeServiceClient(Binding binding, EndpointAddress remoteAddress)
            : base(binding, remoteAddress)
        {
        }

        public string GetSoftwareVersion()
        {
            return Channel.GetSoftwareVersion();
        }

        public string GetHighestApiVersion()
        {
            return Channel.GetHighestApiVersion();
        }

        public string[] GetAllApiVersions()
        {
            return Channel.GetAllApiVersions();
        }
    }
}
