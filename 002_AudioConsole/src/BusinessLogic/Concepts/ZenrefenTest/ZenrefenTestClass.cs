using System.Collections.Generic;

namespace AudioConsole.BusinessLogic.Concepts.ZenrefenTest
{
    /// <summary>
    /// A ZENREFEN picture test: its screens (each a test item and distractors), the patient's
    /// answers and the presentation settings.
    /// </summary>
    public class ZenrefenTestClass
    {
        private List<ZenrefenScreen> _screens = new List<ZenrefenScreen>();

        public ZenrefenTestClass()
        {
            State = ZenrefenTestState.INIT;
            EarIndex = EarIndex.Both;
            SignalOutput = SignalOutput.NoSignalOutput;
            Language = "";
        }

        public List<ZenrefenScreen> Screens
        {
            get { return _screens; }
            set { _screens = value; }
        }

        public ZenrefenTestState State { get; set; }
        /// <summary>Set while a test runs; answers and removals are then logged.</summary>
        public bool TestMode { get; set; }
        public int CurrentLevel { get; set; }
        public EarIndex EarIndex { get; set; }
        public SignalOutput SignalOutput { get; set; }
        /// <summary>Language code of the pictures (folder ZENREFEN\skt_&lt;language&gt;).</summary>
        public string Language { get; set; }
        public SpeechMaterialObject SpeechMaterial { get; set; }

        /// <summary>True when at least one screen has an answer.</summary>
        public bool HasData
        {
            get
            {
                foreach (ZenrefenScreen screen in _screens)
                    if (screen.PatientAnswer != null) return true;
                return false;
            }
        }

        /// <summary>
        /// Share (in %) of the scored screens (pretest screens left out) whose answer is the test
        /// item.
        /// </summary>
        public int Score
        {
            get
            {
                int scored = 0, correct = 0;
                foreach (ZenrefenScreen screen in _screens)
                {
                    if (screen.Pretest) continue;
                    scored++;
                    ZenrefenTestItem answer = screen.PatientAnswer as ZenrefenTestItem;
                    if (answer != null && answer.ID != -1) correct++;
                }
                return scored == 0 ? 0 : correct * 100 / scored;
            }
        }

        public void SetImages()
        {
            foreach (ZenrefenScreen screen in _screens)
                screen.SetImages(Language);
        }

        public void DisposeImages()
        {
            foreach (ZenrefenScreen screen in _screens)
                screen.DisposeImages();
        }

        /// <summary>
        /// Clears the answers and shows every word again, ready for a new run. The state stays as
        /// the caller set it (the control panel resets the test after setting RUNNING).
        /// </summary>
        public void ResetTest()
        {
            foreach (ZenrefenScreen screen in _screens)
            {
                screen.PatientAnswer = null;
                foreach (ZenrefenGenericWord word in screen.Words)
                    word.Visible = true;
            }
        }

        /// <summary>
        /// Takes the answer given on the screen at the cursor and tells whether the test moves on
        /// to the next screen. A wrong answer (a distractor) on a pretest screen hides that answer
        /// and one more distractor (ZenrefenScreen.RemoveTwo) and the screen is asked again, as long
        /// as another distractor is still visible among the first three words. After the last
        /// screen the test is FINISHED and does not move on.
        /// </summary>
        public bool HandleSelection(int cursor)
        {
            ZenrefenScreen screen = _screens[cursor];
            if (screen.Pretest && screen.PatientAnswer is ZenrefenDistractor)
            {
                for (int i = 0; i < 3 && i < screen.Words.Count; i++)
                {
                    ZenrefenGenericWord word = screen.Words[i];
                    if (word is ZenrefenDistractor && word.Visible && word != screen.PatientAnswer)
                    {
                        screen.RemoveTwo();
                        return false;
                    }
                }
            }
            if (cursor >= _screens.Count - 1)
            {
                State = ZenrefenTestState.FINISHED;
                return false;
            }
            return true;
        }

        /// <summary>
        /// Stored form: state (int), current level (int), ear (byte), screen count (short), then
        /// each screen's level and answer id.
        /// </summary>
        public void EncodeZenrefenTest(BlobWriter bw)
        {
            bw.Write((int)State);
            bw.Write(CurrentLevel);
            bw.Write((byte)EarIndex);
            bw.Write((short)_screens.Count);
            foreach (ZenrefenScreen screen in _screens)
                screen.EncodeZenrefenScreen(bw);
        }

        public void ParseZenrefenTest(BlobReader br)
        {
            State = (ZenrefenTestState)br.ReadInt32();
            CurrentLevel = br.ReadInt32();
            EarIndex = (EarIndex)br.ReadByte();
            int count = br.ReadInt16();
            for (int i = 0; i < count; i++)
            {
                if (i >= _screens.Count) _screens.Add(new ZenrefenScreen());
                _screens[i].ParseZenrefenScreen(br);
            }
            // The blob holds levels and answers only: the words, pretest marks and language are
            // those of the installed test whose screens hold the answers.
            foreach (ZenrefenTestClass installed in SetupManager.GetInstance.ZenrefenTests)
            {
                if (installed == this || installed.Screens.Count != count ||
                    _screens.Exists(sc => sc.PatientAnswer != null && !installed.Screens[_screens.IndexOf(sc)].Words.Contains(sc.PatientAnswer)))
                    continue;
                Language = installed.Language;
                for (int i = 0; i < count; i++)
                {
                    if (_screens[i].Words.Count == 0) _screens[i].Words = new List<ZenrefenGenericWord>(installed.Screens[i].Words);
                    _screens[i].Pretest = installed.Screens[i].Pretest;
                }
                break;
            }
        }
    }
}
