namespace Raltania.Integration.Proxies.DatabaseService.v1308 {
    using System.Runtime.Serialization;
    
    
    /// <summary>
    /// NBG codes of pacemaker settigns
    /// </summary>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="PacemakerTypeId", Namespace="http://schemas.datacontract.org/2004/07/Raltania.Contracts.DataBase")]
    public enum PacemakerTypeId : int {
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        None = -1,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Unknown = 0,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        AAI = 211,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        AAIR = 4211,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        VVI = 222,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        VVIR = 4222,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        VDD = 332,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        VDDR = 4332,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        DDI = 233,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        DDIR = 4233,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        DDD = 333,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        DDDR = 4333,
    }
}
