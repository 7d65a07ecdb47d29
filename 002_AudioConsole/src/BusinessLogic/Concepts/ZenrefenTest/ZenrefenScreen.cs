using System;
using System.Collections.Generic;

namespace AudioConsole.BusinessLogic.Concepts.ZenrefenTest
{
    public class ZenrefenScreen
    {
        private List<ZenrefenGenericWord> _words = new List<ZenrefenGenericWord>();

        private ZenrefenGenericWord[] _zenrefenWordArrayFixed;
        private ZenrefenGenericWord _patientAnswer;
        private Int32 _presentationLevel;
        private bool _pretest;

        public ZenrefenScreen()
        {            
            _patientAnswer = null;            
            _presentationLevel = UserSettingsManager.GetInstance.ZenrefenSettings.ZenrefenStartLevel; // Default
            _pretest = false;
        }
        public ZenrefenScreen(List<ZenrefenGenericWord> words) : this()
        {
            this._words = words;
        }

        public List<ZenrefenGenericWord> Words
        {
            get { return this._words; }
            // Assigning a list sorts it in place by position, which changes the caller's list too;
            // the list constructor does not sort.
            set { _words = value; _words.Sort(); } // auto-sort by position
        }
        public ZenrefenTestItem ScreenTestItem
        {
            get
            {
                // Returns the first test item; there is expected to be one per screen.
                foreach (ZenrefenGenericWord word in _words)
                    if (word is ZenrefenTestItem) return word as ZenrefenTestItem;
                return null;
            }
        }
        /// <summary>
        /// Get a hard cast of all the words involved in one ZENREFEN screen, used to ensure that the words are always in the same position on the screen.
        /// Used to set images to each word and access images. DOES NOT RECALCULATE ORDER AFTER THIS IS DONE! 
        /// WARNING: MAY NOT BE AFFECTED AFTER THE SHUFFLING OF ZENREFEN PICTURES!
        /// </summary>
        public ZenrefenGenericWord[] ZenrefenWordArrayFixed
        {
            get
            {
                // The same array is reused and refilled on every read, so earlier references see
                // the new contents.
                if (_zenrefenWordArrayFixed == null) _zenrefenWordArrayFixed = new ZenrefenGenericWord[4];
                ZenrefenTestItem candidate = this.ScreenTestItem;
                Int32 counter = 1;

                _zenrefenWordArrayFixed[0] = candidate;

                // The test item goes in slot 0 and distractors follow in list order; more than
                // three distractors would overflow the four slots.
                foreach (ZenrefenGenericWord word in _words)
                {
                    if (word is ZenrefenDistractor)
                    {
                        _zenrefenWordArrayFixed[counter] = word as ZenrefenDistractor;
                        counter++;
                    }
                }

                return _zenrefenWordArrayFixed;
            }
        }
        /// <summary>
        /// Patient's answer on the current screen.
        /// </summary>
        public ZenrefenGenericWord PatientAnswer
        {
            get { return _patientAnswer; }
            set 
            { 
                _patientAnswer = value;

                if (_patientAnswer != null && SessionManager.GetInstance.A1.ZenrefenTest.TestMode)
                    ZenrefenLogger.GetInstance.Log(String.Format("Patient answered {0}", _patientAnswer.ToString()));
            }
        }
        public Int32 PresentationLevel
        {
            get { return _presentationLevel; }
            set { _presentationLevel = value; }
        }
        public bool Pretest
        {
            get { return _pretest; }
            set { _pretest = value; }
        }

        /// <summary>
        /// Sets the corresponding ZENREFEN images in the current language for all the words on the screen.
        /// </summary>
        public void SetImages(string testLanguage)
        {
            // Assumes exactly four words on the screen; fewer would throw.
            for (int i = 0; i < 4; i++)
                _words[i].SetImages(testLanguage);
        }
        /// <summary>
        /// Disposes the images (if any) of all the Words on the screen.
        /// </summary>
        public void DisposeImages()
        {
            for (int i = 0; i < 4; i++)
                _words[i].DisposeImages();
        }

        /// <summary>
        /// Retrieves the index of the testItem in this instance of a Zenrefen screen words.
        /// </summary>
        public Int32 RetrieveIndexOfTestItem()
        {
            for (int i = 0; i < _words.Count; i++)
                if (_words[i] is ZenrefenTestItem)
                    return i;

            return -1;
        }
        /// <summary>
        /// Retrieves the index of the patient's answer in this instance of a Zenrefen screen words.
        /// </summary>
        public Int32 RetrieveIndexOfPatientAnswer()
        {
            if (_patientAnswer != null)
            {
                ZenrefenTestItem stiAnswer = (_patientAnswer is ZenrefenTestItem) ? _patientAnswer as ZenrefenTestItem : null;
                ZenrefenDistractor sdAnswer = (_patientAnswer is ZenrefenDistractor) ? _patientAnswer as ZenrefenDistractor : null;
                bool isTestItem;
                bool isDistractor;

                foreach (ZenrefenGenericWord w in _words)
                {
                    // Test items are matched by ID and distractors by text, so two distractors
                    // with the same text match the first one.
                    isTestItem = (stiAnswer != null) && (w is ZenrefenTestItem) && stiAnswer.ID == (w as ZenrefenTestItem).ID;
                    isDistractor = (sdAnswer != null) && (w is ZenrefenDistractor) && sdAnswer.Text == (w as ZenrefenDistractor).Text;

                    if (isTestItem || isDistractor)
                        return _words.IndexOf(w);
                }
            }
            return -1;
        }

        /// <summary>
        /// Hides the patient's answer and one randomly selected visible distractor from the screen.
        /// </summary>
        public void RemoveTwo()
        {
            Random r = new Random();
            int removals = 1; // first 1 because we remove the patient answer

            // The patient answer must be in _words; if it is null or not found, IndexOf gives -1
            // and this throws.
            _words[_words.IndexOf(_patientAnswer)].Visible = false;
            if (SessionManager.GetInstance.A1.ZenrefenTest.TestMode)
                ZenrefenLogger.GetInstance.Log(String.Format("Removed {0}", _patientAnswer.ToString()));

            while (removals < 2)
            {
                // Next(0, _words.Count) picks any word on the screen; the loop repeats
                // until one visible distractor is found there.
                int word = r.Next(0, _words.Count);
                if (_words[word] != null && _words[word] is ZenrefenDistractor && _words[word].Visible)
                {               
                    _words[word].Visible = false;
                    removals = 2;
                    if (SessionManager.GetInstance.A1.ZenrefenTest.TestMode)
                        ZenrefenLogger.GetInstance.Log(String.Format("Removed {0}", _words[word].ToString()));                         
                }
            }
        }

        #region BIN

        public void EncodeZenrefenScreen(BlobWriter bw)
        {
            // The images are released before encoding, so they must be set again if the screen is
            // shown after saving.
            this.DisposeImages();
            bw.Write(_presentationLevel);
            // With no answer, a default test item is written so every screen record has the same
            // layout for ParseZenrefenScreen.
            if (_patientAnswer != null)
                _patientAnswer.EncodeZenrefenGenericWord(bw);
            else
                new ZenrefenTestItem().EncodeZenrefenGenericWord(bw);
        }
        public void ParseZenrefenScreen(BlobReader br)
        {
            _presentationLevel = br.ReadInt32();
            // Only the level and answer ID are read back; the word list and Pretest flag are not
            // stored in the blob.
            _patientAnswer = SetupManager.GetInstance.FindZenrefenGenericWordByID(br.ReadInt32());
        }

        #endregion

        public override string ToString()
        {
            String w0 = _words[0].Visible ? _words[0].ToString() : "(INVISIBLE)";
            String w1 = _words[1].Visible ? _words[1].ToString() : "(INVISIBLE)";
            String w2 = _words[2].Visible ? _words[2].ToString() : "(INVISIBLE)";
            String w3 = _words[3].Visible ? _words[3].ToString() : "(INVISIBLE)";
            return w0 + " - " + w1 + " - " + w2 + " - " + w3;
        }
    }
}
