namespace AudioConsole.BusinessLogic.Concepts
{
    /// <summary>
    /// Types of supported measure types which may be included to a test.
    /// </summary>
    public enum MeasureTypes { AudioSession = 1, ImpedanceSession, SpeechSession, None };
}
