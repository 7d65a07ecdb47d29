namespace AudioConsole.BusinessLogic.Concepts
{
    /// <summary>
    /// Possible modes in which a signal presentation I/O can be recorded. 
    /// </summary>
    public enum RecordingMode { Unknown = 0, Compensated, Non_compensated }
    
}
