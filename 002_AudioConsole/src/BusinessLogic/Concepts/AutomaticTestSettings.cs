/*
 * Holds the settings for the automatic pass/fail measurement: test choice, dB levels and step,
 * timing values, and the retest and pre-test options. Timing values are stored once in seconds,
 * and the millisecond properties convert on each read and write, so both views always agree. The
 * nine-argument constructor fills the levels and timings. The flags and thresholds not passed in
 * keep their field initializers.
 */
using System;
using System.Xml.Serialization;

namespace AudioConsole.BusinessLogic.Concepts
{
    /// <summary>
    /// Einstellungen für die automatische Pass-Fail-Messung.
    /// </summary>
    public class AutomaticTestSettings
    {
        /// <summary>
        /// HughsonWestlakeNumberOfAnswers is not a parameter and stays 0 here, as do the alarm and
        /// preserve-on-cancel flags (false). ProposeRetest and PreTestEnabled stay true, and both
        /// thresholds stay 25.
        /// </summary>
        public AutomaticTestSettings(int defaultTest, double toneLengthSeconds, double randomIntervalSeconds, int randomMinimumIntervalSeconds, int maximumResponseTime, int startLevelDB, int minLevelDB, int maxLevelDB, int attStep)
        {
            _defaultTest = defaultTest;
            _startLevelDB = startLevelDB;
            _minLevelDB = minLevelDB;
            _maxLevelDB = maxLevelDB;
            _toneLengthSeconds = toneLengthSeconds;
            _randomIntervalSeconds = randomIntervalSeconds;
            _randomMinimumIntervalSeconds = randomMinimumIntervalSeconds;
            _maximumResponseTime = maximumResponseTime;
            _attStep = attStep;
        }
        /// <summary>
        /// All numeric values start at 0 except ProposeRetestThreshold and PreTestStartLevel, which
        /// are 25.
        /// </summary>
        public AutomaticTestSettings() { }

        public int AttStep
        {
            get { return _attStep; }
            set { _attStep = value; }
        }
        public int DefaultTest
        {
            get { return _defaultTest; }
            set { _defaultTest = value; }
        }
        public int StartLevelDB
        {
            get { return _startLevelDB; }
            set { _startLevelDB = value; }
        }
         
        public int MinLevelDB
        {
            get { return _minLevelDB; }
            set { _minLevelDB = value; }
        }
        public int MaxLevelDB
        {
            get { return _maxLevelDB; }
            set { _maxLevelDB = value; }
        }
        public double ToneLengthSeconds
        {
            get { return _toneLengthSeconds; }
            set { _toneLengthSeconds = value; }
        }
        /// <summary>
        /// Works on double, so nothing is lost: setting 1500 stores 1.5 seconds, and reading
        /// returns 1500 again.
        /// </summary>
        public double ToneLengthMiliSeconds
        {
            get { return _toneLengthSeconds * 1000; }
            set { _toneLengthSeconds = value / 1000; }
        }
        public double RandomIntervalSeconds
        {
            get { return _randomIntervalSeconds; }
            set { _randomIntervalSeconds = value; }
        }
        /// <summary>
        /// Same double conversion as the tone length: 750 ms is stored as 0.75 seconds.
        /// </summary>
        public double RandomIntervalMiliSeconds
        {
            get { return _randomIntervalSeconds * 1000; }
            set { _randomIntervalSeconds = value / 1000; }
        }
        public int RandomMinimumIntervalSeconds
        {
            get { return _randomMinimumIntervalSeconds; }
            set { _randomMinimumIntervalSeconds = value; }
        }
        /// <summary>
        /// Uses integer division, so the setter truncates: setting 2500 stores 2 seconds, and
        /// reading back yields 2000, not 2500.
        /// </summary>
        public int RandomMinimumIntervalMiliSeconds
        {
            get { return _randomMinimumIntervalSeconds * 1000; }
            set { _randomMinimumIntervalSeconds = value / 1000; }
        }
        /// <summary>
        /// Whole seconds; the millisecond property below multiplies it by 1000.
        /// </summary>
        public int MaximumResponseTime
        {
            get { return _maximumResponseTime; }
            set { _maximumResponseTime = value; }
        }
        /// <summary>
        /// Truncates like the minimum interval: 999 ms becomes 0 seconds, and reading then returns
        /// 0.
        /// </summary>
        public int MaximumResponseTimeMiliSeconds
        {
            get { return _maximumResponseTime * 1000; }
            set { _maximumResponseTime = value / 1000; }
        }

        public int HughsonWestlakeNumberOfAnswers
        {
            get { return _hughsonWestlakeNumberOfAnswers; }
            set { _hughsonWestlakeNumberOfAnswers = value; }
        }
        public bool AlarmForWrongPatientResponse
        {
            get { return _alarmForWringPatientResponse; }
            set { _alarmForWringPatientResponse = value; }
        }
        public bool PreserveAutotestOnCancel
        {
            get { return _preserveAutoTestOnCancel; }
            set { _preserveAutoTestOnCancel = value; }
        }
        public bool ProposeRetest
        {
            get { return _ProposeRetest; }
            set { _ProposeRetest = value; }
        }
        public int ProposeRetestThreshold
        {
            get { return _ProposeRetestThreshold; }
            set { _ProposeRetestThreshold = value; }
        }
        public int PreTestStartLevel
        {
            get { return _PreTestStartLevel; }
            set { _PreTestStartLevel = value; }
        }
        public bool PreTestEnabled
        {
            get { return _PreTestEnabled; }
            set { _PreTestEnabled = value; }
        }

        /// <summary>
        /// Lists ten of the stored values for logging. AttStep, PreserveAutotestOnCancel,
        /// ProposeRetest, ProposeRetestThreshold, PreTestStartLevel and PreTestEnabled do not
        /// appear.
        /// </summary>
        public override string ToString()
        {
            return string.Format("DefaultTest: {0}, StartLevelDB: {1}, MinLevelDB: {2}, MaxLevelDB: {3}, ToneLengthSeconds: {4}, RandomIntervalSeconds: {5}, RandomMinimumIntervalSeconds: {6}, MaximumResponseTime: {7}, AlarmForWrongPatientResponse: {8}, HuhgsonWestlakeNumberOfAnswers: {9}", _defaultTest, _startLevelDB, _minLevelDB, _maxLevelDB, _toneLengthSeconds, _randomIntervalSeconds, _randomMinimumIntervalSeconds, _maximumResponseTime, _alarmForWringPatientResponse, _hughsonWestlakeNumberOfAnswers);
        }

        private int _defaultTest;
        private int _startLevelDB;
        private int _minLevelDB;
        private int _maxLevelDB;
        private int _randomMinimumIntervalSeconds;
        private int _maximumResponseTime;
        private int _hughsonWestlakeNumberOfAnswers;
        private int _attStep;
        private bool _alarmForWringPatientResponse = false;
        private bool _preserveAutoTestOnCancel = false;
        private bool _ProposeRetest = true; //Determines if automatic Pass/Fail Tests proposes an retest after failed test.
        private int _ProposeRetestThreshold = 25; //If one audiogram frequency is below or equal with Loss of Hearing Index this properties determines below which threshold retest should be proposed. Standard is 25dB.
        private int _PreTestStartLevel = 25; //From this level the Pretest starts. Default is 25dB.
        private bool _PreTestEnabled = true; //En-dis-ables the Pre-Test for Autotest. Default is set to true: Pre-Test is enabled.
        /// <summary>
        /// Both timing doubles are kept in seconds and are the single source for the seconds and
        /// millisecond properties.
        /// </summary>
        private double _toneLengthSeconds;
        private double _randomIntervalSeconds;

    }
}
