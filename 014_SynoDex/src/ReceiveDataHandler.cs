/*
 * Declares a callback type that is handed an array of received bytes.
 */
namespace SynoDex
{
    public delegate void ReceiveDataHandler(byte[] received);
}
