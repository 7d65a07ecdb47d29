/*
 * Stores four short values, LeftEar1, LeftEar2, RightEar1 and RightEar2, behind properties that
 * pass straight through; each starts at -32767 instead of the language default 0, and any short
 * can be written back.
 */
namespace AudioConsole.BusinessLogic.Concepts
{
    public class ToneAvgCalcValues
    {
        public ToneAvgCalcValues()
        {
        }
        private short _leftEar1 = -32767, _leftEar2 = -32767, _rightEar1 = -32767, _rightEar2 = -32767;

        public short LeftEar1 { get { return _leftEar1; } set { _leftEar1 = value; } }
        public short LeftEar2 { get { return _leftEar2; } set { _leftEar2 = value; } }
        public short RightEar1 { get { return _rightEar1; } set { _rightEar1 = value; } }
        public short RightEar2 { get { return _rightEar2; } set { _rightEar2 = value; } }
    }
}
