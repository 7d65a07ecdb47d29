namespace Raltania.Integration.Proxies.AddinService.v1310 {
    using System.CodeDom.Compiler;
    using System.ServiceModel;

    [GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [ServiceContractAttribute(Namespace="www.evvalin.hu/services/raltania/sdk/13.10/Addins", ConfigurationName="AddinService.v1310.IAddinInterface", SessionMode=SessionMode.Required)]
    public interface IAddinInterface {
        
        [OperationContractAttribute(Action="www.evvalin.hu/services/raltania/sdk/13.10/Addins/IAddinInterface/GetCommonDataFolder", ReplyAction="www.evvalin.hu/services/raltania/sdk/13.10/Addins/IAddinInterface/GetCommonDataFolderRespo" +
            "nse")]
        string GetCommonDataFolder();
        
        [OperationContractAttribute(Action="www.evvalin.hu/services/raltania/sdk/13.10/Addins/IAddinInterface/GetProfileFolder", ReplyAction="www.evvalin.hu/services/raltania/sdk/13.10/Addins/IAddinInterface/GetProfileFolderRespon" +
            "se")]
        string GetProfileFolder();
        
        [OperationContractAttribute(Action="www.evvalin.hu/services/raltania/sdk/13.10/Addins/IAddinInterface/GetLocalizedText", ReplyAction="www.evvalin.hu/services/raltania/sdk/13.10/Addins/IAddinInterface/GetLocalizedTextResponse" +
            "")]
        string GetLocalizedText(string text);
        
        [OperationContractAttribute(Action="www.evvalin.hu/services/raltania/sdk/13.10/Addins/IAddinInterface/GetLocale", ReplyAction="www.evvalin.hu/services/raltania/sdk/13.10/Addins/IAddinInterface/GetLocaleResponse")]
        string GetLocale();
        
        [OperationContractAttribute(Action="www.evvalin.hu/services/raltania/sdk/13.10/Addins/IAddinInterface/GetCommandLineArgument", ReplyAction="www.evvalin.hu/services/raltania/sdk/13.10/Addins/IAddinInterface/GetCommandLineArgume" +
            "ntResponse")]
        string GetCommandLineArgument(string argumentName);
    }
}
