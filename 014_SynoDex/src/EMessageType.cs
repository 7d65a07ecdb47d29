namespace SynoDex
{
    /// <summary>
    /// Tells the host which kind a message is: error or status.
    /// </summary>
    public enum EMessageType
    {
        /// <summary>
        /// The message is an Error-Message, which could be written to an error log or as a toast or similar
        /// </summary>
        ErrorMessage,
        /// <summary>
        /// The message is an Status-Message, which could be written to a trace-log or similar
        /// </summary>
        StatusMessage
    }
}
