/*
 * Holds raw control-point notification bytes; ToString prints the first two in hex, so Data needs
 * at least two.
 */
namespace SynoDex
{
    public class ControlPointResponse
    {
        public byte[] Data { get; private set; }

        public ControlPointResponse(byte[] data)
        {
            Data = data;
        }

        public override string ToString()
        {
            return " 0x" + Data[0].ToString("X2") + " " + Data[1].ToString("X2");
        }
    }
}
