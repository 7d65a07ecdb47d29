/*
 * Builds the text and control states of a setup dialog: captions are looked up by numeric id, the
 * auto-test list is filtered by instrument feature flags, and controls are shown or hidden for the
 * chosen test. The constructor runs InitializeComponent and then SetLanguage, which fills
 * comboBox1 with the auto tests that InitAutoTestSetup later reads. The start-frequency combo
 * boxes list only the air frequencies enabled in user settings, matched to FreqArray by position.
 * The Weber start frequency also sets how far trackBarStartLvlWeber can go. Several helpers call
 * value-changed handlers directly so that labels tied to a control's value are refreshed even when
 * nothing was changed.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using AudioConsole.BusinessLogic.Concepts;
using AudioConsole.BusinessLogic;


namespace AudioConsole.Presentation.Forms
{
    public partial class UsbSetup : Form
    {
        #region Private Members

        /// <summary>
        /// Translated text held as strings; SetLanguage fills them but puts none of them on a
        /// control here.
        /// </summary>
        private string TxtRandomInterval;
        private string TxtTonelength;
        private string TxtPatientResponse;
        private string TxtResponseTime;
        private string TxtTimeBeforBump;
        private string TxtTimeAfterBump;
        private string TxtLevelAboveTreshold;
        private string TxtRespons;

        /// <summary>
        /// Controls of the dialog, set up by InitializeComponent; SetLanguage gives many of them
        /// their captions at run time.
        /// </summary>
        private TrackBar trackBar1;
        private GroupBox groupBox1;
        private Label label1;
        private Label label2;
        private Button button1;
        private Button button2;
        private Label label3;
        private TrackBar trackBar2;
        private PictureBox pictureBox1;
        private TrackBar trackBar3;
        private TrackBar trackBar4;
        private Label label8;
        private Label label7;
        private Label label6;
        private Label label5;
        private Label label4;
        private Label label9;
        private ComboBox comboBox1;
        private TrackBar trackBar5;
        private Label label11;
        private Label label10;
        private GroupBox groupBox2;
        /// <summary>
        /// Eleven FreqSelect check boxes, numbered 0 to 10, the same count as the entries of
        /// FreqArray.
        /// </summary>
        private CheckBox FreqSelect_0;
        private TableLayoutPanel tableLayoutPanel1;
        private CheckBox FreqSelect_2;
        private CheckBox FreqSelect_1;
        private CheckBox FreqSelect_10;
        private CheckBox FreqSelect_9;
        private CheckBox FreqSelect_8;
        private CheckBox FreqSelect_7;
        private CheckBox FreqSelect_6;
        private CheckBox FreqSelect_5;
        private CheckBox FreqSelect_4;
        private CheckBox FreqSelect_3;
        private GroupBox groupBox3;
        private Label label12;
        private TabControl tabControl1;
        private TabPage tabPage1;
        private TabPage tabPage2;
        private TabPage tabPage3;
        private ComboBox comboBox2;
        private CheckBox checkBoxRightStartUp;
        private CheckBox checkBoxLeftStartUp;
        private Label label13;
        private Label label15;
        private Label label14;
        private Label label16;
        private Label label17;
        private TrackBar trackBar6;
        private Label label18;
        private Label label19;
        private TrackBar trackBar7;
        private Label label20;
        private Label label21;
        private TrackBar trackBar8;
        private Label label22;
        private Label label23;
        private TrackBar trackBar9;
        private Label label24;
        private CheckBox checkBox1;
        private CheckBox checkBox2;
        private CheckBox checkBox3;
        private CheckBox checkBox4;
        private CheckBox checkBox5;
        private ComboBox ContKeyDrobDown1;
        private ComboBox ContKeyDrobDown4;
        private ComboBox ContKeyDrobDown3;
        private ComboBox ContKeyDrobDown2;
        private ComboBox ContKeyDrobDown8;
        private ComboBox ContKeyDrobDown7;
        private ComboBox ContKeyDrobDown6;
        private ComboBox ContKeyDrobDown5;
        private ComboBox ContKeyDrobDown16;
        private ComboBox ContKeyDrobDown15;
        private ComboBox ContKeyDrobDown14;
        private ComboBox ContKeyDrobDown13;
        private ComboBox ContKeyDrobDown12;
        private ComboBox ContKeyDrobDown11;
        private ComboBox ContKeyDrobDown10;
        private ComboBox ContKeyDrobDown9;
        private GroupBox groupBox4;
        private Label labelContKey1;
        private Label labelContKey12;
        private Label labelContKey11;
        private Label labelContKey10;
        private Label labelContKey9;
        private Label labelContKey8;
        private Label labelContKey7;
        private Label labelContKey6;
        private Label labelContKey5;
        private Label labelContKey4;
        private Label labelContKey3;
        private Label labelContKey2;
        private Button buttonDefaultControlKeys;
        private Label labelContKey16;
        private Label labelContKey15;
        private Label labelContKey14;
        private Label labelContKey13;
        private TabPage tabPage4;
        private GroupBox groupBox5;
        private PictureBox pictureBox2;
        private TrackBar trackBar12;
        private Label label29;
        private Label label31;
        private Label label32;
        private TrackBar trackBar13;
        private Label label30;
        private Label label33;
        private Label label34;
        private TrackBar trackBar14;
        private Label label35;
        private RadioButton radioButton2of3;
        private RadioButton radioButton3of4;
        private GroupBox groupBox6;
        private CheckBox checkBoxFixedTonelength;
        private GroupBox groupBox7;
        private Label label27;
        private Label label28;
        private TrackBar trackBar11;
        private GroupBox groupBox8;
        private GroupBox groupBox9;
        private CheckBox checkBox6;
        private CheckBox checkBox7;
        private Label labelContKey17;
        private Label labelContKey18;
        private ComboBox ContKeyDrobDown18;
        private ComboBox ContKeyDrobDown17;
        private Label labelContKey19;
        private ComboBox ContKeyDrobDown19;
        private Label label25;
        private ComboBox ContKeyDrobDown20;
        private Label label26;
        private ComboBox ContKeyDrobDown21;
        private ComboBox ContKeyDrobDown23;
        private Label label36;
        private Label label37;
        private ComboBox ContKeyDrobDown22;
        private TableLayoutPanel tableLayoutPanel2;
        private Panel panel1;
        private GroupBox gbMaskingAssistant;
        private TableLayoutPanel tlpMaskingAssistant;
        private CheckBox cbMaskingAssistant;
        private Label lblEarPhones;
        private Label lblInsertPhones;
        private Label lbl125;
        private Label lbl250;
        private Label lbl500;
        private Label lbl1K;
        private Label lbl2K;
        /// <summary>
        /// Masking-assistant text boxes, one pair (ear and insert phones) for each frequency label,
        /// plus a single txtBone.
        /// </summary>
        private TextBox txtEar125;
        private TextBox txtEar250;
        private TextBox txtEar500;
        private TextBox txtEar1K;
        private TextBox txtEar2K;
        private TextBox txtInsert125;
        private TextBox txtInsert250;
        private TextBox txtInsert500;
        private TextBox txtInsert1K;
        private TextBox txtInsert2K;
        private Label lbl750;
        private Label lbl1p5K;
        private Label lbl3K;
        private Label lbl4K;
        private Label lbl6K;
        private Label lbl8K;
        private TextBox txtEar750;
        private TextBox txtInsert750;
        private TextBox txtEar1p5K;
        private TextBox txtInsert1p5K;
        private TextBox txtEar3K;
        private TextBox txtInsert3K;
        private TextBox txtEar4K;
        private TextBox txtInsert4K;
        private TextBox txtEar6K;
        private TextBox txtInsert6K;
        private TextBox txtEar8K;
        private TextBox txtInsert8K;
        private Timer timer1;
        private Label lblDB1;
        private Label lblDB2;
        private Label lblBone;
        private TextBox txtBone;
        private Label lblDB3;
        private Panel pnlColumnPlaceholder;
        private Label lblHz;
        private CheckBox checkBox8;
        private Label labelContKey20;
        private ComboBox ContKeyDrobDown24;
        private TrackBar trackBar10;
        private Label label39;
        private Label label38;
        private CheckBox checkBox9;
        private ComboBox ContKeyDrobDown26;
        private Label labelContKey26;
        private ComboBox ContKeyDrobDown25;
        private Label labelContKey25;
        private CheckBox cb20dBMaskOffset;
        private ComboBox ContKeyDrobDown27;
        private Label labelContKey27;
        private GroupBox groupBox10;
        private ComboBox cmbStartFreqWeber;
        private Label lblStartFreqWeber;
        private Label lblStartLvlWeber;
        private Label lblStartLvlWeberVal;
        private TrackBar trackBarStartLvlWeber;
        private CheckBox checkBox10;
        private CheckBox cbPreserveDataOnCancel;
        private Label lblSetNotHeardNote;
        private CheckBox checkBox11;
        private Panel Panel_Hughson_answers;
        private Label label40;
        private Label label41;
        private TrackBar trackBar15;
        private CheckBox CB_Suggest_Reset;
        private Label label42;
        private Label label43;
        private TrackBar trackBar16;
        private Panel panel_LowerTh_Retest;
        private CheckBox checkBox12;
        private GroupBox groupBox11;
        private TrackBar trackBar17;
        private Label label44;
        private Label label45;

        // Frequency-dependent maximum allowed level for the weber test.
        private int[] _weberMaxLevels = { 5, 35, 60, 60, 60, 60, 60, 60, 60, 35, 35 };

        /// <summary>
        /// Fields for control-key data; no method in this part of the class reads or writes them.
        /// </summary>
        private Hashtable Controlkeytable = new Hashtable();
        private ControlKeyObj ContKeyObj = default(ControlKeyObj);
        private ArrayList ControlArrayList = new ArrayList();
        private List<object[]> _controlKeyArrayGUI = new List<object[]>();
        /// <summary>
        /// The shared InstrumentManager instance, taken once when the form is created; SetLanguage
        /// reads its AutoTests list and its Feature flags.
        /// </summary>
        private InstrumentManager im = InstrumentManager.GetInstance;
        /// <summary>
        /// Container field of the designer pattern; it stays null unless InitializeComponent
        /// assigns it.
        /// </summary>
        private IContainer components = null;

        #endregion

        #region Properties

        /// <summary>
        /// Display strings for 11 frequencies, indices 0 to 10, with index 4 being "1 KHz". The
        /// combo boxes are filled with these exact strings, and UpdateTrackbarStartLevelWeber finds
        /// an index by comparing combo text against them, so the two must stay identical. The same
        /// index also selects an entry of _weberMaxLevels and of
        /// UserSettingsManager.AirFrequencies.
        /// </summary>
        private string[] FreqArray = { "125 Hz", "250 Hz", "500 Hz", "750 Hz", "1 KHz", "1.5 KHz", "2 KHz", "3 KHz", "4 KHz", "6 KHz", "8 KHz" };
        private List<AutoTestHelperObject> _autoTests = new List<AutoTestHelperObject>();
        private List<TextBox> _maskingAssistantTextBoxes = new List<TextBox>();


        #endregion

        #region Constructor

        /// <summary>
        /// Constructor
        /// </summary>
        public UsbSetup()
        {
            // Must come first: SetLanguage writes to the controls, and they only exist once
            // InitializeComponent has created them.
            InitializeComponent();
            SetLanguage();
        }
        #endregion

        #region SetLanguage
        /// <summary>
        /// This method translates labels, buttons in the dialog
        /// </summary>
        public void SetLanguage()
        {
            // SetLanguage is public and may be called again, so the list is emptied first to keep
            // entries from being added twice.
            comboBox1.Items.Clear();

            // set the order in the drop-down list 
            if (im != null && im.AutoTests.Count > 0)
            {
                // AutoTests entries 0 to 6 are each added only when their Feature flag is true, so
                // the combo keeps AutoTests order but may have gaps. For example, with only
                // AutTest_20dB set, the items become AutoTests[0] and AutoTests[7].
                if (im.Feature.AutTest_20dB == true)
                    comboBox1.Items.Add(im.AutoTests[0]);
                if (im.Feature.AutTest_20dB_Random == true)
                    comboBox1.Items.Add(im.AutoTests[1]);
                if (im.Feature.AutTest_HughsonWestlake == true)
                    comboBox1.Items.Add(im.AutoTests[2]);
                if (im.Feature.AutTest_XXdB == true)
                    comboBox1.Items.Add(im.AutoTests[3]);
                if (im.Feature.AutTest_XXdB_Random == true)
                    comboBox1.Items.Add(im.AutoTests[4]);
                if (im.Feature.AutTest_decrease_10_Random == true)
                    comboBox1.Items.Add(im.AutoTests[5]);
                if (im.Feature.AutTest_decrease_5_Random == true)
                    comboBox1.Items.Add(im.AutoTests[6]);

                // Entry 7 has no flag check, so whenever AutoTests is non-empty the combo holds at
                // least this one test.
                comboBox1.Items.Add(im.AutoTests[7]);
            }

            // set the general part of the Usb Setup dialog
            TxtTonelength = LanguageManager.GetInstance.GetItem(331);
            TxtRandomInterval = LanguageManager.GetInstance.GetItem(332);
            TxtRespons = LanguageManager.GetInstance.GetItem(316);
            TxtPatientResponse = LanguageManager.GetInstance.GetItem(333);
            TxtResponseTime = LanguageManager.GetInstance.GetItem(334);
            TxtTimeBeforBump = LanguageManager.GetInstance.GetItem(335);
            TxtTimeAfterBump = LanguageManager.GetInstance.GetItem(336);
            TxtLevelAboveTreshold = LanguageManager.GetInstance.GetItem(337);


            // Dialog title bar text.
            this.Text = LanguageManager.GetInstance.GetItem(338);
            label1.Text = LanguageManager.GetInstance.GetItem(331);
            label4.Text = LanguageManager.GetInstance.GetItem(339);
            label5.Text = LanguageManager.GetInstance.GetItem(340);
            label6.Text = LanguageManager.GetInstance.GetItem(341);
            label9.Text = LanguageManager.GetInstance.GetItem(342);
            label10.Text = LanguageManager.GetInstance.GetItem(343);
            label12.Text = LanguageManager.GetInstance.GetItem(344);
            label13.Text = LanguageManager.GetInstance.GetItem(345);
            label14.Text = LanguageManager.GetInstance.GetItem(304);
            label15.Text = LanguageManager.GetInstance.GetItem(305);
            label16.Text = LanguageManager.GetInstance.GetItem(346);
            label18.Text = LanguageManager.GetInstance.GetItem(347);
            label20.Text = LanguageManager.GetInstance.GetItem(348);
            label22.Text = LanguageManager.GetInstance.GetItem(349);
            label27.Text = LanguageManager.GetInstance.GetItem(351);
            label35.Text = LanguageManager.GetInstance.GetItem(352);



            // groupBox1 and groupBox3 use the same id, 355, so they show the same caption.
            groupBox1.Text = LanguageManager.GetInstance.GetItem(355);
            groupBox2.Text = LanguageManager.GetInstance.GetItem(354);
            groupBox3.Text = LanguageManager.GetInstance.GetItem(355);
            groupBox4.Text = LanguageManager.GetInstance.GetItem(356);
            groupBox5.Text = LanguageManager.GetInstance.GetItem(328);
            groupBox6.Text = LanguageManager.GetInstance.GetItem(357);
            groupBox7.Text = LanguageManager.GetInstance.GetItem(301);
            groupBox8.Text = LanguageManager.GetInstance.GetItem(358);
            groupBox9.Text = LanguageManager.GetInstance.GetItem(359);
            checkBoxFixedTonelength.Text = LanguageManager.GetInstance.GetItem(357);
            checkBox1.Text = LanguageManager.GetInstance.GetItem(360);
            checkBox2.Text = LanguageManager.GetInstance.GetItem(361);
            checkBox3.Text = LanguageManager.GetInstance.GetItem(362);
            checkBox4.Text = LanguageManager.GetInstance.GetItem(363);
            checkBox5.Text = LanguageManager.GetInstance.GetItem(364);
            checkBox6.Text = LanguageManager.GetInstance.GetItem(365);
            checkBox7.Text = LanguageManager.GetInstance.GetItem(366);
            checkBox8.Text = LanguageManager.GetInstance.GetItem(913);
            checkBox9.Text = LanguageManager.GetInstance.GetItem(918);
            checkBox10.Text = LanguageManager.GetInstance.GetItem(1013);
            checkBox11.Text = LanguageManager.GetInstance.GetItem(1060);
            checkBox12.Text = LanguageManager.GetInstance.GetItem(1073);



            // button2 and button1 take consecutive ids, with button2 first.
            button2.Text = LanguageManager.GetInstance.GetItem(367);
            button1.Text = LanguageManager.GetInstance.GetItem(368);
            buttonDefaultControlKeys.Text = LanguageManager.GetInstance.GetItem(369);

            //control keys text
            labelContKey1.Text = LanguageManager.GetInstance.GetItem(370);
            labelContKey2.Text = LanguageManager.GetInstance.GetItem(371);
            labelContKey3.Text = LanguageManager.GetInstance.GetItem(372);
            labelContKey4.Text = LanguageManager.GetInstance.GetItem(373);
            labelContKey5.Text = LanguageManager.GetInstance.GetItem(374);
            labelContKey6.Text = LanguageManager.GetInstance.GetItem(375);
            labelContKey7.Text = LanguageManager.GetInstance.GetItem(376);
            labelContKey8.Text = LanguageManager.GetInstance.GetItem(377);
            labelContKey9.Text = LanguageManager.GetInstance.GetItem(378);
            labelContKey10.Text = LanguageManager.GetInstance.GetItem(379);
            labelContKey11.Text = LanguageManager.GetInstance.GetItem(380);
            labelContKey12.Text = LanguageManager.GetInstance.GetItem(307);
            labelContKey13.Text = LanguageManager.GetInstance.GetItem(306);
            labelContKey14.Text = LanguageManager.GetInstance.GetItem(309);
            labelContKey15.Text = LanguageManager.GetInstance.GetItem(302);
            labelContKey16.Text = LanguageManager.GetInstance.GetItem(328);
            labelContKey17.Text = LanguageManager.GetInstance.GetItem(303);
            labelContKey18.Text = LanguageManager.GetInstance.GetItem(424);
            labelContKey19.Text = LanguageManager.GetInstance.GetItem(287);
            labelContKey20.Text = LanguageManager.GetInstance.GetItem(912);
            labelContKey25.Text = LanguageManager.GetInstance.GetItem(304);
            labelContKey26.Text = LanguageManager.GetInstance.GetItem(305);
            
            label25.Text = LanguageManager.GetInstance.GetItem(848);
            label26.Text = LanguageManager.GetInstance.GetItem(845);
            label37.Text = LanguageManager.GetInstance.GetItem(753);
            label36.Text = LanguageManager.GetInstance.GetItem(769);
            label38.Text = LanguageManager.GetInstance.GetItem(919);

            // Tab page captions. tabPage4 shares id 328 with groupBox5 and labelContKey16.
            tabPage1.Text = LanguageManager.GetInstance.GetItem(381);
            tabPage2.Text = LanguageManager.GetInstance.GetItem(382);
            tabPage3.Text = LanguageManager.GetInstance.GetItem(383);
            tabPage4.Text = LanguageManager.GetInstance.GetItem(328);

            gbMaskingAssistant.Text = LanguageManager.GetInstance.GetItem(910);
            cbMaskingAssistant.Text = LanguageManager.GetInstance.GetItem(911);
            lblEarPhones.Text = LanguageManager.GetInstance.GetItem(841);
            lblInsertPhones.Text = LanguageManager.GetInstance.GetItem(844);
            lblBone.Text = LanguageManager.GetInstance.GetItem(842);

            // Caption for the dB mask-offset check box and for control key 27.
            cb20dBMaskOffset.Text = LanguageManager.GetInstance.GetItem(933);
            labelContKey27.Text = LanguageManager.GetInstance.GetItem(790);

            // The Weber labels reuse ids 340 and 344, the same as label5 and label12, so they read
            // alike.
            lblStartLvlWeber.Text = LanguageManager.GetInstance.GetItem(340);
            lblStartFreqWeber.Text = LanguageManager.GetInstance.GetItem(344);

            // Captions for the preserve-on-cancel option and its accompanying note.
            cbPreserveDataOnCancel.Text = LanguageManager.GetInstance.GetItem(1046);
            lblSetNotHeardNote.Text = LanguageManager.GetInstance.GetItem(1049);

            // Captions for the controls that InitAutoTestSetup shows only for auto test ID 7:
            // label40 and CB_Suggest_Reset.
            label40.Text = LanguageManager.GetInstance.GetItem(1072);
            CB_Suggest_Reset.Text = LanguageManager.GetInstance.GetItem(1069);

            // label42 and label45 get ids 1067 and 1074; label41, label43 and label44 get no text
            // here.
            label42.Text = LanguageManager.GetInstance.GetItem(1067);
            label45.Text = LanguageManager.GetInstance.GetItem(1074);
        }

        #endregion

        /// <summary>
        /// Only the exact empty string is mapped to 0 here; anything else goes to Convert.ToInt16.
        /// "-12" gives -12, a null string gives 0 through Convert itself, and text that is
        /// whitespace, not numeric or outside -32768..32767 (for example "40000") still throws
        /// FormatException or OverflowException.
        /// </summary>
        private short ValidateAndConvertStringToInt16(string str)
        {
            // Convert.ToInt16(string.Empty) throws a System.FormatException
            return (str != string.Empty) ? Convert.ToInt16(str) : (short)0;
        }

        #region private methods
        /// <summary>
        /// This method initializes the AutoTest Setup on the dialog
        /// </summary>
        private void InitAutoTestSetup()
        {
            // Initially set Hughson-Westlake Setup Panel to invisible, so
            // the configuration of the visible content is unaffected
            Panel_Hughson_answers.Visible = false;
            // The panel is moved to fixed coordinates inside its parent every time, whatever its
            // designer position was.
            Panel_Hughson_answers.Left = 432;
            Panel_Hughson_answers.Top = 310;
            // Every control that only ID 7 shows is hidden here first, so that switching from test
            // 7 to another test leaves them hidden; only the case 7 branch turns them back on.
            label40.Visible = false;
            label41.Visible = false;
            trackBar15.Visible = false;
            CB_Suggest_Reset.Visible = false;
            panel_LowerTh_Retest.Visible = false;  // lower the threshol and retest panel

            // Make sure, all values are correctly adjusted, even if value is not changed by the user
            trackBar5_ValueChanged(this, EventArgs.Empty);

            // The `as` cast yields null when nothing is selected, and av.ID then throws
            // NullReferenceException. An item of comboBox1 must therefore be selected before this
            // method runs.
            AutoTestHelperObject av = comboBox1.SelectedItem as AutoTestHelperObject;

            // The branch is chosen by the test's own ID, not by comboBox1.SelectedIndex, because
            // the feature flags can leave gaps in the combo list. ID 0 and ID 1 show a fixed level
            // label, IDs 2 to 7 show trackBar3 with label8, ID 2 also shows the Hughson-Westlake
            // panel, and ID 7 shows the extra reset controls. Any other ID matches no case and
            // leaves the visibility set above as it is.
            switch (av.ID)
            {
                case 0:
                    trackBar3.Visible = false;
                    // A fixed text that SetLanguage does not translate.
                    label7.Text = "20 dB";
                    label8.Visible = false;
                    label7.Visible = true;
                    break;

                case 1:
                    trackBar3.Visible = false;
                    label7.Text = "20 dB";
                    label8.Visible = false;
                    label7.Visible = true;
                    break;

                case 2:
                    trackBar3.Visible = true;
                    // The handler is called directly because ValueChanged does not fire unless the
                    // value changes. Without this call, label8 could show text left over from a
                    // previously selected test.
                    trackBar3_ValueChanged(this, EventArgs.Empty);
                    label8.Visible = true;
                    label7.Visible = false;
                    Panel_Hughson_answers.Visible = true;
                    break;

                case 3:
                    label8.Visible = true;
                    label7.Visible = false;
                    trackBar3.Visible = true;
                    trackBar3_ValueChanged(this, EventArgs.Empty);
                    break;

                case 4:
                    label8.Visible = true;
                    label7.Visible = false;
                    trackBar3.Visible = true;
                    trackBar3_ValueChanged(this, EventArgs.Empty);
                    break;

                case 5:
                    label8.Visible = true;
                    label7.Visible = false;
                    trackBar3.Visible = true;
                    trackBar3_ValueChanged(this, EventArgs.Empty);
                    break;

                case 6:
                    label8.Visible = true;
                    label7.Visible = false;
                    trackBar3.Visible = true;
                    trackBar3_ValueChanged(this, EventArgs.Empty);
                    break;

                case 7:
                    label8.Visible = true;
                    label7.Visible = false;
                    label40.Visible = true;
                    label41.Visible = true;
                    trackBar15.Visible = true;
                    CB_Suggest_Reset.Visible = true;
                    // The retest panel takes the check state that CB_Suggest_Reset has at this
                    // moment.
                    panel_LowerTh_Retest.Visible = CB_Suggest_Reset.Checked;
                    trackBar3.Visible = true;
                    trackBar3_ValueChanged(this, EventArgs.Empty);
                    break;
            }

            //show the example of presentation chart
            DrawdBlevelTestSequence(ref pictureBox1);
        }

        /// <summary>
        /// Lists the enabled air frequencies (setting value 1) in index order, then selects the
        /// saved start frequency. For example, with indices 1, 2 and 4 enabled and
        /// StartFrequencyIndex 2, the items are "250 Hz", "500 Hz" and "1 KHz", and IndexOf returns
        /// 1, so "500 Hz" is selected. With StartFrequencyIndex 3, which is disabled, the else
        /// branch picks "1 KHz".
        /// </summary>
        private void InitStartUpFreqComboBox()
        {
            comboBox2.Items.Clear();
            // The bound of 10 is inclusive, giving 11 passes to match FreqArray; AirFrequencies is
            // read at every one of these indices.
            for (int a = 0; a <= 10; a++)
            {
                if (UserSettingsManager.GetInstance.AirFrequencies[a] == 1)
                    comboBox2.Items.Add(FreqArray[a]);
            }

            // If StartupFrequency is also Enabled.
            if (UserSettingsManager.GetInstance.AirFrequencies[UserSettingsManager.GetInstance.ManualTest.StartFrequencyIndex] == 1)
            {
                // IndexOf gives the position among the listed, enabled items. This differs from
                // the FreqArray index whenever a lower frequency is disabled, which is why the
                // index is looked up rather than reused.
                int index = comboBox2.Items.IndexOf(FreqArray[UserSettingsManager.GetInstance.ManualTest.StartFrequencyIndex]);
                comboBox2.SelectedIndex = index;
            }
            // startupfreq is no longer eneabled or wrong initalization data.
            else
            {
                // Selects "1 KHz" by its string. If 1 KHz is itself disabled, that string is not
                // in the list, and the selection stays as it was left when the list was cleared.
                comboBox2.SelectedItem = FreqArray[4];
            }
        }

        /// <summary>
        /// Follows the same pattern as InitStartUpFreqComboBox, but uses WeberStartFrequencyIndex
        /// and the Weber combo, and then bounds the Weber level trackbar to the chosen frequency.
        /// </summary>
        private void InitWeberStartFreqComboBox()
        {
            cmbStartFreqWeber.Items.Clear();

            // Any frequency that is enabled will be present in the combo box.
            for (int a = 0; a <= 10; a++)
            {
                if (UserSettingsManager.GetInstance.AirFrequencies[a] == 1)
                    cmbStartFreqWeber.Items.Add(FreqArray[a]);
            }

            // If StartupFrequency is enabled, it will be the selected item, otherwise 1kHz.
            if (UserSettingsManager.GetInstance.AirFrequencies[UserSettingsManager.GetInstance.ManualTest.WeberStartFrequencyIndex] == 1)
            {
                int index = cmbStartFreqWeber.Items.IndexOf(FreqArray[UserSettingsManager.GetInstance.ManualTest.WeberStartFrequencyIndex]);
                cmbStartFreqWeber.SelectedIndex = index;
            }
            else
            {
                cmbStartFreqWeber.SelectedItem = FreqArray[4];
            }

            // Must run after the selection above, because it reads cmbStartFreqWeber.Text to pick
            // the level limit.
            UpdateTrackbarStartLevelWeber();
        }

        /// <summary>
        /// Updates the weber trackbar maximum
        /// </summary>
        private void UpdateTrackbarStartLevelWeber()
        {
            // Stays 4 when the combo text matches no FreqArray entry, for example an empty text
            // when nothing is selected, so the 1 KHz limit is used.
            int selectedFreqIndex = 4; //1 kHz
            for (int i = 0; i < FreqArray.Length; i++)
            {
                // Ordinal string equality, so the text must match the FreqArray entry exactly,
                // including case and spaces.
                if (FreqArray[i] == cmbStartFreqWeber.Text)
                {
                    selectedFreqIndex = i;
                    break;
                }
            }

            // The frequency's entry in _weberMaxLevels is divided by 5 with integer division, and
            // 3 is added. For 125 Hz that is 5/5+3 = 4, for 1 KHz it is 60/5+3 = 15, and for 8 KHz
            // it is 35/5+3 = 10.
            int newMax = _weberMaxLevels[selectedFreqIndex] / 5 + 3;
            // A value above the new limit is reset to 4 rather than to newMax, and this happens
            // before Maximum is lowered. Since the smallest limit in the table is 4, the reset
            // value fits every frequency. For example, a value of 12 becomes 4 when switching to 8
            // KHz (limit 10).
            if (trackBarStartLvlWeber.Value > newMax) trackBarStartLvlWeber.Value = 4;
            trackBarStartLvlWeber.Maximum = newMax;
            // Called directly so that the text tied to the trackbar value is refreshed even when
            // the value did not change.
            trackBarStartLvlWeber_ValueChanged(this, EventArgs.Empty);
        }

        #endregion
    }
}
