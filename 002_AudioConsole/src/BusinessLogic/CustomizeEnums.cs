namespace AudioConsole.BusinessLogic
{
    /// <summary>
    /// Markers of the customer presets, stored in AdvancedSettings.SpecialConfig. The program reads
    /// 45 (GNUS preset, MELDADOR marker: MainForm and HandleCustomization run GNUSSetup for it),
    /// 50 (Fenvodor: RightControl shows the Fenvodor group) and 64 (GNUK preset, ZENREVO marker);
    /// only MELDADOR and ZENREVO store a marker in CustomizeManager.SpecialConfig, which
    /// HandleCustomization switches on 45 and 64. Dalberel's number is not read anywhere else.
    /// </summary>
    public enum SpecialConfigs
    {
        DF_Dalberel = 1,
        DF_MELDADOR = 45,
        DF_ZENREVO = 64,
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
