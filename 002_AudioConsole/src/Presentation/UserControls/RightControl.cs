/*
 * RightControl is a Windows Forms user control that hosts the measurement tabs and shares their
 * child controls with the rest of the program. The constructor runs in a fixed order. It reads the
 * main form and the connected USB device, then builds the designer controls. It then fills the tab
 * image list with DPI-scaled icons and places the operation control container below gbRight. Next
 * it caches the control panels from that container by index and wires save and cursor events.
 * Finally it copies user settings into the speech graphics and audiogram tables. The properties
 * hand out these child controls and text fields.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Windows.Media.Media3D;

using AudioConsole.Interfaces;
using Quadetor.Presentation;
using AudioConsole.BusinessLogic;
using AudioConsole.BusinessLogic.Concepts;
using AudioConsole.Properties;
using AudioConsole.Presentation.Forms;
using AudioConsole.Presentation.UserControls.WPF;
using AudioConsole.Presentation.UserControls;

namespace AudioConsole.Presentation.UserControls
{
    #region Description
    /// <summary>
    /// The main user control to the right of the audioform.
    /// Basically it can be thought of as a user control containing several
    /// other controls corresponding to the major functions of the device such as
    /// tympanometry and audiography.
    /// </summary>
    #endregion

    public partial class RightControl : System.Windows.Forms.UserControl, IMultiLanguage
    {
        /// <summary>
        /// Resize flags for the audiogram, tympanogram and speech display engines. Each starts
        /// false and is read and set in this file only through its NeedToResize property.
        /// </summary>
        private bool _needToResizeAudiogramDisplayEngine=false;
        private bool _needToResizeTympanogramDisplayEngine = false;
        private bool _needToResizeSpeechSessionDisplayEngine = false; 

        /// <summary>
        /// One ToolTip instance per layout option, created with the control. The constructor does
        /// not assign their text or target controls.
        /// </summary>
        private ToolTip ttTomatisCurve = new ToolTip();
        private ToolTip ttYearGraph = new ToolTip();
        private ToolTip ttSymbols = new ToolTip();
        private ToolTip ttBanana = new ToolTip();
        private ToolTip ttDBLimit = new ToolTip();
        private ToolTip ttColorGraph = new ToolTip();
        private ToolTip ttMerluzzi = new ToolTip();
        private ToolTip ttMPB = new ToolTip();
        private ToolTip ttG20 = new ToolTip();

        private ToolTip ttKlockhoff = new ToolTip();
        private ToolTip ttJerger = new ToolTip();
        private ToolTip ttSunhedDK = new ToolTip();
        private ToolTip ttChildrensLayer = new ToolTip();

        private int _splitPercentage;
        /// <summary>
        /// Layout check boxes looked up by a string key, one map for the audiogram view and one for
        /// the tympanogram view. Both start empty.
        /// </summary>
        private Dictionary<string, CheckBox> _audiogramLayoutButtons = new Dictionary<string, CheckBox>();
        private Dictionary<string, CheckBox> _tympanogramLayoutButtons = new Dictionary<string, CheckBox>();
        private MainForm _mainForm;
        UserControl categoryControl = new UserControl();
        private System.Collections.ArrayList categories = new System.Collections.ArrayList();
        private bool _loadAll = true;
        /// <summary>
        /// Current measurement type; it starts as an audio session.
        /// </summary>
        private MeasureTypes _mode = MeasureTypes.AudioSession;
        private AudioSession _audsession;
        /// <summary>
        /// The connected device is taken once from the USB manager in the constructor, before the
        /// designer controls exist.
        /// </summary>
        private Quadetor.Presentation.USBForm _USBcon;
        private bool _fenvodor;
        /// <summary>
        /// _promedico is set to false explicitly; _fenvodor and _saveButtonPressed keep the bool
        /// default, which is also false.
        /// </summary>
        private bool _promedico = false;
        private bool _saveButtonPressed;
        private TSM200ControlPanel _tsm200ControlPanel = null;
        private bool _speechPanelInitialized = false;
        private bool _ptPanelInitialized = false;

        private System.ComponentModel.IContainer components = null;

        #region Constructor
        /// <summary>
        /// Constructor of the RightControl.
        /// </summary>
        #endregion
        public RightControl()
        {
            // Both singletons are read before InitializeComponent, so they must already be
            // available when the control is built. The device field holds whatever was connected
            // at that moment.
            _mainForm = MainForm.GetInstance;
            _USBcon = USBManager.GetInstance.ConnectedDevice;

            // Creates the designer fields (imageList1, tcMeasure, gbRight, the container, the
            // graphics and the table controls). Every later line in the constructor depends on it
            // having run.
            InitializeComponent();

            // ImageSize is set before any image is added, so each resized icon is made for the
            // size the list holds. The base 25 x 20 goes through the DPI correction on each axis
            // separately.
            imageList1.ImageSize = new Size(Quadetor.Common.GeneralHelper.GetInstance.GetDPICorrectedVal(25), Quadetor.Common.GeneralHelper.GetInstance.GetDPICorrectedVal(20));
            // The order of these adds fixes each icon's index: 0 audiogram, 1 tympanogram, 2
            // speech, 3 tuning fork, 4 Zenrefen, 5 dual speech, 6 note data, 7 category, 8 LARM.
            // Reordering them changes which icon every tab shows.
            imageList1.Images.Add(Quadetor.Common.GeneralHelper.GetInstance.ResizeImage(Properties.Resources.Icon_AU_cross_circle_BW_100x80, imageList1.ImageSize, true, System.Drawing.Drawing2D.InterpolationMode.HighQualityBicubic));
            imageList1.Images.Add(Quadetor.Common.GeneralHelper.GetInstance.ResizeImage(Properties.Resources.Icon_TY_LR_BW_100x80, imageList1.ImageSize, true, System.Drawing.Drawing2D.InterpolationMode.HighQualityBicubic));
            imageList1.Images.Add(Quadetor.Common.GeneralHelper.GetInstance.ResizeImage(Properties.Resources.Icon_Speech_100x80, imageList1.ImageSize, true, System.Drawing.Drawing2D.InterpolationMode.HighQualityBicubic));
            imageList1.Images.Add(Quadetor.Common.GeneralHelper.GetInstance.ResizeImage(Properties.Resources.Icon_TuningFork_100x80, imageList1.ImageSize, true, System.Drawing.Drawing2D.InterpolationMode.HighQualityBicubic));
            // The Zenrefen and dual-speech icons are scaled from their own DPI-corrected size with
            // nearest-neighbour sampling, not from the shared 25 x 20 size. The ImageList still
            // stores every image at its ImageSize.
            imageList1.Images.Add(Quadetor.Common.GeneralHelper.GetInstance.ResizeImage(Properties.Resources.zenrefenTab, Quadetor.Common.GeneralHelper.GetInstance.GetDPICorrectedSize(Properties.Resources.zenrefenTab.Size), true, System.Drawing.Drawing2D.InterpolationMode.NearestNeighbor));
            imageList1.Images.Add(Quadetor.Common.GeneralHelper.GetInstance.ResizeImage(Properties.Resources.dual_speech, Quadetor.Common.GeneralHelper.GetInstance.GetDPICorrectedSize(Properties.Resources.dual_speech.Size), true, System.Drawing.Drawing2D.InterpolationMode.NearestNeighbor));
            imageList1.Images.Add(Quadetor.Common.GeneralHelper.GetInstance.ResizeImage(Properties.Resources.Icon_NoteData100x80, imageList1.ImageSize, true, System.Drawing.Drawing2D.InterpolationMode.HighQualityBicubic));
            imageList1.Images.Add(Quadetor.Common.GeneralHelper.GetInstance.ResizeImage(Properties.Resources.Icon_Category_100x80, imageList1.ImageSize, true, System.Drawing.Drawing2D.InterpolationMode.HighQualityBicubic));
            imageList1.Images.Add(Quadetor.Common.GeneralHelper.GetInstance.ResizeImage(Properties.Resources.Icon_LARM_100x80, imageList1.ImageSize, true, System.Drawing.Drawing2D.InterpolationMode.HighQualityBicubic));
            
            // Only images 0 to 5 get keys, so tabs can pick them by key or by index. The
            // note-data, category and LARM icons at 6 to 8 can be chosen only by index.
            imageList1.Images.SetKeyName(0, "audiogram.png");
            imageList1.Images.SetKeyName(1, "tympanogram.PNG");
            imageList1.Images.SetKeyName(2, "speech.png");
            imageList1.Images.SetKeyName(3, "tuningFork.png");
            imageList1.Images.SetKeyName(4, "zenrefenTab.png");
            imageList1.Images.SetKeyName(5, "dual_speech.png");


            // Assigned after the list is filled, so the tab pages can refer to these icons by key
            // or index.
            tcMeasure.ImageList = imageList1;
           
            
            DisableRightControl();

            // The container spans this control's width as it is at construction time and is 160
            // units tall after DPI correction.
            _operationControlContainer.Size = new Size(this.Size.Width, Quadetor.Common.GeneralHelper.GetInstance.GetDPICorrectedVal(160));
            // The container's left edge lines up with gbRight. Its top is gbRight's height plus a
            // DPI-corrected 100, counted from the top of this control rather than from gbRight's
            // bottom edge. For example, a gbRight 400 pixels tall with no scaling puts the
            // container at y = 500.
            _operationControlContainer.Location = new Point(gbRight.Location.X, gbRight.Size.Height + Quadetor.Common.GeneralHelper.GetInstance.GetDPICorrectedVal(100));
            _operationControlContainer.Enabled = true;
            _operationControlContainer.Visible = true;


            // Control panels are found by fixed index in the container: 1 pure tone, 2 speech, 3
            // PTA200, 4 TSM200, 5 QuickSIN, 6 Weber, 8 dual speech. Each as-cast yields null on a
            // type mismatch, and the event hookups on panels 1 and 6 would then throw
            // NullReferenceException. The container's panel order must therefore match these
            // indices.
            _PTControlPanel = _operationControlContainer.ControlPanels[1] as PTAControlPanel;
            _PTControlPanel.UpdataAudiogramCursor += new EventHandler(_PTControlPanel_UpdataAudiogramCursor);
            _speechControlPanel = _operationControlContainer.ControlPanels[2] as SpeechControlPanel;
            // Called after the pure-tone and speech panels are cached and before the rest are
            // looked up. Panel 0 itself is not kept in a field.
            _operationControlContainer.ChangeControlPanel(0);

            _PT200ControlPanel = _operationControlContainer.ControlPanels[3] as PTA200ControlPanel;

            _quickSINControlPanel = _operationControlContainer.ControlPanels[5] as QuickSINControlPanel;

            _tsm200ControlPanel = _operationControlContainer.ControlPanels[4] as TSM200ControlPanel;

            _weberControlPanel = _operationControlContainer.ControlPanels[6] as WeberControlPanel;
            // Weber cursor updates reach this control through their own handler, separate from the
            // pure-tone one.
            _weberControlPanel.UpdateAudiogramCursor += new EventHandler(WeberControlPanel_UpdateAudiogramCursor);

            _dualSpeechControlPanel = _operationControlContainer.ControlPanels[8] as DualSpeechControlPanel;

            //Add save eventhadler to save the operator name on txtbox lose focus
            txtDepartment.LostFocus+=new EventHandler(Save_Data);
            // LostFocus fires on every focus change, so Save_Data runs each time the user leaves
            // one of these five boxes, whether or not the text was edited.
            txtFirmSchool.LostFocus +=new EventHandler(Save_Data);
            txtNotes.LostFocus +=new EventHandler(Save_Data);
            txtTestMethod.LostFocus += new EventHandler(Save_Data);
            txtTestReliability.LostFocus += new EventHandler(Save_Data);

            // Edits in the custom fields go to SetApplyBtnEnabled rather than to Save_Data.
            _customFieldsControl.OnCustomFieldDataChanged += new EventHandler(SetApplyBtnEnabled);

            // The single and dual speech graphics get the same four settings, read once here at
            // construction: dual or mono audiogram, left/right swap, rotated layout and table
            // index.
            _speechMainGraphics.Dual_Mono = UserSettingsManager.GetInstance.SpeechAudiogramLayout.DualAudiogram;
            _speechMainGraphics.SwapLeftRight = UserSettingsManager.GetInstance.GeneralSettings.SwapLeftRight;
            _speechMainGraphics.Audiogram_Layout_Rotated = UserSettingsManager.GetInstance.SpeechAudiogramLayout.AudiogramRotated;
            _speechMainGraphics.TableMode = UserSettingsManager.GetInstance.SpeechSettings.SpeechTableIndex;


            mainSpeechGraphicsDual.Dual_Mono = UserSettingsManager.GetInstance.SpeechAudiogramLayout.DualAudiogram;
            mainSpeechGraphicsDual.SwapLeftRight = UserSettingsManager.GetInstance.GeneralSettings.SwapLeftRight;
            mainSpeechGraphicsDual.Audiogram_Layout_Rotated = UserSettingsManager.GetInstance.SpeechAudiogramLayout.AudiogramRotated;
            mainSpeechGraphicsDual.TableMode = UserSettingsManager.GetInstance.SpeechSettings.SpeechTableIndex;

            // The main table's rows follow the user's audiogram layout choices for SISI, air,
            // bone, insert phone, free field, Weber and both ear-protection air sets.
            _audioSessionTableControl.ShowSISI = UserSettingsManager.GetInstance.AudiogramLayout.ShowSisiData;
            _audioSessionTableControl.ShowAC = UserSettingsManager.GetInstance.AudiogramLayout.ShowAirData;
            _audioSessionTableControl.ShowBC = UserSettingsManager.GetInstance.AudiogramLayout.ShowBoneData;
            _audioSessionTableControl.ShowIP = UserSettingsManager.GetInstance.AudiogramLayout.ShowInsertPhoneData;
            _audioSessionTableControl.ShowFF = UserSettingsManager.GetInstance.AudiogramLayout.ShowFreeFieldData;
            _audioSessionTableControl.ShowWeber = UserSettingsManager.GetInstance.AudiogramLayout.ShowWeberData;
            _audioSessionTableControl.ShowEarProtection1Air = UserSettingsManager.GetInstance.AudiogramLayout.ShowEarProtection1AirData;
            _audioSessionTableControl.ShowEarProtection2Air = UserSettingsManager.GetInstance.AudiogramLayout.ShowEarProtection2AirData;
            _audioSessionTableControl.Mode = AudioTableEngine.Tables.UserSelect;

            // The Weber tab table ignores those user settings. Every flag except ShowWeber is
            // forced off, so it is set to show Weber data alone.
            audioSessionTableControlWeber.ShowSISI = false;
            audioSessionTableControlWeber.ShowAC = false;
            audioSessionTableControlWeber.ShowBC = false;
            audioSessionTableControlWeber.ShowIP = false;
            audioSessionTableControlWeber.ShowFF = false;
            audioSessionTableControlWeber.ShowWeber = true;
            audioSessionTableControlWeber.ShowEarProtection1Air = false;
            audioSessionTableControlWeber.ShowEarProtection2Air = false;
            audioSessionTableControlWeber.Mode = AudioTableEngine.Tables.UserSelect;

            // The in-tab table uses the Audiogram mode, unlike the two tables above, which use
            // UserSelect.
            _audioSessionTableControlInTab.Mode = AudioTableEngine.Tables.Audiogram;
        }

        #region Properties

        /// <summary>
        /// Exposes the designer's flow panel that holds the layout buttons.
        /// </summary>
        public FlowLayoutPanel FlLayoutButtons
        {
            get { return flLayoutButtons; }
        }

        private SpeechControlPanel _speechControlPanel = null;
        public SpeechControlPanel SpeechControlPanel
        {
            get { return _speechControlPanel; }
            set { _speechControlPanel = value; }
        }

        private DualSpeechControlPanel _dualSpeechControlPanel = null;
        public DualSpeechControlPanel DualSpeechControlPanel
        {
            get { return _dualSpeechControlPanel; }
            set { _dualSpeechControlPanel = value; }
        }

        private QuickSINControlPanel _quickSINControlPanel = null;
        public QuickSINControlPanel QuickSINControlPanel
        {
            get { return _quickSINControlPanel; }
            set { _quickSINControlPanel = value; }
        }

        private WeberControlPanel _weberControlPanel = null;
        /// <summary>
        /// Replacing the panel through this setter leaves the UpdateAudiogramCursor subscription
        /// from the constructor on the original Weber panel.
        /// </summary>
        public WeberControlPanel WeberControlPanel
        {
            get { return _weberControlPanel; }
            set { _weberControlPanel = value; }
        }
        public AudioConsole.Presentation.UserControls.AudioGraphicsEngine AudiogramDisplayControlWeber
        {
            get { return audioGraphicsEngineWeber; }
        }

        public Larm1 LarmControl
        {
            get { return larm11; }
        }

        public TableLayoutPanel Panel
        {
            get { return tableLayoutPanel1; }
        }

        public string PatientAge
        {
            get { return txtPatientAge.Text; }
            set { txtPatientAge.Text = value; }
        }

        public string TestMethod
        {
            get { return txtTestMethod.Text; }
            set { txtTestMethod.Text = value; }
        }

        public string TestReliability
        {
            get { return txtTestReliability.Text; }
            set { txtTestReliability.Text = value; }
        }

        public string FirmSchool
        {
            get { return txtFirmSchool.Text; }
            set { txtFirmSchool.Text = value; }
        }

        public string Department
        {
            get { return txtDepartment.Text; }
            set { txtDepartment.Text = value; }
        }

        public string Notes
        {
            get { return txtNotes.Text; }
            set { txtNotes.Text = value; }
        }

        public string OperatorName
        {
            get { return txtOperatorName.Text; }
            set { txtOperatorName.Text = value; }
        }

        /// <summary>
        /// Like the other control setters in this region, this swaps only the field reference. The
        /// panel already in the Controls collection stays on screen unless the caller also replaces
        /// it there.
        /// </summary>
        public Panel GroupBoxRight
        {
            get { return gbRight;}
            set { gbRight = value; }	
        }

        /// <summary>
        /// Reads and writes the caption of the pure-tone tab page.
        /// </summary>
        public string TestTab
        {
            get { return tabPTA.Text; }
            set { tabPTA.Text = value; }
        }

        public TabControl TabControl
        {
            get { return tcMeasure; }
            set { tcMeasure = value; }
        }

        public System.Windows.Forms.TabPage TabCategories
        {
            get { return tabCalculations; }
            set { tabCalculations = value; }
        }

        public System.Windows.Forms.TabPage TabLarm1
        {
            get { return tabLarm; }
            set { tabLarm = value; }
        }

        public AudioGraphicsEngine AudiogramDisplayControl
        {
            get { return _audiogramDisplayControl; }
            set { _audiogramDisplayControl = value; }
        }

        public TympanogramTableControl TympanogramTableControl
        {
            get { return _tympanogramTableControl; }
            set { _tympanogramTableControl = value; }
        }

        public TympGraphicsEngine1 TympanogramDisplayControl
        {
            get { return _tympanogramDisplayControl; }
            set { _tympanogramDisplayControl = value; }
        }

        public AudioSessionTableControl AudiogramTableControl
        {
            get { return _audioSessionTableControl; }
            set { _audioSessionTableControl = value; }
        }
         public AudioSessionTableControl AudiogramTableControlWeber
        {
            get { return audioSessionTableControlWeber; }
            set { audioSessionTableControlWeber = value; }
        }
        public AudioSessionTableControl AudioSessionTableControlInTab
        {
            get { return _audioSessionTableControlInTab; }
            set { _audioSessionTableControlInTab = value; }
        }

        public MainSpeechGraphics MainSpeechGraphics
        {
            get { return _speechMainGraphics; }
            set { _speechMainGraphics = value; }
        }

        public MainSpeechGraphics MainSpeechGraphicsDual
        {
            get { return mainSpeechGraphicsDual; }
            set { mainSpeechGraphicsDual = value; }
        }

        /// <summary>
        /// Delegates to the single speech graphics control, so _speechMainGraphics must be set
        /// before this is used. The dual version below does the same through
        /// mainSpeechGraphicsDual.
        /// </summary>
        public SpeechTableEngine SpeechTableControl
        {
            get { return _speechMainGraphics.SpeechTableControl; }
            set { _speechMainGraphics.SpeechTableControl = value; }
        }
        public SpeechTableEngine DualSpeechTableControl
        {
            get { return mainSpeechGraphicsDual.SpeechTableControl; }
            set { mainSpeechGraphicsDual.SpeechTableControl = value; }
        }
        public OperationControlContainer OperationControlContainer
        {
            get { return _operationControlContainer; }
            set { _operationControlContainer = value; }
        }

        private PTAControlPanel _PTControlPanel = null;
        /// <summary>
        /// Replacing the panel through this setter leaves the UpdataAudiogramCursor subscription
        /// from the constructor on the original pure-tone panel.
        /// </summary>
        public PTAControlPanel PureToneControlPanel
        {
            get { return _PTControlPanel; }
            set { _PTControlPanel = value; }
        }
        private PTA200ControlPanel _PT200ControlPanel = null;
        public PTA200ControlPanel PT200ControlPanel
        {
            get { return _PT200ControlPanel; }
            set { _PT200ControlPanel = value; }
        }

        public bool NeedToResizeTympanogramDisplayEngine
        {
            get { return _needToResizeTympanogramDisplayEngine; }
            set { _needToResizeTympanogramDisplayEngine = value; }
        }

        public bool NeedToResizeAudiogramDisplayEngine
        {
            get { return _needToResizeAudiogramDisplayEngine; }
            set { _needToResizeAudiogramDisplayEngine = value; }
        }

        public  bool NeedToResizeSpeechSessionDisplayEngine
        {
            get { return _needToResizeSpeechSessionDisplayEngine; }
            set { _needToResizeSpeechSessionDisplayEngine = value; } 
        }

        public bool LoadAll 
        {
            get {return _loadAll;}
            set {_loadAll = value;}
        }

        private bool _isEnabled = true;
        /// <summary>
        /// Get-only; it starts true and can change only from inside this class.
        /// </summary>
        public bool IsEnabled
        {
            get { return _isEnabled; }
        }

        /// <summary>
        /// Private flag with no accessor; it starts false.
        /// </summary>
        private bool _clearingTabPages = false;

        private bool _forceLayoutButtonsInvisible = false;
        public bool ForceLayoutButtonsInvisible
        {
            get { return _forceLayoutButtonsInvisible; }
            set { _forceLayoutButtonsInvisible = value; }
        }

        /// <summary>
        /// Get-only accessors to the tab pages and the Zenrefen operator control, so callers can
        /// reach these controls but cannot replace them.
        /// </summary>
        public System.Windows.Forms.TabPage TabPTA{
            get { return this.tabPTA; }
        }
        public System.Windows.Forms.TabPage TabSpeech
        {
            get { return this.tabSpeech; }
        }
        public System.Windows.Forms.TabPage TabDualSpeech
        {
            get { return this.tabDualSpeech; }
        }
        public System.Windows.Forms.TabPage TabQuickSIN
        {
            get { return this.tabQuickSIN; }
        }
        public System.Windows.Forms.TabPage TabWeber
        {
            get { return this.tabWeber; }
        }
        public System.Windows.Forms.TabPage TabZenrefen
        {
            get { return this.tabZenrefen; }
        }
        public ZenrefenOperatorControl ZenrefenOperatorControl
        {
            get { return this.zenrefenOperatorControl; }
        }
        /// <summary>
        /// Selected tab page as tracked by this class; it starts null.
        /// </summary>
        private System.Windows.Forms.TabPage _selectedTab = null;
        #endregion
    }
}
