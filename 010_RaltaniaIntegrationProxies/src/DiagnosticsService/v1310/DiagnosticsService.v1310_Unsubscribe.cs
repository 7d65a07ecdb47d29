namespace Raltania.Integration.Proxies.DiagnosticsService.v1310 {
    using System.CodeDom.Compiler;
    using System.ComponentModel;
    using System.Diagnostics;
    using System.ServiceModel;

    [EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
    [DebuggerStepThroughAttribute()]
    [GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [MessageContractAttribute(WrapperName="Unsubscribe", WrapperNamespace="www.evvalin.hu/services/raltania/sdk/13.08/Callback", IsWrapped=true)]
    public class Unsubscribe {
        
        public Unsubscribe() {
        }
    }
}
