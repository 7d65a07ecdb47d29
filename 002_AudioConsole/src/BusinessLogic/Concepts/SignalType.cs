namespace AudioConsole.BusinessLogic.Concepts
{
    /// <summary>
    /// Possible signals produced. Only to the first 10 types may be 
    /// assigned interpretation tables and stored in the database.
    /// For user defined types the ID numbers are assigned in the xml file.
    /// </summary>
    public enum SignalType { Unknown = 0, NoSignalApplied = 1, 
        /// <summary>
        /// PureTone is 2 and the rest follow in order up to Microphone at 9.
        /// </summary>
        PureTone, Warble, NarrowBandNoise, SpeechNoise,
        WhiteNoise, PinkNoise, AuxiliarySignal, Microphone,
        /// <summary>
        /// User slots are pinned at 21 to 23.
        /// </summary>
        User1 = 21, User2, User3, RTSpeech }
    
}
