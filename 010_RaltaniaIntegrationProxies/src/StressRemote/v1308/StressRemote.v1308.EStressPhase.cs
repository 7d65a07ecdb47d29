namespace Raltania.Integration.Proxies.StressRemote.v1308 {
    using System.Runtime.Serialization;
    
    
    /// <summary>
    /// Represents the testing phase in a stress test.
    /// </summary>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="EStressPhase", Namespace="http://schemas.datacontract.org/2004/07/Raltania.Contracts.EC12.Data")]
    public enum EStressPhase : int {
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        PreLoad = -1,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        WarmingUp = 0,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Load = 1,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        PostLoad1 = 2,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        PostLoad2 = 3,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        MaxPhases = 4,
    }
}
