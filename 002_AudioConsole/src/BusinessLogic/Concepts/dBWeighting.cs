namespace AudioConsole.BusinessLogic.Concepts
{
    /// <summary>
    /// Possible weighting types for signals.
    /// </summary>
    public enum dBWeighting { Unknown = 0, NodBWeighting, HL, SPL, ABS, CSL, User1 = 21, User2, User3 }
}
