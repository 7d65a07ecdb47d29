namespace AudioConsole.BusinessLogic.Concepts
{
    /// <summary>
    /// Possible places where the signal can be directed. Only to the first 10 may 
    /// be assigned interpretation tables and stored in the database.
    /// For user defined types the ID numbers are assigned in the xml file.
    /// </summary>
    public enum SignalOutput { Unknown = 0, NoSignalOutput = 1, 
        /// <summary>
        /// Outputs count on from NoSignalOutput = 1: AirConductorLeft is 2 and InsertPhoneBinaural
        /// is 13.
        /// </summary>
        AirConductorLeft, AirConductorRight, AirConductorBinaural,
        BoneConductorLeft, BoneConductorRight, BoneConductorBinaural,
        FreeFieldLeft, FreeFieldRight, FreeFieldBinaural,
        InsertPhoneLeft, InsertPhoneRight, InsertPhoneBinaural,
        /// <summary>
        /// TympPrope is pinned at 21, so User2 is 22, User3 is 23 and BoneWeber follows at 24.
        /// </summary>
        TympPrope = 21, User2, User3, BoneWeber,
        // Free field (Reserved2-7) and headphone (Reserved8-13) outputs, left/right/binaural
        Reserved2, Reserved3, Reserved4, Reserved5, Reserved6, Reserved7,
        Reserved8, Reserved9, Reserved10, Reserved11, Reserved12, Reserved13,
        /// <summary>
        /// The second headphone (QuickSIN) and the external transducer, left/right(/binaural); own
        /// values after Reserved13, stored nowhere else.
        /// </summary>
        Phone2Left, Phone2Right, Phone2Binaural, ExternalTransducerLeft, ExternalTransducerRight}

    
}
