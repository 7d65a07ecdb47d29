namespace Raltania.Integration.Proxies.StressRemote.v1308 {
    using System.Runtime.Serialization;
    
    
    /// <summary>
    /// Possible loading devices.
    /// </summary>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="EStressDeviceType", Namespace="http://schemas.datacontract.org/2004/07/Raltania.Contracts.EC12")]
    public enum EStressDeviceType : int {
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Unknown = 0,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Ergometer = 1,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Treadmill = 2,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        MasterStep = 3,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Walking = 4,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        None = 5,
    }
}
