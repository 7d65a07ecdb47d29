namespace AudioConsole.Presentation.UserControls
{
    /// <summary>
    /// Text ids (LanguageManager.GetItem) of the key names the key-assignment control lists.
    /// </summary>
    public enum LanguageItem
    {
        TXT_LEFT = 5850,
        TXT_RIGHT = 5851,
        TXT_UP = 5852,
        TXT_DOWN = 5853,
        TXT_SPACE = 5854,
        TXT_TAB = 5855,
        TXT_ENTER = 5856,
        TXT_SHIFT = 5857,
        TXT_PAGEUP = 5858,
        TXT_PAGEDOWN = 5859,
        TXT_END = 5860,
        TXT_HOME = 5861,
        TXT_PRINTSCREEN = 5862,
        TXT_INSERT = 5863,
        TXT_DELETE = 5864
    }
}
