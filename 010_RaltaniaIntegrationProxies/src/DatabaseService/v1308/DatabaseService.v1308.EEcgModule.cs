namespace Raltania.Integration.Proxies.DatabaseService.v1308 {
    using System.Runtime.Serialization;
    
    
    /// <summary>
    /// Enumerates the modules where an ECG data record can come from.
    /// </summary>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="EEcgModule", Namespace="http://schemas.datacontract.org/2004/07/Raltania.Contracts.DataBase")]
    public enum EEcgModule : int {
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Unknown = 0,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Rest = 1,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Stress = 2,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Holter = 3,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Endless = 4,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        AmbulatoryBP = 5,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        RemoteMonitoring = 6,
    }
}
