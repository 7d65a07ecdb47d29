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
        User1 = 21, User2, User3,
        /// <summary>
        /// Names the speech panel uses for the curves of its four tests (test 0 to 3: WR1, WR2,
        /// MCL, UCL), unaided and aided.
        /// </summary>
        SpeechTest = WR1_UnAided, SpeechTest_Aided = WR1_Aided,
        SpeechThreshold = WR2_UnAided, SpeechThreshold_Aided = WR2_Aided,
        SpeechMCL = MCL_UnAided, SpeechMCL_Aided = MCL_Aided,
        SpeechUCL = UCL_UnAided, SpeechUCL_Aided = UCL_Aided,
        /// <summary>The curve the instrument starts on: the unaided hearing level curve.</summary>
        Continuous = HL_UnAided }
}
