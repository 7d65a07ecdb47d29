using System;

namespace AudioConsole.BusinessLogic.Concepts
{
    /// <summary>
    /// Configuration settings for the QuickSIN test.
    /// Indepoendent of language.
    /// </summary>
    public class QuickSINSettings
    {
        public Int32 DefaultStartQuickSINdBLevel { get { return _DefaultStartQuickSINdBLevel; } set { _DefaultStartQuickSINdBLevel = value; } }
        public Int32 QuickSINCalibrationOffsetHeadPhones { get { return _QuickSINCalibrationOffsetHeadPhones; } set { _QuickSINCalibrationOffsetHeadPhones = value; } }
        public Int32 QuickSINCalibrationOffsetFreeField { get { return _QuickSINCalibrationOffsetFreeField; } set { _QuickSINCalibrationOffsetFreeField = value; } }
        public string QuickSINCalibrationOffsetHeadPhones_FriendlyString
        {
            get
            {
                float val = QuickSINCalibrationOffsetHeadPhones;
                // Offsets are stored in tenths of a dB; a stored 25 shows as "2.5dB".
                float newVal = (float)val / 10;
                return "" + newVal + "dB";
            }
        }
        public string QuickSINCalibrationOffsetFreeField_FriendlyString
        {
            get
            {
                float val = QuickSINCalibrationOffsetFreeField;
                float newVal = (float)val / 10;
                return "" + newVal + "dB";
            }
        }

        /// <summary>
        /// Volume of the microphone used in TalkBack mode
        /// </summary>
        public Int32 VolumeTalkBackMic { get { return _volumeTalkBackMic; } set { _volumeTalkBackMic = value; } }
        /// <summary>
        /// Volume of the microphone used in TalkThrough mode
        /// </summary>
        public Int32 VolumeTalkThroughMic { get { return _volumeTalkThroughMic; } set { _volumeTalkThroughMic = value; } }
        public Int32 VolumeMonitorWavFile { get { return _volumeMonitorWavFile; } set { _volumeMonitorWavFile = value; } }
        public Int32 VolumeOperatorHeadset { get { return _volumeOperatorHeadset; } set { _volumeOperatorHeadset = value; } }
        public bool DisplayNoOperatorHeadsetWarning { get { return _displayNoOperatorHeadsetWarning; } set { _displayNoOperatorHeadsetWarning = value; } }

        public Int32 TalkForwardCalibrationOffset { get { return _TalkForwardCalibrationOffset; } set { _TalkForwardCalibrationOffset = value; } }

        public Int32 BufferMultiplier { get { return _bufferMultiplier; } set { _bufferMultiplier = value; } }
        public bool AutoTalkBack { get { return _autoTalkBack; } set { _autoTalkBack = value; } }
        public bool ShowPTAMiniature { get { return _showPTAMiniature; } set { _showPTAMiniature = value; } }
        public Int32 PTAMiniatureSplitterDistance { get { return _ptaMiniatureSplitterDistance; } set { _ptaMiniatureSplitterDistance = value; } }
        public bool LockQuickSINViewSplitter { get { return _lockQuickSINViewSplitter; } set { _lockQuickSINViewSplitter = value; } }

        private int _volumeTalkBackMic = 100;
        private int _volumeTalkThroughMic = 100;
        private int _volumeMonitorWavFile = 100;
        private int _volumeOperatorHeadset = 100;

        private Int32 _QuickSINCalibrationOffsetHeadPhones = 0;
        private Int32 _QuickSINCalibrationOffsetFreeField = 0;

        // QuickSIN sentences are preselected to a volume of 70 dB.
        private Int32 _DefaultStartQuickSINdBLevel = 70;

        // The "calibration level" for the talk forward speaker. 
        private int _TalkForwardCalibrationOffset = 300;

        // Multiply buffers by this number; i.e. with bufferMultiplier == 1, we will have on-time streaming i.e. no buffering whatsoever!
        // Default is 4 times the original buffer size.
        private int _bufferMultiplier = 4;

        // Whether or not local microphone changes to "monitor" mode automatically when patient response box is opened/closed
        private bool _autoTalkBack = true;

        private bool _displayNoOperatorHeadsetWarning = true;

        private bool _showPTAMiniature = true;
        private int _ptaMiniatureSplitterDistance = 20;

        private bool _lockQuickSINViewSplitter = false;
    }
}
