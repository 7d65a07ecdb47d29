namespace AudioConsole.Presentation.UserControls.WPF
{
    /// <summary>
    /// Text ids (LanguageManager.GetItem) of the calculation panels' captions.
    /// </summary>
    public static class Symbols
    {
        public const int CALCULATION_A = 5300;
        public const int CALCULATION_B = 5301;
        public const int FORMEL_CALCULATION_A = 5302;
        public const int FORMEL_CALCULATION_B = 5303;
        public const int FORMEL_CALCULATION_C = 5304;
        public const int FORMEL_CALCULATION_D = 5305;
        public const int FORMEL_CALCULATION_E = 5306;
        public const int EDIT = 5307;
        public const int SELECT_FREQUENCIES_TO_SHOW_CALCULATION = 5308;
    }
}
