/*
 * A Windows Forms user control that draws an audiogram chart in one picture box, or in two when
 * the dual layout setting is on. Each picture box is backed by GDI memory device contexts: grid
 * bitmaps and back buffers. ResizeAudiogram frees these and rebuilds them at the picture box size,
 * then calls RefreshAll. The control holds the displayed session and a shadow session. It redraws
 * when the hooked session raises its change event or when shadow visibility flips. A System.Timers
 * timer holds the patient response indicator on for a configured off delay before clearing it and
 * refreshing the cursor.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Drawing.Imaging;

using NAudio;
using NAudio.Wave;

using Quadetor;


using AudioConsole;
using AudioConsole.BusinessLogic;
using AudioConsole.BusinessLogic.Concepts;
using AudioConsole.Interfaces;

namespace AudioConsole.Presentation.UserControls
{
    /// <summary>
    /// Draws the audiogram chart with cursor and indicators.
    /// </summary>
    public partial class AudioGraphicsEngine : System.Windows.Forms.UserControl, IMultiLanguage
    {
        private const int GridFieldsX = 26;
        private const int GridFieldsY = 140;
        private const int Left_Ear = 0;
        private const int Right_Ear = 1;
        private const int Binaural_Ear = 2;

        #region txt
        /// <summary>
        /// Gates the diagnostic list box entries and message boxes used below.
        /// </summary>
        private bool Debug = false;
        private string _TextFrequency = "Frequency [Hz]";
        private string _TextHearingLevel = "Hearing Level [dB]";
        private string _TextRight = "Right";
        private string _TextLeft = "Left";
        private string _TextAge = "Year";
        /// <summary>
        /// Has no default text, so it stays null until SetLanguage runs.
        /// </summary>
        private string _TextShadow;

        /// <summary>
        /// Captured once at construction from the symbol manager singleton; the field keeps that
        /// set until it is reassigned.
        /// </summary>
        private AudioConsole.BusinessLogic.Concepts.SymbolSet _css = AudioConsole.BusinessLogic.SymbolManager.GetInstance.GetCurrentSymbolSet(); //added cause of debugging in paint

        /// <summary>
        /// Set language.
        /// </summary>
        public void SetLanguage()
        {
            // The top indicator is switched first, then the four captions are reloaded by numeric
            // item id from the language manager.
            topIndicator1.SetLanguage();
            _TextFrequency = LanguageManager.GetInstance.GetItem(311);
            _TextHearingLevel = LanguageManager.GetInstance.GetItem(312);
            _TextAge = LanguageManager.GetInstance.GetItem(329);
            _TextShadow = LanguageManager.GetInstance.GetItem(330);
        }

        #endregion

        /// <summary>
        /// Store corrections of HL values at grid intersections based on age in form of HTLAN_Table
        /// </summary>
        private int[,] HTLAN_table = new int[32, 18];

        #region variables
        /// <summary>
        /// Each visibility flag starts false, so nothing is shown until a caller switches it on.
        /// </summary>
        private bool _ShadowAudiogramVisible_0 = false;
        private bool _AudiogramVisible_0 = false;
        private System.Drawing.Color _AudiogramPictureGroundColor = System.Drawing.Color.White;
        private System.Drawing.Color _GradiantBackgroundColor = System.Drawing.Color.Beige;
        private System.Drawing.Color _ShadowColor = System.Drawing.Color.FromArgb(205, 205, 205);
        /// <summary>
        /// Both sessions start as empty objects, and the setters below ignore null, so these fields
        /// are never null.
        /// </summary>
        private AudioConsole.BusinessLogic.Concepts.AudioSession audiogram_obj = new AudioSession();
        private AudioConsole.BusinessLogic.Concepts.AudioSession Shadow_audiogram_obj = new AudioSession();

        private AudiConv Conv = new AudiConv(); // see further	for definition

        // Main variables :
        private int _AudiogramPictureResolutionWidth = Quadetor.Common.GeneralHelper.GetInstance.GetDPICorrectedVal(300);
        private int _AudiogramPictureResolutionHeight = Quadetor.Common.GeneralHelper.GetInstance.GetDPICorrectedVal(300);

        /// <summary>
        /// Default attenuation step; the property setter accepts any int, including zero or
        /// negative values.
        /// </summary>
        private int _AttStepSize = 5;

        /// <summary>
        /// The Y array has 141 entries, covering indices 0 through 140, one more than GridFieldsY.
        /// </summary>
        private bool[] CursorXUpdated = new bool[12];
        private bool[] CursorYUpdated = new bool[141];
        /// <summary>
        /// Both start at -1, which no pixel coordinate inside the picture box can take.
        /// </summary>
        private int PreviousMouseX = -1;
        private int PreviousMouseY = -1;
        private int RightMargin = Quadetor.Common.GeneralHelper.GetInstance.GetDPICorrectedVal(12);
        private int _AudiogramGrid_size = 0;
        private int BoldSymbolFactor = 0;
        /// <summary>
        /// After the first entry, the values run from -10 to 120 in steps of 10.
        /// </summary>
        private int[] dbStringArray =  new int[] { 888, -10, 0, 10, 20, 30, 40, 50, 60, 70, 80, 90, 100, 110, 120 };
        #endregion

        private bool _CursorAlphaTransparent = true;
        private bool _ToneIndicator = false;
        private bool _IntrIndicator_CH2 = false;
        private bool _MouseClickAndCursorEnable = true;
        private bool _controlWithBone = false;
        /// <summary>
        /// Eleven entries, all enabled by default. The setter stores the caller's array reference
        /// itself, so later edits by the caller show up here.
        /// </summary>
        private bool[] _FrequenciesEnabled = { true, true, true, true, true, true, true, true, true, true, true };

        private int dBVal;
        private SolidBrush _MaxdBgraphBrush;

        private bool _ShowCursor;

        private int LR_mem;
        public  bool MyDebugFlag;

        /// <summary>
        /// Cursor position of left and right ear.
        /// </summary>
        public AudioGraphicsEngine.CursorPosStruct Cursorposition;


        #region Picture Box
        private int LeftMargin; // Margin Audiogramm to Picture - Border
        private int TopMargin;
        private int BottomMargin;
        private Size _PicBoxSize;

        private int AudiogramWidth;
        private int AudiogramHeight;
        private int cellwidth;
        private double cellheight; // changed to double for 'g' graphics variable
        #endregion


        #region Delay_Timer
        private int _PatientAge;
        private System.Timers.Timer DelayResponseIndicator_Timer;
        public event System.EventHandler OnCursorOutOfAudiogram;
        private bool _PatientResponseIndicator;

        /// <summary>
        /// No SynchronizingObject is set, so Elapsed fires on a thread-pool thread and
        /// RefreshCursor is reached from there.
        /// </summary>
        private void OnTimer_DelayResponseIndicator_Timer(Object sender, System.Timers.ElapsedEventArgs e)
        {
            // AutoReset defaults to true, so disabling the timer here makes each start fire once
            // instead of repeating every interval.
            DelayResponseIndicator_Timer.Enabled = false;
            _PatientResponseIndicator = false;
            // In dual layout only one side is refreshed. For example, with leftrightIndex 0 the
            // call is RefreshCursor(true, false), and any other index gives RefreshCursor(false,
            // true). In single layout both flags are passed as true.
            if (AudioConsole.BusinessLogic.UserSettingsManager.GetInstance.AudiogramLayout.Dual_Audiogram)
            {
                if (Cursorposition.leftrightIndex == 0) RefreshCursor(true, false);
                else RefreshCursor(false, true);
            }
            else
            {
                RefreshCursor(true, true);
            }
        }

        /// <summary>
        /// Starts timer to set patient indicator to false.
        /// </summary>
        /// <param name="msec"></param>
        private void StartResponseDelayTimer(int msec) // Used in Audiogram.cs
        {
            // The interval is in milliseconds and must be above zero. The only caller passes
            // ResponseOffDelay after checking that it is greater than 0.
            DelayResponseIndicator_Timer.Interval = msec;
            DelayResponseIndicator_Timer.Enabled = true;
        }
        #endregion

        public void SetShadowAudiogram0(AudioSession obj)
        {
            // A null argument is ignored, so the previous shadow session stays in place.
            if (obj != null)
                Shadow_audiogram_obj = obj;
        }

        public void SetAudiogram0(AudioSession obj)
        {
            // Hook_Off removes the handler from whatever audiogram_obj is at that moment. Call
            // Hook_Off_AudioSession_Event before replacing the session and
            // Hook_On_AudioSession_Event afterwards, or the old session keeps the handler.
            if (obj != null)
                audiogram_obj = obj;
        }

        public int AttStepSize
        {
            get
            {
                return _AttStepSize;
            }
            set
            {
                _AttStepSize = value;
            }
        }

        public void Hook_On_AudioSession_Event()
        {
            // Each call adds one more subscription; hooking twice makes every session change call
            // RefreshAudiogram twice.
            audiogram_obj.OnAudioSessionChanged += new EventHandler<AudioConsole.BusinessLogic.Concepts.AudioSessionChangedEventArgs>(audiogram_obj_OnAudiogramChanged);
        }
        public void Hook_Off_AudioSession_Event()
        {
            // Removal works with a fresh delegate because delegate equality compares target and
            // method, not instance identity.
            audiogram_obj.OnAudioSessionChanged -= new EventHandler<AudioConsole.BusinessLogic.Concepts.AudioSessionChangedEventArgs>(audiogram_obj_OnAudiogramChanged);
        }

        /// <summary>
        /// Patient's age for correction of results with HTLAN.
        /// </summary>
        public int PatientAge
        {
            get
            {
                return _PatientAge;
            }
            set
            {
                // Only stored here; setting the age triggers no redraw.
                _PatientAge = value;
            }
        }

        

        /// <summary>
        /// Sets audiogram to visible or not visible
        /// </summary>
        public bool AudiogramVisible_0
        {
            get
            {
                return _AudiogramVisible_0;
            }
            set
            {
                // Unlike the shadow flag, setting this does not redraw; the caller has to refresh.
                _AudiogramVisible_0 = value;
            }
        }
        /// <summary>
        /// Sets shadow audiogram to visible or not visible
        /// </summary>
        public bool ShadowAudiogramVisible_0
        {
            get
            {
                return _ShadowAudiogramVisible_0;
            }
            set
            {
                // Redraws only on an actual change, so assigning the current value costs nothing.
                if (_ShadowAudiogramVisible_0 != value)
                {
                    _ShadowAudiogramVisible_0 = value;
                    RefreshAudiogram();
                }
            }
        }

        /// <summary>
        /// Makes cursor transparent with alpha
        /// </summary>
        public bool CursorAlphaTransparent
        {
            get
            {
                return _CursorAlphaTransparent;
            }
            set
            {
                _CursorAlphaTransparent = value;
            }
        }

        /// <summary>
        /// Enables the mouse click to move cursor. Can be used to disable the moving of the cursor.
        /// </summary>
        public bool MouseClickAndCursorEnable
        {
            get
            {
                return _MouseClickAndCursorEnable;
            }
            set
            {
                _MouseClickAndCursorEnable = value;
            }
        }

        /// <summary>
        /// If true control over Ear/Bone can be done by keyboard, when mouse click is disabled.
        /// </summary>
        public bool ControlWithBone
        {
            get
            {
                return _controlWithBone;
            }
            set
            {
                _controlWithBone = value;
            }
        }

        /// <summary>
        /// Enabled state of each frequency.
        /// </summary>
        public bool[] FrequenciesEnabled
        {
            get
            {
                return _FrequenciesEnabled;
            }
            set
            {
                _FrequenciesEnabled = value;
            }
        }

        /// <summary>
        /// Patient response indicator.
        /// </summary>
        public bool PatientResponseIndicator
        {
            get
            {
                return _PatientResponseIndicator;
            }
            set
            {
                // A new press within the delay cancels the clear still pending from the release.
                if (value) DelayResponseIndicator_Timer.Enabled = false;
                if (_PatientResponseIndicator != value)
                {
                    if (_PatientResponseIndicator && !value)//Falling edge, update with delay
                    {
                        // ResponseOffDelay is used directly as the timer interval in milliseconds.
                        if (AudioConsole.BusinessLogic.UserSettingsManager.GetInstance.ManualTest.ResponseOffDelay > 0)
                        {
                            StartResponseDelayTimer(AudioConsole.BusinessLogic.UserSettingsManager.GetInstance.ManualTest.ResponseOffDelay);
                        }
                        else
                        {
                            // With no delay configured, the flag clears at once; no cursor refresh
                            // is issued from this path.
                            _PatientResponseIndicator = value;
                        }
                    }
                    else // Rising edge, update instantly
                    {
                        _PatientResponseIndicator = value;
                    }
                }
            }
        }

        /// <summary>
        /// Interruptionindicator for CH2
        /// 
        /// Bone when dual audiogram is used
        /// </summary>
        public bool IntrIndicator_CH2
        {
            get
            {
                return _IntrIndicator_CH2;
            }
            set
            {
                _IntrIndicator_CH2 = value;
            }
        }

        /// <summary>
        /// Tone indicator.
        /// </summary>
        public bool ToneIndicator
        {
            get
            {
                return _ToneIndicator;
            }
            set
            {
                if (_ToneIndicator != value)
                {
                    // Stored only on change; no redraw is started from here.
                    _ToneIndicator = value;
                }
            }
        }

        

        #region Picture Box
        /// <summary>
        /// Picturebox size.
        /// </summary>
        public Size PicBoxSize
        {
            get
            {
                return _PicBoxSize;
            }
            set
            {
                // Width and height are clamped separately. For example, a collapsed box of 0 x 250
                // becomes 100 x 250. This keeps ResizeAudiogram from creating a Bitmap with a zero
                // dimension, which throws ArgumentException.
                _PicBoxSize = value;

                if (_PicBoxSize.Height < 1)
                    _PicBoxSize.Height = 100; // PicBoxSize Dummy
                if (_PicBoxSize.Width < 1)
                    _PicBoxSize.Width = 100; // PicBoxSize Dummy
            }
        }

        /// <summary>
        /// Show cursor for debugging.
        /// </summary>
        public bool ShowCursor
        {
            get
            {
                return _ShowCursor;
            }
            set
            {
                if (_ShowCursor != value)
                {
                    _ShowCursor = value;
                    // Only reports the change in debug mode; the flag itself draws nothing here.
                    if (Debug)
                        System.Windows.Forms.MessageBox.Show("ShowCursor:" + ShowCursor.ToString());
                }
            }
        }
        #endregion
        #region PhisicalGraphicObjects
        #region gitter
        #region For the Whole Box
        /// <summary>
        /// Each layer below is a set of four: a managed Bitmap, the GDI bitmap handle from
        /// GetHbitmap, a memory DC with that handle selected, and a Graphics over the DC. Drawing
        /// through the Graphics writes into the GDI bitmap, not the managed Bitmap.
        /// </summary>
        private System.Drawing.Bitmap GitterBitmap; //Bitmap and *Bitmap
        private IntPtr hGitterBitmap; //HandelerBitmap
        private IntPtr HDC_GitterBitmap; //HandelerDevice
        private Graphics GitterGraphics;

        private Bitmap GitterBitmapRight; //Bitmap and *Bitmap
        private IntPtr hGitterBitmapRight; //HandelerBitmap
        private IntPtr HDC_GitterBitmapRight; //HandelerDevice
        private Graphics GitterGraphicsRight;
        #endregion
        #region For Audiogram only Box
        /// <summary>
        /// The 0 and 1 suffixes pair with PicBox0 and PicBox1.
        /// </summary>
        private System.Drawing.Bitmap AudiogramGitterBitmap0; //Bitmap and *Bitmap
        private System.Drawing.Bitmap AudiogramGitterBitmap1; //Bitmap and *Bitmap

        private IntPtr hAudiogramGitterBitmap0; //HandelerBitmap
        private IntPtr hAudiogramGitterBitmap1; //HandelerBitmap

        private IntPtr HDC_AudiogramGitter0; //HandelerDevice
        private IntPtr HDC_AudiogramGitter1; //HandelerDevice

        private Graphics AudiogramGitterGraphics0;
        private Graphics AudiogramGitterGraphics1;
        #endregion
        #endregion

        #region For the Complete Audio Grafik - BackBuffer Bitmap
        private System.Drawing.Bitmap BackbufferBitmap0; //Bitmap and *Bitmap
        private System.Drawing.Bitmap BackbufferBitmap1; //Bitmap and *Bitmap

        private IntPtr hBackbufferBitmap0; //HandelerBitmap
        private IntPtr hBackbufferBitmap1; //HandelerBitmap

        private IntPtr HDC_Backbuffer0; //HandelerDevice
        private IntPtr HDC_Backbuffer1; //HandelerDevice

        private Graphics BackbufferGraphics0;
        private Graphics BackbufferGraphics1;

        private bool BackbufferGraphicsIsBusy0;
        private bool BackbufferGraphicsIsBusy1;
        #endregion
        #endregion

        #region Events - SWB
        public event CursorChangedEventHandler OnCursorChange;
        public event AudiogramChangedEventHandler OnAudiogramChange;
        public event ToneOnEventHandler OnToneOn;
        public event ToneOffEventHandler OnToneOff;
        public event MaskingOnEventHandler OnMaskingOn;
        public event MaskingOnEventHandler OnMaskingOff;
        #endregion

        #region Designer Variables
        private PictureBox PicBox0;
        private PictureBox PicBox1;

        private System.Windows.Forms.Button button2;
        private System.Windows.Forms.Button button3;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.ListBox listBox1;
        private System.Windows.Forms.Button button5;
        private TopIndicator topIndicator1;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Button btnMonoDual;
        private Label label4;
        private Label label5;
        private System.Windows.Forms.PictureBox pictureBox_Table_Settings;
        #endregion

        /// <summary>
        ///  Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        public AudioGraphicsEngine()
        {
            //
            // Required for Windows.Forms Class Composition Designer support
            //
            InitializeComponent();

            // Created after InitializeComponent; the struct receives this control as its owner.
            Cursorposition = new CursorPosStruct(this);

            #region delay_timer
            // Created but not enabled; it only runs once StartResponseDelayTimer sets an interval
            // and enables it.
            DelayResponseIndicator_Timer = new System.Timers.Timer();
            DelayResponseIndicator_Timer.Elapsed += new System.Timers.ElapsedEventHandler(this.OnTimer_DelayResponseIndicator_Timer);
            #endregion
        }

        /// <summary>
        /// The EventHandler for when the aduiogram changes.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void audiogram_obj_OnAudiogramChanged(object sender, System.EventArgs e)
        {
            if (Debug)
            {
                System.DateTime dt = DateTime.Now;
                SafeCallInserItemInListbox(listBox1, "audiogram_obj_OnAudiogramChanged " + dt.Minute + ":" + dt.Second + ":" + dt.Millisecond);
            }

            // Every session change redraws the whole audiogram.
            RefreshAudiogram();
        }

        /// <summary>
        /// Resize audiogram.
        /// </summary>
        public void ResizeAudiogram()
        {
            if (Debug)
            {
                DateTime dt = new DateTime();
                listBox1.Items.Insert(0, "ResizeAudiogram()" + dt.Minute + ":" + dt.Second);
            }

            #region Dispose for Resizing
            // A zero handle means this layer was never created, so the first call skips freeing
            // it. Both handles are released because GetHbitmap creates a GDI bitmap separate from
            // the managed Bitmap, which must be freed with DeleteObject.
            if (HDC_Backbuffer0 != IntPtr.Zero)
            {
                NativeMethods.DeleteObject(hBackbufferBitmap0);
                NativeMethods.DeleteDC(HDC_Backbuffer0);
                BackbufferBitmap0.Dispose();
            }

            if (HDC_Backbuffer1 != IntPtr.Zero)
            {
                NativeMethods.DeleteObject(hBackbufferBitmap1);
                NativeMethods.DeleteDC(HDC_Backbuffer1);
                BackbufferBitmap1.Dispose();
            }

            if (HDC_AudiogramGitter0 != IntPtr.Zero)
            {
                NativeMethods.DeleteObject(hAudiogramGitterBitmap0);
                NativeMethods.DeleteDC(HDC_AudiogramGitter0);
                AudiogramGitterBitmap0.Dispose();
            }

            if (HDC_AudiogramGitter1 != IntPtr.Zero)
            {
                NativeMethods.DeleteObject(hAudiogramGitterBitmap1);
                NativeMethods.DeleteDC(HDC_AudiogramGitter1);
                AudiogramGitterBitmap1.Dispose();
            }


            if (HDC_GitterBitmap != IntPtr.Zero)
            {
                NativeMethods.DeleteObject(hGitterBitmap);
                NativeMethods.DeleteDC(HDC_GitterBitmap);
                GitterBitmap.Dispose();
            }

            if (HDC_GitterBitmapRight != IntPtr.Zero)
            {
                NativeMethods.DeleteObject(hGitterBitmapRight);
                NativeMethods.DeleteDC(HDC_GitterBitmapRight);
                GitterBitmapRight.Dispose();
            }
            #endregion

            // Goes through the clamping setter, so a size below 1 becomes 100 before the grid and
            // bitmaps are sized.
            PicBoxSize = PicBox0.Size;

            // Grid metrics are derived from the clamped size before any bitmap exists.
            InitAudiogramGrid(PicBoxSize.Width, PicBoxSize.Height);

            // The window DC of PicBox0 is only a template for CreateCompatibleDC. Until
            // ReleaseHdc, no GDI+ drawing may go through B.
            Graphics B = PicBox0.CreateGraphics();
            IntPtr h = B.GetHdc();

            #region Create Compatible Device Context
            // The four steps repeat for six layers: create a compatible DC, create a 32bpp
            // premultiplied ARGB bitmap, take its GDI handle, select the handle into the DC, and
            // wrap the DC in a Graphics.
            HDC_GitterBitmap = NativeMethods.CreateCompatibleDC(h);
            GitterBitmap = new System.Drawing.Bitmap(PicBoxSize.Width, PicBoxSize.Height, PixelFormat.Format32bppPArgb);
            hGitterBitmap = GitterBitmap.GetHbitmap();
            NativeMethods.SelectObject(HDC_GitterBitmap, hGitterBitmap);
            GitterGraphics = System.Drawing.Graphics.FromHdc(HDC_GitterBitmap);


            HDC_GitterBitmapRight = NativeMethods.CreateCompatibleDC(h);
            GitterBitmapRight = new System.Drawing.Bitmap(PicBoxSize.Width, PicBoxSize.Height, PixelFormat.Format32bppPArgb);
            hGitterBitmapRight = GitterBitmapRight.GetHbitmap();
            NativeMethods.SelectObject(HDC_GitterBitmapRight, hGitterBitmapRight);
            GitterGraphicsRight = System.Drawing.Graphics.FromHdc(HDC_GitterBitmapRight);

            HDC_AudiogramGitter0 = NativeMethods.CreateCompatibleDC(h);
            AudiogramGitterBitmap0 = new System.Drawing.Bitmap(PicBoxSize.Width, PicBoxSize.Height, PixelFormat.Format32bppPArgb);
            hAudiogramGitterBitmap0 = AudiogramGitterBitmap0.GetHbitmap();
            NativeMethods.SelectObject(HDC_AudiogramGitter0, hAudiogramGitterBitmap0);
            AudiogramGitterGraphics0 = System.Drawing.Graphics.FromHdc(HDC_AudiogramGitter0);

            HDC_Backbuffer0 = NativeMethods.CreateCompatibleDC(h);
            BackbufferBitmap0 = new System.Drawing.Bitmap(PicBoxSize.Width, PicBoxSize.Height, PixelFormat.Format32bppPArgb);
            hBackbufferBitmap0 = BackbufferBitmap0.GetHbitmap();
            NativeMethods.SelectObject(HDC_Backbuffer0, hBackbufferBitmap0);
            BackbufferGraphics0 = System.Drawing.Graphics.FromHdc(HDC_Backbuffer0);

            // The layers for side 1 are also sized from PicBox0. This matches because the resize
            // handler gives PicBox1 the same Size in dual layout.
            HDC_AudiogramGitter1 = NativeMethods.CreateCompatibleDC(h);
            AudiogramGitterBitmap1 = new System.Drawing.Bitmap(PicBoxSize.Width, PicBoxSize.Height, PixelFormat.Format32bppPArgb);
            hAudiogramGitterBitmap1 = AudiogramGitterBitmap1.GetHbitmap();
            NativeMethods.SelectObject(HDC_AudiogramGitter1, hAudiogramGitterBitmap1);
            AudiogramGitterGraphics1 = System.Drawing.Graphics.FromHdc(HDC_AudiogramGitter1);

            HDC_Backbuffer1 = NativeMethods.CreateCompatibleDC(h);
            BackbufferBitmap1 = new System.Drawing.Bitmap(PicBoxSize.Width, PicBoxSize.Height, PixelFormat.Format32bppPArgb);
            hBackbufferBitmap1 = BackbufferBitmap1.GetHbitmap();
            NativeMethods.SelectObject(HDC_Backbuffer1, hBackbufferBitmap1);
            BackbufferGraphics1 = System.Drawing.Graphics.FromHdc(HDC_Backbuffer1);
            #endregion
            // Runs only after all six layers exist, and before the template DC is released.
            RefreshAll();
            B.ReleaseHdc(h);
            B.Dispose();

        }

        /// <summary>
        /// This handler only lays out the child controls; bitmaps keep their old size until
        /// ResizeAudiogram is called afterwards.
        /// </summary>
        public void AudioGraphicsEngine2_Resize(object sender, System.EventArgs e)
        {

            topIndicator1.Top = 0;
            topIndicator1.Left = 0;
            topIndicator1.Width = this.Width;
            // The indicator strip spans the full width. The picture boxes sit below it with an
            // extra DPI-corrected gap of 2.
            topIndicator1.Height = Quadetor.Common.GeneralHelper.GetInstance.GetDPICorrectedVal(22);

            btnMonoDual.Left = Quadetor.Common.GeneralHelper.GetInstance.GetDPICorrectedVal(3);

            if (AudioConsole.BusinessLogic.UserSettingsManager.GetInstance.AudiogramLayout.Dual_Audiogram)
            {
                topIndicator1.ShowSwapButton = true;
                // Each side gets half the width by integer division; a control 801 wide gives
                // boxes 400 wide. Left positions are not set here; RefreshSwapLeftRight is called
                // once the sizes are fixed.
                PicBox0.Width = this.Width / 2;
                // If the corrected values are 22 and 2 and the control is 400 high, the box height
                // is 400 - 24 = 376.
                PicBox0.Height = this.Height - (topIndicator1.Height +
                    Quadetor.Common.GeneralHelper.GetInstance.GetDPICorrectedVal(2));
                PicBox0.Top = (topIndicator1.Height +
                    Quadetor.Common.GeneralHelper.GetInstance.GetDPICorrectedVal(2));
                PicBox1.Height = PicBox0.Height;
                PicBox1.Size = PicBox0.Size;
                PicBox1.Top = PicBox0.Top;
                RefreshSwapLeftRight();
                PicBox1.Visible = true;
            }
            else
            {
                PicBox0.Width = this.Width;
                PicBox0.Left = 0;
                // In single layout PicBox0 keeps whatever Top it already had; only its width, left
                // and height are set.
                PicBox0.Height = this.Height - (topIndicator1.Height +
                    Quadetor.Common.GeneralHelper.GetInstance.GetDPICorrectedVal(2));
                // The second box collapses to zero size and is hidden.
                PicBox1.Width = 0;
                PicBox1.Height = 0;
                PicBox1.Visible = false;
            }

            // Pins the settings picture to the bottom edge of PicBox0, so it has to run after both
            // layout branches have set PicBox0's height.
            pictureBox_Table_Settings.Top =
                PicBox0.Top + PicBox0.Height - pictureBox_Table_Settings.Height;
        }
    }



}
