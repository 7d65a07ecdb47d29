namespace AudioConsole.BusinessLogic.Concepts
{
    /// <summary>
    /// Possible Presentation Signal presentation types. Only to the first 10 
    /// may be assigned interpretation tables and stored in the database.
    /// For user defined types the ID numbers are assigned in the xml file.
    /// </summary>
    public enum PresentType { Unknown = 0, NoPresentationType, 
                /// Continuous type.
                Continuous,
                /// Pulsed Presentation type.
                PulsedPresentation,
                /// Alternating type.
                Alternating,
                /// Amplitude Modulated type.
                AmplitudeModulated,
                /// Stepwise Frequency Modulated type.
                StepwiseFrequencyModulated,
                /// Impulse type.
                Impulse,
                /// SiSi-signal type.
                SiSiSignal,
                /// User1 type.
                User1 = 21,
                /// User2 type.
                User2,
                /// User3 type.
                User3 }
    
}
