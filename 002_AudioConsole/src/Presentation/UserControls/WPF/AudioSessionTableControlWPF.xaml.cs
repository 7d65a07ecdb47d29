/*
 * Builds the row lists of an audiogram results table from the user's layout settings, and draws an
 * empty table frame on two canvases. The constructor loads the markup, paints both canvases white
 * with a fixed margin, then calls Initialize. Initialize first sets the Show flags from
 * AudiogramLayout, or fixes them for the Weber-only layout. It then clears and refills the
 * combined, left and right lists for air, bone, insert phone, free field, SISI, two ear-protection
 * sets and Weber, which callers read through the list properties. Drawing is separate: on each
 * size change both canvases are cleared and DrawFrame lays out a boxed lower half and column lines
 * sized from the canvas's current size.
 */
namespace AudioConsole.Presentation.UserControls.WPF
{
	#region Using directives
	
	using System;
	using System.Windows;
	using System.ComponentModel;
    using AudioConsole.BusinessLogic;
    using AudioConsole.BusinessLogic.Concepts;

    using System.Collections.Generic;
    using System.Windows.Controls;
	
	#endregion

    /// <summary>
    /// Audio session table control.
    /// </summary>
	public partial class AudioSessionTableControlWPF : System.Windows.Controls.UserControl
	{
        #region Internal variables

        /// <summary>
        /// _weberMode switches Initialize between the normal layout and a Weber-only layout.
        /// _isInTableTab, when true, forces the Weber and ear-protection show flags off. _dualTable
        /// is copied from the settings, or forced false in Weber mode. All start false, so a fresh
        /// control takes the normal, non-table-tab path in Initialize. _noResponseValue backs
        /// NoResponseValue.
        /// </summary>
        private bool
            _weberMode = false,
            _isInTableTab = false,
            _dualTable = false,
            _numberOfRows = false,
            _noResponseValue = false;

        // Delegate
        public event EventHandler OnCursorOutOfAudiogram;


        #endregion


        #region Constructor

        /// <summary>
        /// Default constructor.
        /// </summary>
        public AudioSessionTableControlWPF()
        {
            // InitializeComponent creates Canvas1 and Canvas2 from the markup, so it must run
            // before the lines below touch them, or they would still be null.
            InitializeComponent();
            Canvas1.Background = System.Windows.Media.Brushes.White;
            Canvas2.Background = System.Windows.Media.Brushes.White;
            // _tableMargin is a field initializer, and those run before the constructor body, so
            // the 8-unit margin is already set here. Thickness is a struct, so each canvas gets
            // its own copy.
            Canvas1.Margin = _tableMargin;
            Canvas2.Margin = _tableMargin;

            // Initialize runs last, so every list property is already filled from the current
            // settings when the constructor returns.
            Initialize();
        }

        #endregion

        #region Properties

        /// <summary>
        /// A uniform margin of 8 on all four sides, applied to both canvases in the constructor.
        /// </summary>
        private Thickness _tableMargin = new Thickness(8);



        /// <summary>
        /// Backs Mode and starts at 0.
        /// </summary>
        int _mode = 0;
        /// <summary>
        /// Represents the enabled table items.
        /// </summary>
        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), EditorBrowsable(EditorBrowsableState.Never)]
        public List<AudioSessionTableItem> EnabledTableItems
        {
            // Returns the live list that Initialize clears and refills, so anyone holding this
            // reference sees each rebuild. The setter swaps the object that the next Initialize
            // will clear, so a caller's own list passed in here gets emptied. Assigning null makes
            // the next Initialize throw at Clear.
            get { return _enabledTableItems; }
            set { _enabledTableItems = value; }
        }
        /// <summary>
        /// Combined list, filled in this order: air, bone, insert phone, free field (left item then
        /// right item for each), then the Weber item last.
        /// </summary>
        private List<AudioSessionTableItem> _enabledTableItems = new List<AudioSessionTableItem>();
        /// <summary>
        /// Left-ear subset. It holds the same item instances as the combined list, plus the shared
        /// Weber item.
        /// </summary>
        private List<AudioSessionTableItem> _enabledTableItemsLeft = new List<AudioSessionTableItem>();
        /// <summary>
        /// Right-ear subset. It mirrors the left list with the right-ear items and the same Weber
        /// item.
        /// </summary>
        private List<AudioSessionTableItem> _enabledTableItemsRight = new List<AudioSessionTableItem>();
        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), EditorBrowsable(EditorBrowsableState.Never)]
        public List<AudioSessionTableItem> EnabledTableItemsLeft
        {
            get
            {
                // Same live-list rule as EnabledTableItems: Initialize clears whatever object this
                // returns.
                return _enabledTableItemsLeft;
            }
            set
            {
                _enabledTableItemsLeft = value;
            }
        }


        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), EditorBrowsable(EditorBrowsableState.Never)]
        public List<AudioSessionTableItem> EnabledTableItemsRight
        {
            get
            {
                // Right-side counterpart of EnabledTableItemsLeft, replaced and cleared in the
                // same way.
                return _enabledTableItemsRight;
            }
            set
            {
                _enabledTableItemsRight = value;
            }
        }

        /// <summary>
        /// Indicates if AC data must be shown.
        /// </summary>
        public bool ShowAC
        {
            // Initialize overwrites this flag from ShowAirData, or with false in Weber mode. A
            // value set here lasts only until the next Initialize call, and the constructor
            // already calls it once.
            get { return _showAC; }
            set { _showAC = value; }
        }
        /// <summary>
        /// These Show fields record what the settings ask for. The lists built in Initialize test
        /// the settings and _weberMode directly, not these fields.
        /// </summary>
        private bool _showSISI = false;
        private bool _showFF = false;
        private bool _showIP = false;
        private bool _showBC = false;
        private bool _showAC = false;
        /// <summary>
        /// Indicates if BC data must be shown.
        /// </summary>
        public bool ShowBC
        {
            // Set from ShowBoneData by Initialize, so an assignment here holds only until the next
            // rebuild.
            get { return _showBC; }
            set { _showBC = value; }
        }

        public bool ShowIP
        {
            // Set from ShowInsertPhoneData by Initialize, or false in Weber mode.
            get { return _showIP; }
            set { _showIP = value; }
        }

        public bool ShowFF
        {
            // Set from ShowFreeFieldData by Initialize, or false in Weber mode.
            get { return _showFF; }
            set { _showFF = value; }
        }

        public bool ShowSISI
        {
            // Set from ShowSisiData by Initialize. The SISI rows themselves can also appear when
            // audiogram_obj reports a SISI test, whatever this flag holds.
            get { return _showSISI; }
            set { _showSISI = value; }
        }

        public bool ShowWeber
        {
            // The only Show flag that Initialize sets to true in Weber mode. In normal mode it
            // takes the ShowWeberData setting, unless _isInTableTab is true, in which case it is
            // false.
            get { return _showWeber; }
            set { _showWeber = value; }
        }
        private bool _showWeber = false;

        public bool ShowEarProtection1Air
        {
            // Taken from ShowEarProtection1AirData outside the table tab. Forced false in the
            // table tab and in Weber mode.
            get { return _showEarProtection1Air; }
            set { _showEarProtection1Air = value; }
        }
        private bool _showEarProtection1Air = false;

        public bool ShowEarProtection2Air
        {
            // Same rule as ShowEarProtection1Air, using ShowEarProtection2AirData.
            get { return _showEarProtection2Air; }
            set { _showEarProtection2Air = value; }
        }
        private bool _showEarProtection2Air = false;
        public bool ShowEarProtection1FF
        {
            // Same rule as ShowEarProtection1Air, using ShowEarProtection1FFData.
            get { return _showEarProtection1FF; }
            set { _showEarProtection1FF = value; }
        }
        private bool _showEarProtection1FF = false;

        public bool ShowEarProtection2FF
        {
            // Same rule as ShowEarProtection1Air, using ShowEarProtection2FFData.
            get { return _showEarProtection2FF; }
            set { _showEarProtection2FF = value; }
        }
        private bool _showEarProtection2FF = false;



        /// <summary>
        /// Represents the sisi items.
        /// </summary>
        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), EditorBrowsable(EditorBrowsableState.Never)]
        public List<AudioSessionTableItem> SisiItems
        {
            // Holds two rows, a blue left row and a red right row, both using CurveType.NoCurve.
            // These are separate instances from the ones put in SisiItemsLeft and SisiItemsRight,
            // so changing one copy leaves the other unchanged.
            get { return _sisiItems; }
            set { _sisiItems = value; }
        }
        /// <summary>
        /// Cleared through the SisiItems property in Initialize, which is the same object as this
        /// field.
        /// </summary>
        private List<AudioSessionTableItem> _sisiItems = new List<AudioSessionTableItem>();

        /// <summary>
        /// Gets its own left SISI row, separate from the one in SisiItems.
        /// </summary>
        private List<AudioSessionTableItem> _sisiItemsLeft = new List<AudioSessionTableItem>();
        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), EditorBrowsable(EditorBrowsableState.Never)]
        public List<AudioSessionTableItem> SisiItemsLeft
        {
            get
            {
                return _sisiItemsLeft;
            }
            set
            {
                _sisiItemsLeft = value;
            }
        }

        /// <summary>
        /// Gets its own right SISI row, separate from the one in SisiItems.
        /// </summary>
        private List<AudioSessionTableItem> _sisiItemsRight = new List<AudioSessionTableItem>();
        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), EditorBrowsable(EditorBrowsableState.Never)]
        public List<AudioSessionTableItem> SisiItemsRight
        {
            get
            {
                return _sisiItemsRight;
            }
            set
            {
                _sisiItemsRight = value;
            }
        }
        /// <summary>
        /// Represents the items of Ear Protection 1 (Air Conduction).
        /// </summary>
        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), EditorBrowsable(EditorBrowsableState.Never)]
        public List<AudioSessionTableItem> EarProtection1AirItems
        {
            // Air-conduction ear-protection set 1, made with CurveType.User1. Labels are localized
            // text 1034 with " L" or " R" appended.
            get { return _earProtection1AirItems; }
            set { _earProtection1AirItems = value; }
        }
        private List<AudioSessionTableItem> _earProtection1AirItems = new List<AudioSessionTableItem>();


        /// <summary>
        /// Represents the items of Ear Protection 2 (Air Conduction).
        /// </summary>
        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), EditorBrowsable(EditorBrowsableState.Never)]
        public List<AudioSessionTableItem> EarProtection2AirItems
        {
            // Air-conduction ear-protection set 2, made with CurveType.User2 and localized text
            // 1035.
            get { return _earProtection2AirItems; }
            set { _earProtection2AirItems = value; }
        }
        private List<AudioSessionTableItem> _earProtection2AirItems = new List<AudioSessionTableItem>();

        /// <summary>
        /// Left item of set 1 (air). It is a separate instance from the left item in
        /// EarProtection1AirItems.
        /// </summary>
        private List<AudioSessionTableItem> _earProtection1AirItemsLeft = new List<AudioSessionTableItem>();
        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), EditorBrowsable(EditorBrowsableState.Never)]
        public List<AudioSessionTableItem> EarProtection1AirItemsLeft
        {
            get
            {
                return _earProtection1AirItemsLeft;
            }
            set
            {
                _earProtection1AirItemsLeft = value;
            }
        }

        /// <summary>
        /// Right item of set 1 (air), a separate instance from the combined list's right item.
        /// </summary>
        private List<AudioSessionTableItem> _earProtection1AirItemsRight = new List<AudioSessionTableItem>();

        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), EditorBrowsable(EditorBrowsableState.Never)]
        public List<AudioSessionTableItem> EarProtection1AirItemsRight
        {
            get
            {
                return _earProtection1AirItemsRight;
            }
            set
            {
                _earProtection1AirItemsRight = value;
            }
        }


        /// <summary>
        /// Left item of set 2 (air), filled in the same branch as EarProtection2AirItems.
        /// </summary>
        private List<AudioSessionTableItem> _earProtection2AirItemsLeft = new List<AudioSessionTableItem>();

        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), EditorBrowsable(EditorBrowsableState.Never)]
        public List<AudioSessionTableItem> EarProtection2AirItemsLeft
        {
            get
            {
                return _earProtection2AirItemsLeft;
            }
            set
            {
                _earProtection2AirItemsLeft = value;
            }
        }


        /// <summary>
        /// Right item of set 2 (air).
        /// </summary>
        private List<AudioSessionTableItem> _earProtection2AirItemsRight = new List<AudioSessionTableItem>();

        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), EditorBrowsable(EditorBrowsableState.Never)]
        public List<AudioSessionTableItem> EarProtection2AirItemsRight
        {
            get
            {
                return _earProtection2AirItemsRight;
            }
            set
            {
                _earProtection2AirItemsRight = value;
            }
        }

        /// <summary>
        /// Represents the items of Ear Protection 1 (Free Field).
        /// </summary>
        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), EditorBrowsable(EditorBrowsableState.Never)]
        public List<AudioSessionTableItem> EarProtection1FFItems
        {
            // Free-field ear-protection set 1. It uses the FreeFieldLeft and FreeFieldRight
            // outputs with the same User1 curve and labels as the air set.
            get { return _earProtection1FFItems; }
            set { _earProtection1FFItems = value; }
        }
        private List<AudioSessionTableItem> _earProtection1FFItems = new List<AudioSessionTableItem>();

        /// <summary>
        /// Represents the items of Ear Protection 2 (Free Field).
        /// </summary>
        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), EditorBrowsable(EditorBrowsableState.Never)]
        public List<AudioSessionTableItem> EarProtection2FFItems
        {
            // Free-field set 2, using CurveType.User2 and localized text 1035.
            get { return _earProtection2FFItems; }
            set { _earProtection2FFItems = value; }
        }
        private List<AudioSessionTableItem> _earProtection2FFItems = new List<AudioSessionTableItem>();




        /// <summary>
        /// Left free-field item of set 1, separate from the combined list's instance.
        /// </summary>
        private List<AudioSessionTableItem> _earProtection1FFItemsLeft = new List<AudioSessionTableItem>();

        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), EditorBrowsable(EditorBrowsableState.Never)]
        public List<AudioSessionTableItem> EarProtection1FFItemsLeft
        {
            get
            {
                return _earProtection1FFItemsLeft;
            }
            set
            {
                _earProtection1FFItemsLeft = value;
            }
        }


        /// <summary>
        /// Right free-field item of set 1.
        /// </summary>
        private List<AudioSessionTableItem> _earProtection1FFItemsRight = new List<AudioSessionTableItem>();
        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), EditorBrowsable(EditorBrowsableState.Never)]
        public List<AudioSessionTableItem> EarProtection1FFItemsRight
        {
            get
            {
                return _earProtection1FFItemsRight;
            }
            set
            {
                _earProtection1FFItemsRight = value;
            }
        }


        /// <summary>
        /// Left free-field item of set 2.
        /// </summary>
        private List<AudioSessionTableItem> _earProtection2FFItemsLeft = new List<AudioSessionTableItem>();
        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), EditorBrowsable(EditorBrowsableState.Never)]
        public List<AudioSessionTableItem> EarProtection2FFItemsLeft
        {
            get
            {
                return _earProtection2FFItemsLeft;
            }
            set
            {
                _earProtection2FFItemsLeft = value;
            }
        }


        /// <summary>
        /// Right free-field item of set 2.
        /// </summary>
        private List<AudioSessionTableItem> _earProtection2FFItemsRight = new List<AudioSessionTableItem>();
        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), EditorBrowsable(EditorBrowsableState.Never)]
        public List<AudioSessionTableItem> EarProtection2FFItemsRight
        {
            get
            {
                return _earProtection2FFItemsRight;
            }
            set
            {
                _earProtection2FFItemsRight = value;
            }
        }



        /// <summary>
        /// Hidden from designer serialization, so a value set in the designer is not written into
        /// the markup. It stays visible to the property grid because Browsable(false) is absent.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public int Mode
        {
            get { return _mode; }
            set { _mode = value; }
        }
#endregion Properties



#region Methods
        /// <summary>
        /// Built once per control instance from the ARGB parts of BinauralSymbolColor. Color is a
        /// struct, so a later change to the setting does not reach this brush. It colors the Weber
        /// row.
        /// </summary>
        System.Windows.Media.SolidColorBrush _binauralBrush = new System.Windows.Media.SolidColorBrush(System.Windows.Media.Color.FromArgb(UserSettingsManager.GetInstance.AudiogramLayout.BinauralSymbolColor.A,
            UserSettingsManager.GetInstance.AudiogramLayout.BinauralSymbolColor.R, UserSettingsManager.GetInstance.AudiogramLayout.BinauralSymbolColor.G,
            UserSettingsManager.GetInstance.AudiogramLayout.BinauralSymbolColor.B));
        /// <summary>
        /// A fresh AudioSession per control. Initialize consults its HasSisiTest when deciding
        /// whether to add the SISI rows.
        /// </summary>
        AudioSession audiogram_obj = new AudioSession();
        AudioSession Shadow_audiogram_obj = new AudioSession();
        /// <summary>
        /// These static fields are shared by every instance of the control, not kept per instance.
        /// The arrays start with every entry null.
        /// </summary>
        private static string[] FreqStringArray = new string[11];
        private static string[] TextStringArray = new string[14];
        private static bool _Showvalues = true;

        /// <summary>
        /// Works in two phases. First it sets the Show fields and _dualTable. Then it clears every
        /// list and rebuilds it from the AudiogramLayout flags and _weberMode. Each call discards
        /// the previous items and builds new ones, so calling it repeatedly does not pile up
        /// duplicates.
        /// </summary>
        public void Initialize()
        {
            // Normal layout: each show flag mirrors its setting. Example: with ShowAirData true
            // and ShowBoneData false, _showAC becomes true and _showBC false.
            if (_weberMode == false)
            {
                 _showAC = UserSettingsManager.GetInstance.AudiogramLayout.ShowAirData;
                _showBC = UserSettingsManager.GetInstance.AudiogramLayout.ShowBoneData;
                _showIP = UserSettingsManager.GetInstance.AudiogramLayout.ShowInsertPhoneData;
                _showFF = UserSettingsManager.GetInstance.AudiogramLayout.ShowFreeFieldData;
                _showSISI = UserSettingsManager.GetInstance.AudiogramLayout.ShowSisiData;
                _showWeber = UserSettingsManager.GetInstance.AudiogramLayout.ShowWeberData;
                // Outside the table tab, the Weber and ear-protection flags come from the
                // settings. Inside it they are forced off just below, but the list-building code
                // further down still tests the settings directly.
                if (_isInTableTab == false)
                {
                    _showWeber = UserSettingsManager.GetInstance.AudiogramLayout.ShowWeberData;
                    _showEarProtection1Air = UserSettingsManager.GetInstance.AudiogramLayout.ShowEarProtection1AirData;
                    _showEarProtection2Air = UserSettingsManager.GetInstance.AudiogramLayout.ShowEarProtection2AirData;
                    _showEarProtection1FF = UserSettingsManager.GetInstance.AudiogramLayout.ShowEarProtection1FFData;
                    _showEarProtection2FF = UserSettingsManager.GetInstance.AudiogramLayout.ShowEarProtection2FFData;
                }
                else
                {
                    _showWeber = false;
                    _showEarProtection1Air = false;
                    _showEarProtection2Air = false;
                    _showEarProtection1FF = false;
                    _showEarProtection2FF = false;
                }
                // Dual-table mode is read only in the normal layout. The Weber layout always
                // forces it false.
                _dualTable = UserSettingsManager.GetInstance.AudiogramLayout.DualTable;
            }
            else
            {
// Weber-only layout: every category is off except Weber, and dual-table mode is off.
_showAC = false;
                _showBC = false;
                _showIP = false;
                _showFF = false;
                _showSISI = false;
                _showWeber = true;
                _showEarProtection1Air = false;
                _showEarProtection2Air = false;
                _showEarProtection1FF = false;
                _showEarProtection2FF = false;
                _dualTable = false;
            }

           


            // Enabled table items
            _enabledTableItems.Clear();
            // Both side lists are cleared together with the combined list so that the three stay
            // consistent after the rebuild.
            _enabledTableItemsLeft.Clear();
            _enabledTableItemsRight.Clear();


            // Create enabled items and traces
            if (UserSettingsManager.GetInstance.AudiogramLayout.ShowAirData)
            {
                if (_weberMode == false)
                {
                    // Reads the symbol set index for unaided, normal (non-Weber) left air
                    // conduction from the SymbolManager's four-dimensional table.
                    int left = SymbolManager.GetInstance.SymbolSetIndexArray[(int)SignalOutput.AirConductorLeft, (int)UnAidedAided.UnAided, 0, (int)Weber.Normal];

                    AudioSessionTableItem air_left = new AudioSessionTableItem
                        (SignalOutput.AirConductorLeft,
                        CurveType.HL_UnAided,
                        System.Windows.Media.Brushes.Blue,
                        LanguageManager.GetInstance.GetItem(412));
                    // Left air item goes first into the combined list, then the same object into
                    // the left list.
                    _enabledTableItems.Add(air_left);
                    _enabledTableItemsLeft.Add(air_left);


                    int right = SymbolManager.GetInstance.SymbolSetIndexArray[(int)SignalOutput.AirConductorRight, (int)UnAidedAided.UnAided, 0, (int)Weber.Normal];

                    AudioSessionTableItem air_right = new AudioSessionTableItem
                        (SignalOutput.AirConductorRight,
                        CurveType.HL_UnAided,
                        System.Windows.Media.Brushes.Red,
                        LanguageManager.GetInstance.GetItem(413));
                    _enabledTableItems.Add(air_right);
                    _enabledTableItemsRight.Add(air_right);
                }
            }

            // Bone rows differ from the other categories: the looked-up symbol index is passed as
            // the extra last constructor argument.
            if (UserSettingsManager.GetInstance.AudiogramLayout.ShowBoneData)
            {
                if (_weberMode == false)
                {
                    int left = SymbolManager.GetInstance.SymbolSetIndexArray[(int)SignalOutput.BoneConductorLeft, (int)UnAidedAided.UnAided, 0, (int)Weber.Normal];

                    // Left bone item built with the symbol index read just above, localized label
                    // 416.
                    AudioSessionTableItem bone_left = new AudioSessionTableItem
                        (SignalOutput.BoneConductorLeft,
                        CurveType.HL_UnAided,
                        System.Windows.Media.Brushes.Blue,
                        LanguageManager.GetInstance.GetItem(416),
                        left);
                    _enabledTableItems.Add(bone_left);
                    _enabledTableItemsLeft.Add(bone_left);


                    int right = SymbolManager.GetInstance.SymbolSetIndexArray[(int)SignalOutput.BoneConductorRight, (int)UnAidedAided.UnAided, 0, (int)Weber.Normal];

                    // Right bone item, same pattern, using the right-side symbol index and label
                    // 417.
                    AudioSessionTableItem bone_right = new AudioSessionTableItem
                        (SignalOutput.BoneConductorRight,
                        CurveType.HL_UnAided,
                        System.Windows.Media.Brushes.Red,
                        LanguageManager.GetInstance.GetItem(417), right);
                    _enabledTableItems.Add(bone_right);
                    _enabledTableItemsRight.Add(bone_right);
                }
            }

            // This if has no braces; its body is the nested _weberMode test, so both conditions
            // must hold before the insert-phone items are added.
            if (UserSettingsManager.GetInstance.AudiogramLayout.ShowInsertPhoneData)
                if (_weberMode == false)
                {
                    int left = SymbolManager.GetInstance.SymbolSetIndexArray[(int)SignalOutput.InsertPhoneLeft, (int)UnAidedAided.UnAided, 0, (int)Weber.Normal];

                    AudioSessionTableItem insert_left = new AudioSessionTableItem
                        (SignalOutput.InsertPhoneLeft,
                        CurveType.HL_UnAided,
                        System.Windows.Media.Brushes.Blue,
                        LanguageManager.GetInstance.GetItem(982));
                    _enabledTableItems.Add(insert_left);
                    _enabledTableItemsLeft.Add(insert_left);


                    int right = SymbolManager.GetInstance.SymbolSetIndexArray[(int)SignalOutput.InsertPhoneRight, (int)UnAidedAided.UnAided, 0, (int)Weber.Normal];

                    AudioSessionTableItem insert_right = new AudioSessionTableItem
                        (SignalOutput.InsertPhoneRight,
                        CurveType.HL_UnAided,
                        System.Windows.Media.Brushes.Red,
                        LanguageManager.GetInstance.GetItem(983));
                    _enabledTableItems.Add(insert_right);
                    _enabledTableItemsRight.Add(insert_right);

                }
            // Free-field left and right items, labels 984 and 985, follow the same pattern as air
            // conduction.
            if (UserSettingsManager.GetInstance.AudiogramLayout.ShowFreeFieldData)
            {
                if (_weberMode == false)
                {
                    int left = SymbolManager.GetInstance.SymbolSetIndexArray[(int)SignalOutput.FreeFieldLeft, (int)UnAidedAided.UnAided, 0, (int)Weber.Normal];

                    AudioSessionTableItem ff_left = new AudioSessionTableItem
                        (SignalOutput.FreeFieldLeft,
                        CurveType.HL_UnAided,
                        System.Windows.Media.Brushes.Blue,
                        LanguageManager.GetInstance.GetItem(984));
                    _enabledTableItems.Add(ff_left);
                    _enabledTableItemsLeft.Add(ff_left);


                    int right = SymbolManager.GetInstance.SymbolSetIndexArray[(int)SignalOutput.FreeFieldRight, (int)UnAidedAided.UnAided, 0, (int)Weber.Normal];

                    AudioSessionTableItem ff_right = new AudioSessionTableItem
                        (SignalOutput.FreeFieldRight,
                        CurveType.HL_UnAided,
                        System.Windows.Media.Brushes.Red,
                        LanguageManager.GetInstance.GetItem(985));
                    _enabledTableItems.Add(ff_right);
                    _enabledTableItemsRight.Add(ff_right);
                }
            }

            // These Clear calls go through the properties, which return the same objects as the
            // backing fields, so a list a caller assigned is emptied here.
            EarProtection1AirItems.Clear();
            EarProtection2AirItems.Clear();
            EarProtection1FFItems.Clear();
            EarProtection2FFItems.Clear();
            SisiItems.Clear();

            EarProtection1AirItemsLeft.Clear();
            EarProtection1AirItemsRight.Clear();
            EarProtection2AirItemsLeft.Clear();
            EarProtection2AirItemsRight.Clear();
            EarProtection1FFItemsLeft.Clear();
            EarProtection1FFItemsRight.Clear();
            EarProtection2FFItemsLeft.Clear();
            EarProtection2FFItemsRight.Clear();
            SisiItemsLeft.Clear();
            SisiItemsRight.Clear();

            // Unlike the other categories, SISI rows can be forced on by the session. For example,
            // with ShowSisiData false but HasSisiTest true and not in Weber mode, both SISI rows
            // are still added.
            if ((UserSettingsManager.GetInstance.AudiogramLayout.ShowSisiData || audiogram_obj.HasSisiTest) && _weberMode == false)
            {
                // SISI rows reuse the air-conduction outputs with CurveType.NoCurve. Separate
                // instances are created for the combined list and for each side list.
                SisiItems.Add(new AudioSessionTableItem(SignalOutput.AirConductorLeft,
                    CurveType.NoCurve, System.Windows.Media.Brushes.Blue, LanguageManager.GetInstance.GetItem(420)));
                SisiItemsLeft.Add(new AudioSessionTableItem(SignalOutput.AirConductorLeft,
                    CurveType.NoCurve, System.Windows.Media.Brushes.Blue, LanguageManager.GetInstance.GetItem(420)));

                SisiItems.Add(new AudioSessionTableItem(SignalOutput.AirConductorRight,
                    CurveType.NoCurve, System.Windows.Media.Brushes.Red, LanguageManager.GetInstance.GetItem(421)));
                SisiItemsRight.Add(new AudioSessionTableItem(SignalOutput.AirConductorRight,
                    CurveType.NoCurve, System.Windows.Media.Brushes.Red, LanguageManager.GetInstance.GetItem(421)));
            }
            // Ear protection 1 (Air conduction)
            if (UserSettingsManager.GetInstance.AudiogramLayout.ShowEarProtection1AirData && _weberMode == false)
            {
                // Set 1 uses CurveType.User1 on the air outputs. The " L" and " R" suffixes mark
                // the side on a shared localized label.
                EarProtection1AirItems.Add(new AudioSessionTableItem(SignalOutput.AirConductorLeft,
                    CurveType.User1, System.Windows.Media.Brushes.Blue, LanguageManager.GetInstance.GetItem(1034) + " L"));
                EarProtection1AirItemsLeft.Add(new AudioSessionTableItem(SignalOutput.AirConductorLeft,
                    CurveType.User1, System.Windows.Media.Brushes.Blue, LanguageManager.GetInstance.GetItem(1034) + " L"));

                EarProtection1AirItems.Add(new AudioSessionTableItem(SignalOutput.AirConductorRight,
                    CurveType.User1, System.Windows.Media.Brushes.Red, LanguageManager.GetInstance.GetItem(1034) + " R"));
                EarProtection1AirItemsRight.Add(new AudioSessionTableItem(SignalOutput.AirConductorRight,
                    CurveType.User1, System.Windows.Media.Brushes.Red, LanguageManager.GetInstance.GetItem(1034) + " R"));
            }
            // Ear protection 2 (air conduction) mirrors set 1 with CurveType.User2 and label 1035.
            if (UserSettingsManager.GetInstance.AudiogramLayout.ShowEarProtection2AirData && _weberMode == false)
            {
                EarProtection2AirItems.Add(new AudioSessionTableItem(SignalOutput.AirConductorLeft,
                    CurveType.User2, System.Windows.Media.Brushes.Blue, LanguageManager.GetInstance.GetItem(1035) + " L"));
                EarProtection2AirItemsLeft.Add(new AudioSessionTableItem(SignalOutput.AirConductorLeft,
                    CurveType.User2, System.Windows.Media.Brushes.Blue, LanguageManager.GetInstance.GetItem(1035) + " L"));

                EarProtection2AirItems.Add(new AudioSessionTableItem(SignalOutput.AirConductorRight,
                    CurveType.User2, System.Windows.Media.Brushes.Red, LanguageManager.GetInstance.GetItem(1035) + " R"));
                EarProtection2AirItemsRight.Add(new AudioSessionTableItem(SignalOutput.AirConductorRight,
                    CurveType.User2, System.Windows.Media.Brushes.Red, LanguageManager.GetInstance.GetItem(1035) + " R"));
            }

            // Ear protection 1 (Free Field)
            if (UserSettingsManager.GetInstance.AudiogramLayout.ShowEarProtection1FFData && _weberMode == false)
            {
                // Free-field set 1 uses the free-field outputs with the same User1 curve and
                // labels as the air set.
                EarProtection1FFItems.Add(new AudioSessionTableItem(SignalOutput.FreeFieldLeft,
                    CurveType.User1, System.Windows.Media.Brushes.Blue, LanguageManager.GetInstance.GetItem(1034) + " L"));
                EarProtection1FFItemsLeft.Add(new AudioSessionTableItem(SignalOutput.FreeFieldLeft,
                    CurveType.User1, System.Windows.Media.Brushes.Blue, LanguageManager.GetInstance.GetItem(1034) + " L"));
                EarProtection1FFItems.Add(new AudioSessionTableItem(SignalOutput.FreeFieldRight,
                    CurveType.User1, System.Windows.Media.Brushes.Red, LanguageManager.GetInstance.GetItem(1034) + " R"));
                EarProtection1FFItemsRight.Add(new AudioSessionTableItem(SignalOutput.FreeFieldRight,
                    CurveType.User1, System.Windows.Media.Brushes.Red, LanguageManager.GetInstance.GetItem(1034) + " R"));
            }
            // Ear protection 2 (Free Field)
            if (UserSettingsManager.GetInstance.AudiogramLayout.ShowEarProtection2FFData && _weberMode == false)
            {
                // Free-field set 2 uses CurveType.User2 and label 1035, with separate left and
                // right instances.
                EarProtection2FFItems.Add(new AudioSessionTableItem(SignalOutput.FreeFieldLeft,
                    CurveType.User2, System.Windows.Media.Brushes.Blue, LanguageManager.GetInstance.GetItem(1035) + " L"));
                EarProtection2FFItemsLeft.Add(new AudioSessionTableItem(SignalOutput.FreeFieldLeft,
                    CurveType.User2, System.Windows.Media.Brushes.Blue, LanguageManager.GetInstance.GetItem(1035) + " L"));

                EarProtection2FFItems.Add(new AudioSessionTableItem(SignalOutput.FreeFieldRight,
                    CurveType.User2, System.Windows.Media.Brushes.Red, LanguageManager.GetInstance.GetItem(1035) + " R"));
                EarProtection2FFItemsRight.Add(new AudioSessionTableItem(SignalOutput.FreeFieldRight,
                    CurveType.User2, System.Windows.Media.Brushes.Red, LanguageManager.GetInstance.GetItem(1035) + " R"));
            }

            // Weber
            if (UserSettingsManager.GetInstance.AudiogramLayout.ShowWeberData || _weberMode == true)
            {
                // One Weber item uses the BoneWeber output and the binaural brush. Its label is
                // the literal "Weber" rather than a localized text.
                AudioSessionTableItem weber = new AudioSessionTableItem(SignalOutput.BoneWeber,
                    CurveType.HL_UnAided, _binauralBrush, "Weber");
                int weberIndex = SymbolManager.GetInstance.SymbolSetIndexArray[(int)SignalOutput.BoneWeber, (int)UnAidedAided.UnAided, 0, (int)Weber.Normal];
                // The single Weber instance goes into all three lists, so it appears on both the
                // left and right sides.
                _enabledTableItems.Add(weber);
                _enabledTableItemsLeft.Add(weber);
                _enabledTableItemsRight.Add(weber);
            }
        }


        /// <summary>
        /// Ten frequency labels in ascending order, from 125 up to 8K.
        /// </summary>
        string[] freqStrings = { "125", "250", "500", "750", "1K", "1.5K", "2K", "4K", "6K", "8K" };


        /// <summary>
        /// Draws the static table grid onto a canvas using its current ActualWidth and
        /// ActualHeight. Shapes use absolute coordinates, so they must be redrawn whenever the size
        /// changes. Example: width 440, height 200, grid column 0. Box spans y 100–200, divider at
        /// x 110, and section lines at x 140, 170, …, 410.
        /// </summary>
        private void DrawFrame(System.Windows.Controls.Canvas canvas)
        {
            // Add a 'blackbox'----------------------------
            System.Windows.Shapes.Rectangle rect = new System.Windows.Shapes.Rectangle();
            // The box covers the lower half of the canvas: full width, half height, with its top
            // placed at mid-height.
            rect.Width = canvas.ActualWidth;
            rect.Height = canvas.ActualHeight / 2f;
            rect.Stroke = System.Windows.Media.Brushes.Black;
            rect.Fill = System.Windows.Media.Brushes.Beige;
            System.Windows.Controls.Canvas.SetTop(rect, canvas.ActualHeight / 2f);
            canvas.Children.Add(rect);
            //----------------------------------------------

            System.Windows.Shapes.Line verline = new System.Windows.Shapes.Line();
            double offset;
            // Grid.GetColumn returns 0 when no column is set. A column-0 canvas keeps a
            // quarter-width strip on the left; any other column keeps it on the right.
            if (Grid.GetColumn(canvas) == 0)//HL/AC/Left
            {
                verline.X1 = .25 * canvas.ActualWidth;
                verline.X2 = .25 * canvas.ActualWidth;
                // In column 0 the sections start after the left strip. Otherwise they start at x 0
                // and the divider at 75% closes them on the right.
                offset = .25f * canvas.ActualWidth;
            }
            else
            {
                verline.X1 = .75 * canvas.ActualWidth;
                verline.X2 = .75 * canvas.ActualWidth;
                offset = 0;
            }
            verline.Y1 = (canvas.ActualHeight / 2);
            // (ActualHeight / 2) * 2 is the full height, so every vertical line runs from
            // mid-height down to the bottom edge.
            verline.Y2 = (canvas.ActualHeight / 2) * 2;
            verline.Stroke = System.Windows.Media.Brushes.Black;
            canvas.Children.Add(verline);

            // The 75% data area is split into 11 equal sections. For width 440: 330 / 11 = 30
            // units each.
            double sectionWidth = (canvas.ActualWidth * .75f) / 11;
            double vertSpacing = offset;
            // Ten inner lines separate the 11 sections. The first is drawn one sectionWidth past
            // the offset, so no line falls on the section edges. In column 1 with width 440 the
            // lines sit at 30 through 300, and the divider at 330.
            for (int i = 0; i < 10; i++)
            {
                vertSpacing = vertSpacing + sectionWidth;
                System.Windows.Shapes.Line vspb = new System.Windows.Shapes.Line();
                vspb.X1 = vertSpacing;
                vspb.X2 = vertSpacing;
                vspb.Y1 = (canvas.ActualHeight / 2);
                vspb.Y2 = (canvas.ActualHeight / 2) * 2;
                vspb.Stroke = System.Windows.Media.Brushes.Black;
                canvas.Children.Add(vspb);
            }
        }

        /// <summary>
        /// Draws onto the given canvas the same half-height box, divider and ten section lines as
        /// DrawFrame, using the same column test and widths.
        /// </summary>
        private void DrawRow(
            System.Windows.Controls.Canvas canvas,
            AudioSessionTableItem asti,
            int PosPointer,
            List<string> calculations)
        {
            // Add a 'blackbox'----------------------------
            System.Windows.Shapes.Rectangle rect = new System.Windows.Shapes.Rectangle();
            rect.Width = canvas.ActualWidth;
            rect.Height = canvas.ActualHeight / 2f;
            rect.Stroke = System.Windows.Media.Brushes.Black;
            rect.Fill = System.Windows.Media.Brushes.Beige;
            System.Windows.Controls.Canvas.SetTop(rect, canvas.ActualHeight / 2f);
            canvas.Children.Add(rect);
            //----------------------------------------------

            System.Windows.Shapes.Line verline = new System.Windows.Shapes.Line();
            double offset;
            if (Grid.GetColumn(canvas) == 0)//HL/AC/Left
            {
                verline.X1 = .25 * canvas.ActualWidth;
                verline.X2 = .25 * canvas.ActualWidth;
                offset = .25f * canvas.ActualWidth;
            }
            else
            {
                verline.X1 = .75 * canvas.ActualWidth;
                verline.X2 = .75 * canvas.ActualWidth;
                offset = 0;
            }
            verline.Y1 = (canvas.ActualHeight / 2);
            verline.Y2 = (canvas.ActualHeight / 2) * 2;
            verline.Stroke = System.Windows.Media.Brushes.Black;
            canvas.Children.Add(verline);

            double sectionWidth = (canvas.ActualWidth * .75f) / 11;
            double vertSpacing = offset;
            for (int i = 0; i < 10; i++)
            {
                vertSpacing = vertSpacing + sectionWidth;
                System.Windows.Shapes.Line vspb = new System.Windows.Shapes.Line();
                vspb.X1 = vertSpacing;
                vspb.X2 = vertSpacing;
                vspb.Y1 = (canvas.ActualHeight / 2);
                vspb.Y2 = (canvas.ActualHeight / 2) * 2;
                vspb.Stroke = System.Windows.Media.Brushes.Black;
                canvas.Children.Add(vspb);
            }
        }


        /// <summary>
        /// On each size change both canvases are emptied before redrawing. Without the Clear calls,
        /// the frames drawn for earlier sizes would stay stacked under the new one.
        /// </summary>
        private void UserControl_SizeChanged(object sender, SizeChangedEventArgs e)
        {
            Canvas1.Children.Clear();
            Canvas2.Children.Clear();
            DrawFrame(Canvas1);
            DrawFrame(Canvas2);
        }



        /// <summary>
        /// Reads and writes _noResponseValue directly. Initialize does not reset it, so its value
        /// survives rebuilds.
        /// </summary>
        public bool NoResponseValue
        {
            get { return _noResponseValue; }
            set { _noResponseValue = value; }
        }


#endregion Methods




    }
}
