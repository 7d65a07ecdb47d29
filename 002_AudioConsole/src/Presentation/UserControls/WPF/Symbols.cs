/*
 * Integer text ids for the captions of the calculation panels: nine consecutive ids, 5800 through
 * 5808.
 */
namespace AudioConsole.Presentation.UserControls.WPF
{
    /// <summary>
    /// Text ids (LanguageManager.GetItem) of the calculation panels' captions.
    /// </summary>
    public static class Symbols
    {
        public const int CALCULATION_A = 5800;
        public const int CALCULATION_B = 5801;
        /// <summary>
        /// The five formula captions take ids 5802 through 5806.
        /// </summary>
        public const int FORMEL_CALCULATION_A = 5802;
        public const int FORMEL_CALCULATION_B = 5803;
        public const int FORMEL_CALCULATION_C = 5804;
        public const int FORMEL_CALCULATION_D = 5805;
        public const int FORMEL_CALCULATION_E = 5806;
        public const int EDIT = 5807;
        public const int SELECT_FREQUENCIES_TO_SHOW_CALCULATION = 5808;
    }
}
