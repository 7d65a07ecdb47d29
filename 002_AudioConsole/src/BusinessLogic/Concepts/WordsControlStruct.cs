/*
 * Holds the data for one word: the word, its signal-to-noise ratio, a status, wav file names,
 * timing fields, and twenty selection flags set from a '#'-separated index string.
 */
namespace AudioConsole.BusinessLogic.Concepts
{
    public class WordsControlStruct
    {
        public string word;

        /// <summary>
        /// Returns the array itself, so callers can change the flags directly.
        /// </summary>
        public bool[] Selections
        {
            get
            {
                return _Selections;
            }
        }
        public string SetSelections
        {
            // For example, "0#3#7" clears all twenty flags and then sets indices 0, 3 and 7. An
            // empty or non-numeric part makes Convert.ToInt32 throw. An index of 20 or more throws
            // IndexOutOfRangeException, and the earlier indices stay set.
            set
            {
                string tmp = value;
                string[] split = tmp.Split('#');

                // clear selection
                for (int i = 0; i < _Selections.Length; i++)
                {
                    _Selections[i] = false;
                }

                // set indicies
                foreach (string s in split)
                {
                    _Selections[System.Convert.ToInt32(s)] = true;
                }
            }
        }
        int _SNR = 0;
        bool[] _Selections = new bool[20];
        public int SNR // signal to noise ratio
        {
            get { return _SNR; }
            set { _SNR = value; }
        }
        private SpeechWordStatus status;
        public SpeechWordStatus Status
        {
            get { return status; }
            set { status = value; }
        }

        public string WavFileName;
        public int TimeOffset;
        public int StartPos;
        public int TimeLenght;
        public string FullWavFileName;
    }
}
