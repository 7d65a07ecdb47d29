namespace AudioConsole.BusinessLogic.Concepts.ZenrefenTest
{
    /// <summary>
    /// Describes the State of the Test. When the Program is first started the state is INIT.
    /// </summary>
    public enum ZenrefenTestState
    {
        /// <summary>
        /// INIT is 0, so a new value starts in INIT.
        /// </summary>
        INIT,
        RUNNING,
        PAUSED,
        CANCELED,
        FINISHED
    }
}
