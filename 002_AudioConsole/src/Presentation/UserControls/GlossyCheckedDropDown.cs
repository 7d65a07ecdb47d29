/*
 * Shows a button that opens a checked drop-down list of audiogram options and writes each check
 * straight back to the user settings. InitWithCurveTypes or InitWithTables fills the list. Each
 * one clears it, sets the button image, reads every entry's current check state from
 * UserSettingsManager and attaches the matching ItemCheck handler. That handler maps the changed
 * entry's list position to one setting, then has the settings manager update the layout and
 * refreshes the main form. Both methods fill the list only while the main form's right panel shows
 * the PTA or Weber tab.
 */
using System;
using System.Drawing;
using CheckComboBoxTest;
using Quadetor.Common;

namespace AudioConsole.Presentation.UserControls {
    public partial class GlossyCheckedDropDown : System.Windows.Forms.UserControl {
        /// <summary>
        /// Backing delegate for OnSelectedIndexChanged; add and remove combine and split delegates
        /// on it.
        /// </summary>
        private EventHandler selectedIndexChangedHandlers;
        public event EventHandler OnSelectedIndexChanged {
            add { selectedIndexChangedHandlers += value; }
            remove { selectedIndexChangedHandlers -= value; }
        }
        /// <summary>
        /// When false, clicking the button still repositions the list but no longer opens it.
        /// </summary>
        private bool _MouseClickEnabled = true;
        /// <summary>
        /// Size the button images are scaled to, fixed at construction as a DPI-corrected 83 by 27.
        /// </summary>
        Size _imgSize;
        public GlossyCheckedDropDown() {
            this.InitializeComponent();
            this._imgSize = new Size(GeneralHelper.GetInstance.GetDPICorrectedVal(83), GeneralHelper.GetInstance.GetDPICorrectedVal(27));
        }
        /// <summary>
        /// Set only by the two Init methods: true after InitWithTables, false after
        /// InitWithCurveTypes. button1_Click reads it to decide whether to move the list above the
        /// control.
        /// </summary>
        bool showListUpwards = false;
        public bool MouseClickEnabled {
            get {
                return this._MouseClickEnabled;
            }
            set {
                this._MouseClickEnabled = value;
            }
        }
        public Image ButtonImage {
            get {
                return this.button1.Image;
            }
            set {
                this.button1.Image = value;
            }
        }
        /// <summary>
        /// Exposes the inner combo box; button1_Click positions it through this property.
        /// </summary>
        public CheckedComboBox ComboBoxEx1 {
            get {
                return this.comboBoxEx1;
            }
            set {
                this.comboBoxEx1 = value;
            }
        }
        public void InitWithCurveTypes() {
            
            // Any exception while filling is swallowed, leaving the list as far as it got and
            // possibly with no handler attached.
            try {
                this.showListUpwards = false;
                this.comboBoxEx1.Items.Clear();
                this.button1.Image = GeneralHelper.GetInstance.ResizeImage(AudioConsole.Properties.Resources.chkCmbCurves, this._imgSize, true, System.Drawing.Drawing2D.InterpolationMode.HighQualityBicubic);
                // Both handlers are removed first, so repeated calls or switching between the two
                // modes leave at most one handler on ItemCheck.
                this.comboBoxEx1.ItemCheck -= this.comboBoxEx1_TableItemCheck;
                this.comboBoxEx1.ItemCheck -= this.comboBoxEx1_CurveItemCheck;
                // On any other tab the list stays empty and no handler is attached, though the
                // button image has already changed.
                if (AudioConsole.Presentation.Forms.MainForm.GetInstance.RightControl.TabControl.SelectedTab == AudioConsole.Presentation.Forms.MainForm.GetInstance.RightControl.TabPTA || AudioConsole.Presentation.Forms.MainForm.GetInstance.RightControl.TabControl.SelectedTab == AudioConsole.Presentation.Forms.MainForm.GetInstance.RightControl.TabWeber) {
                    // Each entry is added with its current setting as its check state, and its
                    // item value equals its position. comboBoxEx1_CurveItemCheck maps positions to
                    // keys, so the order here and the switch there must change together.
                    this.comboBoxEx1.Items.Add(new CCBoxItem(AudioConsole.BusinessLogic.LanguageManager.GetInstance.GetItem(836) + " " + BusinessLogic.LanguageManager.GetInstance.GetItem(835), 0), AudioConsole.BusinessLogic.UserSettingsManager.GetInstance.AudiogramCurvesToShow["HL_UnAided"]);
                    this.comboBoxEx1.Items.Add(new CCBoxItem(AudioConsole.BusinessLogic.LanguageManager.GetInstance.GetItem(836) + " " + BusinessLogic.LanguageManager.GetInstance.GetItem(834), 1), AudioConsole.BusinessLogic.UserSettingsManager.GetInstance.AudiogramCurvesToShow["HL_Aided"]);
                    this.comboBoxEx1.Items.Add(new CCBoxItem(AudioConsole.BusinessLogic.LanguageManager.GetInstance.GetItem(786) + " " + BusinessLogic.LanguageManager.GetInstance.GetItem(835), 2), AudioConsole.BusinessLogic.UserSettingsManager.GetInstance.AudiogramCurvesToShow["MCL_UnAided"]);
                    this.comboBoxEx1.Items.Add(new CCBoxItem(AudioConsole.BusinessLogic.LanguageManager.GetInstance.GetItem(786) + " " + BusinessLogic.LanguageManager.GetInstance.GetItem(834), 3), AudioConsole.BusinessLogic.UserSettingsManager.GetInstance.AudiogramCurvesToShow["MCL_Aided"]);
                    this.comboBoxEx1.Items.Add(new CCBoxItem(AudioConsole.BusinessLogic.LanguageManager.GetInstance.GetItem(785) + " " + BusinessLogic.LanguageManager.GetInstance.GetItem(835), 4), AudioConsole.BusinessLogic.UserSettingsManager.GetInstance.AudiogramCurvesToShow["UCL_UnAided"]);
                    this.comboBoxEx1.Items.Add(new CCBoxItem(AudioConsole.BusinessLogic.LanguageManager.GetInstance.GetItem(785) + " " + BusinessLogic.LanguageManager.GetInstance.GetItem(834), 5), AudioConsole.BusinessLogic.UserSettingsManager.GetInstance.AudiogramCurvesToShow["UCL_Aided"]);
                    this.comboBoxEx1.Items.Add(new CCBoxItem(AudioConsole.BusinessLogic.LanguageManager.GetInstance.GetItem(1034), 6), AudioConsole.BusinessLogic.UserSettingsManager.GetInstance.AudiogramCurvesToShow["PL1"]);
                    this.comboBoxEx1.Items.Add(new CCBoxItem(AudioConsole.BusinessLogic.LanguageManager.GetInstance.GetItem(1035), 7), AudioConsole.BusinessLogic.UserSettingsManager.GetInstance.AudiogramCurvesToShow["PL2"]);
                    this.comboBoxEx1.Items.Add(new CCBoxItem("Weber", 8), AudioConsole.BusinessLogic.UserSettingsManager.GetInstance.AudiogramCurvesToShow["Weber"]);
                    // Attached only after every entry is added, so any ItemCheck raised while
                    // filling reaches no handler of this control.
                    this.comboBoxEx1.ItemCheck += this.comboBoxEx1_CurveItemCheck;
                }
            } catch(Exception) {}
        }

        public void InitWithTables() {
            try {
                // The table list is opened above the control; see button1_Click.
                this.showListUpwards = true;
                this.comboBoxEx1.Items.Clear();
                this.button1.Image = GeneralHelper.GetInstance.ResizeImage(AudioConsole.Properties.Resources.chkCmbTables, this._imgSize, true, System.Drawing.Drawing2D.InterpolationMode.HighQualityBicubic);
                this.comboBoxEx1.ItemCheck -= this.comboBoxEx1_CurveItemCheck;
                this.comboBoxEx1.ItemCheck -= this.comboBoxEx1_TableItemCheck;
                if (AudioConsole.Presentation.Forms.MainForm.GetInstance.RightControl.TabControl.SelectedTab == AudioConsole.Presentation.Forms.MainForm.GetInstance.RightControl.TabPTA || AudioConsole.Presentation.Forms.MainForm.GetInstance.RightControl.TabControl.SelectedTab == AudioConsole.Presentation.Forms.MainForm.GetInstance.RightControl.TabWeber) {
                    // Every item value here is 0, and comboBoxEx1_TableItemCheck tells entries
                    // apart by position only. The ten Add calls must therefore keep the same order
                    // as its cases 0 to 9.
                    this.comboBoxEx1.Items.Add(new CCBoxItem(BusinessLogic.LanguageManager.GetInstance.GetItem(151), 0), AudioConsole.BusinessLogic.UserSettingsManager.GetInstance.AudiogramLayout.ShowAirData);
                    this.comboBoxEx1.Items.Add(new CCBoxItem(BusinessLogic.LanguageManager.GetInstance.GetItem(152), 0), AudioConsole.BusinessLogic.UserSettingsManager.GetInstance.AudiogramLayout.ShowBoneData);
                    this.comboBoxEx1.Items.Add(new CCBoxItem(BusinessLogic.LanguageManager.GetInstance.GetItem(986), 0), AudioConsole.BusinessLogic.UserSettingsManager.GetInstance.AudiogramLayout.ShowInsertPhoneData);
                    this.comboBoxEx1.Items.Add(new CCBoxItem(BusinessLogic.LanguageManager.GetInstance.GetItem(987), 0), AudioConsole.BusinessLogic.UserSettingsManager.GetInstance.AudiogramLayout.ShowFreeFieldData);
                    this.comboBoxEx1.Items.Add(new CCBoxItem(BusinessLogic.LanguageManager.GetInstance.GetItem(154), 0), AudioConsole.BusinessLogic.UserSettingsManager.GetInstance.AudiogramLayout.ShowSisiData);
                    this.comboBoxEx1.Items.Add(new CCBoxItem(BusinessLogic.LanguageManager.GetInstance.GetItem(988), 0), AudioConsole.BusinessLogic.UserSettingsManager.GetInstance.AudiogramLayout.ShowWeberData);
                    this.comboBoxEx1.Items.Add(new CCBoxItem(BusinessLogic.LanguageManager.GetInstance.GetItem(1010) + " #1 " + BusinessLogic.LanguageManager.GetInstance.GetItem(267), 0), AudioConsole.BusinessLogic.UserSettingsManager.GetInstance.AudiogramLayout.ShowEarProtection1AirData);
                    this.comboBoxEx1.Items.Add(new CCBoxItem(BusinessLogic.LanguageManager.GetInstance.GetItem(1010) + " #2 " + BusinessLogic.LanguageManager.GetInstance.GetItem(267), 0), AudioConsole.BusinessLogic.UserSettingsManager.GetInstance.AudiogramLayout.ShowEarProtection2AirData);
                    this.comboBoxEx1.Items.Add(new CCBoxItem(BusinessLogic.LanguageManager.GetInstance.GetItem(1010) + " #1 FF", 0), AudioConsole.BusinessLogic.UserSettingsManager.GetInstance.AudiogramLayout.ShowEarProtection1FFData);
                    this.comboBoxEx1.Items.Add(new CCBoxItem(BusinessLogic.LanguageManager.GetInstance.GetItem(1010) + " #2 FF", 0), AudioConsole.BusinessLogic.UserSettingsManager.GetInstance.AudiogramLayout.ShowEarProtection2FFData);
                    this.comboBoxEx1.ItemCheck += this.comboBoxEx1_TableItemCheck;
                }
            } catch(Exception) {}
        }
        private void GlossyDrobDown_Load(object sender, EventArgs e) { }
        /// <summary>
        /// Passes straight through to the inner combo box.
        /// </summary>
        public int SelectedIndex {
            get {
                return this.comboBoxEx1.SelectedIndex;
            }
            set {
                this.comboBoxEx1.SelectedIndex = value;
            }
        }

        /// <summary>
        /// Before opening, the table list is lifted above the control by the control height, one
        /// text line per entry and a DPI-corrected gap. With a height of 18, 10 entries, a measured
        /// line of 13 and GetDPICorrectedVal(25) returning 25, the list's top goes to -18 - 130 -
        /// 25 = -173.
        /// </summary>
        private void button1_Click(object sender, EventArgs e) {
            if (showListUpwards) {
                // The measured height of a short sample string in the combo's font serves as the
                // height of one entry.
                int height = (int)this.CreateGraphics().MeasureString("test", ComboBoxEx1.Font).Height;
                ComboBoxEx1.Location = new Point(ComboBoxEx1.Location.X, -this.Height - (ComboBoxEx1.Items.Count * height) - GeneralHelper.GetInstance.GetDPICorrectedVal(25));
            }
            if (MouseClickEnabled)
                this.comboBoxEx1.DroppedDown = true;
        }

        /// <summary>
        /// The button always fills the control, and the list's item height follows the control
        /// height; the draw mode is set again before ItemHeight on every resize.
        /// </summary>
        private void GlossyDrobDown_Resize(object sender, EventArgs e) {
            this.button1.Size = this.Size;
            this.comboBoxEx1.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawVariable;
            this.comboBoxEx1.ItemHeight = this.Size.Height;            
        }

        /// <summary>
        /// ItemCheck carries the state being applied, so NewValue is read; anything other than
        /// Checked, Indeterminate included, counts as false. Positions 0 to 8 follow the order of
        /// InitWithCurveTypes, so checking the last entry sets AudiogramCurvesToShow["Weber"] to
        /// true. Any other index changes no key but still triggers the update and refresh.
        /// </summary>
        private void comboBoxEx1_CurveItemCheck(object sender, System.Windows.Forms.ItemCheckEventArgs e) {
            bool checkState = e.NewValue == System.Windows.Forms.CheckState.Checked ? true : false;
            switch(e.Index) {
                case 0:
                    AudioConsole.BusinessLogic.UserSettingsManager.GetInstance.AudiogramCurvesToShow["HL_UnAided"] = checkState;
                    break;
                case 1:
                    AudioConsole.BusinessLogic.UserSettingsManager.GetInstance.AudiogramCurvesToShow["HL_Aided"] = checkState;
                    break;
                case 2:
                    AudioConsole.BusinessLogic.UserSettingsManager.GetInstance.AudiogramCurvesToShow["MCL_UnAided"] = checkState;
                    break;
                case 3:
                    AudioConsole.BusinessLogic.UserSettingsManager.GetInstance.AudiogramCurvesToShow["MCL_Aided"] = checkState;
                    break;
                case 4:
                    AudioConsole.BusinessLogic.UserSettingsManager.GetInstance.AudiogramCurvesToShow["UCL_UnAided"] = checkState;
                    break;
                case 5:
                    AudioConsole.BusinessLogic.UserSettingsManager.GetInstance.AudiogramCurvesToShow["UCL_Aided"] = checkState;
                    break;
                case 6:
                    AudioConsole.BusinessLogic.UserSettingsManager.GetInstance.AudiogramCurvesToShow["PL1"] = checkState;
                    break;
                case 7:
                    AudioConsole.BusinessLogic.UserSettingsManager.GetInstance.AudiogramCurvesToShow["PL2"] = checkState;
                    break;
                case 8:
                    AudioConsole.BusinessLogic.UserSettingsManager.GetInstance.AudiogramCurvesToShow["Weber"] = checkState;
                    break;
                default:
                    break;
            }
            // Curve changes update the layout and redraw the audiogram but do not call
            // SaveConfigFile, unlike the table handler.
            AudioConsole.BusinessLogic.UserSettingsManager.GetInstance.UpdateAudiogramLayout();
            AudioConsole.Presentation.Forms.MainForm.GetInstance.RightControl.AudiogramDisplayControl.RefreshAudiogram();
        }

        /// <summary>
        /// Same mapping by position for the ten entries of InitWithTables, each case setting one
        /// AudiogramLayout flag.
        /// </summary>
        private void comboBoxEx1_TableItemCheck(object sender, System.Windows.Forms.ItemCheckEventArgs e) {
            bool checkState = e.NewValue == System.Windows.Forms.CheckState.Checked ? true : false;
            switch(e.Index) {
                case 0:
                    AudioConsole.BusinessLogic.UserSettingsManager.GetInstance.AudiogramLayout.ShowAirData = checkState;
                    break;
                case 1:
                    AudioConsole.BusinessLogic.UserSettingsManager.GetInstance.AudiogramLayout.ShowBoneData = checkState;
                    break;
                case 2:
                    AudioConsole.BusinessLogic.UserSettingsManager.GetInstance.AudiogramLayout.ShowInsertPhoneData = checkState;
                    break;
                case 3:
                    AudioConsole.BusinessLogic.UserSettingsManager.GetInstance.AudiogramLayout.ShowFreeFieldData = checkState;
                    break;
                case 4:
                    AudioConsole.BusinessLogic.UserSettingsManager.GetInstance.AudiogramLayout.ShowSisiData = checkState;
                    break;
                case 5:
                    AudioConsole.BusinessLogic.UserSettingsManager.GetInstance.AudiogramLayout.ShowWeberData = checkState;
                    break;
                case 6:
                    AudioConsole.BusinessLogic.UserSettingsManager.GetInstance.AudiogramLayout.ShowEarProtection1AirData = checkState;
                    break;
                case 7:
                    AudioConsole.BusinessLogic.UserSettingsManager.GetInstance.AudiogramLayout.ShowEarProtection2AirData = checkState;
                    break;
                case 8:
                    AudioConsole.BusinessLogic.UserSettingsManager.GetInstance.AudiogramLayout.ShowEarProtection1FFData = checkState;
                    break;
                case 9:
                    AudioConsole.BusinessLogic.UserSettingsManager.GetInstance.AudiogramLayout.ShowEarProtection2FFData = checkState;
                    break;
                default:
                    break;
            }
            // After the flag changes, the layout is updated, the settings are written to the
            // configuration file and the right panel's size is recalculated.
            AudioConsole.BusinessLogic.UserSettingsManager.GetInstance.UpdateAudiogramLayout();
            AudioConsole.BusinessLogic.UserSettingsManager.GetInstance.SaveConfigFile();
            AudioConsole.Presentation.Forms.MainForm.GetInstance.RightControl.UpdateControlSize();
        }
    }
}
