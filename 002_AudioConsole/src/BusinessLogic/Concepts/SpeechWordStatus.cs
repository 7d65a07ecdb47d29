namespace AudioConsole.BusinessLogic.Concepts
{
    /// <summary>
    /// Possible Speech word status.
    /// </summary>
    public enum SpeechWordStatus { NotTested = 0, InTest, HeardOk, NotHeard }
    
}
