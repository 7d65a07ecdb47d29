namespace SynoDex
{
    /// <summary>
    /// handles asynchronous method calls that may need to call on different threads
    /// </summary>
    public delegate void FinishedHandler();
}
