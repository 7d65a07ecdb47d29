using System;

namespace AudioConsole.BusinessLogic.Concepts
{
    /// <summary>
    /// Class that holds a list with 52 lists of material for the Quick Sin stimulation. 
    /// </summary>
    public class QuickSINMaterial
    {
        public QuickSINMaterialList[] QSList;

        public QuickSINMaterial()
        {
            // Fixed at 52 empty material lists, filled in later by index.
            QSList = new QuickSINMaterialList[52];
            for (int i = 0; i < QSList.Length; i++)
            {
                QSList[i] = new QuickSINMaterialList();
            }
        }
    }

    /// <summary>
    /// Class that represent a QuickSIN sentence used for a material list
    /// </summary>
    public class QuickSINMaterialSentence
    {
        private Int16 _nr;
        private string _text;
        private Int16[] _keywords=new Int16[5];

        private int _startPos;
        private int _length;
        private Int16 _SNR;


        public Int16 SNR
        {
            get { return _SNR; }
            set { _SNR = value; }
        }
        public Int16 Nr
        {
            get { return _nr; }
            set { _nr = value; }
        }
        public Int16[] Keywords
        {
            get { return _keywords; }
            set { _keywords = value; }
        }
        public int Length
        {
            get { return _length; }
            set { _length = value; }
        }
        public int StartPos
        {
            get { return _startPos; }
            set { _startPos = value; }
        }
        public string Text
        {
            get { return _text; }
            set { _text = value; }
        }



        #region Methods

        /// <summary>
        /// Init variables in the class with data
        /// </summary>
        /// <param name="number"></param>
        /// <param name="text"></param>
        /// <param name="keywords"></param>
        /// <param name="snr"></param>
        /// <param name="startpos"></param>
        /// <param name="length"></param>
        public void Init(UInt16 number, string text,bool[] keywords, int snr, int startpos, int length)
        {
            _nr = (Int16)number;
            _text = text;

            // choose the 5 valid keywords in the sentences text and store the corresponding keywords index
            Int16 j=0;
            // Stores the indices of the first five true entries; with fewer than five, the
            // remaining slots keep their earlier values (zero on a new object).
            for(int i=0;i<keywords.Length;i++)
            {
                if (keywords[i] == true)
	            {
                    _keywords[j] = (Int16)i;
                    j++;
                    if (j > 4)
                    {
                        break;
                    }
	            }
            }

            // The int SNR is cast to Int16 without range checking.
            _SNR = (Int16)snr;
            _startPos = startpos;
            _length = length;
        }

      

        #endregion

    }
}
