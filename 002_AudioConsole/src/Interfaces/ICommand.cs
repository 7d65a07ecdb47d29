namespace AudioConsole.Interfaces
{
    /// <summary>
    /// Summary description for ICommand.
    /// </summary>
    public interface ICommand
    {
        /// <summary>
        /// Execute the command
        /// </summary>
        void Execute();
    }
}
