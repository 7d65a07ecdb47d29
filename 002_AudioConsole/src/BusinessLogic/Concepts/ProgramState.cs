namespace AudioConsole.BusinessLogic.Concepts
{
    /// <summary>
    /// Possible audiometer program states.
    /// </summary>
    public enum ProgramState { TestMode, ResumeTestMode, FinishedMode,
        /// <summary>
        /// Other names of TestMode (a new test being started or run) that parts of the program
        /// use; each is compared together with ResumeTestMode, as TestMode is.
        /// </summary>
        Idle = TestMode, Init = TestMode, InitMode = TestMode, NormalMode = TestMode,
        NormalExamMode = TestMode, StartMode = TestMode, StartTestMode = TestMode }
    
}
