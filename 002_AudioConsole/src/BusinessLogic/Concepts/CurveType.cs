namespace AudioConsole.BusinessLogic.Concepts
{
    /// <summary>
    /// Enumeration of the Curve Types for reporting.
    /// </summary>
    public enum CurveType { NoCurve = 0, 
        /// <summary>
        /// Values run from HL_UnAided = 1 up to WR3_Aided = 12 in declaration order.
        /// </summary>
        HL_UnAided, MCL_UnAided, UCL_UnAided,
        HL_Aided, MCL_Aided, UCL_Aided,
        WR1_UnAided, WR2_UnAided, WR3_UnAided,
        WR1_Aided, WR2_Aided, WR3_Aided,
        /// <summary>
        /// User slots are pinned at 21 to 23.
        /// </summary>
        User1 = 21, User2, User3 }
}
