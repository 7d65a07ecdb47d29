namespace Raltania.Integration.Proxies.DiagnosticsService.v1310 {
    using System.Runtime.Serialization;
    
    
    /// <summary>
    /// Languages the diagnostic algorithm supports
    /// </summary>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="TorvariaLanguage", Namespace="http://schemas.datacontract.org/2004/07/Raltania.Contracts.Algorithms")]
    public enum TorvariaLanguage : int {
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        CRXDIAGN_HUN = 0,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        CRXDIAGN_GB = 1,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        CRXDIAGN_GER = 2,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        CRXDIAGN_SWE = 3,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        CRXDIAGN_CZ = 4,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        CRXDIAGN_DK = 5,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        CRXDIAGN_POR = 6,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        CRXDIAGN_RO = 7,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        CRXDIAGN_RU = 8,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        CRXDIAGN_YU = 9,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        CRXDIAGN_FIN = 10,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        CRXDIAGN_FR = 11,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        CRXDIAGN_IT = 12,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        CRXDIAGN_PL = 13,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        CRXDIAGN_JP = 14,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        CRXDIAGN_NL = 15,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        CRXDIAGN_ES = 16,
    }
}
