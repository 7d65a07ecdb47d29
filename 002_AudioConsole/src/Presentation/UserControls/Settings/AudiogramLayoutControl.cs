/*
 * A settings page that edits the audiogram display options held in
 * UserSettingsManager.GetInstance.AudiogramLayout: colors, cursor width, transparencies, the dB
 * line offset and the SDH and masking-symbol flags. LoadValues copies the shared settings object
 * into the controls. SaveChanges copies the controls back, refreshes the main window's audiogram
 * table and then calls UpdateAudiogramLayout. ReloadDefaults overwrites the settings object with
 * the private default fields. Most change events only ask SettingsForm to enable its Apply button,
 * but the cursor-width combo writes into the shared settings at once. Texts come from
 * LanguageManager through SetLanguage, which runs when the control loads.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using AudioConsole.BusinessLogic;
using AudioConsole.Interfaces;
using AudioConsole.Presentation.Forms;
using Quadetor.Common;

namespace AudioConsole.Presentation.UserControls.Settings
{
	/// <summary>
	/// Implements IMultiLanguage through SetLanguage. Until LoadValues runs, every color button
	/// holds the Transparent placeholder set in InitializeComponent and the cursor combo has no
	/// items.
	/// </summary>
	public class AudiogramLayoutControl : UserControl, IMultiLanguage
	{
		/// <summary>
		/// Holds the form passed to the constructor, as passed.
		/// </summary>
		private Form _parent;

		/// <summary>
		/// The default fields below reach the shared settings only through ReloadDefaults. Editing
		/// them changes what the defaults button restores, not values a user has already saved.
		/// </summary>
		private Color _shadowAudiogramColor = ColorTranslator.FromHtml("#CDCDCD");

		private Color _audiogramBackgroundGradiantColor = ColorTranslator.FromHtml("#F5F5DC");

		private Color _yearGraphColor = ColorTranslator.FromHtml("#EEE8AA");

		private Color _speechBananaBackgroundColor = ColorTranslator.FromHtml("#FFFF00");

		private Color _speechBananaFontColor = ColorTranslator.FromHtml("#000000");

		private Color _g20Color = ColorTranslator.FromHtml("#000000");

		private Color _colorBinaural = ColorTranslator.FromHtml("#000000");

		private Color _colorEPCurveAir1 = ColorTranslator.FromHtml("#ADD8E6");

		private Color _colorEPCurveAir2 = ColorTranslator.FromHtml("#D87093");

		private Color _colorInsulationValAir1 = ColorTranslator.FromHtml("#800080");

		private Color _colorInsulationValAir2 = ColorTranslator.FromHtml("#B22222");

		private Color _colorEPCurveFF1 = ColorTranslator.FromHtml("#ADD8E6");

		private Color _colorEPCurveFF2 = ColorTranslator.FromHtml("#D87093");

		private Color _colorInsulationValFF1 = ColorTranslator.FromHtml("#800080");

		private Color _colorInsulationValFF2 = ColorTranslator.FromHtml("#B22222");

		/// <summary>
		/// Default cursor width in pixels. It must be one of 5, 7, ..., 19, or LoadValues falls
		/// back to the first combo entry.
		/// </summary>
		private int _cursorWidth = 5;

		/// <summary>
		/// Assigned straight to nudTransparency.Value after a reload, so it must stay within the
		/// spinner's default 0–100 range.
		/// </summary>
		private int _speechBananaTransparency = 50;

		/// <summary>
		/// Stored on the 0–255 scale that LineBetweenSymbolsTransparency uses in the settings;
		/// LoadValues converts it for the 0–100 spinner.
		/// </summary>
		private int _lineBetweenSymbolsTrans = 68;

		/// <summary>
		/// Written to MaximumDBLineColorOffset and later assigned to a NumericUpDown left at its
		/// default 0–100 range, so it must stay inside that range.
		/// </summary>
		private int _maxDBOffsetContrast = 23;

		/// <summary>
		/// Designer component container; Dispose checks it for null before disposing it.
		/// </summary>
		private IContainer components = null;

		private GroupBox gbSpeechBanana;

		private NumericUpDown nudTransparency;

		private ColorButton btnSpeechBananaBackgroundColor;

		private Label lblSpeechBananaTransparency;

		private Label lblSpeechBananaFontColor;

		private ColorButton btnSpeechBananaFontColor;

		private Label lblSpeechBananaBackgroundColor;

		private Button btnDefaultSettings;

		private GroupBox gbAudiogramColors;

		private ComboBox cmbCursorWidth;

		private Label lblCursorWidth;

		private ColorButton btnShadowAudiogramColor;

		private ColorButton btnYearGraphColor;

		private Label lblYearGraphColor;

		private Label lbl_Back_mono;

		private ColorButton btnBackgroundGradiantColor;

		private Label lblShadowAudiogramColor;

		private Label label1;

		private NumericUpDown LineBetweenSymbolsTranparency;

		private Label lblMaximumDBLineOffSet;

		private NumericUpDown nuMaximumDBLineOffSet;

		private CheckBox cbShowSDH;

		private ColorButton btnG20Color;

		private Label lblG20Color;

		private Label lblBinauralColour;

		private ColorButton btnBinauralColor;

		private CheckBox cbMaskingLevelSymbols;

		private GroupBox gbMaskingLevelSymbols;

		private CheckBox cbSwapMaskingLevelSymbols;

		private GroupBox gbEarProtection;

		private Label lblSecondaryEPColor;

		private Label lblPrimaryEPColor;

		private ColorButton btnEPCurve2AirColor;

		private ColorButton btnEPCurve1AirColor;

		private Label lblCurve;

		private ColorButton btnEPInsulationVal2AirColor;

		private ColorButton btnEPInsulationVal1AirColor;

		private Label lblSecondaryInsulationValColor;

		private Label lblPrimaryInsulationValColor;

		private Label lblInsulationValue;

		private ColorButton btnEPInsulationVal1FFColor;

		private ColorButton btnEPCurve1FFColor;

		private ColorButton btnEPInsulationVal2FFColor;

		private ColorButton btnEPCurve2FFColor;

		private Label lblAir2;

		private Label lblAir1;

		private Label lblFF2;

		private Label lblFF1;

		private GroupBox GB_BackgroundColor;

		private ColorButton btnBackgroundGradiantColor_Right;

		private ColorButton btnBackgroundGradiantColor_Left;

		private Label lbl_Back_Right;

		private Label lbl_Back_Left;

		public AudiogramLayoutControl(Form parent)
		{
			// Must run first, because it creates every control that the lines below reach.
			InitializeComponent();
			_parent = parent;
			// The G20 color row's visibility is decided once, here, from the settings, and nothing
			// else in this class changes it.
			lblG20Color.Visible = UserSettingsManager.GetInstance.AudiogramLayoutButtons["G20Button"];
			btnG20Color.Visible = UserSettingsManager.GetInstance.AudiogramLayoutButtons["G20Button"];
			// The checkbox's visibility follows the SDH flag, which is separate from the ShowSDH
			// value the checkbox edits.
			cbShowSDH.Visible = UserSettingsManager.GetInstance.AudiogramLayout.SDH;
		}

		/// <summary>
		/// Writes the defaults straight into the shared settings object, not into the controls.
		/// Callers need LoadValues afterwards to show them, as btnDefaultSettings_Click does. Both
		/// masking flags default to true and SDH to false.
		/// </summary>
		public void ReloadDefaults()
		{
			UserSettingsManager.GetInstance.AudiogramLayout.ShadowAudiogramColor = _shadowAudiogramColor;
			UserSettingsManager.GetInstance.AudiogramLayout.YearGraphColor = _yearGraphColor;
			UserSettingsManager.GetInstance.AudiogramLayout.BackgroundGradiantColor = _audiogramBackgroundGradiantColor;
			UserSettingsManager.GetInstance.AudiogramLayout.SpeechBananaBackgroundColor = _speechBananaBackgroundColor;
			UserSettingsManager.GetInstance.AudiogramLayout.SpeechBananaFontColor = _speechBananaFontColor;
			UserSettingsManager.GetInstance.AudiogramLayout.ColorG20 = _g20Color;
			UserSettingsManager.GetInstance.AudiogramLayout.BinauralSymbolColor = _colorBinaural;
			UserSettingsManager.GetInstance.AudiogramLayout.CursorWidth = _cursorWidth;
			UserSettingsManager.GetInstance.AudiogramLayout.SpeechBananaBackgroundTransparent = _speechBananaTransparency;
			UserSettingsManager.GetInstance.AudiogramLayout.MaximumDBLineColorOffset = _maxDBOffsetContrast;
			UserSettingsManager.GetInstance.AudiogramLayout.LineBetweenSymbolsTransparency = _lineBetweenSymbolsTrans;
			UserSettingsManager.GetInstance.AudiogramLayout.Dual_Audiogram = true;
			UserSettingsManager.GetInstance.AudiogramLayout.ShowSDH = false;
			UserSettingsManager.GetInstance.AudiogramLayout.ShowMaskingLevelSymbol = true;
			UserSettingsManager.GetInstance.AudiogramLayout.SwapMaskingLevelSymbols = true;
			UserSettingsManager.GetInstance.AudiogramLayout.EarProtection1AirColor = _colorEPCurveAir1;
			UserSettingsManager.GetInstance.AudiogramLayout.EarProtection2AirColor = _colorEPCurveAir2;
			UserSettingsManager.GetInstance.AudiogramLayout.InsulationValue1AirColor = _colorInsulationValAir1;
			UserSettingsManager.GetInstance.AudiogramLayout.InsulationValue2AirColor = _colorInsulationValAir2;
			UserSettingsManager.GetInstance.AudiogramLayout.EarProtection1FFColor = _colorEPCurveFF1;
			UserSettingsManager.GetInstance.AudiogramLayout.EarProtection2FFColor = _colorEPCurveFF2;
			UserSettingsManager.GetInstance.AudiogramLayout.InsulationValue1FFColor = _colorInsulationValFF1;
			UserSettingsManager.GetInstance.AudiogramLayout.InsulationValue2FFColor = _colorInsulationValFF2;
		}

		/// <summary>
		/// Reads each value from the shared settings into its control. Spinners and checkboxes
		/// raise ValueChanged or CheckStateChanged when the value differs, and those handlers call
		/// SetBtnApplyEnabled.
		/// </summary>
		public void LoadValues()
		{
			btnShadowAudiogramColor.Color = UserSettingsManager.GetInstance.AudiogramLayout.ShadowAudiogramColor;
			btnYearGraphColor.Color = UserSettingsManager.GetInstance.AudiogramLayout.YearGraphColor;
			btnBackgroundGradiantColor.Color = UserSettingsManager.GetInstance.AudiogramLayout.BackgroundGradiantColor;
			btnBackgroundGradiantColor_Left.Color = UserSettingsManager.GetInstance.AudiogramLayout.BackgroundGradiantColor_Left;
			btnBackgroundGradiantColor_Right.Color = UserSettingsManager.GetInstance.AudiogramLayout.BackgroundGradiantColor_Right;
			btnG20Color.Color = UserSettingsManager.GetInstance.AudiogramLayout.ColorG20;
			btnBinauralColor.Color = UserSettingsManager.GetInstance.AudiogramLayout.BinauralSymbolColor;
			btnEPCurve1AirColor.Color = UserSettingsManager.GetInstance.AudiogramLayout.EarProtection1AirColor;
			btnEPCurve2AirColor.Color = UserSettingsManager.GetInstance.AudiogramLayout.EarProtection2AirColor;
			btnEPInsulationVal1AirColor.Color = UserSettingsManager.GetInstance.AudiogramLayout.InsulationValue1AirColor;
			btnEPInsulationVal2AirColor.Color = UserSettingsManager.GetInstance.AudiogramLayout.InsulationValue2AirColor;
			btnEPCurve1FFColor.Color = UserSettingsManager.GetInstance.AudiogramLayout.EarProtection1FFColor;
			btnEPCurve2FFColor.Color = UserSettingsManager.GetInstance.AudiogramLayout.EarProtection2FFColor;
			btnEPInsulationVal1FFColor.Color = UserSettingsManager.GetInstance.AudiogramLayout.InsulationValue1FFColor;
			btnEPInsulationVal2FFColor.Color = UserSettingsManager.GetInstance.AudiogramLayout.InsulationValue2FFColor;
			btnSpeechBananaBackgroundColor.Color = UserSettingsManager.GetInstance.AudiogramLayout.SpeechBananaBackgroundColor;
			btnSpeechBananaFontColor.Color = UserSettingsManager.GetInstance.AudiogramLayout.SpeechBananaFontColor;
			// Clearing first stops repeated calls, such as after restoring defaults, from adding
			// the eight entries twice. It also resets SelectedIndex to -1, so the assignment below
			// always changes it and raises cmbCursorWidth_SelectedIndexChanged.
			cmbCursorWidth.Items.Clear();
			cmbCursorWidth.Items.Add("5 px");
			cmbCursorWidth.Items.Add("7 px");
			cmbCursorWidth.Items.Add("9 px");
			cmbCursorWidth.Items.Add("11 px");
			cmbCursorWidth.Items.Add("13 px");
			cmbCursorWidth.Items.Add("15 px");
			cmbCursorWidth.Items.Add("17 px");
			cmbCursorWidth.Items.Add("19 px");
			// The index equals (width - 5) / 2. For example, 11 px gives (11 - 5) / 2 = 3, the "11
			// px" entry. Any other stored width, including even ones, shows as 5 px.
			switch (UserSettingsManager.GetInstance.AudiogramLayout.CursorWidth)
			{
			case 5:
				cmbCursorWidth.SelectedIndex = 0;
				break;
			case 7:
				cmbCursorWidth.SelectedIndex = 1;
				break;
			case 9:
				cmbCursorWidth.SelectedIndex = 2;
				break;
			case 11:
				cmbCursorWidth.SelectedIndex = 3;
				break;
			case 13:
				cmbCursorWidth.SelectedIndex = 4;
				break;
			case 15:
				cmbCursorWidth.SelectedIndex = 5;
				break;
			case 17:
				cmbCursorWidth.SelectedIndex = 6;
				break;
			case 19:
				cmbCursorWidth.SelectedIndex = 7;
				break;
			default:
				cmbCursorWidth.SelectedIndex = 0;
				break;
			}
			// NumericUpDown.Value throws ArgumentOutOfRangeException outside Minimum..Maximum. The
			// designer leaves these spinners at the default 0–100, so a stored value beyond that
			// range makes this method throw.
			nudTransparency.Value = UserSettingsManager.GetInstance.AudiogramLayout.SpeechBananaBackgroundTransparent;
			// The stored value is converted with Map_0_255_to_0_100 for display, and SaveChanges
			// converts back with Map_0_100_to_0_255.
			LineBetweenSymbolsTranparency.Value = GeneralHelper.GetInstance.Map_0_255_to_0_100(UserSettingsManager.GetInstance.AudiogramLayout.LineBetweenSymbolsTransparency);
			nuMaximumDBLineOffSet.Value = UserSettingsManager.GetInstance.AudiogramLayout.MaximumDBLineColorOffset;
			cbShowSDH.Checked = UserSettingsManager.GetInstance.AudiogramLayout.ShowSDH;
			cbMaskingLevelSymbols.Checked = UserSettingsManager.GetInstance.AudiogramLayout.ShowMaskingLevelSymbol;
			cbSwapMaskingLevelSymbols.Checked = UserSettingsManager.GetInstance.AudiogramLayout.SwapMaskingLevelSymbols;
		}

		/// <summary>
		/// Copies the control values into the shared settings. The audiogram table is reinitialized
		/// and refreshed after colors and flags are set, but before the combo's cursor width is
		/// stored. UpdateAudiogramLayout runs last, after every field is assigned.
		/// </summary>
		public void SaveChanges()
		{
			UserSettingsManager.GetInstance.AudiogramLayout.ShadowAudiogramColor = btnShadowAudiogramColor.Color;
			UserSettingsManager.GetInstance.AudiogramLayout.YearGraphColor = btnYearGraphColor.Color;
			UserSettingsManager.GetInstance.AudiogramLayout.BackgroundGradiantColor = btnBackgroundGradiantColor.Color;
			UserSettingsManager.GetInstance.AudiogramLayout.BackgroundGradiantColor_Left = btnBackgroundGradiantColor_Left.Color;
			UserSettingsManager.GetInstance.AudiogramLayout.BackgroundGradiantColor_Right = btnBackgroundGradiantColor_Right.Color;
			UserSettingsManager.GetInstance.AudiogramLayout.SpeechBananaBackgroundColor = btnSpeechBananaBackgroundColor.Color;
			UserSettingsManager.GetInstance.AudiogramLayout.SpeechBananaFontColor = btnSpeechBananaFontColor.Color;
			// The decimal spinner value goes through its string form to reach an int.
			UserSettingsManager.GetInstance.AudiogramLayout.SpeechBananaBackgroundTransparent = GeneralHelper.GetInstance.ConvertFromStringToInt(nudTransparency.Value.ToString());
			UserSettingsManager.GetInstance.AudiogramLayout.LineBetweenSymbolsTransparency = GeneralHelper.GetInstance.Map_0_100_to_0_255((int)LineBetweenSymbolsTranparency.Value);
			UserSettingsManager.GetInstance.AudiogramLayout.MaximumDBLineColorOffset = (int)nuMaximumDBLineOffSet.Value;
			UserSettingsManager.GetInstance.AudiogramLayout.ShowSDH = cbShowSDH.Checked;
			UserSettingsManager.GetInstance.AudiogramLayout.ColorG20 = btnG20Color.Color;
			UserSettingsManager.GetInstance.AudiogramLayout.BinauralSymbolColor = btnBinauralColor.Color;
			UserSettingsManager.GetInstance.AudiogramLayout.EarProtection1AirColor = btnEPCurve1AirColor.Color;
			UserSettingsManager.GetInstance.AudiogramLayout.EarProtection2AirColor = btnEPCurve2AirColor.Color;
			UserSettingsManager.GetInstance.AudiogramLayout.InsulationValue1AirColor = btnEPInsulationVal1AirColor.Color;
			UserSettingsManager.GetInstance.AudiogramLayout.InsulationValue2AirColor = btnEPInsulationVal2AirColor.Color;
			UserSettingsManager.GetInstance.AudiogramLayout.EarProtection1FFColor = btnEPCurve1FFColor.Color;
			UserSettingsManager.GetInstance.AudiogramLayout.EarProtection2FFColor = btnEPCurve2FFColor.Color;
			UserSettingsManager.GetInstance.AudiogramLayout.InsulationValue1FFColor = btnEPInsulationVal1FFColor.Color;
			UserSettingsManager.GetInstance.AudiogramLayout.InsulationValue2FFColor = btnEPInsulationVal2FFColor.Color;
			UserSettingsManager.GetInstance.AudiogramLayout.ShowMaskingLevelSymbol = cbMaskingLevelSymbols.Checked;
			UserSettingsManager.GetInstance.AudiogramLayout.SwapMaskingLevelSymbols = cbSwapMaskingLevelSymbols.Checked;
			// Reached through the MainForm singleton, so the main window and its right-hand
			// control must exist when saving.
			MainForm.GetInstance.RightControl.AudiogramTableControl.Initialize();
			MainForm.GetInstance.RightControl.AudiogramTableControl.RefreshTable();
			// The reverse of the mapping in LoadValues: width = index * 2 + 5, so index 6 gives 17
			// px. With nothing selected (index -1), no case matches and CursorWidth keeps its
			// current value.
			switch (cmbCursorWidth.SelectedIndex)
			{
			case 0:
				UserSettingsManager.GetInstance.AudiogramLayout.CursorWidth = 5;
				break;
			case 1:
				UserSettingsManager.GetInstance.AudiogramLayout.CursorWidth = 7;
				break;
			case 2:
				UserSettingsManager.GetInstance.AudiogramLayout.CursorWidth = 9;
				break;
			case 3:
				UserSettingsManager.GetInstance.AudiogramLayout.CursorWidth = 11;
				break;
			case 4:
				UserSettingsManager.GetInstance.AudiogramLayout.CursorWidth = 13;
				break;
			case 5:
				UserSettingsManager.GetInstance.AudiogramLayout.CursorWidth = 15;
				break;
			case 6:
				UserSettingsManager.GetInstance.AudiogramLayout.CursorWidth = 17;
				break;
			case 7:
				UserSettingsManager.GetInstance.AudiogramLayout.CursorWidth = 19;
				break;
			}
			UserSettingsManager.GetInstance.UpdateAudiogramLayout();
		}

		private void RefreshEnvironment()
		{
		}

		/// <summary>
		/// Fills the texts from LanguageManager item ids. Labels that act as field captions get a
		/// trailing colon; group titles and checkboxes don't. Ids 996 and 997 serve both the curve
		/// and insulation columns, 267 serves both Air labels, and GB_BackgroundColor and
		/// lbl_Back_mono share item 145.
		/// </summary>
		public void SetLanguage()
		{
			lblShadowAudiogramColor.Text = LanguageManager.GetInstance.GetItem(144) + ":";
			lblSpeechBananaBackgroundColor.Text = LanguageManager.GetInstance.GetItem(148) + ":";
			lblSpeechBananaFontColor.Text = LanguageManager.GetInstance.GetItem(149) + ":";
			lblSpeechBananaTransparency.Text = LanguageManager.GetInstance.GetItem(150) + ":";
			lblYearGraphColor.Text = LanguageManager.GetInstance.GetItem(146) + ":";
			lbl_Back_mono.Text = LanguageManager.GetInstance.GetItem(145) + ":";
			GB_BackgroundColor.Text = LanguageManager.GetInstance.GetItem(145);
			lblCursorWidth.Text = LanguageManager.GetInstance.GetItem(147) + ":";
			lblMaximumDBLineOffSet.Text = LanguageManager.GetInstance.GetItem(857) + ":";
			cbShowSDH.Text = LanguageManager.GetInstance.GetItem(916);
			lblG20Color.Text = LanguageManager.GetInstance.GetItem(917);
			lblBinauralColour.Text = LanguageManager.GetInstance.GetItem(922);
			btnDefaultSettings.Text = LanguageManager.GetInstance.GetItem(135);
			gbAudiogramColors.Text = LanguageManager.GetInstance.GetItem(140);
			gbSpeechBanana.Text = LanguageManager.GetInstance.GetItem(141);
			gbMaskingLevelSymbols.Text = LanguageManager.GetInstance.GetItem(924);
			cbMaskingLevelSymbols.Text = LanguageManager.GetInstance.GetItem(923);
			gbEarProtection.Text = LanguageManager.GetInstance.GetItem(995);
			lblPrimaryEPColor.Text = LanguageManager.GetInstance.GetItem(996);
			lblSecondaryEPColor.Text = LanguageManager.GetInstance.GetItem(997);
			lblPrimaryInsulationValColor.Text = LanguageManager.GetInstance.GetItem(996);
			lblSecondaryInsulationValColor.Text = LanguageManager.GetInstance.GetItem(997);
			lblCurve.Text = LanguageManager.GetInstance.GetItem(1001);
			lblInsulationValue.Text = LanguageManager.GetInstance.GetItem(1000);
			lblAir1.Text = LanguageManager.GetInstance.GetItem(267);
			lblAir2.Text = LanguageManager.GetInstance.GetItem(267);
			label1.Text = LanguageManager.GetInstance.GetItem(850);
		}

		private void btnSpeechBananaBackgroundColor_Changed(object sender, EventArgs e)
		{
		}

		private void btnSpeechBananaFontColor_Changed(object sender, EventArgs e)
		{
		}

		private void btnShadowAudiogramColor_Changed(object sender, EventArgs e)
		{
		}

		private void btnYearGraphColor_Changed(object sender, EventArgs e)
		{
		}

		private void btnBackgroundGradiantColor_Changed(object sender, EventArgs e)
		{
		}

		private void cbShowSDH_CheckStateChanged(object sender, EventArgs e)
		{
			SetBtnApplyEnabled(this, EventArgs.Empty);
		}

		private void cbMaskingLevelSymbols_CheckStateChanged(object sender, EventArgs e)
		{
			// The swap option can be changed only while masking symbols are shown. Unchecking the
			// parent disables the swap box but keeps its checked state, which SaveChanges still
			// stores.
			cbSwapMaskingLevelSymbols.Enabled = cbMaskingLevelSymbols.Checked;
			SetBtnApplyEnabled(this, EventArgs.Empty);
		}

		private void cbSwapMaskingLevelSymbols_CheckStateChanged(object sender, EventArgs e)
		{
			SetBtnApplyEnabled(this, EventArgs.Empty);
		}

		/// <summary>
		/// ReloadDefaults must come first, because LoadValues reads the settings object it changes.
		/// The defaults therefore reach the shared settings immediately, before Apply, and Refresh
		/// repaints the page.
		/// </summary>
		private void btnDefaultSettings_Click(object sender, EventArgs e)
		{
			ReloadDefaults();
			LoadValues();
			Refresh();
		}

		/// <summary>
		/// Unlike the other handlers, this one writes straight into the shared settings on each
		/// selection change, including the change raised inside LoadValues. It then asks for the
		/// Apply button as the others do.
		/// </summary>
		private void cmbCursorWidth_SelectedIndexChanged(object sender, EventArgs e)
		{
			switch (cmbCursorWidth.SelectedIndex)
			{
			case 0:
				UserSettingsManager.GetInstance.AudiogramLayout.CursorWidth = 5;
				break;
			case 1:
				UserSettingsManager.GetInstance.AudiogramLayout.CursorWidth = 7;
				break;
			case 2:
				UserSettingsManager.GetInstance.AudiogramLayout.CursorWidth = 9;
				break;
			case 3:
				UserSettingsManager.GetInstance.AudiogramLayout.CursorWidth = 11;
				break;
			}
			SettingsForm.GetInstance?.SetBtnApplyEnabled();
		}

		/// <summary>
		/// The common handler wired to every color button's Changed and every spinner's
		/// ValueChanged in InitializeComponent. The null-conditional call does nothing when no
		/// SettingsForm instance exists.
		/// </summary>
		private void SetBtnApplyEnabled(object sender, EventArgs e)
		{
			SettingsForm.GetInstance?.SetBtnApplyEnabled();
		}

		/// <summary>
		/// Load fires before the control is first shown, so the designer's English texts are
		/// replaced by language items from then on.
		/// </summary>
		private void AudiogramLayoutControl_Load(object sender, EventArgs e)
		{
			SetLanguage();
		}

		/// <summary>
		/// The usual designer pattern: the container is disposed only on an explicit Dispose, not
		/// from a finalizer call.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// Builds the layout: the speech banana and ear protection groups on the left, the
		/// color/width, background and masking groups on the right, plus the SDH checkbox and the
		/// defaults button. Layout is suspended and the spinners are wrapped in BeginInit/EndInit
		/// so the property settings apply as one batch. The G20 row and the swap checkbox start
		/// hidden. The cursor combo is a DropDownList, so only its listed entries can be picked.
		/// </summary>
		private void InitializeComponent()
		{
			gbSpeechBanana = new System.Windows.Forms.GroupBox();
			nudTransparency = new System.Windows.Forms.NumericUpDown();
			btnSpeechBananaBackgroundColor = new AudioConsole.Presentation.UserControls.Settings.ColorButton();
			lblSpeechBananaTransparency = new System.Windows.Forms.Label();
			lblSpeechBananaFontColor = new System.Windows.Forms.Label();
			btnSpeechBananaFontColor = new AudioConsole.Presentation.UserControls.Settings.ColorButton();
			lblSpeechBananaBackgroundColor = new System.Windows.Forms.Label();
			btnDefaultSettings = new System.Windows.Forms.Button();
			gbAudiogramColors = new System.Windows.Forms.GroupBox();
			btnBinauralColor = new AudioConsole.Presentation.UserControls.Settings.ColorButton();
			lblBinauralColour = new System.Windows.Forms.Label();
			btnG20Color = new AudioConsole.Presentation.UserControls.Settings.ColorButton();
			lblG20Color = new System.Windows.Forms.Label();
			nuMaximumDBLineOffSet = new System.Windows.Forms.NumericUpDown();
			lblMaximumDBLineOffSet = new System.Windows.Forms.Label();
			label1 = new System.Windows.Forms.Label();
			LineBetweenSymbolsTranparency = new System.Windows.Forms.NumericUpDown();
			cmbCursorWidth = new System.Windows.Forms.ComboBox();
			lblCursorWidth = new System.Windows.Forms.Label();
			btnShadowAudiogramColor = new AudioConsole.Presentation.UserControls.Settings.ColorButton();
			btnYearGraphColor = new AudioConsole.Presentation.UserControls.Settings.ColorButton();
			lblYearGraphColor = new System.Windows.Forms.Label();
			lbl_Back_mono = new System.Windows.Forms.Label();
			btnBackgroundGradiantColor = new AudioConsole.Presentation.UserControls.Settings.ColorButton();
			lblShadowAudiogramColor = new System.Windows.Forms.Label();
			cbShowSDH = new System.Windows.Forms.CheckBox();
			cbMaskingLevelSymbols = new System.Windows.Forms.CheckBox();
			gbMaskingLevelSymbols = new System.Windows.Forms.GroupBox();
			cbSwapMaskingLevelSymbols = new System.Windows.Forms.CheckBox();
			gbEarProtection = new System.Windows.Forms.GroupBox();
			lblFF2 = new System.Windows.Forms.Label();
			lblFF1 = new System.Windows.Forms.Label();
			lblAir2 = new System.Windows.Forms.Label();
			lblAir1 = new System.Windows.Forms.Label();
			btnEPInsulationVal2FFColor = new AudioConsole.Presentation.UserControls.Settings.ColorButton();
			btnEPCurve2FFColor = new AudioConsole.Presentation.UserControls.Settings.ColorButton();
			btnEPInsulationVal1FFColor = new AudioConsole.Presentation.UserControls.Settings.ColorButton();
			btnEPCurve1FFColor = new AudioConsole.Presentation.UserControls.Settings.ColorButton();
			btnEPInsulationVal2AirColor = new AudioConsole.Presentation.UserControls.Settings.ColorButton();
			btnEPInsulationVal1AirColor = new AudioConsole.Presentation.UserControls.Settings.ColorButton();
			lblSecondaryInsulationValColor = new System.Windows.Forms.Label();
			lblPrimaryInsulationValColor = new System.Windows.Forms.Label();
			lblInsulationValue = new System.Windows.Forms.Label();
			lblCurve = new System.Windows.Forms.Label();
			btnEPCurve2AirColor = new AudioConsole.Presentation.UserControls.Settings.ColorButton();
			btnEPCurve1AirColor = new AudioConsole.Presentation.UserControls.Settings.ColorButton();
			lblSecondaryEPColor = new System.Windows.Forms.Label();
			lblPrimaryEPColor = new System.Windows.Forms.Label();
			GB_BackgroundColor = new System.Windows.Forms.GroupBox();
			lbl_Back_Left = new System.Windows.Forms.Label();
			lbl_Back_Right = new System.Windows.Forms.Label();
			btnBackgroundGradiantColor_Left = new AudioConsole.Presentation.UserControls.Settings.ColorButton();
			btnBackgroundGradiantColor_Right = new AudioConsole.Presentation.UserControls.Settings.ColorButton();
			gbSpeechBanana.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)nudTransparency).BeginInit();
			gbAudiogramColors.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)nuMaximumDBLineOffSet).BeginInit();
			((System.ComponentModel.ISupportInitialize)LineBetweenSymbolsTranparency).BeginInit();
			gbMaskingLevelSymbols.SuspendLayout();
			gbEarProtection.SuspendLayout();
			GB_BackgroundColor.SuspendLayout();
			SuspendLayout();
			gbSpeechBanana.Controls.Add(nudTransparency);
			gbSpeechBanana.Controls.Add(btnSpeechBananaBackgroundColor);
			gbSpeechBanana.Controls.Add(lblSpeechBananaTransparency);
			gbSpeechBanana.Controls.Add(lblSpeechBananaFontColor);
			gbSpeechBanana.Controls.Add(btnSpeechBananaFontColor);
			gbSpeechBanana.Controls.Add(lblSpeechBananaBackgroundColor);
			gbSpeechBanana.Location = new System.Drawing.Point(2, -2);
			gbSpeechBanana.Name = "gbSpeechBanana";
			gbSpeechBanana.Size = new System.Drawing.Size(275, 106);
			gbSpeechBanana.TabIndex = 7;
			gbSpeechBanana.TabStop = false;
			gbSpeechBanana.Text = "Speech Banana";
			nudTransparency.Location = new System.Drawing.Point(198, 74);
			nudTransparency.Name = "nudTransparency";
			nudTransparency.Size = new System.Drawing.Size(56, 20);
			nudTransparency.TabIndex = 6;
			nudTransparency.ValueChanged += new System.EventHandler(SetBtnApplyEnabled);
			btnSpeechBananaBackgroundColor.Automatic = "Automatic";
			btnSpeechBananaBackgroundColor.Color = System.Drawing.Color.Transparent;
			btnSpeechBananaBackgroundColor.Location = new System.Drawing.Point(198, 18);
			btnSpeechBananaBackgroundColor.MoreColors = "More Colors...";
			btnSpeechBananaBackgroundColor.Name = "btnSpeechBananaBackgroundColor";
			btnSpeechBananaBackgroundColor.Size = new System.Drawing.Size(56, 22);
			btnSpeechBananaBackgroundColor.TabIndex = 5;
			btnSpeechBananaBackgroundColor.UseVisualStyleBackColor = true;
			btnSpeechBananaBackgroundColor.Changed += new System.EventHandler(SetBtnApplyEnabled);
			lblSpeechBananaTransparency.AutoSize = true;
			lblSpeechBananaTransparency.Location = new System.Drawing.Point(12, 76);
			lblSpeechBananaTransparency.Name = "lblSpeechBananaTransparency";
			lblSpeechBananaTransparency.Size = new System.Drawing.Size(75, 13);
			lblSpeechBananaTransparency.TabIndex = 3;
			lblSpeechBananaTransparency.Text = "Transparency:";
			lblSpeechBananaFontColor.AutoSize = true;
			lblSpeechBananaFontColor.Location = new System.Drawing.Point(12, 50);
			lblSpeechBananaFontColor.Name = "lblSpeechBananaFontColor";
			lblSpeechBananaFontColor.Size = new System.Drawing.Size(58, 13);
			lblSpeechBananaFontColor.TabIndex = 2;
			lblSpeechBananaFontColor.Text = "Font Color:";
			btnSpeechBananaFontColor.Automatic = "Automatic";
			btnSpeechBananaFontColor.Color = System.Drawing.Color.Transparent;
			btnSpeechBananaFontColor.Location = new System.Drawing.Point(198, 45);
			btnSpeechBananaFontColor.MoreColors = "More Colors...";
			btnSpeechBananaFontColor.Name = "btnSpeechBananaFontColor";
			btnSpeechBananaFontColor.Size = new System.Drawing.Size(56, 22);
			btnSpeechBananaFontColor.TabIndex = 1;
			btnSpeechBananaFontColor.UseVisualStyleBackColor = true;
			btnSpeechBananaFontColor.Changed += new System.EventHandler(SetBtnApplyEnabled);
			lblSpeechBananaBackgroundColor.AutoSize = true;
			lblSpeechBananaBackgroundColor.Location = new System.Drawing.Point(12, 23);
			lblSpeechBananaBackgroundColor.Name = "lblSpeechBananaBackgroundColor";
			lblSpeechBananaBackgroundColor.Size = new System.Drawing.Size(92, 13);
			lblSpeechBananaBackgroundColor.TabIndex = 0;
			lblSpeechBananaBackgroundColor.Text = "Background Color";
			btnDefaultSettings.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
			btnDefaultSettings.AutoSize = true;
			btnDefaultSettings.Location = new System.Drawing.Point(559, 359);
			btnDefaultSettings.MinimumSize = new System.Drawing.Size(69, 23);
			btnDefaultSettings.Name = "btnDefaultSettings";
			btnDefaultSettings.Size = new System.Drawing.Size(69, 23);
			btnDefaultSettings.TabIndex = 6;
			btnDefaultSettings.Text = "Standard";
			btnDefaultSettings.UseVisualStyleBackColor = true;
			btnDefaultSettings.Click += new System.EventHandler(btnDefaultSettings_Click);
			gbAudiogramColors.Controls.Add(btnBinauralColor);
			gbAudiogramColors.Controls.Add(lblBinauralColour);
			gbAudiogramColors.Controls.Add(btnG20Color);
			gbAudiogramColors.Controls.Add(lblG20Color);
			gbAudiogramColors.Controls.Add(nuMaximumDBLineOffSet);
			gbAudiogramColors.Controls.Add(lblMaximumDBLineOffSet);
			gbAudiogramColors.Controls.Add(label1);
			gbAudiogramColors.Controls.Add(LineBetweenSymbolsTranparency);
			gbAudiogramColors.Controls.Add(cmbCursorWidth);
			gbAudiogramColors.Controls.Add(lblCursorWidth);
			gbAudiogramColors.Controls.Add(btnShadowAudiogramColor);
			gbAudiogramColors.Controls.Add(btnYearGraphColor);
			gbAudiogramColors.Controls.Add(lblYearGraphColor);
			gbAudiogramColors.Controls.Add(lblShadowAudiogramColor);
			gbAudiogramColors.Location = new System.Drawing.Point(282, -2);
			gbAudiogramColors.Name = "gbAudiogramColors";
			gbAudiogramColors.Size = new System.Drawing.Size(346, 213);
			gbAudiogramColors.TabIndex = 5;
			gbAudiogramColors.TabStop = false;
			gbAudiogramColors.Text = "Color/Width";
			btnBinauralColor.Automatic = "Automatic";
			btnBinauralColor.Color = System.Drawing.Color.Transparent;
			btnBinauralColor.Location = new System.Drawing.Point(267, 129);
			btnBinauralColor.MoreColors = "More Colors...";
			btnBinauralColor.Name = "btnBinauralColor";
			btnBinauralColor.Size = new System.Drawing.Size(56, 22);
			btnBinauralColor.TabIndex = 17;
			btnBinauralColor.UseVisualStyleBackColor = true;
			btnBinauralColor.Changed += new System.EventHandler(SetBtnApplyEnabled);
			lblBinauralColour.AutoSize = true;
			lblBinauralColour.Location = new System.Drawing.Point(12, 134);
			lblBinauralColour.Name = "lblBinauralColour";
			lblBinauralColour.Size = new System.Drawing.Size(75, 13);
			lblBinauralColour.TabIndex = 16;
			lblBinauralColour.Text = "Binaural Color:";
			btnG20Color.Automatic = "Automatic";
			btnG20Color.Color = System.Drawing.Color.Transparent;
			btnG20Color.Location = new System.Drawing.Point(267, 74);
			btnG20Color.MoreColors = "More Colors...";
			btnG20Color.Name = "btnG20Color";
			btnG20Color.Size = new System.Drawing.Size(56, 22);
			btnG20Color.TabIndex = 15;
			btnG20Color.UseVisualStyleBackColor = true;
			btnG20Color.Visible = false;
			btnG20Color.Changed += new System.EventHandler(SetBtnApplyEnabled);
			lblG20Color.AutoSize = true;
			lblG20Color.Location = new System.Drawing.Point(12, 77);
			lblG20Color.Name = "lblG20Color";
			lblG20Color.Size = new System.Drawing.Size(89, 13);
			lblG20Color.TabIndex = 14;
			lblG20Color.Text = "G20 Graph Color:";
			lblG20Color.Visible = false;
			nuMaximumDBLineOffSet.Location = new System.Drawing.Point(267, 184);
			nuMaximumDBLineOffSet.Name = "nuMaximumDBLineOffSet";
			nuMaximumDBLineOffSet.Size = new System.Drawing.Size(56, 20);
			nuMaximumDBLineOffSet.TabIndex = 13;
			nuMaximumDBLineOffSet.ValueChanged += new System.EventHandler(SetBtnApplyEnabled);
			lblMaximumDBLineOffSet.AutoSize = true;
			lblMaximumDBLineOffSet.Location = new System.Drawing.Point(12, 186);
			lblMaximumDBLineOffSet.Name = "lblMaximumDBLineOffSet";
			lblMaximumDBLineOffSet.Size = new System.Drawing.Size(126, 13);
			lblMaximumDBLineOffSet.TabIndex = 12;
			lblMaximumDBLineOffSet.Text = "Maximum DB Line Offset:";
			label1.AutoSize = true;
			label1.Location = new System.Drawing.Point(12, 160);
			label1.Name = "label1";
			label1.Size = new System.Drawing.Size(178, 13);
			label1.TabIndex = 11;
			label1.Text = "Line between symbols transparency:";
			LineBetweenSymbolsTranparency.Location = new System.Drawing.Point(267, 158);
			LineBetweenSymbolsTranparency.Name = "LineBetweenSymbolsTranparency";
			LineBetweenSymbolsTranparency.Size = new System.Drawing.Size(56, 20);
			LineBetweenSymbolsTranparency.TabIndex = 10;
			LineBetweenSymbolsTranparency.ValueChanged += new System.EventHandler(SetBtnApplyEnabled);
			cmbCursorWidth.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			cmbCursorWidth.FormattingEnabled = true;
			cmbCursorWidth.Location = new System.Drawing.Point(267, 102);
			cmbCursorWidth.Name = "cmbCursorWidth";
			cmbCursorWidth.Size = new System.Drawing.Size(56, 21);
			cmbCursorWidth.TabIndex = 9;
			cmbCursorWidth.SelectedIndexChanged += new System.EventHandler(cmbCursorWidth_SelectedIndexChanged);
			lblCursorWidth.AutoSize = true;
			lblCursorWidth.Location = new System.Drawing.Point(12, 105);
			lblCursorWidth.Name = "lblCursorWidth";
			lblCursorWidth.Size = new System.Drawing.Size(71, 13);
			lblCursorWidth.TabIndex = 8;
			lblCursorWidth.Text = "Cursor Width:";
			btnShadowAudiogramColor.Automatic = "Automatic";
			btnShadowAudiogramColor.Color = System.Drawing.Color.Transparent;
			btnShadowAudiogramColor.Location = new System.Drawing.Point(267, 18);
			btnShadowAudiogramColor.MoreColors = "More Colors...";
			btnShadowAudiogramColor.Name = "btnShadowAudiogramColor";
			btnShadowAudiogramColor.Size = new System.Drawing.Size(56, 22);
			btnShadowAudiogramColor.TabIndex = 5;
			btnShadowAudiogramColor.UseVisualStyleBackColor = true;
			btnShadowAudiogramColor.Changed += new System.EventHandler(SetBtnApplyEnabled);
			btnYearGraphColor.Automatic = "Automatic";
			btnYearGraphColor.Color = System.Drawing.Color.Transparent;
			btnYearGraphColor.Location = new System.Drawing.Point(267, 45);
			btnYearGraphColor.MoreColors = "More Colors...";
			btnYearGraphColor.Name = "btnYearGraphColor";
			btnYearGraphColor.Size = new System.Drawing.Size(56, 22);
			btnYearGraphColor.TabIndex = 4;
			btnYearGraphColor.UseVisualStyleBackColor = true;
			btnYearGraphColor.Changed += new System.EventHandler(SetBtnApplyEnabled);
			lblYearGraphColor.AutoSize = true;
			lblYearGraphColor.Location = new System.Drawing.Point(12, 50);
			lblYearGraphColor.Name = "lblYearGraphColor";
			lblYearGraphColor.Size = new System.Drawing.Size(91, 13);
			lblYearGraphColor.TabIndex = 3;
			lblYearGraphColor.Text = "Year Graph Color:";
			lbl_Back_mono.AutoSize = true;
			lbl_Back_mono.Location = new System.Drawing.Point(13, 24);
			lbl_Back_mono.Name = "lbl_Back_mono";
			lbl_Back_mono.Size = new System.Drawing.Size(34, 13);
			lbl_Back_mono.TabIndex = 2;
			lbl_Back_mono.Text = "Mono";
			btnBackgroundGradiantColor.Automatic = "Automatic";
			btnBackgroundGradiantColor.Color = System.Drawing.Color.Transparent;
			btnBackgroundGradiantColor.Location = new System.Drawing.Point(15, 40);
			btnBackgroundGradiantColor.MoreColors = "More Colors...";
			btnBackgroundGradiantColor.Name = "btnBackgroundGradiantColor";
			btnBackgroundGradiantColor.Size = new System.Drawing.Size(56, 22);
			btnBackgroundGradiantColor.TabIndex = 1;
			btnBackgroundGradiantColor.UseVisualStyleBackColor = true;
			btnBackgroundGradiantColor.Changed += new System.EventHandler(SetBtnApplyEnabled);
			lblShadowAudiogramColor.AutoSize = true;
			lblShadowAudiogramColor.Location = new System.Drawing.Point(12, 23);
			lblShadowAudiogramColor.Name = "lblShadowAudiogramColor";
			lblShadowAudiogramColor.Size = new System.Drawing.Size(143, 13);
			lblShadowAudiogramColor.TabIndex = 0;
			lblShadowAudiogramColor.Text = "Shadow AudioSession Color:";
			cbShowSDH.AutoSize = true;
			cbShowSDH.Location = new System.Drawing.Point(3, 362);
			cbShowSDH.Name = "cbShowSDH";
			cbShowSDH.Size = new System.Drawing.Size(161, 17);
			cbShowSDH.TabIndex = 0;
			cbShowSDH.Text = "Show SDH reference values";
			cbShowSDH.UseVisualStyleBackColor = true;
			cbShowSDH.CheckStateChanged += new System.EventHandler(cbShowSDH_CheckStateChanged);
			cbMaskingLevelSymbols.AutoSize = true;
			cbMaskingLevelSymbols.Location = new System.Drawing.Point(15, 22);
			cbMaskingLevelSymbols.Name = "cbMaskingLevelSymbols";
			cbMaskingLevelSymbols.Size = new System.Drawing.Size(160, 17);
			cbMaskingLevelSymbols.TabIndex = 0;
			cbMaskingLevelSymbols.Text = "Show masking level symbols";
			cbMaskingLevelSymbols.UseVisualStyleBackColor = true;
			cbMaskingLevelSymbols.CheckStateChanged += new System.EventHandler(cbMaskingLevelSymbols_CheckStateChanged);
			gbMaskingLevelSymbols.Controls.Add(cbSwapMaskingLevelSymbols);
			gbMaskingLevelSymbols.Controls.Add(cbMaskingLevelSymbols);
			gbMaskingLevelSymbols.Location = new System.Drawing.Point(283, 288);
			gbMaskingLevelSymbols.Name = "gbMaskingLevelSymbols";
			gbMaskingLevelSymbols.Size = new System.Drawing.Size(345, 66);
			gbMaskingLevelSymbols.TabIndex = 8;
			gbMaskingLevelSymbols.TabStop = false;
			gbMaskingLevelSymbols.Text = "Masking Level Symbols";
			cbSwapMaskingLevelSymbols.AutoSize = true;
			cbSwapMaskingLevelSymbols.Location = new System.Drawing.Point(15, 45);
			cbSwapMaskingLevelSymbols.Name = "cbSwapMaskingLevelSymbols";
			cbSwapMaskingLevelSymbols.Size = new System.Drawing.Size(160, 17);
			cbSwapMaskingLevelSymbols.TabIndex = 1;
			cbSwapMaskingLevelSymbols.Text = "Swap masking level symbols";
			cbSwapMaskingLevelSymbols.UseVisualStyleBackColor = true;
			cbSwapMaskingLevelSymbols.Visible = false;
			cbSwapMaskingLevelSymbols.CheckStateChanged += new System.EventHandler(cbSwapMaskingLevelSymbols_CheckStateChanged);
			gbEarProtection.Controls.Add(lblFF2);
			gbEarProtection.Controls.Add(lblFF1);
			gbEarProtection.Controls.Add(lblAir2);
			gbEarProtection.Controls.Add(lblAir1);
			gbEarProtection.Controls.Add(btnEPInsulationVal2FFColor);
			gbEarProtection.Controls.Add(btnEPCurve2FFColor);
			gbEarProtection.Controls.Add(btnEPInsulationVal1FFColor);
			gbEarProtection.Controls.Add(btnEPCurve1FFColor);
			gbEarProtection.Controls.Add(btnEPInsulationVal2AirColor);
			gbEarProtection.Controls.Add(btnEPInsulationVal1AirColor);
			gbEarProtection.Controls.Add(lblSecondaryInsulationValColor);
			gbEarProtection.Controls.Add(lblPrimaryInsulationValColor);
			gbEarProtection.Controls.Add(lblInsulationValue);
			gbEarProtection.Controls.Add(lblCurve);
			gbEarProtection.Controls.Add(btnEPCurve2AirColor);
			gbEarProtection.Controls.Add(btnEPCurve1AirColor);
			gbEarProtection.Controls.Add(lblSecondaryEPColor);
			gbEarProtection.Controls.Add(lblPrimaryEPColor);
			gbEarProtection.Location = new System.Drawing.Point(2, 110);
			gbEarProtection.Name = "gbEarProtection";
			gbEarProtection.Size = new System.Drawing.Size(275, 244);
			gbEarProtection.TabIndex = 9;
			gbEarProtection.TabStop = false;
			gbEarProtection.Text = "Ear protection";
			lblFF2.AutoSize = true;
			lblFF2.Location = new System.Drawing.Point(234, 183);
			lblFF2.Name = "lblFF2";
			lblFF2.Size = new System.Drawing.Size(19, 13);
			lblFF2.TabIndex = 22;
			lblFF2.Text = "FF";
			lblFF2.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			lblFF1.AutoSize = true;
			lblFF1.Location = new System.Drawing.Point(234, 103);
			lblFF1.Name = "lblFF1";
			lblFF1.Size = new System.Drawing.Size(19, 13);
			lblFF1.TabIndex = 21;
			lblFF1.Text = "FF";
			lblFF1.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			lblAir2.AutoSize = true;
			lblAir2.Location = new System.Drawing.Point(234, 155);
			lblAir2.Name = "lblAir2";
			lblAir2.Size = new System.Drawing.Size(19, 13);
			lblAir2.TabIndex = 20;
			lblAir2.Text = "Air";
			lblAir2.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			lblAir1.AutoSize = true;
			lblAir1.Location = new System.Drawing.Point(234, 74);
			lblAir1.Name = "lblAir1";
			lblAir1.Size = new System.Drawing.Size(19, 13);
			lblAir1.TabIndex = 19;
			lblAir1.Text = "Air";
			lblAir1.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			btnEPInsulationVal2FFColor.Automatic = "Automatic";
			btnEPInsulationVal2FFColor.Color = System.Drawing.Color.Transparent;
			btnEPInsulationVal2FFColor.Location = new System.Drawing.Point(133, 178);
			btnEPInsulationVal2FFColor.MoreColors = "More Colors...";
			btnEPInsulationVal2FFColor.Name = "btnEPInsulationVal2FFColor";
			btnEPInsulationVal2FFColor.Size = new System.Drawing.Size(56, 22);
			btnEPInsulationVal2FFColor.TabIndex = 18;
			btnEPInsulationVal2FFColor.UseVisualStyleBackColor = true;
			btnEPInsulationVal2FFColor.Changed += new System.EventHandler(SetBtnApplyEnabled);
			btnEPCurve2FFColor.Automatic = "Automatic";
			btnEPCurve2FFColor.Color = System.Drawing.Color.Transparent;
			btnEPCurve2FFColor.Location = new System.Drawing.Point(15, 178);
			btnEPCurve2FFColor.MoreColors = "More Colors...";
			btnEPCurve2FFColor.Name = "btnEPCurve2FFColor";
			btnEPCurve2FFColor.Size = new System.Drawing.Size(56, 22);
			btnEPCurve2FFColor.TabIndex = 17;
			btnEPCurve2FFColor.UseVisualStyleBackColor = true;
			btnEPCurve2FFColor.Changed += new System.EventHandler(SetBtnApplyEnabled);
			btnEPInsulationVal1FFColor.Automatic = "Automatic";
			btnEPInsulationVal1FFColor.Color = System.Drawing.Color.Transparent;
			btnEPInsulationVal1FFColor.Location = new System.Drawing.Point(133, 98);
			btnEPInsulationVal1FFColor.MoreColors = "More Colors...";
			btnEPInsulationVal1FFColor.Name = "btnEPInsulationVal1FFColor";
			btnEPInsulationVal1FFColor.Size = new System.Drawing.Size(56, 22);
			btnEPInsulationVal1FFColor.TabIndex = 16;
			btnEPInsulationVal1FFColor.UseVisualStyleBackColor = true;
			btnEPInsulationVal1FFColor.Changed += new System.EventHandler(SetBtnApplyEnabled);
			btnEPCurve1FFColor.Automatic = "Automatic";
			btnEPCurve1FFColor.Color = System.Drawing.Color.Transparent;
			btnEPCurve1FFColor.Location = new System.Drawing.Point(15, 98);
			btnEPCurve1FFColor.MoreColors = "More Colors...";
			btnEPCurve1FFColor.Name = "btnEPCurve1FFColor";
			btnEPCurve1FFColor.Size = new System.Drawing.Size(56, 22);
			btnEPCurve1FFColor.TabIndex = 15;
			btnEPCurve1FFColor.UseVisualStyleBackColor = true;
			btnEPCurve1FFColor.Changed += new System.EventHandler(SetBtnApplyEnabled);
			btnEPInsulationVal2AirColor.Automatic = "Automatic";
			btnEPInsulationVal2AirColor.Color = System.Drawing.Color.Transparent;
			btnEPInsulationVal2AirColor.Location = new System.Drawing.Point(133, 150);
			btnEPInsulationVal2AirColor.MoreColors = "More Colors...";
			btnEPInsulationVal2AirColor.Name = "btnEPInsulationVal2AirColor";
			btnEPInsulationVal2AirColor.Size = new System.Drawing.Size(56, 22);
			btnEPInsulationVal2AirColor.TabIndex = 14;
			btnEPInsulationVal2AirColor.UseVisualStyleBackColor = true;
			btnEPInsulationVal2AirColor.Changed += new System.EventHandler(SetBtnApplyEnabled);
			btnEPInsulationVal1AirColor.Automatic = "Automatic";
			btnEPInsulationVal1AirColor.Color = System.Drawing.Color.Transparent;
			btnEPInsulationVal1AirColor.Location = new System.Drawing.Point(133, 69);
			btnEPInsulationVal1AirColor.MoreColors = "More Colors...";
			btnEPInsulationVal1AirColor.Name = "btnEPInsulationVal1AirColor";
			btnEPInsulationVal1AirColor.Size = new System.Drawing.Size(56, 22);
			btnEPInsulationVal1AirColor.TabIndex = 13;
			btnEPInsulationVal1AirColor.UseVisualStyleBackColor = true;
			btnEPInsulationVal1AirColor.Changed += new System.EventHandler(SetBtnApplyEnabled);
			lblSecondaryInsulationValColor.AutoSize = true;
			lblSecondaryInsulationValColor.Location = new System.Drawing.Point(130, 134);
			lblSecondaryInsulationValColor.Name = "lblSecondaryInsulationValColor";
			lblSecondaryInsulationValColor.Size = new System.Drawing.Size(84, 13);
			lblSecondaryInsulationValColor.TabIndex = 12;
			lblSecondaryInsulationValColor.Text = "Secondary color";
			lblPrimaryInsulationValColor.AutoSize = true;
			lblPrimaryInsulationValColor.Location = new System.Drawing.Point(130, 48);
			lblPrimaryInsulationValColor.Name = "lblPrimaryInsulationValColor";
			lblPrimaryInsulationValColor.Size = new System.Drawing.Size(67, 13);
			lblPrimaryInsulationValColor.TabIndex = 11;
			lblPrimaryInsulationValColor.Text = "Primary color";
			lblInsulationValue.AutoSize = true;
			lblInsulationValue.Location = new System.Drawing.Point(130, 23);
			lblInsulationValue.Name = "lblInsulationValue";
			lblInsulationValue.Size = new System.Drawing.Size(108, 13);
			lblInsulationValue.TabIndex = 10;
			lblInsulationValue.Text = "Inadequate insulation";
			lblCurve.AutoSize = true;
			lblCurve.Location = new System.Drawing.Point(12, 23);
			lblCurve.Name = "lblCurve";
			lblCurve.Size = new System.Drawing.Size(35, 13);
			lblCurve.TabIndex = 9;
			lblCurve.Text = "Curve";
			btnEPCurve2AirColor.Automatic = "Automatic";
			btnEPCurve2AirColor.Color = System.Drawing.Color.Transparent;
			btnEPCurve2AirColor.Location = new System.Drawing.Point(15, 150);
			btnEPCurve2AirColor.MoreColors = "More Colors...";
			btnEPCurve2AirColor.Name = "btnEPCurve2AirColor";
			btnEPCurve2AirColor.Size = new System.Drawing.Size(56, 22);
			btnEPCurve2AirColor.TabIndex = 8;
			btnEPCurve2AirColor.UseVisualStyleBackColor = true;
			btnEPCurve2AirColor.Changed += new System.EventHandler(SetBtnApplyEnabled);
			btnEPCurve1AirColor.Automatic = "Automatic";
			btnEPCurve1AirColor.Color = System.Drawing.Color.Transparent;
			btnEPCurve1AirColor.Location = new System.Drawing.Point(15, 69);
			btnEPCurve1AirColor.MoreColors = "More Colors...";
			btnEPCurve1AirColor.Name = "btnEPCurve1AirColor";
			btnEPCurve1AirColor.Size = new System.Drawing.Size(56, 22);
			btnEPCurve1AirColor.TabIndex = 7;
			btnEPCurve1AirColor.UseVisualStyleBackColor = true;
			btnEPCurve1AirColor.Changed += new System.EventHandler(SetBtnApplyEnabled);
			lblSecondaryEPColor.AutoSize = true;
			lblSecondaryEPColor.Location = new System.Drawing.Point(12, 134);
			lblSecondaryEPColor.Name = "lblSecondaryEPColor";
			lblSecondaryEPColor.Size = new System.Drawing.Size(84, 13);
			lblSecondaryEPColor.TabIndex = 1;
			lblSecondaryEPColor.Text = "Secondary color";
			lblPrimaryEPColor.AutoSize = true;
			lblPrimaryEPColor.Location = new System.Drawing.Point(12, 48);
			lblPrimaryEPColor.Name = "lblPrimaryEPColor";
			lblPrimaryEPColor.Size = new System.Drawing.Size(67, 13);
			lblPrimaryEPColor.TabIndex = 0;
			lblPrimaryEPColor.Text = "Primary color";
			GB_BackgroundColor.Controls.Add(btnBackgroundGradiantColor_Right);
			GB_BackgroundColor.Controls.Add(btnBackgroundGradiantColor_Left);
			GB_BackgroundColor.Controls.Add(lbl_Back_Right);
			GB_BackgroundColor.Controls.Add(lbl_Back_Left);
			GB_BackgroundColor.Controls.Add(lbl_Back_mono);
			GB_BackgroundColor.Controls.Add(btnBackgroundGradiantColor);
			GB_BackgroundColor.Location = new System.Drawing.Point(282, 216);
			GB_BackgroundColor.Name = "GB_BackgroundColor";
			GB_BackgroundColor.Size = new System.Drawing.Size(346, 66);
			GB_BackgroundColor.TabIndex = 10;
			GB_BackgroundColor.TabStop = false;
			GB_BackgroundColor.Text = "Background Gradiant Color:";
			lbl_Back_Left.AutoSize = true;
			lbl_Back_Left.Location = new System.Drawing.Point(150, 24);
			lbl_Back_Left.Name = "lbl_Back_Left";
			lbl_Back_Left.Size = new System.Drawing.Size(25, 13);
			lbl_Back_Left.TabIndex = 11;
			lbl_Back_Left.Text = "Left";
			lbl_Back_Right.AutoSize = true;
			lbl_Back_Right.Location = new System.Drawing.Point(271, 24);
			lbl_Back_Right.Name = "lbl_Back_Right";
			lbl_Back_Right.Size = new System.Drawing.Size(32, 13);
			lbl_Back_Right.TabIndex = 12;
			lbl_Back_Right.Text = "Right";
			btnBackgroundGradiantColor_Left.Automatic = "Automatic";
			btnBackgroundGradiantColor_Left.Color = System.Drawing.Color.Transparent;
			btnBackgroundGradiantColor_Left.Location = new System.Drawing.Point(146, 40);
			btnBackgroundGradiantColor_Left.MoreColors = "More Colors...";
			btnBackgroundGradiantColor_Left.Name = "btnBackgroundGradiantColor_Left";
			btnBackgroundGradiantColor_Left.Size = new System.Drawing.Size(56, 22);
			btnBackgroundGradiantColor_Left.TabIndex = 13;
			btnBackgroundGradiantColor_Left.UseVisualStyleBackColor = true;
			btnBackgroundGradiantColor_Left.Changed += new System.EventHandler(SetBtnApplyEnabled);
			btnBackgroundGradiantColor_Right.Automatic = "Automatic";
			btnBackgroundGradiantColor_Right.Color = System.Drawing.Color.Transparent;
			btnBackgroundGradiantColor_Right.Location = new System.Drawing.Point(267, 40);
			btnBackgroundGradiantColor_Right.MoreColors = "More Colors...";
			btnBackgroundGradiantColor_Right.Name = "btnBackgroundGradiantColor_Right";
			btnBackgroundGradiantColor_Right.Size = new System.Drawing.Size(56, 22);
			btnBackgroundGradiantColor_Right.TabIndex = 14;
			btnBackgroundGradiantColor_Right.UseVisualStyleBackColor = true;
			btnBackgroundGradiantColor_Right.Changed += new System.EventHandler(SetBtnApplyEnabled);
			base.AutoScaleDimensions = new System.Drawing.SizeF(6f, 13f);
			base.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			base.Controls.Add(GB_BackgroundColor);
			base.Controls.Add(gbEarProtection);
			base.Controls.Add(gbMaskingLevelSymbols);
			base.Controls.Add(cbShowSDH);
			base.Controls.Add(gbSpeechBanana);
			base.Controls.Add(btnDefaultSettings);
			base.Controls.Add(gbAudiogramColors);
			base.Name = "AudiogramLayoutControl";
			base.Size = new System.Drawing.Size(680, 390);
			base.Load += new System.EventHandler(AudiogramLayoutControl_Load);
			gbSpeechBanana.ResumeLayout(performLayout: false);
			gbSpeechBanana.PerformLayout();
			((System.ComponentModel.ISupportInitialize)nudTransparency).EndInit();
			gbAudiogramColors.ResumeLayout(performLayout: false);
			gbAudiogramColors.PerformLayout();
			((System.ComponentModel.ISupportInitialize)nuMaximumDBLineOffSet).EndInit();
			((System.ComponentModel.ISupportInitialize)LineBetweenSymbolsTranparency).EndInit();
			gbMaskingLevelSymbols.ResumeLayout(performLayout: false);
			gbMaskingLevelSymbols.PerformLayout();
			gbEarProtection.ResumeLayout(performLayout: false);
			gbEarProtection.PerformLayout();
			GB_BackgroundColor.ResumeLayout(performLayout: false);
			GB_BackgroundColor.PerformLayout();
			ResumeLayout(performLayout: false);
			PerformLayout();
		}
	}
}
