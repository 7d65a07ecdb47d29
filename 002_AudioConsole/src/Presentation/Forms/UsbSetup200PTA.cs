/*
 * Settings dialog that copies stored user settings, instrument feature flags and the live state of
 * the main form's control panel into its controls. The constructor only builds the controls, so
 * Init_gui must be called before the dialog shows real values. Init_gui runs SetLanguage first,
 * because SetLanguage fills combo box items that later steps select by index. After values are
 * loaded, several CheckedChanged and ValueChanged handlers are called directly so dependent
 * controls match the loaded state. The Load handler separately fills the masking assistant boxes
 * and collects them in a list.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using AudioConsole.BusinessLogic;
using AudioConsole.BusinessLogic.Concepts;

namespace AudioConsole.Presentation.Forms
{
	public partial class UsbSetup200PTA : System.Windows.Forms.Form
	{
		/// <summary>
		/// Translated strings that SetLanguage stores on the form itself rather than on a control;
		/// each is refreshed whenever SetLanguage runs.
		/// </summary>
		private string TxtRandomInterval;
		private string TxtTonelength;
		private string TxtPatientResponse;
		private string TxtResponseTime;
		private string TxtTimeBeforBump;
		private string TxtTimeAfterBump;
		private string TxtLevelAboveTreshold;
		private string TxtResponse;
		/// <summary>
		/// The control fields from here on are assigned by InitializeComponent, so every method
		/// below relies on the constructor having run first.
		/// </summary>
		private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
		private System.Windows.Forms.TableLayoutPanel tableLayoutPanel2;
		private System.Windows.Forms.Panel panel1;
		private System.Windows.Forms.Button button_cancel;
		private System.Windows.Forms.Button button_ok;
		private System.Windows.Forms.TabControl tabControl1;
		private System.Windows.Forms.TabPage tabPage1;
		private System.Windows.Forms.TabPage tabPage2;
		private System.Windows.Forms.TableLayoutPanel tableLayoutPanel4;
		private System.Windows.Forms.GroupBox groupBox2;
		private System.Windows.Forms.TableLayoutPanel tableLayoutPanel3;
		/// <summary>
		/// Checkboxes FreqSelect_0 to FreqSelect_10 line up by number with the indexes of the
		/// AirFrequencies setting that Init_gui reads.
		/// </summary>
		private System.Windows.Forms.CheckBox FreqSelect_10;
		private System.Windows.Forms.CheckBox FreqSelect_9;
		private System.Windows.Forms.CheckBox FreqSelect_8;
		private System.Windows.Forms.CheckBox FreqSelect_7;
		private System.Windows.Forms.CheckBox FreqSelect_6;
		private System.Windows.Forms.CheckBox FreqSelect_5;
		private System.Windows.Forms.CheckBox FreqSelect_4;
		private System.Windows.Forms.CheckBox FreqSelect_3;
		private System.Windows.Forms.CheckBox FreqSelect_2;
		private System.Windows.Forms.CheckBox FreqSelect_1;
		private System.Windows.Forms.CheckBox FreqSelect_0;
		private System.Windows.Forms.GroupBox groupBox4;
		private System.Windows.Forms.Button buttonDefaultControlKeys;
		private System.Windows.Forms.TabPage tabPage3;
		private System.Windows.Forms.GroupBox groupBox3;
		private System.Windows.Forms.CheckBox CB_TurnOffTone;
		private System.Windows.Forms.CheckBox CB_MoveCursorStartFreq;
		private System.Windows.Forms.GroupBox groupBox_Masking;
		private System.Windows.Forms.Label label27;
		private System.Windows.Forms.Label label28;
		private System.Windows.Forms.TrackBar TB_StartLevelAttMasking;
		private System.Windows.Forms.GroupBox groupBox_FixedToneLength;
		private System.Windows.Forms.CheckBox CB_FixedToneLength;
		private System.Windows.Forms.CheckBox CB_MouseCursorControlStartup;
		private System.Windows.Forms.Label label13;
		private System.Windows.Forms.ComboBox CB_StartFrequency;
		private System.Windows.Forms.Label label12;
		/// <summary>
		/// dBlevelTrackbar controls are set through Value, or ValueDecimal for the fixed tone
		/// length, and take their caption from TextString in SetLanguage.
		/// </summary>
		private AudioConsole.Presentation.UserControls.dBlevelTrackbar CH1_startlevelAtt;
		private AudioConsole.Presentation.UserControls.dBlevelTrackbar CH1_fixedToneLength;
		private System.Windows.Forms.GroupBox groupBox_CH1;
		private System.Windows.Forms.GroupBox groupBox_CH2;
		private AudioConsole.Presentation.UserControls.dBlevelTrackbar CH2_startlevelAtt;
		/// <summary>
		/// Its two items are added by SetLanguage, so it has no entries until that method has run.
		/// </summary>
		private System.Windows.Forms.ComboBox CB_TestEarStartUp;
		/// <summary>
		/// Init_gui and SetLanguage move interrupterCheckbox9 and interrupterCheckbox10 so they sit
		/// just to the right of their checkboxes.
		/// </summary>
		private AudioConsole.Presentation.UserControls.InterupterCheckbox interrupterCheckbox1;
		private AudioConsole.Presentation.UserControls.InterupterCheckbox interrupterCheckbox3;
		private System.Windows.Forms.CheckBox CB_CH1_Pulse;
		private AudioConsole.Presentation.UserControls.InterupterCheckbox interrupterCheckbox2;
		private System.Windows.Forms.CheckBox CB_CH1_normal_intr;
		private AudioConsole.Presentation.UserControls.InterupterCheckbox interrupterCheckbox4;
		private System.Windows.Forms.CheckBox CB_CH1_TonePermanentOnStartup;
		private AudioConsole.Presentation.UserControls.InterupterCheckbox interrupterCheckbox8;
		private System.Windows.Forms.CheckBox CB_normal_intr_stenger;
		private AudioConsole.Presentation.UserControls.InterupterCheckbox interrupterCheckbox5;
		private System.Windows.Forms.CheckBox CB_CH2_TonePermanentOnStartup;
		private AudioConsole.Presentation.UserControls.InterupterCheckbox interrupterCheckbox6;
		private System.Windows.Forms.CheckBox CB_CH2_Pulse;
		private AudioConsole.Presentation.UserControls.InterupterCheckbox interrupterCheckbox7;
		private System.Windows.Forms.CheckBox CB_CH2_normal_intr;
		private AudioConsole.Presentation.UserControls.KeypressControl keypressControl_CH1;
		private System.Windows.Forms.GroupBox groupBox_ControlKeys_ch1;
		private System.Windows.Forms.GroupBox groupBox_ControlKeys_ch2;
		private AudioConsole.Presentation.UserControls.KeypressControl keypressControl_CH2;
		private System.Windows.Forms.GroupBox groupBox6;
		private AudioConsole.Presentation.UserControls.KeypressControl keypressControlmain;
		private AudioConsole.Presentation.UserControls.dBlevelTrackbar Aut_ResponseTime;
		private AudioConsole.Presentation.UserControls.dBlevelTrackbar Aut_Tonelength;
		private AudioConsole.Presentation.UserControls.dBlevelTrackbar Aut_MaxRndInterval;
		private AudioConsole.Presentation.UserControls.dBlevelTrackbar Aut_MinRndInterval;
		private AudioConsole.Presentation.UserControls.dBlevelTrackbar Aut_MinLevel;
		private AudioConsole.Presentation.UserControls.dBlevelTrackbar Aut_MaxLevel;
		private AudioConsole.Presentation.UserControls.dBlevelTrackbar Aut_StartLevel;
		private System.Windows.Forms.PictureBox pictureBox1;
		private System.Windows.Forms.PictureBox pictureBox2;
		private System.Windows.Forms.Label label1;
		private AudioConsole.Presentation.UserControls.AutoTest_dropdown autoTest_dropdown1;
		private System.Windows.Forms.GroupBox groupBox1;
		private System.Windows.Forms.GroupBox groupBox_PatientAnswer;
		private System.Windows.Forms.RadioButton radioButton3of4;
		private System.Windows.Forms.RadioButton radioButton2of3;
		private System.Windows.Forms.GroupBox gbMaskingAssistant;
		private System.Windows.Forms.CheckBox cbMaskingAssistant;
		private System.Windows.Forms.TableLayoutPanel tlpMaskingAssistant;
		private System.Windows.Forms.Label lblEarPhones;
		private System.Windows.Forms.Label lblInsertPhones;
		private System.Windows.Forms.Label lbl125;
		private System.Windows.Forms.Label lbl250;
		private System.Windows.Forms.Label lbl500;
		/// <summary>
		/// Masking assistant boxes for earphones, insert phones and bone; Load fills them as text
		/// from the stored numbers.
		/// </summary>
		private System.Windows.Forms.TextBox txtEar125;
		private System.Windows.Forms.TextBox txtEar250;
		private System.Windows.Forms.TextBox txtEar500;
		private System.Windows.Forms.TextBox txtInsert125;
		private System.Windows.Forms.TextBox txtInsert250;
		private System.Windows.Forms.TextBox txtInsert500;
		private System.Windows.Forms.Label lbl2K;
		private System.Windows.Forms.TextBox txtEar2K;
		private System.Windows.Forms.TextBox txtInsert2K;
		private System.Windows.Forms.Label lbl1K;
		private System.Windows.Forms.TextBox txtEar1K;
		private System.Windows.Forms.TextBox txtInsert1K;
		private System.Windows.Forms.Label lbl750;
		private System.Windows.Forms.Label lbl1p5K;
		private System.Windows.Forms.Label lbl3K;
		private System.Windows.Forms.Label lbl4K;
		private System.Windows.Forms.Label lbl6K;
		private System.Windows.Forms.Label lbl8K;
		private System.Windows.Forms.TextBox txtEar750;
		private System.Windows.Forms.TextBox txtInsert750;
		private System.Windows.Forms.TextBox txtEar1p5K;
		private System.Windows.Forms.TextBox txtInsert1p5K;
		private System.Windows.Forms.TextBox txtEar3K;
		private System.Windows.Forms.TextBox txtInsert3K;
		private System.Windows.Forms.TextBox txtEar4K;
		private System.Windows.Forms.TextBox txtInsert4K;
		private System.Windows.Forms.TextBox txtEar6K;
		private System.Windows.Forms.TextBox txtInsert6K;
		private System.Windows.Forms.TextBox txtEar8K;
		private System.Windows.Forms.TextBox txtInsert8K;
		private System.Windows.Forms.Label lblDB;
		private System.Windows.Forms.Label lblDB2;
		private System.Windows.Forms.Label lblDB3;
		private System.Windows.Forms.Label lblBone;
		private System.Windows.Forms.TextBox txtBone;
		private System.Windows.Forms.Panel pnlColumnPlaceholder;
		private System.Windows.Forms.Label lblHz;
		private System.Windows.Forms.CheckBox CB_InsertSymbolsManually;
		private System.Windows.Forms.GroupBox groupBox5;
		private System.Windows.Forms.CheckBox CB_MoveCursorStartDB;
		/// <summary>
		/// Holds a step index, not decibels: Init_gui turns the stored offset into an index with
		/// offset / -5 + 3.
		/// </summary>
		private System.Windows.Forms.TrackBar TB_CursorOffsetLevel;
		private System.Windows.Forms.Label label39;
		private System.Windows.Forms.Label label38;
		private System.Windows.Forms.CheckBox CB_MoveCursorOffsetDB;
		private AudioConsole.Presentation.UserControls.InterupterCheckbox interrupterCheckbox10;
		private System.Windows.Forms.CheckBox CB_TonePermanentOn;
		private AudioConsole.Presentation.UserControls.InterupterCheckbox interrupterCheckbox9;
		private System.Windows.Forms.CheckBox CB_MouseCursorControl;
		private System.Windows.Forms.CheckBox cbMask20dBOffset;
		private System.Windows.Forms.GroupBox groupBoxWeber;
		private System.Windows.Forms.Label lblStartLvlWeber;
		private System.Windows.Forms.ComboBox cmbStartFreqWeber;
		private System.Windows.Forms.Label lblStartLvlWeberVal;
		private System.Windows.Forms.Label lblStartFreqWeber;
		/// <summary>
		/// Also holds a step index: Init_gui turns the stored Weber level into an index with level
		/// / 5 + 3.
		/// </summary>
		private System.Windows.Forms.TrackBar trackBarStartLvlWeber;
		private System.Windows.Forms.TableLayoutPanel tableLayoutPanel5;
		private System.Windows.Forms.CheckBox cb_SetNotHeardSymbol;
		private System.Windows.Forms.Label lblSetNotHeardNote;
		/// <summary>
		/// Holds the SetupManager singleton, fetched once when the form is created.
		/// </summary>
		private SetupManager setupmanager = SetupManager.GetInstance;
		Hashtable Controlkeytable = new Hashtable();
		ControlKeyObj ContKeyObj = new ControlKeyObj();
		ArrayList ControlArrayList = new ArrayList();
		/// <summary>
		/// Filled by the Load handler with the 23 masking assistant text boxes: eleven earphone
		/// boxes, then eleven insert phone boxes, then the bone box.
		/// </summary>
		List<TextBox> _maskingAssistantTextBoxes = new List<TextBox>();
		// Private fields
		string[,] ControlkeyArray = new string[100, 3];
		/// <summary>
		/// Eleven frequency labels in ascending order, from 125 Hz to 8 KHz.
		/// </summary>
		string[] FreqArray = new string[11] { "125 Hz", "250 Hz", "500 Hz", "750 Hz", "1 KHz", "1.5 KHz", "2 KHz", "3 KHz", "4 KHz", "6 KHz", "8 KHz" };

		/// <summary>
		/// Builds the controls only; loading settings is left to Init_gui and the Load handler.
		/// </summary>
		public UsbSetup200PTA()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
		}
		private System.ComponentModel.IContainer components = null;

		/// <summary>
		/// Copies stored settings and live panel state into the controls. The order matters: texts
		/// and combo box items first, then values, then the handlers that sync dependent controls.
		/// </summary>
		public void Init_gui()
		{
			// Must run before CB_TestEarStartUp.SelectedIndex is set below, because it clears that
			// combo box and adds its two items.
			SetLanguage();

			// A value of 1 at an index checks the checkbox with the same number; any other value
			// unchecks it.
			if (UserSettingsManager.GetInstance.AirFrequencies[0] == 1) { FreqSelect_0.Checked = true; } else { FreqSelect_0.Checked = false; }
			if (UserSettingsManager.GetInstance.AirFrequencies[1] == 1) { FreqSelect_1.Checked = true; } else { FreqSelect_1.Checked = false; }
			if (UserSettingsManager.GetInstance.AirFrequencies[2] == 1) { FreqSelect_2.Checked = true; } else { FreqSelect_2.Checked = false; }
			if (UserSettingsManager.GetInstance.AirFrequencies[3] == 1) { FreqSelect_3.Checked = true; } else { FreqSelect_3.Checked = false; }
			if (UserSettingsManager.GetInstance.AirFrequencies[5] == 1) { FreqSelect_5.Checked = true; } else { FreqSelect_5.Checked = false; }
			if (UserSettingsManager.GetInstance.AirFrequencies[6] == 1) { FreqSelect_6.Checked = true; } else { FreqSelect_6.Checked = false; }
			if (UserSettingsManager.GetInstance.AirFrequencies[7] == 1) { FreqSelect_7.Checked = true; } else { FreqSelect_7.Checked = false; }
			if (UserSettingsManager.GetInstance.AirFrequencies[8] == 1) { FreqSelect_8.Checked = true; } else { FreqSelect_8.Checked = false; }
			if (UserSettingsManager.GetInstance.AirFrequencies[9] == 1) { FreqSelect_9.Checked = true; } else { FreqSelect_9.Checked = false; }
			if (UserSettingsManager.GetInstance.AirFrequencies[10] == 1) { FreqSelect_10.Checked = true; } else { FreqSelect_10.Checked = false; }

			Init_Controlkey_Dropdowns();
			// The CH2 control keys group is shown only when the instrument has the Masking_NB_CH2
			// feature.
			groupBox_ControlKeys_ch2.Visible = InstrumentManager.GetInstance.Feature.Masking_NB_CH2;

			cb_SetNotHeardSymbol.Checked = UserSettingsManager.GetInstance.ManualTest.SetNotHeardSymbol;
			// The handler is called directly because CheckedChanged fires only when the value
			// actually changes; without the call, a loaded value equal to the designer default
			// would leave dependent controls unsynced.
			cb_SetNotHeardSymbol_CheckedChanged(this, EventArgs.Empty);

			InitStartUpFreqComboBox();
			InitWeberStartFreqComboBox();

			// Like the CH2 control keys group, the CH2 start-up group depends on the
			// Masking_NB_CH2 feature.
			groupBox_CH2.Visible = InstrumentManager.GetInstance.Feature.Masking_NB_CH2;

			CH1_startlevelAtt.Value = UserSettingsManager.GetInstance.ManualTest.StartIntervalDB;
			CH2_startlevelAtt.Value = UserSettingsManager.GetInstance.ManualTest.MaskingStartLevelDB;

			// The stored ear is used as a direct index into the two items SetLanguage added, so it
			// must be 0, 1 or -1; any other value makes SelectedIndex throw.
			CB_TestEarStartUp.SelectedIndex = UserSettingsManager.GetInstance.ManualTest.StartTestEar;
			CB_MouseCursorControlStartup.Checked = UserSettingsManager.GetInstance.ManualTest.MoveMouseCursor;
			CB_CH1_TonePermanentOnStartup.Checked = UserSettingsManager.GetInstance.ManualTest.TonePermanentOn;
			// CB_CH1_normal_intr and CB_CH1_Pulse are always set as opposites from the single
			// CH1_Pulse flag.
			CB_CH1_normal_intr.Checked = !UserSettingsManager.GetInstance.ManualTest.CH1_Pulse;
			CB_CH1_Pulse.Checked = UserSettingsManager.GetInstance.ManualTest.CH1_Pulse;

			// These two checkboxes take the current state of the main form's control panel, not
			// the stored start-up settings used by the *Startup checkboxes above.
			CB_MouseCursorControl.Checked = MainForm.GetInstance.RightControl.OperationControlContainer.GetPuretone200ControlPanel.MouseCursorControl;
			CB_TonePermanentOn.Checked = MainForm.GetInstance.RightControl.OperationControlContainer.GetPuretone200ControlPanel.TonePermanentOn;

			// Called directly so dependent controls follow the loaded value even if Checked did
			// not change.
			CB_TonePermanentOn_CheckedChanged(this, EventArgs.Empty);

			// User settings put on front end
			CB_TurnOffTone.Checked = UserSettingsManager.GetInstance.ManualTest.TurnToneOffWhenFreqIsTested;
			// Each of these checkboxes maps one-to-one onto a boolean in the ManualTest settings.
			CB_MoveCursorStartFreq.Checked = UserSettingsManager.GetInstance.ManualTest.GotoStartFreqLeftRight;
			CB_MoveCursorStartDB.Checked = UserSettingsManager.GetInstance.ManualTest.AlwaysMoveCursorToStartDB;
			CB_MoveCursorOffsetDB.Checked = UserSettingsManager.GetInstance.ManualTest.MoveCursorToOffsetDB;
			// Syncs the controls that depend on the offset checkbox with its loaded value.
			CB_MoveCursorOffsetDB_CheckedChanged(this, EventArgs.Empty);
			CB_InsertSymbolsManually.Checked = UserSettingsManager.GetInstance.ManualTest.InsertSymbolsManually;

			// Fixed tone length
			CH1_fixedToneLength.ValueDecimal = UserSettingsManager.GetInstance.ManualTest.ToneLengthSeconds;
			// The length is loaded before the flag, and the handler call below then applies the
			// flag to the rest of the fixed tone length controls.
			CB_FixedToneLength.Checked = UserSettingsManager.GetInstance.ManualTest.IsToneLengthFixed;

			CB_FixedToneLength_CheckedChanged(this, EventArgs.Empty);

			// Cursor offset
			TB_CursorOffsetLevel.Value = UserSettingsManager.GetInstance.ManualTest.CursorLevelOffsetDB / -5 + 3;
			// Called directly so the display tied to the trackbar is refreshed even when Value did
			// not change.
			TB_CursorOffsetLevel_ValueChanged(this, EventArgs.Empty);

			// Weber level
			trackBarStartLvlWeber.Value = UserSettingsManager.GetInstance.ManualTest.WeberStartLevel / 5 + 3;
			trackBarStartLvlWeber_ValueChanged(this, EventArgs.Empty);

			// Both interrupter checkboxes are given the same X, just right of whichever of the two
			// checkboxes is wider, so they stay in one column and never overlap either label.
			Point temp;
			// On a tie the mouse cursor checkbox is used, which matches the placement SetLanguage
			// already made.
			if (CB_MouseCursorControl.Size.Width >= CB_TonePermanentOn.Size.Width)
			{
				temp = interrupterCheckbox9.Location;
				temp.X = CB_MouseCursorControl.Location.X + CB_MouseCursorControl.Size.Width;
				interrupterCheckbox9.Location = temp;
				temp = interrupterCheckbox10.Location;
				temp.X = interrupterCheckbox9.Location.X;
				interrupterCheckbox10.Location = temp;
			}
			else
			{
				temp = interrupterCheckbox10.Location;
				temp.X = CB_TonePermanentOn.Location.X + CB_TonePermanentOn.Size.Width;
				interrupterCheckbox10.Location = temp;
				temp = interrupterCheckbox9.Location;
				temp.X = interrupterCheckbox10.Location.X;
				interrupterCheckbox9.Location = temp;
			}
			// Init runs before TestIndex is set so the dropdown has its entries when an index is
			// chosen.
			autoTest_dropdown1.Init();
			// The dropdown index is one more than the stored default test; a stored 0 selects
			// index 1.
			autoTest_dropdown1.TestIndex = UserSettingsManager.GetInstance.AutomaticTest.DefaultTest + 1;
			AutomaticTestSettings x = UserSettingsManager.GetInstance.AutomaticTest;
			// Tone length and the random interval need an explicit int conversion to fit the
			// trackbar's Value; the other settings are assigned directly.
			Aut_Tonelength.Value = (int)x.ToneLengthMiliSeconds;
			Aut_ResponseTime.Value = x.MaximumResponseTimeMiliSeconds;
			Aut_MinRndInterval.Value = x.RandomMinimumIntervalMiliSeconds;
			Aut_MaxRndInterval.Value = (int)x.RandomIntervalMiliSeconds;
			Aut_StartLevel.Value = x.StartLevelDB;
			Aut_MinLevel.Value = x.MinLevelDB;
			Aut_MaxLevel.Value = x.MaxLevelDB;
			// Only a value of exactly 3 selects the 3-of-4 button; every other value, 2 included,
			// selects 2-of-3.
			if (UserSettingsManager.GetInstance.AutomaticTest.HughsonWestlakeNumberOfAnswers == 3) radioButton3of4.Checked = true;
			else radioButton2of3.Checked = true;
		}

		/// <summary>
		/// Sets every visible caption from LanguageManager item ids and refreshes the cached Txt
		/// strings. Init_gui calls it first, and it can run again to re-translate the form.
		/// </summary>
		public void SetLanguage()
		{
			LanguageManager lm = LanguageManager.GetInstance;
			// Setting form Language
			this.Text = lm.GetItem(338);
			tabPage1.Text = lm.GetItem(381);
			groupBox4.Text = lm.GetItem(356);
			// The channel prefix is fixed text; only the part after it is translated.
			groupBox_ControlKeys_ch1.Text = "CH1 " + lm.GetItem(713);
			groupBox_ControlKeys_ch2.Text = "CH2 " + lm.GetItem(301);
			buttonDefaultControlKeys.Text = lm.GetItem(369);
			groupBox2.Text = lm.GetItem(354);
			cb_SetNotHeardSymbol.Text = lm.GetItem(360);
			lblSetNotHeardNote.Text = LanguageManager.GetInstance.GetItem(1049);

			tabPage2.Text = lm.GetItem(382);
			groupBox3.Text = lm.GetItem(355);
			groupBox_CH1.Text = "CH1 " + lm.GetItem(713);
			groupBox_CH2.Text = "CH2 " + lm.GetItem(301);
			CH1_startlevelAtt.TextString = lm.GetItem(346);
			CH2_startlevelAtt.TextString = lm.GetItem(351);
			label12.Text = lm.GetItem(344);
			label13.Text = lm.GetItem(345);

			// The combo box is cleared before its two items are added, so calling this method
			// again does not duplicate entries. The item order is what maps the stored
			// StartTestEar index to an ear.
			CB_TestEarStartUp.Items.Clear();
			CB_TestEarStartUp.Items.Add(lm.GetItem(304));
			CB_TestEarStartUp.Items.Add(lm.GetItem(305));

			CB_MouseCursorControlStartup.Text = lm.GetItem(920);
			CB_CH1_TonePermanentOnStartup.Text = lm.GetItem(921);
			CB_MouseCursorControl.Text = lm.GetItem(362);
			CB_TonePermanentOn.Text = lm.GetItem(361);
			CB_MoveCursorStartFreq.Text = lm.GetItem(364);
			CB_MoveCursorStartDB.Text = lm.GetItem(363);
			CB_MoveCursorOffsetDB.Text = lm.GetItem(918);
			CB_InsertSymbolsManually.Text = lm.GetItem(913);
			gbMaskingAssistant.Text = lm.GetItem(910);
			cbMaskingAssistant.Text = lm.GetItem(911);
			lblEarPhones.Text = lm.GetItem(841);
			lblInsertPhones.Text = lm.GetItem(844);
			lblBone.Text = lm.GetItem(842);

			cbMask20dBOffset.Text = lm.GetItem(933);

			// Places both interrupter checkboxes right after the mouse cursor checkbox; Init_gui
			// later adjusts this if the tone checkbox is wider.
			Point temp = interrupterCheckbox9.Location;
			temp.X = CB_MouseCursorControl.Location.X + CB_MouseCursorControl.Size.Width;
			interrupterCheckbox9.Location = temp;
			temp = interrupterCheckbox10.Location;
			temp.X = interrupterCheckbox9.Location.X;
			interrupterCheckbox10.Location = temp;

			lblStartLvlWeber.Text = LanguageManager.GetInstance.GetItem(340);
			lblStartFreqWeber.Text = LanguageManager.GetInstance.GetItem(344);

			tabPage3.Text = lm.GetItem(383);
			groupBox1.Text = lm.GetItem(355);
			label1.Text = lm.GetItem(342);
			Aut_Tonelength.TextString = lm.GetItem(347);
			Aut_ResponseTime.TextString = lm.GetItem(334);
			Aut_MinRndInterval.TextString = lm.GetItem(348);
			Aut_MaxRndInterval.TextString = lm.GetItem(339);
			Aut_StartLevel.TextString = lm.GetItem(346);
			Aut_MaxLevel.TextString = lm.GetItem(341);
			Aut_MinLevel.TextString = lm.GetItem(343);
			groupBox_PatientAnswer.Text = lm.GetItem(352);

			// These strings go into fields rather than controls, so anything that reads them sees
			// the language that was active at the last SetLanguage call.
			TxtTonelength = LanguageManager.GetInstance.GetItem(331);
			TxtRandomInterval = LanguageManager.GetInstance.GetItem(332);
			TxtResponse = LanguageManager.GetInstance.GetItem(316);
			TxtPatientResponse = LanguageManager.GetInstance.GetItem(333);
			TxtResponseTime = LanguageManager.GetInstance.GetItem(334);
			TxtTimeBeforBump = LanguageManager.GetInstance.GetItem(335);
			TxtTimeAfterBump = LanguageManager.GetInstance.GetItem(336);
			TxtLevelAboveTreshold = LanguageManager.GetInstance.GetItem(337);
			button_cancel.Text = lm.GetItem(367);
			button_ok.Text = lm.GetItem(368);
		}

		/// <summary>
		/// Runs when the form loads. It sets up the masking assistant, the 20 dB offset option and
		/// the Weber group, then fills and collects the masking assistant text boxes.
		/// </summary>
		private void UsbSetup200PTA_Load(object sender, EventArgs e)
		{
			// Checked only when both the stored setting and the instrument feature are true, so a
			// saved true has no effect on instruments without the feature.
			cbMaskingAssistant.Checked = UserSettingsManager.GetInstance.ManualTest.MaskingAssistant.EnableMaskingAssistant 
				&& InstrumentManager.GetInstance.Feature.MaskingAssistant;
			gbMaskingAssistant.Visible = InstrumentManager.GetInstance.Feature.MaskingAssistant;
			// Visibility and checked state come from separate settings, so the option can keep a
			// checked value while hidden.
			cbMask20dBOffset.Visible = UserSettingsManager.GetInstance.ManualTest.ShowMasking20dBOffset;
			cbMask20dBOffset.Checked = UserSettingsManager.GetInstance.ManualTest.Masking20dBOffset;
			// Called directly so the masking assistant controls follow the checkbox state even if
			// Checked did not change.
			cbMaskingAssistant_CheckStateChanged(this, EventArgs.Empty);
			// The Weber group appears only when the instrument supports the Weber test and the
			// program interface is not GDT.
			groupBoxWeber.Visible = InstrumentManager.GetInstance.Feature.WeberTest
				&& SetupManager.GetInstance.ProgramInterface != ProgramInterfaces.GDT;
			// Ear phone values
			txtEar125.Text = UserSettingsManager.GetInstance.ManualTest.MaskingAssistant.EarPhones125.ToString();
			txtEar250.Text = UserSettingsManager.GetInstance.ManualTest.MaskingAssistant.EarPhones250.ToString();
			txtEar500.Text = UserSettingsManager.GetInstance.ManualTest.MaskingAssistant.EarPhones500.ToString();
			txtEar750.Text = UserSettingsManager.GetInstance.ManualTest.MaskingAssistant.EarPhones750.ToString();
			txtEar1K.Text = UserSettingsManager.GetInstance.ManualTest.MaskingAssistant.EarPhones1000.ToString();
			txtEar1p5K.Text = UserSettingsManager.GetInstance.ManualTest.MaskingAssistant.EarPhones1500.ToString();
			txtEar2K.Text = UserSettingsManager.GetInstance.ManualTest.MaskingAssistant.EarPhones2000.ToString();
			txtEar3K.Text = UserSettingsManager.GetInstance.ManualTest.MaskingAssistant.EarPhones3000.ToString();
			txtEar4K.Text = UserSettingsManager.GetInstance.ManualTest.MaskingAssistant.EarPhones4000.ToString();
			txtEar6K.Text = UserSettingsManager.GetInstance.ManualTest.MaskingAssistant.EarPhones6000.ToString();
			txtEar8K.Text = UserSettingsManager.GetInstance.ManualTest.MaskingAssistant.EarPhones8000.ToString();
			// Insert phone values
			txtInsert125.Text = UserSettingsManager.GetInstance.ManualTest.MaskingAssistant.InsertPhones125.ToString();
			txtInsert250.Text = UserSettingsManager.GetInstance.ManualTest.MaskingAssistant.InsertPhones250.ToString();
			txtInsert500.Text = UserSettingsManager.GetInstance.ManualTest.MaskingAssistant.InsertPhones500.ToString();
			txtInsert750.Text = UserSettingsManager.GetInstance.ManualTest.MaskingAssistant.InsertPhones750.ToString();
			txtInsert1K.Text = UserSettingsManager.GetInstance.ManualTest.MaskingAssistant.InsertPhones1000.ToString();
			txtInsert1p5K.Text = UserSettingsManager.GetInstance.ManualTest.MaskingAssistant.InsertPhones1500.ToString();
			txtInsert2K.Text = UserSettingsManager.GetInstance.ManualTest.MaskingAssistant.InsertPhones2000.ToString();
			txtInsert3K.Text = UserSettingsManager.GetInstance.ManualTest.MaskingAssistant.InsertPhones3000.ToString();
			txtInsert4K.Text = UserSettingsManager.GetInstance.ManualTest.MaskingAssistant.InsertPhones4000.ToString();
			txtInsert6K.Text = UserSettingsManager.GetInstance.ManualTest.MaskingAssistant.InsertPhones6000.ToString();
			txtInsert8K.Text = UserSettingsManager.GetInstance.ManualTest.MaskingAssistant.InsertPhones8000.ToString();
			txtBone.Text = UserSettingsManager.GetInstance.ManualTest.MaskingAssistant.Bone.ToString();

			// The order here is earphones 125 Hz to 8 kHz, then insert phones in the same order,
			// then bone. Code that indexes this list depends on that order.
			_maskingAssistantTextBoxes.Add(txtEar125);
			_maskingAssistantTextBoxes.Add(txtEar250);
			_maskingAssistantTextBoxes.Add(txtEar500);
			_maskingAssistantTextBoxes.Add(txtEar750);
			_maskingAssistantTextBoxes.Add(txtEar1K);
			_maskingAssistantTextBoxes.Add(txtEar1p5K);
			_maskingAssistantTextBoxes.Add(txtEar2K);
			_maskingAssistantTextBoxes.Add(txtEar3K);
			_maskingAssistantTextBoxes.Add(txtEar4K);
			_maskingAssistantTextBoxes.Add(txtEar6K);
			_maskingAssistantTextBoxes.Add(txtEar8K);
			_maskingAssistantTextBoxes.Add(txtInsert125);
			_maskingAssistantTextBoxes.Add(txtInsert250);
			_maskingAssistantTextBoxes.Add(txtInsert500);
			_maskingAssistantTextBoxes.Add(txtInsert750);
			_maskingAssistantTextBoxes.Add(txtInsert1K);
			_maskingAssistantTextBoxes.Add(txtInsert1p5K);
			_maskingAssistantTextBoxes.Add(txtInsert2K);
			_maskingAssistantTextBoxes.Add(txtInsert3K);
			_maskingAssistantTextBoxes.Add(txtInsert4K);
			_maskingAssistantTextBoxes.Add(txtInsert6K);
			_maskingAssistantTextBoxes.Add(txtInsert8K);
			_maskingAssistantTextBoxes.Add(txtBone);
		}

		/// <summary>
		/// One maximum per FreqArray entry, eleven in all: 5 for the first, 35 for the second and
		/// the last two, and 60 for the rest.
		/// </summary>
		private int[] _weberMaxLevels = new int[] { 5, 35, 60, 60, 60, 60, 60, 60, 60, 35, 35 };
	}
}
