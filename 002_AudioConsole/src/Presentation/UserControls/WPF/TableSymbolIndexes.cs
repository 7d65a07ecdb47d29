using AudioConsole.BusinessLogic.Concepts;

namespace AudioConsole.Presentation.UserControls.WPF
{
    /// <summary>
    /// Curve index of SymbolManager.SymbolSetIndexArray (its second index is a CurveType).
    /// </summary>
    public enum UnAidedAided
    {
        UnAided = CurveType.HL_UnAided,
        Aided = CurveType.HL_Aided
    }

    /// <summary>
    /// Status index of SymbolManager.SymbolSetIndexArray for a Weber point (its fourth index is an
    /// AudioPointStatus).
    /// </summary>
    public enum Weber
    {
        Normal = AudioPointStatus.Heard
    }
}
