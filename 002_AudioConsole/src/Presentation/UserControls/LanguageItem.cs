namespace AudioConsole.Presentation.UserControls
{
    /// <summary>
    /// Text ids (LanguageManager.GetItem) of the key names the key-assignment control lists.
    /// </summary>
    public enum LanguageItem
    {
        TXT_LEFT = 5310,
        TXT_RIGHT = 5311,
        TXT_UP = 5312,
        TXT_DOWN = 5313,
        TXT_SPACE = 5314,
        TXT_TAB = 5315,
        TXT_ENTER = 5316,
        TXT_SHIFT = 5317,
        TXT_PAGEUP = 5318,
        TXT_PAGEDOWN = 5319,
        TXT_END = 5320,
        TXT_HOME = 5321,
        TXT_PRINTSCREEN = 5322,
        TXT_INSERT = 5323,
        TXT_DELETE = 5324
    }
}
