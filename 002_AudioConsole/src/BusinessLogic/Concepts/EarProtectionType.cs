namespace AudioConsole.BusinessLogic.Concepts
{
    /// <summary>
    /// Possible types for ear protection.
    /// </summary>
    public enum EarProtectionType { EAR_PLUG = 0, EAR_MUFF }
    
}
