namespace Raltania.Integration.Proxies.AddinService.v1310 {

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    public class AddinInterfaceClient : System.ServiceModel.ClientBase<IAddinInterface>, IAddinInterface {
        
        public AddinInterfaceClient() {
        }
        
        public AddinInterfaceClient(string endpointConfigurationName) : 
                base(endpointConfigurationName) {
        }
        
        public AddinInterfaceClient(string endpointConfigurationName, string remoteAddress) : 
                base(endpointConfigurationName, remoteAddress) {
        }
        
        public AddinInterfaceClient(string endpointConfigurationName, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(endpointConfigurationName, remoteAddress) {
        }
        
        public AddinInterfaceClient(System.ServiceModel.Channels.Binding binding, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(binding, remoteAddress) {
        }
        
        public string GetCommonDataFolder() {
            return base.Channel.GetCommonDataFolder();
        }
        
        public string GetProfileFolder() {
            return base.Channel.GetProfileFolder();
        }
        
        public string GetLocalizedText(string text) {
            return base.Channel.GetLocalizedText(text);
        }
        
        public string GetLocale() {
            return base.Channel.GetLocale();
        }
        
        public string GetCommandLineArgument(string argumentName) {
            return base.Channel.GetCommandLineArgument(argumentName);
        }
    }
}
