/*
 * Serializable holder pairing a 16-bit result code with a byte payload.
 */
using System;

namespace Raltania.ExternalHandlers.Oscar2.Oscar2DLL
{
    [Serializable]
    public class ByteStreamResult
    {
        public ushort Result { get; set; }
        public byte[] Data { get; set; }
    }
}
