namespace AudioConsole.BusinessLogic.Concepts
{
    /// <summary>
    /// Possible Speech Threshold types. Only to the first 10 types 
    /// may be assigned interpretation tables and stored in the database.
    /// For user defined types the ID numbers are assigned in the xml file.
    /// </summary>
    public enum SpeechThresholdType { Unknown = 0, NotUsed = 1, SRT = 2, SDT = 3, SAT = 4,                 
        /// <summary>
        /// The user slots start at 21, so values 5 to 20 are unused; all other members have
        /// explicit values.
        /// </summary>
        User1 = 21, User2, User3 }
    
}
