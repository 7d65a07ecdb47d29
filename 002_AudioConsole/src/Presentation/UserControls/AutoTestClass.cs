using System;
using System.Collections;

namespace AudioConsole.BusinessLogic
{
    /// <summary>
    /// The automatic pure-tone test that AutotestGUI runs on the PTA-200 panel. It is a timer
    /// driven state machine: every step asks its owner, through SetAndStartTimeEvent, to call
    /// StateMachine again after a given time, and drives the tone through SetFreqAndAtt,
    /// SetInterupterOn and SetInterupterOff. The patient's answers come in through
    /// ResponseButtonDown.
    ///
    /// Each frequency is searched "down 10, up 5": a heard tone lowers the level by 10 dB, a
    /// missed one raises it by 5 dB. The threshold is the level that has been heard
    /// NeededCorrectAnswer times on the way up, out of at most TotalAnswer ascending answers at
    /// that level. A frequency not heard at MaxLevel is ended without a threshold.
    ///
    /// States: 1 start, 2 next frequency, 3 pause before the tone, 4 tone on, 5 tone off and
    /// wait for the answer, 6 evaluate, 100 finished, 200 stopped by the user.
    /// </summary>
    public class AutoTestClass
    {
        #region Types
        public enum TestStateEnum { Ready, Running, Pause }

        public delegate void EventHandlerTimer(int TimeInterval);
        public delegate void EventHandlerAttFreq(int dB, int freq, int Ear);

        /// <summary>
        /// One frequency of one ear. Status: 0 waiting, 1 under test, 2 passed at the start
        /// level, 3 threshold left ear, 4 threshold right ear, 5 not heard up to MaxLevel.
        /// </summary>
        public struct TestDataSet
        {
            public int Freq;
            public int leftRight;
            public int Status;
            public int Threshold;
        }

        public class AutoTestSettings
        {
            public int StartLevel = 20;
            public int MaxLevel = 80;
            public int MinLevel = -10;
            public int ToneOnTime = 1000;
            public int ResponseTime = 1500;
            public int RandomMinTime = 1000;
            public int RandomMaxTime = 2500;
            public int NeededCorrectAnswer = 1;
            public int TotalAnswer = 1;
            public int StartEarIndex = 0;
            public bool MixUpFrequencies = false;
            public bool PatientResponseCheaterAlarm = true;
            public bool StartTestOnLastTreshold = false;
            /// <summary>Indices 0 to 10 are 125, 250, 500, 750, 1k, 1.5k, 2k, 3k, 4k, 6k, 8k Hz.</summary>
            public bool[] AirFrequencyEnabled = new bool[11];
        }
        #endregion

        public static readonly int[] FrequencyTable = { 125, 250, 500, 750, 1000, 1500, 2000, 3000, 4000, 6000, 8000 };
        /// <summary>1 kHz first, then upward, then the low frequencies downward.</summary>
        private static readonly int[] TestOrder = { 4, 5, 6, 7, 8, 9, 10, 3, 2, 1, 0 };

        #region Events
        public event EventHandler OnStateChange;
        public event EventHandlerTimer SetAndStartTimeEvent;
        public event EventHandlerAttFreq SetFreqAndAtt;
        public event EventHandler UpdateGraphics;
        public event EventHandler AlarmForResponseButton;
        public event EventHandler EndOfTest;
        public event EventHandler CancelTest;
        public event EventHandler KillTimer;
        // Plain delegates, so the owner can hand them to RaiseEvent.
        public EventHandler SetInterupterOn;
        public EventHandler SetInterupterOff;
        #endregion

        public AutoTestSettings Settings = new AutoTestSettings();
        public ArrayList AutTestTable = new ArrayList();
        /// <summary>The ascending answers at the current frequency, newest first; -1 is empty.</summary>
        public int[] MemoAutTable = new int[1];
        public TestStateEnum TestState = TestStateEnum.Ready;

        private int _state = 0;
        private int _tableIndex = 0;
        private int _level = 0;
        private bool _ascending = false;
        private bool _toneWindow = false;
        private bool _responded = false;
        private readonly Random _random = new Random();

        public int State
        {
            get { return _state; }
            set
            {
                _state = value;
                if (OnStateChange != null) OnStateChange(this, EventArgs.Empty);
            }
        }

        public void RaiseEvent(EventHandler handler)
        {
            if (handler != null) handler(this, EventArgs.Empty);
        }

        public void InitMemoTable()
        {
            MemoAutTable = new int[Math.Max(1, Settings.TotalAnswer)];
            for (int i = 0; i < MemoAutTable.Length; i++) MemoAutTable[i] = -1;
        }

        public string GetFreindlyValueFromMemoTable(int index)
        {
            return MemoAutTable[index] == -1 ? "--" : MemoAutTable[index].ToString() + " dB";
        }

        /// <summary>
        /// The enabled frequencies of the start ear, then those of the other ear; with
        /// MixUpFrequencies each ear's frequencies are shuffled.
        /// </summary>
        public void InitAutTestTable()
        {
            AutTestTable.Clear();
            int firstEar = Settings.StartEarIndex == 1 ? 1 : 0;
            foreach (int ear in new int[] { firstEar, 1 - firstEar })
            {
                ArrayList earList = new ArrayList();
                foreach (int index in TestOrder)
                {
                    if (!Settings.AirFrequencyEnabled[index]) continue;
                    TestDataSet test = new TestDataSet();
                    test.Freq = FrequencyTable[index];
                    test.leftRight = ear;
                    test.Threshold = -1;
                    earList.Add(test);
                }
                if (Settings.MixUpFrequencies)
                {
                    for (int i = earList.Count - 1; i > 0; i--)
                    {
                        int j = _random.Next(i + 1);
                        object temp = earList[i];
                        earList[i] = earList[j];
                        earList[j] = temp;
                    }
                }
                AutTestTable.AddRange(earList);
            }
        }

        public void StateMachine(autosender sender)
        {
            StateMachine();
        }

        public void StateMachine()
        {
            switch (_state)
            {
                case 1:
                    TestState = TestStateEnum.Running;
                    _tableIndex = 0;
                    State = 2;
                    StateMachine();
                    break;

                case 2:
                    if (_tableIndex >= AutTestTable.Count)
                    {
                        State = 100;
                        StateMachine();
                        break;
                    }
                    TestDataSet test = (TestDataSet)AutTestTable[_tableIndex];
                    test.Status = 1;
                    AutTestTable[_tableIndex] = test;
                    _level = StartLevelFor(test);
                    _ascending = false;
                    InitMemoTable();
                    if (UpdateGraphics != null) UpdateGraphics(this, EventArgs.Empty);
                    State = 3;
                    StateMachine();
                    break;

                case 3:
                    if (TestState != TestStateEnum.Running) break;
                    TestDataSet current = (TestDataSet)AutTestTable[_tableIndex];
                    if (SetFreqAndAtt != null) SetFreqAndAtt(_level, current.Freq, current.leftRight);
                    State = 4;
                    StartTimer(_random.Next(Settings.RandomMinTime, Math.Max(Settings.RandomMinTime, Settings.RandomMaxTime) + 1));
                    break;

                case 4:
                    if (TestState != TestStateEnum.Running) break;
                    _responded = false;
                    _toneWindow = true;
                    RaiseEvent(SetInterupterOn);
                    State = 5;
                    StartTimer(Settings.ToneOnTime);
                    break;

                case 5:
                    RaiseEvent(SetInterupterOff);
                    State = 6;
                    StartTimer(Settings.ResponseTime);
                    break;

                case 6:
                    _toneWindow = false;
                    Evaluate();
                    break;

                case 100:
                    TestState = TestStateEnum.Ready;
                    if (KillTimer != null) KillTimer(this, EventArgs.Empty);
                    if (UpdateGraphics != null) UpdateGraphics(this, EventArgs.Empty);
                    if (EndOfTest != null) EndOfTest(this, EventArgs.Empty);
                    break;

                case 200:
                    _toneWindow = false;
                    RaiseEvent(SetInterupterOff);
                    if (KillTimer != null) KillTimer(this, EventArgs.Empty);
                    TestState = TestStateEnum.Ready;
                    if (CancelTest != null) CancelTest(this, EventArgs.Empty);
                    break;
            }
        }

        /// <summary>
        /// Answers count while the tone is on and during the response time after it. An answer
        /// at any other time is a false answer and raises the alarm when that is enabled.
        /// </summary>
        public void ResponseButtonDown()
        {
            if (TestState != TestStateEnum.Running) return;
            if (_toneWindow)
                _responded = true;
            else if (Settings.PatientResponseCheaterAlarm && AlarmForResponseButton != null)
                AlarmForResponseButton(this, EventArgs.Empty);
        }

        public void ResponseButtonUp()
        {
        }

        private void Evaluate()
        {
            TestDataSet test = (TestDataSet)AutTestTable[_tableIndex];
            if (_responded)
            {
                if (_ascending)
                {
                    for (int i = MemoAutTable.Length - 1; i > 0; i--) MemoAutTable[i] = MemoAutTable[i - 1];
                    MemoAutTable[0] = _level;
                }
                int heardHere = 0;
                int answers = 0;
                foreach (int value in MemoAutTable)
                {
                    if (value == -1) continue;
                    answers++;
                    if (value == _level) heardHere++;
                }
                if (Settings.NeededCorrectAnswer <= 1 || heardHere >= Settings.NeededCorrectAnswer)
                {
                    test.Threshold = _level;
                    if (Settings.NeededCorrectAnswer <= 1 && _level == Settings.StartLevel)
                        test.Status = 2;
                    else
                        test.Status = test.leftRight == 0 ? 3 : 4;
                    NextFrequency(test);
                    return;
                }
                if (answers >= Settings.TotalAnswer)
                    InitMemoTable();
                _ascending = false;
                _level = Math.Max(Settings.MinLevel, _level - 10);
            }
            else
            {
                if (_level + 5 > Settings.MaxLevel)
                {
                    test.Status = 5;
                    NextFrequency(test);
                    return;
                }
                _ascending = true;
                _level += 5;
            }
            if (UpdateGraphics != null) UpdateGraphics(this, EventArgs.Empty);
            State = 3;
            StateMachine();
        }

        private void NextFrequency(TestDataSet test)
        {
            AutTestTable[_tableIndex] = test;
            _tableIndex++;
            State = 2;
            StateMachine();
        }

        /// <summary>
        /// With StartTestOnLastTreshold the next frequency of the same ear starts at the
        /// threshold just found.
        /// </summary>
        private int StartLevelFor(TestDataSet test)
        {
            if (Settings.StartTestOnLastTreshold && _tableIndex > 0)
            {
                TestDataSet previous = (TestDataSet)AutTestTable[_tableIndex - 1];
                if (previous.leftRight == test.leftRight && previous.Threshold != -1)
                    return previous.Threshold;
            }
            return Settings.StartLevel;
        }

        private void StartTimer(int milliseconds)
        {
            if (SetAndStartTimeEvent != null) SetAndStartTimeEvent(Math.Max(1, milliseconds));
        }
    }
}
