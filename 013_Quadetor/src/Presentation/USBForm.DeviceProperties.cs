/*
 * Holds the device-facing side of the USB window: the constructor, the custom events, and the
 * properties that mirror one connected unit's settings. Most setters clamp the incoming value,
 * copy it into a debug label or numeric control, and keep a stored value. A few setters do more.
 * Freq, Mask_Att and AirBone_Att raise change events, and MuteTalkBackMic and
 * SetTalkForwardCalibrationOffset pass values to send_command. Those two then wait with Sleep,
 * which keeps the message loop running until a timer elapses. Senddata200 wraps a 64-byte payload
 * and routes it to the D1 or D2 device object. Closing the window only hides it, so one instance
 * and its state stay alive.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.Threading;
using UsbLibrary;
using Quadetor.Common;

namespace Quadetor.Presentation
{
    /// <summary>
    /// Defines the <see cref="USBForm" />
    /// </summary>
    public partial class USBForm : Form
    {
        /// <summary>
        /// Only the exact string "DualUSBchannel" turns DualUSBchannelMode on; any other mode text,
        /// including null, turns it off.
        /// </summary>
        private USBForm(bool _debug, string mode)
        {
            if (mode == "DualUSBchannel")
                this.DualUSBchannelMode = true;
            else
                this.DualUSBchannelMode = false;

            // Without this handler the timer would never clear Enabled, and the wait loop in Sleep
            // would spin forever.
            SleepTimer.Elapsed += new System.Timers.ElapsedEventHandler(SleepTimer_Elapsed);

            InitializeComponent();
            System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.WaitCursor;
            // Must follow InitializeComponent, because the checkbox only exists after the designer
            // code has run.
            this.checkBoxDebug.Checked = _debug;
            // The "D2" name matches one of the two identifiers that Senddata200 accepts.
            this.D2 = new QuadetorDevice("D2");
        }
        // Backing delegates of the events below; az is raised for a repeated patient response.
        private EventHandler az, ba, bb, bc, bd, be, bf, bg, bh, bi, bj;

        /// <summary>
        /// The OnPatientResponseDone
        /// </summary>
        public event EventHandler OnPatientResponseDone
        {
            // The add and remove accessors only combine delegates into the private fields; raising
            // code checks the field for null before invoking it.
            add { az += value; }
            remove { az -= value; }
        }

        /// <summary>
        /// The OnFrequencyChange
        /// </summary>
        public event EventHandler OnFrequencyChange
        {
            // Invoked by the Freq setter after a different instance is assigned.
            add { ba += value; }
            remove { ba -= value; }
        }

        /// <summary>
        /// The OnAirBoneAttChange
        /// </summary>
        public event EventHandler OnAirBoneAttChange
        {
            // Invoked by the private AirBone_Att setter.
            add { bb += value; }
            remove { bb -= value; }
        }

        /// <summary>
        /// The OnMaskAttChange
        /// </summary>
        public event EventHandler OnMaskAttChange
        {
            // Invoked by the Mask_Att setter.
            add { bc += value; }
            remove { bc -= value; }
        }

        /// <summary>
        /// The OnPlayWav_Startet
        /// </summary>
        public event EventHandler OnPlayWav_Startet
        {
            add { bd += value; }
            remove { bd -= value; }
        }

        /// <summary>
        /// The OnPlayWav_End
        /// </summary>
        public event EventHandler OnPlayWav_End
        {
            add { be += value; }
            remove { be -= value; }
        }

        /// <summary>
        /// The OnOpenWavFile_Error
        /// </summary>
        public event EventHandler OnOpenWavFile_Error
        {
            add { bf += value; }
            remove { bf -= value; }
        }

        /// <summary>
        /// The OnOpenWavFile_done
        /// </summary>
        public event EventHandler OnOpenWavFile_done
        {
            add { bg += value; }
            remove { bg -= value; }
        }

        /// <summary>
        /// The OnOpenCardIdFile_done
        /// </summary>
        public event EventHandler OnOpenCardIdFile_done
        {
            add { bh += value; }
            remove { bh -= value; }
        }

        /// <summary>
        /// The OnCalibrationFileLevelFound_done
        /// </summary>
        public event EventHandler OnCalibrationFileLevelFound_done
        {
            add { bi += value; }
            remove { bi -= value; }
        }

        /// <summary>
        /// The OnCalibrationFileLevelFound_Error
        /// </summary>
        public event EventHandler OnCalibrationFileLevelFound_Error
        {
            add { bj += value; }
            remove { bj -= value; }
        }

        /// <summary>
        /// Used only as a flag source by Sleep: the Elapsed handler clears Enabled, and Sleep polls
        /// Enabled.
        /// </summary>
        private System.Timers.Timer SleepTimer = new System.Timers.Timer();
        private byte[] CheckBuffer = new byte[12];
        public bool SearchSpeecCardID = false;
        public bool[] CalByteRecived = new bool[148];


        #region Private properties
        private string _Transducer_string_HeadPhones1 = "Unknown";
        public TransducerManager TransducerMM = TransducerManager.GetInstance;



        public ControlByte_Class ControlByteToUSB = new ControlByte_Class();
        private conv Conv = new conv();

        private Att_Point _AirBone_Att = new Att_Point();
        private Att_Point _Mask_Att = new Att_Point();

        private Freq_Point _Freq = new Freq_Point();

        private string _SpeechCardID = "";
        private string _SpeechCardVersion = "";

        //Wav
        private byte _WavTrackInput = 0;
        private int _WavTrackOutput = 0;
        /// <summary>
        /// Start and play times start at 3100 and 700; their setters clamp only negatives, to 0.
        /// </summary>
        private int _WaveStartTime = 3100;
        private int _WavePlayTime = 700;
        private int _WaveVolume_dB = 50;
        private int _WaveVolume_dB_Ch2 = 50;
        private int _TalkThrough_Volume_dB = 50;
        /// <summary>
        /// The default of 3 is the same value that TalkThroughOutput stores when it is given 2.
        /// </summary>
        private int _TalkThroughOutput = 3;

        /// <summary>
        /// Both start at 50. They become ten times the dB value only when WaveVolume_dB or
        /// WaveVolume_dB_Ch2 is set.
        /// </summary>
        private int _WaveVolume_0_1_dB_steps = 50;
        private int _WaveVolume_0_1_dB_steps_CH2 = 50;

        /// <summary>
        /// These raw levels use a 0–255 scale; the percent properties map 0–100 onto 120–255 of it.
        /// </summary>
        private int _Monitor_weavfile_Volume = 128;
        private int _Monitor_PatientMicVolume = 128;
        private int _TalkBackMic_Volume = 128;
        private int _TalkThrough_Volume = 128;

        private bool _MuteTalkBackMic = false;

        private int _CalibrationFileLevel = 0;
        private int _CardPlaybackLevelCalibrationOffset = 0;

        private int _HuskChannel = 5;

        private int MaxNumberOfCallWaiteFor200_G4 = 5;

        private string txtFileStatus = "";

        private System.ComponentModel.IContainer components = null;

        #endregion Private properties

        /// <summary>
        /// Gets or sets the ControlByte
        /// </summary>
        public byte ControlByte
        {
            get { return _controlByte; }
            set { _controlByte = value; }
        }

        /// <summary>
        /// Hides the form instead of closing it, except when Windows shuts down.
        /// </summary>
        /// <param name="e"> The event args <see cref="FormClosingEventArgs"/></param>
        protected override void OnFormClosing(FormClosingEventArgs e)
        {
            // The base call runs first so FormClosing subscribers still see the event before the
            // close is cancelled.
            base.OnFormClosing(e);

            // Only a Windows shutdown lets the close go through; a user click or Application.Exit
            // is cancelled and the form is just hidden, so it can be shown again with its state
            // intact.
            if (e.CloseReason == CloseReason.WindowsShutDown) return;

            e.Cancel = true;
            this.Visible = false;
        }

        private void SleepTimer_Elapsed(object sender, System.Timers.ElapsedEventArgs e)
        {
            // Disabling the timer here is the only thing that ends the wait loop in Sleep.
            SleepTimer.Enabled = false;
        }

        /// <summary>
        /// Waits the given time while keeping the message loop running
        /// </summary>
        /// <param name="milisec"> The time in milliseconds <see cref="int"/></param>
        public void Sleep(int milisec)
        {
            // If a wait is already running, for example a second Sleep(50) started from a handler
            // dispatched by DoEvents, the call returns at once without waiting. The interval must
            // be positive, because System.Timers.Timer rejects zero or negative intervals with an
            // ArgumentException.
            if (!SleepTimer.Enabled)
            {
                SleepTimer.Interval = milisec;
                SleepTimer.Enabled = true;
                while (SleepTimer.Enabled)
                {
                    // Busy-polls while pumping messages, so clicks and other handlers, including
                    // ones that set these properties again, can run during the wait.
                    System.Windows.Forms.Application.DoEvents();
                }
            }
        }

        /// <summary>
        /// Get TransducerVersion used by Main Form
        /// </summary>
        public int Transducer_id { get { return TransducerManager.GetInstance.Headphone1.Index; } }


        #region "UsbDevice

        public int HWPrinttype
        {
            get { return _HWPrinttype; }
            // Setters that write labels must run on the UI thread, as WinForms controls require.
            private set { _HWPrinttype = value; label_HWPrinttype.Text = ("HWPrinttype: " + _HWPrinttype); }
        }
        /// <summary>
        /// Gets or sets the UsbDeviceType
        /// </summary>
        public string UsbDeviceType
        {
            get { return _UsbDeviceType; }
            private set { _UsbDeviceType = value; label_UsbDeviceType.Text = "UsbDeviceType: " + _UsbDeviceType; }
        }
        public string Serielnumber
        {
            get
            {
                string _value = "";
                // A null backing value is read as an empty string, and any other value is returned
                // trimmed.
                if (_Serielnumber != null) _value = _Serielnumber.Trim();
                return _value;
            }
            set
            {
                _Serielnumber = value;
                // Normalises slashes to dashes, so " AB/2312/XY " is stored as "AB-2312-XY". A
                // null value throws a NullReferenceException here.
                _Serielnumber = _Serielnumber.Replace('/', '-').Trim();
                label_SerielNumber.Text = "Serielnumber: " + _Serielnumber;
            }
        }
        public string Serielnumber_Customer
        {
            get
            {
                string _value = "";
                // Needs more than 7 characters and at least three parts. "AB-2312-XY" splits into
                // AB, 2312 and XY and returns "XY". Split always returns at least one element, so
                // fewer than three parts throws IndexOutOfRangeException. A null serial throws on
                // Length.
                if (_Serielnumber.Length > 7)
                {
                    string[] _splitValue = _Serielnumber.Split(new[] { '-', '/' });

                    if (_splitValue.GetLength(0) != 0) _value = _splitValue[2];
                }
                return _value;
            }
        }
        public int Serielnumber_YY
        {
            get
            {
                string _value = "";
                if (_Serielnumber.Length > 7)
                {
                    string[] _splitValue = _Serielnumber.Split(new[] { '-', '/' });

                    if (_splitValue.GetLength(0) != 0) _value = _splitValue[1];
                    // Takes the first two characters of the second part: "AB-2312-XY" gives
                    // "2312", then "23", then 23. A second part shorter than two characters throws
                    // ArgumentOutOfRangeException.
                    _value = _value.Substring(0, 2);
                }
                // For a serial of 7 characters or fewer, _value stays empty and
                // Convert.ToInt32("") throws a FormatException.
                return Convert.ToInt32(_value);
            }
        }
        public string Serielnumber_nr
        {
            get
            {
                string _value = "";
                string _value2 = "";
                if (_Serielnumber.Length > 7)
                {
                    string[] _splitValue = _Serielnumber.Split(new[] { '-', '/' });

                    if (_splitValue.GetLength(0) != 0) _value = _splitValue[1];
                    int length = 1;
                    // Returns the second part after its first two characters: "2312" has length 4,
                    // so Substring(2, 2) gives "12". A part of exactly two characters falls back
                    // to length 1 and throws ArgumentOutOfRangeException. A serial of 7 characters
                    // or fewer returns "".
                    if (_value.Length > 2) length = _value.Length - 2;
                    _value2 = _value.Substring(2, length);
                }
                return _value2;
            }
        }
        public void SetSerielNumber(string _seriel)
        {
            // Goes through the property setter, so the same slash and trim normalisation and label
            // update apply.
            this.Serielnumber = _seriel;
        }
        /// <summary>
        /// Sets the UsbDeviceType from its index and sends it to the device
        /// </summary>
        public void SetDeviceTypeById(int _index)
        {
            // The label text comes from the index cast to byte, so an index of 256 is looked up as
            // 0. The full int is passed to send_command along with three fixed bytes.
            this.UsbDeviceType = QuadetorDeviceType.GetInstance.Index_to_type((byte)_index);
            send_command(_index, 0xdb, 0x39, 0xc5, 0);
        }

        public void SetTransducers()
        {
            // Reads the indices from the TransducerManager singleton at call time, so the
            // transducer choices must be made before calling. The literals 1 and 8 sit at fixed
            // positions between the indices.
            send_command7(TransducerMM.Headphone1.Index,
                1,
                TransducerMM.Bone.Index,
                8,
                TransducerMM.FF_speaker1.Index,
                TransducerMM.Headphone2.Index,
                TransducerMM.FreeFieldAngle.Index);
        }
        public int FirmwareVersionValue
        {
            // Parses the stored string on every read: "105" gives 105, null gives 0, and
            // non-numeric text throws a FormatException.
            get { return Convert.ToInt32(_FirmwareVersion); }

        }
        public string FirmwareVersion
        {
            get { return _FirmwareVersion; }
            private set { _FirmwareVersion = value; label_FirmwareVersion.Text = "FirmwareVersion: " + _FirmwareVersion; }
        }
        public string CalibrationDate
        {
            // Each read queries the D1 device for indexed string 0x04 and overwrites the cached
            // field without touching the label. It needs UsbQuadetor.SpecifiedDevice to be set.
            get { _CalibrationDate = UsbQuadetor.SpecifiedDevice.GetIndexedString(0x04); return _CalibrationDate; }
            private set { _CalibrationDate = value; label_CalibrationDate.Text = "CalibrationDate: " + _CalibrationDate; }
        }
        public bool QuadetorDeviceArrivedNoId
        {
            set { _QuadetorDeviceArrivedNoId = value; }
            get { return _QuadetorDeviceArrivedNoId; }
        }

        public bool QuadetorDeviceArrivedAndReady
        {
            set { _QuadetorDeviceArrivedAndReady = value; }
            get { return _QuadetorDeviceArrivedAndReady; }
        }

        /// <summary>
        /// Gets or sets the SpeechCardID
        /// </summary>
        public string SpeechCardID
        {
            get { return _SpeechCardID; }
            // SpeechCardID and SpeechCardVersion both rewrite the same label from both fields, so
            // the final text shows both values whichever is set last. Only the spacing differs
            // between the two formats.
            private set { _SpeechCardID = value; label_SpeechCardID.Text = "SpeechCardID [81]: " + _SpeechCardID + "(v." + _SpeechCardVersion + ")"; }
        }

        /// <summary>
        /// Gets or sets the SpeechCardVersion
        /// </summary>
        public string SpeechCardVersion
        {
            get { return _SpeechCardVersion; }
            private set { _SpeechCardVersion = value; label_SpeechCardID.Text = "SpeechCardID [81]: " + _SpeechCardID + " (v." + _SpeechCardVersion + ") "; }
        }

        public bool SpeechEnabled
        {
            get { return _SpeechEnabled; }
            set { _SpeechEnabled = value; }
        }


        #endregion

        /// <summary>
        /// Gets the Bit_ToneOn
        /// </summary>
        public bool Bit_ToneOn { get { return _Bit_ToneOn; } }

        /// <summary>
        /// Gets the Bit_LeftRight
        /// </summary>
        public bool Bit_LeftRight { get { return _Bit_LeftRight; } }

        /// <summary>
        /// Gets the Bit_PulseOn
        /// </summary>
        public bool Bit_PulseOn { get { return _Bit_PulseOn; } }

        /// <summary>
        /// Gets the Bit_PatientResponseOn
        /// </summary>
        public bool Bit_PatientResponseOn { get { return _Bit_PatientResponseOn; } }

        /// <summary>
        /// Gets the Bit_ToneMaxdB
        /// </summary>
        public bool Bit_ToneMaxdB { get { return _Bit_ToneMaxdB; } }

        /// <summary>
        /// Gets the Bit_BoneOn
        /// </summary>
        public bool Bit_BoneOn { get { return _Bit_BoneOn; } }

        /// <summary>
        /// Gets the Bit_MaskingOn
        /// </summary>
        public bool Bit_MaskingOn { get { return _Bit_MaskingOn; } }

        /// <summary>
        /// Gets the Bit_MaskingMaxdB
        /// </summary>
        public bool Bit_MaskingMaxdB { get { return _Bit_MaskingMaxdB; } }


        /// <summary>
        /// Gets or sets the Freq
        /// </summary>
        public Freq_Point Freq
        {
            get { return _Freq; }
            set
            {
                // The object casts force a reference comparison. Assigning the same instance does
                // nothing, while a new instance with an equal frequency still raises the event.
                if ((object)_Freq != (object)value)
                {
                    _Freq = value;
                    // The event fires before the label is updated, so handlers that read
                    // label_freq still see the old text.
                    if (ba != null) ba(this, EventArgs.Empty);
                    label_freq.Text = _Freq.Hz_Friendly_string;

                }
            }
        }

        /// <summary>
        /// Gets or sets the Mask_Att
        /// </summary>
        public Att_Point Mask_Att
        {
            get { return _Mask_Att; }
            set
            {
                // Same reference-comparison rule as Freq: only a different instance raises bc and
                // refreshes the label.
                if ((object)_Mask_Att != (object)value)
                {
                    _Mask_Att = value;
                    if (bc != null) bc(this, EventArgs.Empty);
                    label_mask_att.Text = _Mask_Att.dB_Friendly_string;
                }
            }
        }

        /// <summary>
        /// Gets or sets the AirBone_Att
        /// </summary>
        public Att_Point AirBone_Att
        {
            get { return _AirBone_Att; }
            private set
            {
                // Private setter with the same reference test; a change raises bb before label_att
                // is rewritten.
                if ((object)_AirBone_Att != (object)value)
                {
                    _AirBone_Att = value;
                    if (bb != null) bb(this, EventArgs.Empty);
                    label_att.Text = _AirBone_Att.dB_Friendly_string;
                }
            }
        }


        public string WavTrack
        {
            get { return _WavTrack; }
            set
            {
                _WavTrack = value;
                // The label keeps a fixed caption; the value itself is shown in the text box.
                label_WavTrack.Text = "WavTrack [76,77]: ";
                this.textBox_WavTrack.Text = _WavTrack;
            }
        }

        /// <summary>
        /// Gets or sets the WaveInput
        /// </summary>
        public byte WavTrackInput
        {
            get { return _WavTrackInput; }
            set
            {
                _WavTrackInput = value; if (_WavTrackInput < 0) _WavTrackInput = 1;
                // Anything above 1 becomes 0, so 5 is treated as the left side. 0 shows a blue
                // left-side label and 1 a red right-side one.
                if (_WavTrackInput > 1)
                {
                    _WavTrackInput = 0;
                }

                if (_WavTrackInput == 0) { _WavTrackInput = 0; this.label_WavInput2.BackColor = Color.Blue; this.label_WavInput2.ForeColor = Color.White; this.label_WavInput2.Text = "From Left side of the track"; }
                else { _WavTrackInput = 1; this.label_WavInput2.BackColor = Color.Red; this.label_WavInput2.ForeColor = Color.White; this.label_WavInput2.Text = "From Right side of the track"; }
            }
        }

        /// <summary>
        /// Gets or sets the WaveOutput
        /// </summary>
        public int WavTrackOutput
        {
            get { return _WavTrackOutput; }
            set
            {
                _WavTrackOutput = value;
                if (_WavTrackOutput < 0) _WavTrackOutput = 0;
                // Out-of-range values fall back to 0 (left), so both -1 and 3 become 0. For 2,
                // only the back colour and text change, so the fore colour stays at whatever it
                // was before.
                if (_WavTrackOutput > 2) _WavTrackOutput = 0;

                if (_WavTrackOutput == 0) { _WavTrackOutput = 0; this.label_WavOutput2.BackColor = Color.Blue; this.label_WavOutput2.ForeColor = Color.White; this.label_WavOutput2.Text = "To Left side"; }
                if (_WavTrackOutput == 1) { _WavTrackOutput = 1; this.label_WavOutput2.BackColor = Color.Red; this.label_WavOutput2.ForeColor = Color.White; this.label_WavOutput2.Text = "To Right side"; }
                if (_WavTrackOutput == 2) { _WavTrackOutput = 2; this.label_WavOutput2.BackColor = Color.Gray; this.label_WavOutput2.Text = "To Botht side(Binaural)"; }
            }
        }

        /// <summary>
        /// Gets or sets a value indicating whether OpenWavFile_busy
        /// </summary>
        public bool OpenWavFile_busy
        {
            get { return _OpenWavFile_busy; }
            set
            {
                _OpenWavFile_busy = value;
            }
        }

        /// <summary>
        /// Gets or sets a value indicating whether WavPlaying_busy
        /// </summary>
        public bool WavPlaying_busy
        {
            get { return _WavPlaying_busy; }
            private set
            {
                _WavPlaying_busy = value;
                // Clearing busy empties the text but leaves the last fore colour in place.
                if (_WavPlaying_busy)
                {
                    this.Playing_indicator.Text = "Playing!";
                    this.Playing_indicator.ForeColor = Color.LightGreen;
                }
                else
                {
                    Playing_indicator.Text = "";
                }


            }
        }

        /// <summary>
        /// Gets or sets the WaveVolume_dB
        /// </summary>
        public int WaveVolume_dB
        {
            get { return _WaveVolume_dB; }
            set
            {
                _WaveVolume_dB = value;
                // Clamps to −10…120 dB before pushing to the control and the tenth-dB value, so
                // 130 becomes 120 and then 1200. The numeric control throws if the value lies
                // outside its own Minimum/Maximum.
                if (_WaveVolume_dB > 120) _WaveVolume_dB = 120;
                if (_WaveVolume_dB < -10) _WaveVolume_dB = -10;
                this.numericUpDown_volume.Value = _WaveVolume_dB;
                this.WaveVolume_0_1_dB_steps = _WaveVolume_dB * 10;

            }
        }
        /// <summary>
        /// Gets or sets the WaveVolume_dB_Ch2
        /// </summary>
        public int WaveVolume_dB_Ch2
        {
            get { return _WaveVolume_dB_Ch2; }
            set
            {
                _WaveVolume_dB_Ch2 = value;
                if (_WaveVolume_dB_Ch2 > 120) _WaveVolume_dB_Ch2 = 120;
                if (_WaveVolume_dB_Ch2 < -10) _WaveVolume_dB_Ch2 = -10;
                // Reads back through the getter, so the already clamped value reaches the control
                // and the tenth-dB field.
                this.numericUpDown_waveAttCh2.Value = WaveVolume_dB_Ch2;
                this.WaveVolume_0_1_dB_steps_CH2 = WaveVolume_dB_Ch2 * 10;

            }
        }

        /// <summary>
        /// Gets or sets the WaveVolume_0_1_dB_steps
        /// </summary>
        public int WaveVolume_0_1_dB_steps
        {
            get { return _WaveVolume_0_1_dB_steps; }
            set
            {
                _WaveVolume_0_1_dB_steps = value;

                // Clamps independently to −100…1200. Setting this directly does not update
                // WaveVolume_dB or its control.
                if (_WaveVolume_0_1_dB_steps > 120 * 10) _WaveVolume_0_1_dB_steps = 120 * 10;
                if (_WaveVolume_0_1_dB_steps < -10 * 10) _WaveVolume_0_1_dB_steps = -10 * 10;
            }
        }
        /// <summary>
        /// Gets or sets the WaveVolume_0_1_dB_steps_CH2
        /// </summary>
        public int WaveVolume_0_1_dB_steps_CH2
        {
            get { return _WaveVolume_0_1_dB_steps_CH2; }
            set
            {
                _WaveVolume_0_1_dB_steps_CH2 = value;

                if (_WaveVolume_0_1_dB_steps_CH2 > 120 * 10) _WaveVolume_0_1_dB_steps_CH2 = 120 * 10;
                if (_WaveVolume_0_1_dB_steps_CH2 < -10 * 10) _WaveVolume_0_1_dB_steps_CH2 = -10 * 10;
            }
        }


        /// <summary>
        /// Gets or sets the Monitor_weavfile_Volume_Procent
        /// </summary>
        public int Monitor_weavfile_Volume_Procent
        {
            get
            {
                double _return = 0;
                double _step = 1.35;

                // Inverse of the setter mapping: a raw value at or below 120 reads as 0%. For
                // example, raw 188 gives (188−120)/1.35 ≈ 50.4, which rounds to 50%.
                if (_Monitor_weavfile_Volume > 120) { _return = ((double)_Monitor_weavfile_Volume - 120.0) / _step; }
                return (int)(Math.Round(_return));
            }

            set
            {

                double _Value = 120;
                double _step = 1.35;
                // Zero percent maps to raw 0, not to the 120 base of the scale. Other values map
                // to 120 + p × 1.35 using Math.Round's default to-even rounding, so 50 gives 187.5
                // and then 188. Values above 100 exceed 255 and are clamped by
                // Monitor_weavfile_Volume.
                if (value == 0)
                {
                    this.Monitor_weavfile_Volume = 0;
                }
                else
                {
                    _Value = _Value + value * _step;
                    this.Monitor_weavfile_Volume = (int)(Math.Round(_Value));
                }
            }
        }

        /// <summary>
        /// Gets or sets the Monitor_weavfile_Volume
        /// </summary>
        public int Monitor_weavfile_Volume
        {
            get { return _Monitor_weavfile_Volume; }
            set
            {
                _Monitor_weavfile_Volume = value;
                if (_Monitor_weavfile_Volume > 255) _Monitor_weavfile_Volume = 255;
                if (_Monitor_weavfile_Volume < 0) _Monitor_weavfile_Volume = 0;

                // The control is written only when its value differs.
                if (this.numericUpDown_Monitor_weavfile_Volume.Value != _Monitor_weavfile_Volume) this.numericUpDown_Monitor_weavfile_Volume.Value = _Monitor_weavfile_Volume;

            }
        }


        /// <summary>
        /// Gets CardPlaybackLevelCalibrationOffset
        /// </summary>
        public int CardPlaybackLevelCalibrationOffset { get { return _CardPlaybackLevelCalibrationOffset; } }
        public string CardPlaybackLevelCalibrationOffsetFriendlyString
        {
            get
            {
                // The offset is held in tenths of a dB: 35 gives "3.5dB" and -20 gives "-2dB". The
                // decimal separator follows the current culture.
                float _value = (float)CardPlaybackLevelCalibrationOffset;
                _value = _value / (float)10;
                return _value + "dB";
            }
        }

        public int CalibrationFileLevel { get { return _CalibrationFileLevel; } }

        /// <summary>
        /// Gets or sets the TalkThrough_Volume_dB
        /// </summary>
        public int TalkThrough_Volume_dB
        {
            get { return _TalkThrough_Volume_dB; }
            set
            {
                _TalkThrough_Volume_dB = value;
                // Clamps to the same −10…120 dB range as the wave volumes, and writes the control
                // only on a change.
                if (_TalkThrough_Volume_dB > 120) _TalkThrough_Volume_dB = 120;
                if (_TalkThrough_Volume_dB < -10) _TalkThrough_Volume_dB = -10;
                if (this.numericUpDown_TalkThrough_Volume_dB.Value != _TalkThrough_Volume_dB) this.numericUpDown_TalkThrough_Volume_dB.Value = _TalkThrough_Volume_dB;

            }
        }

        /// <summary>
        /// Gets or sets the TalkThrough_Volume_procent
        /// </summary>
        public int TalkThrough_Volume_procent
        {
            get
            {
                double _return = 0;
                double _step = 1.1;
                // Maps −10…100 dB onto 0…100%: −10 dB gives 0, 45 dB gives 55/1.1 = 50, and the
                // clamped maximum of 120 dB reads as 118%.
                _return = ((double)_TalkThrough_Volume_dB + 10) / _step;

                return (int)(Math.Round(_return));
            }
            set
            {
                double _Value = -10;
                double _step = 1.1;

                // Zero or negative percent gives −10 dB. Otherwise dB = round(p × 1.1 − 10), so
                // 50% gives 45 dB and 120% gives 122, which the dB setter clamps to 120.
                if (value > 0) _Value = Math.Round(((double)value * _step) - 10.0, 0);

                this.TalkThrough_Volume_dB = (int)(_Value);
            }
        }


        /// <summary>
        /// Gets or sets the TalkThrough_Volume
        /// </summary>
        public int TalkThrough_Volume
        {
            get { return _TalkThrough_Volume; }
            set
            {
                // Only clamps to 0–255; nothing here updates a control or sends to the device.
                _TalkThrough_Volume = value;
                if (_TalkThrough_Volume > 255) _TalkThrough_Volume = 255;
                if (_TalkThrough_Volume < 0) _TalkThrough_Volume = 0;


            }
        }

        public int TalkThroughOutput
        {
            set
            {
                // Write-only mapping 0→1, 1→2, 2→3. Any other value leaves the previous setting
                // unchanged.
                if (value == 0) _TalkThroughOutput = 1;
                if (value == 1) _TalkThroughOutput = 2;
                if (value == 2) _TalkThroughOutput = 3;
            }
        }

        public void SetTalkForwardCalibrationOffset(int _level)
        {
            int _value1, _value2;
            // Adds 100 and splits the result into a low and a high byte. Level 50 gives 150, sent
            // as 150 and 0; level 200 gives 300, sent as 44 and 1.
            int _value = _level + 100;
            _value1 = _value % 256;
            _value2 = (_value / 256) % 256;

            send_command((byte)_value1, (_value2), 0, 0x3f, 0);
            // Keeps the message loop running for 50 ms after sending, subject to Sleep's rule of
            // returning at once when a wait is already active.
            Sleep(50);
        }
        public System.Boolean MuteTalkBackMic
        {
            get { return _MuteTalkBackMic; }
            set
            {
                _MuteTalkBackMic = value;
                // Muting sends 0 as the level, and unmuting re-sends the stored
                // TalkBackMic_Volume. Changing TalkBackMic_Volume alone sends nothing, so a new
                // level reaches the device only through this setter.
                if (_MuteTalkBackMic)
                {
                    send_command(0, 0, 0, 0x3d, 0);
                    Sleep(50);

                }
                else
                {
                    send_command((byte)_TalkBackMic_Volume, 0, 0, 0x3d, 0);
                    Sleep(50);
                }
            }
        }
        /// <summary>
        /// Gets or sets the TalkBackMic_Volume_Procent
        /// </summary>
        public int TalkBackMic_Volume_Procent
        {
            get
            {
                double _return = 0;
                double _step = 1.35;

                // Same percent mapping as the monitor volume: raw values of 120 or less read as
                // 0%, and higher values read as (raw−120)/1.35, rounded.
                if (_TalkBackMic_Volume > 120) { _return = ((double)_TalkBackMic_Volume - 120.0) / _step; }

                return (int)(Math.Round(_return));
            }

            set
            {
                double _Value = 120;
                double _step = 1.35;
                // Zero percent gives raw 0. Otherwise raw = round(120 + p × 1.35), so 100% gives
                // 255 and higher values are clamped to 255.
                if (value == 0)
                {
                    TalkBackMic_Volume = 0;
                }
                else
                {
                    _Value = _Value + value * _step;
                    TalkBackMic_Volume = (int)(Math.Round(_Value));
                }
            }
        }

        /// <summary>
        /// Gets or sets the TalkBackMic_Volume
        /// </summary>
        public int TalkBackMic_Volume
        {
            get { return _TalkBackMic_Volume; }
            set
            {
                _TalkBackMic_Volume = value;
                if (_TalkBackMic_Volume > 255) _TalkBackMic_Volume = 255;
                if (_TalkBackMic_Volume < 0) _TalkBackMic_Volume = 0;

                // Written to the control only when the value differs.
                if (this.numericUpDown_TalkBackMic_Volume.Value != _TalkBackMic_Volume) this.numericUpDown_TalkBackMic_Volume.Value = _TalkBackMic_Volume;
            }
        }
        /// <summary>
        /// Gets or sets the WavePlayTime
        /// </summary>
        public int WavePlayTime
        {
            get { return _WavePlayTime; }
            set
            {
                _WavePlayTime = value;
                // Only negatives are clamped, to 0. A value above the numeric control's Maximum
                // makes the assignment throw.
                if (_WavePlayTime < 0) _WavePlayTime = 0;
                this.numericUpDownPlayTime.Value = (System.Decimal)_WavePlayTime;

            }
        }

        /// <summary>
        /// Gets or sets the WaveStartTime
        /// </summary>
        public int WaveStartTime
        {
            get { return _WaveStartTime; }
            set
            {
                _WaveStartTime = value;
                // Same rule as WavePlayTime: negatives become 0 and there is no upper clamp here.
                if (_WaveStartTime < 0) _WaveStartTime = 0;
                this.numericUpDownStartTime.Value = (System.Decimal)_WaveStartTime;

            }
        }


        /// <summary>
        /// The Init_Input_Drobdown
        /// </summary>
        /// <param name="Input"> The Input <see cref="System.Windows.Forms.ComboBox"/></param>
        private void Init_Input_Drobdown(System.Windows.Forms.ComboBox Input)
        {
            // Clearing first lets repeated calls rebuild the list without duplicates. Each entry's
            // leading number equals its list index.
            Input.Items.Clear();
            Input.Items.Add("0:  Unknown");
            Input.Items.Add("1:  No signal applied");
            Input.Items.Add("2:  Pure Tone");
            Input.Items.Add("3:  Warble Tone");
            Input.Items.Add("4:  Narrow Band Noise");
            Input.Items.Add("5:  Speech Noise");
            Input.Items.Add("6:  White Noise");
            Input.Items.Add("7:  Pink Noise");
            Input.Items.Add("8:  AUX Signal (CD / Tape)");
            Input.Items.Add("9:  Live Voice from mic.");
            Input.Items.Add("10: Wavefile");
            // Index 2 is the pure-tone entry.
            Input.SelectedIndex = 2;
        }

        /// <summary>
        /// The Senddata200
        /// </summary>
        /// <param name="_Byte"> The _Byte <see cref="byte[]"/></param>
        /// <param name="QuadetorDeviceNumber"> The QuadetorDeviceNumber <see cref="string"/></param>
        public void Senddata200(byte[] _Byte, string QuadetorDeviceNumber)
        {
            // Byte 0 and byte 65 stay zero, and the payload fills bytes 1–64. _Byte must hold at
            // least 64 bytes or the loop throws IndexOutOfRangeException; any extra bytes are
            // ignored.
            Byte[] outBuffer = new Byte[66];

            for (int i = 0; i < 64; i++)
            {
                outBuffer[i + 1] = _Byte[i];
            }

            // The match is case-sensitive. If the chosen device object has no SpecifiedDevice, the
            // buffer is dropped without notice. Any other identifier shows a modal message box and
            // sends nothing.
            switch (QuadetorDeviceNumber)
            {
                case "D1":
                    if (UsbQuadetor.SpecifiedDevice != null) UsbQuadetor.SpecifiedDevice.SendData(outBuffer);
                    break;
                case "D2":
                    if (UsbQuadetorD2.SpecifiedDevice != null)
                    {
                        UsbQuadetorD2.SpecifiedDevice.SendData(outBuffer);
                    }
                    break;
                default: System.Windows.Forms.MessageBox.Show("Error 23445: USB200 object must be D1 or D2"); break;
            }
        }
    }
}
