namespace AudioConsole.Presentation.UserControls
{
    /// <summary>
    /// This enumaration defines the names of the different M68 controlkeys types 
    /// used in measurement modules. This is needed for the internal mapping of 
    /// keypress events to interfacecommands.
    /// </summary>
    public enum ControlkeyType_enum
    {
        /// <summary>
        /// The name of  PTA controlkeys.
        /// </summary>
        PTA_Controlkeys,
        /// <summary>
        /// The name of  Speech controlkeys.
        /// </summary>
        speech_controlkeys,
        /// <summary>
        /// The name of  QuickSIN controlkeys.
        /// </summary>
        quicksin_controlkeys,
        /// <summary>
        /// The name of  Tympanometry controlkeys.
        /// </summary>
        tymp_controlkeys,
        /// <summary>
        /// The name of  dual_speech controlkeys.
        /// </summary>
        dual_speech_controlkeys,
    }   
}
