namespace AudioConsole.BusinessLogic.Concepts
{
    /// <summary>
    /// Possible types for ear protection.
    /// </summary>
    public enum EarProtectionType { EAR_PLUG = 0, EAR_MUFF,
        /// <summary>Protection given by the headphones themselves; listed for the air-conductor outputs.</summary>
        HEADPHONES }
    
}
