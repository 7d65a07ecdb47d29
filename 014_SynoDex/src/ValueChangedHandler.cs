namespace SynoDex
{
    /// <summary>
    /// a received NOTIFICATION or INDICATION
    /// </summary>
    /// <param name="data">value is the data received</param>
    public delegate void ValueChangedHandler(byte[] data);
}
