namespace Raltania.Integration.Proxies.DiagnosticsService.v1310 {
    using System.Runtime.Serialization;
    
    
    /// <summary>
    /// Represents the gender of a patient.
    /// </summary>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="EGender", Namespace="http://schemas.datacontract.org/2004/07/Raltania.Contracts.DataBase")]
    public enum EGender : int {
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Male = 0,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Female = 1,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Unspecified = 2,
    }
}
