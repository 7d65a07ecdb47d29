using System;

namespace AudioConsole.BusinessLogic.Concepts
{
    /// <summary>
    /// Class representing a QuickSIN Sentence.
    /// </summary>
    public class QuickSINSentence
    {
        public QuickSINSentence()
        {
            // Each sentence scores five keywords, all starting as missed.
            _keywords = new bool[5];
            _keywords[0] = false;
            _keywords[1] = false;
            _keywords[2] = false;
            _keywords[3] = false;
            _keywords[4] = false;
        }

        /// <summary>
        /// Get the points for this sentence.
        /// </summary>
        /// <returns></returns>
        public Int16 Score()
        {
            // One point per correct keyword, 0 to 5.
            return (Int16)((_keywords[0] ? 1 : 0)
                          + (_keywords[1] ? 1 : 0)
                          + (_keywords[2] ? 1 : 0)
                          + (_keywords[3] ? 1 : 0)
                          + (_keywords[4] ? 1 : 0));
        }
        public bool[] Keywords { get { return _keywords; } set { _keywords = value; } }
        public SignalNoiseRatio SNR { get { return _SNR; } set { _SNR = value; } }

        // Whether each of the five keywords was repeated correctly.
        private bool[] _keywords;

        // Indicates the SNR relation to the ambient noise.
        private SignalNoiseRatio _SNR = SignalNoiseRatio.Unknown;
    }
}
