namespace AudioConsole.BusinessLogic.Concepts
{
    /// <summary>
    /// Possible transducer calibration standard identifications. 
    /// The first 10 may be assigned transformation tables and stored in the database.
    /// For user defined types the ID numbers are assigned in the
    /// AudioConsole.xml init file.
    /// </summary>
    public enum TransCalStand { Unknown=0, NoTransducerCalibrationStandard=1,
        /// <summary>
        /// Each standard is followed by its _FFEQ variant: ISO389 is 2, ISO389_FFEQ is 3, and so on
        /// up to ANSIS36_FFEQ at 11.
        /// </summary>
        ISO389, ISO389_FFEQ, ISO7566, ISO7566_FFEQ, 
        ISO8798, ISO8798_FFEQ, ISO226, ISO226_FFEQ,
        ANSIS36, ANSIS36_FFEQ,
        /// <summary>
        /// User slots are pinned at 21 to 23.
        /// </summary>
        User1 = 21, User2, User3 }
    
}
