using System;
using System.Collections.Generic;

namespace AudioConsole.BusinessLogic.Concepts
{
    /// <summary>
    /// Class representing a List of the QuickSIN test.
    /// Keeps track of the position of the sentences in the List.
    /// </summary>
    public class QuickSINList
    {        
        /// <summary>
        /// Constructor: build a class instance to manage the sentences in a QuickSIN List.
        /// 
        /// Attention! Sentences will be added to the List in their ascending order of difficulty!
        /// That means that 
        /// the sentence 25dB SNR will be placed at Position 0, 
        /// the sentence 20dB SNR will be placed at Position 1,
        /// the sentence 15dB SNR will be placed at Position 2,
        /// the sentence 10dB SNR will be placed at Position 3,
        /// the sentence 5dB SNR will be placed at Position 4 and
        /// the sentence   0dB SNR will be palced at Position 5.
        /// </summary>
        /// <param name="qSMaterialList">Material list the QuickSINList is built from.</param>
        public QuickSINList(QuickSINMaterialList qSMaterialList)
        {
            _QSMaterialList = qSMaterialList;
            // Lists A, B and C are practice lists and are left out of the averaged SNR loss in
            // QuickSINTest.
            if (_QSMaterialList.Listnumber == "A" || _QSMaterialList.Listnumber == "B" || _QSMaterialList.Listnumber == "C")
                _practice = true;
            else
                _practice = false;
            // Always six sentences, indexed by falling SNR from 25 dB to 0 dB in 5 dB steps.
            _quickSINSentences = new QuickSINSentence[6];
            _quickSINSentences[0] = new QuickSINSentence();
            _quickSINSentences[0].SNR = SignalNoiseRatio.SN25;
            _quickSINSentences[1] = new QuickSINSentence();
            _quickSINSentences[1].SNR = SignalNoiseRatio.SN20;
            _quickSINSentences[2] = new QuickSINSentence();
            _quickSINSentences[2].SNR = SignalNoiseRatio.SN15;
            _quickSINSentences[3] = new QuickSINSentence();
            _quickSINSentences[3].SNR = SignalNoiseRatio.SN10;
            _quickSINSentences[4] = new QuickSINSentence();
            _quickSINSentences[4].SNR = SignalNoiseRatio.SN5;
            _quickSINSentences[5] = new QuickSINSentence();
            _quickSINSentences[5].SNR = SignalNoiseRatio.SN0;
        }

        /// <summary>
        /// Get the total number of points for this list.
        /// </summary>
        /// <returns></returns>
        private Int16 sumTotal()
        {
            // Each sentence scores 0 to 5, so the total ranges 0 to 30 and fits the Int16 cast.
            return (Int16)(_quickSINSentences[0].Score()
                        + _quickSINSentences[1].Score()
                        + _quickSINSentences[2].Score()
                        + _quickSINSentences[3].Score()
                        + _quickSINSentences[4].Score()
                        + _quickSINSentences[5].Score());
        }

        /// <summary>
        /// Set the value of a keyword.
        /// </summary>
        /// <param name="sentence">Valid values from 0 to 5</param>
        /// <param name="keyword">Valid values from 0 to 4</param>
        /// <param name="value"></param>
        public void SetSentenceKeywordValue(Int16 sentence, Int16 keyword, bool value)
        {
            // Out-of-range indices are ignored silently rather than throwing.
            if (sentence < 0 || sentence > 5 || keyword < 0 || keyword > 4)
                return;
            _quickSINSentences[sentence].Keywords[keyword] = value;
        }
    
        public bool Practice
        {
            get { return _practice; }
            set { _practice = value; }
        }
        public string FriendlyName
        {
            get { return "List " + _QSMaterialList.Listnumber + " " + _QSMaterialList.Description; }
        }
        public string ListName
        {
            get { return "List " + _QSMaterialList.Listnumber; }
        }

        public override string ToString()
        {
            return FriendlyName;
        }        
        public QuickSINMaterialList QSMaterialList
        {
            get { return _QSMaterialList; }
            set { _QSMaterialList = value; }
        }
        public QuickSINSentence[] QuickSINSentences
        {
            get { return _quickSINSentences; }
            set { _quickSINSentences = value; }
        }
        public Int16 Total
        {
            get { return sumTotal(); }
        }
        public float SNRLoss
        {
            // 25.5 minus the total keywords correct; a total of 15.5 gives 10 dB, and a perfect 30
            // gives -4.5, since no floor is applied here.
            get { return (float)25.5 - sumTotal(); }
        }

        private bool _practice = false;
        private QuickSINMaterialList _QSMaterialList;
        private QuickSINSentence[] _quickSINSentences;        
    }
}
