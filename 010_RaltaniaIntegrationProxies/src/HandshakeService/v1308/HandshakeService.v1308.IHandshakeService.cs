namespace Raltania.Integration.Proxies.HandshakeService.v1308 {
    using System.CodeDom.Compiler;
    using System.ServiceModel;

    [GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [ServiceContractAttribute(Namespace="www.evvalin.hu/services/raltania/sdk/13.08/Handshake", ConfigurationName="HandshakeService.v1308.IHandshakeService")]
    public interface IHandshakeService {
        
        [OperationContractAttribute(Action="www.evvalin.hu/services/raltania/sdk/13.08/Handshake/IHandshakeService/GetSoftwareVer" +
            "sion", ReplyAction="www.evvalin.hu/services/raltania/sdk/13.08/Handshake/IHandshakeService/GetSoftwareVer" +
            "sionResponse")]
        string GetSoftwareVersion();
        
        [OperationContractAttribute(Action="www.evvalin.hu/services/raltania/sdk/13.08/Handshake/IHandshakeService/GetHighestApiVe" +
            "rsion", ReplyAction="www.evvalin.hu/services/raltania/sdk/13.08/Handshake/IHandshakeService/GetHighestApiVe" +
            "rsionResponse")]
        string GetHighestApiVersion();
        
        [OperationContractAttribute(Action="www.evvalin.hu/services/raltania/sdk/13.08/Handshake/IHandshakeService/GetAllApiVersio" +
            "ns", ReplyAction="www.evvalin.hu/services/raltania/sdk/13.08/Handshake/IHandshakeService/GetAllApiVersio" +
            "nsResponse")]
        string[] GetAllApiVersions();
    }
}
