namespace AudioConsole.Presentation.UserControls
{
    /// <summary>
    /// Modes of the audiogram value tables.
    /// </summary>
    public static class AudioTableEngine
    {
        public enum Tables
        {
            /// <summary>The rows chosen in the layout settings (PTA and Weber tabs).</summary>
            UserSelect = 0,
            /// <summary>The rows the user ticks in the table tab.</summary>
            Audiogram = 1
        }
    }
}
