/*
 * Pairs a ushort status code with a byte array, returned by value from IOscarService.
 */
using System;

namespace Raltania.Integration.Remoting.Oscar
{
    [Serializable]
    public class ByteStreamResult
    {
        public ushort Result { get; set; }
        public byte[] Data { get; set; }
    }
}
