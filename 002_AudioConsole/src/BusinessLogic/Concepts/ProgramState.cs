namespace AudioConsole.BusinessLogic.Concepts
{
    /// <summary>
    /// Possible audiometer program states.
    /// </summary>
    public enum ProgramState { TestMode, ResumeTestMode, FinishedMode }
    
}
