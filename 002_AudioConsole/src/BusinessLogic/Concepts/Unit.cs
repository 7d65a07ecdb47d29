namespace AudioConsole.BusinessLogic.Concepts
{
    /// <summary>
    /// Possible measurement value unit types.
    /// </summary>
    public enum Unit { Unknown = 0, CubicCentiMetre_100, MilliLitre_100, Milli_mho, Degree_3600, Deka_Pascal }
    
}
