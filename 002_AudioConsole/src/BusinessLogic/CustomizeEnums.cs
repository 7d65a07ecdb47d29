namespace AudioConsole.BusinessLogic
{
    /// <summary>
    /// Markers of the one-off customer presets, stored in AdvancedSettings.SpecialConfig so that a
    /// preset runs once per installation. 50 is the Fenvodor configuration (RightControl shows the
    /// Fenvodor group for SpecialConfig 50); the others only need to be distinct from the numbers
    /// the program tests elsewhere (45, 50, 64).
    /// </summary>
    public enum SpecialConfigs
    {
        DF_Dalberel = 1,
        DF_MELDADOR = 2,
        DF_ZENREVO = 3,
        DF_FenvoDor = 50
    }

    /// <summary>
    /// Indexes of InstrumentManager.AutoTests used as AutomaticTest.DefaultTest: the sample
    /// (first) test, the fourth (xxdB) and the seventh test of the list.
    /// </summary>
    public enum AutoTestTypes
    {
        DF_Sample = 0,
        DF_Test4 = 3,
        DF_Test7 = 6
    }

    /// <summary>
    /// AdvancedSettings.DefaultSymbolSet: 1 restores the British set, anything else the
    /// international one (PTASymbolControl).
    /// </summary>
    public enum DefaultSymbolSets
    {
        DF_International = 0,
        DF_British_Standard = 1
    }
}
