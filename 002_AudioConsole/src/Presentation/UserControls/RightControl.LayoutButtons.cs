/*
 * Handles part of the right-hand measurement panel: it rescales icons for the screen's DPI, loads
 * speech and tympanogram data into the measure tabs, and manages the row of checkbox-style layout
 * buttons that switch audiogram and tympanogram overlays. InitializeLayoutButtons styles the
 * buttons and registers them in two dictionaries, keyed by names that are looked up in the user
 * settings. The toggle and placement methods only reach buttons through those dictionaries, so
 * they act on nothing until InitializeLayoutButtons has run. RefreshLayoutButtons runs the whole
 * sequence in order: register, place, show, then sync check states. Visibility is decided by both
 * the caller's flag and the per-button flags in UserSettingsManager.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using AudioConsole.BusinessLogic;
using AudioConsole.BusinessLogic.Concepts;
using AudioConsole.Presentation.Forms;
using AudioConsole.Interfaces;
using System.Drawing;
using System.Collections;
using System.Drawing.Drawing2D;
using System.Windows.Media;
using Quadetor.Common;


namespace AudioConsole.Presentation.UserControls
{
    public partial class RightControl : UserControl, IMultiLanguage
    {
        #region DPI Handling

        /// <summary>
        /// Replaces each label and button image with a high-quality bicubic resize of the stored
        /// resource, using the aspect-ratio flag. Because it reads from the resources rather than
        /// the current image, repeated calls don't compound scaling.
        /// </summary>
        private void RescaleDPISensitiveControls()
        {
            // Each media-type and aided/unaided icon is sized to the DPI-corrected version of its
            // own native resource size, so icons keep their relative proportions.
            lblAC_img.Image = GeneralHelper.GetInstance.ResizeImage(Properties.Resources.headset_AIR, GeneralHelper.GetInstance.GetDPICorrectedSize(Properties.Resources.headset_AIR.Size), preserveAspectRatio: true, imgInterpolationMode: InterpolationMode.HighQualityBicubic);
            lblBC_img.Image = GeneralHelper.GetInstance.ResizeImage(Properties.Resources.B71_Bone, GeneralHelper.GetInstance.GetDPICorrectedSize(Properties.Resources.B71_Bone.Size), preserveAspectRatio: true, imgInterpolationMode: InterpolationMode.HighQualityBicubic);
            lblFF_img.Image = GeneralHelper.GetInstance.ResizeImage(Properties.Resources.loudspeaker_small, GeneralHelper.GetInstance.GetDPICorrectedSize(Properties.Resources.loudspeaker_small.Size), preserveAspectRatio: true, imgInterpolationMode: InterpolationMode.HighQualityBicubic);
            lblIP_img.Image = GeneralHelper.GetInstance.ResizeImage(Properties.Resources.insertPhone_small, GeneralHelper.GetInstance.GetDPICorrectedSize(Properties.Resources.insertPhone_small.Size), preserveAspectRatio: true, imgInterpolationMode: InterpolationMode.HighQualityBicubic);
            lblAC_UNAID.Image = GeneralHelper.GetInstance.ResizeImage(Properties.Resources.UnAided, GeneralHelper.GetInstance.GetDPICorrectedSize(Properties.Resources.UnAided.Size), preserveAspectRatio: true, imgInterpolationMode: InterpolationMode.HighQualityBicubic);
            lblAC_AID.Image = GeneralHelper.GetInstance.ResizeImage(Properties.Resources.Aided, GeneralHelper.GetInstance.GetDPICorrectedSize(Properties.Resources.Aided.Size), preserveAspectRatio: true, imgInterpolationMode: InterpolationMode.HighQualityBicubic);
            lblBC_UNAID.Image = GeneralHelper.GetInstance.ResizeImage(Properties.Resources.UnAided, GeneralHelper.GetInstance.GetDPICorrectedSize(Properties.Resources.UnAided.Size), preserveAspectRatio: true, imgInterpolationMode: InterpolationMode.HighQualityBicubic);
            lblBC_AID.Image = GeneralHelper.GetInstance.ResizeImage(Properties.Resources.Aided, GeneralHelper.GetInstance.GetDPICorrectedSize(Properties.Resources.Aided.Size), preserveAspectRatio: true, imgInterpolationMode: InterpolationMode.HighQualityBicubic);
            lblFF_UNAID.Image = GeneralHelper.GetInstance.ResizeImage(Properties.Resources.UnAided, GeneralHelper.GetInstance.GetDPICorrectedSize(Properties.Resources.UnAided.Size), preserveAspectRatio: true, imgInterpolationMode: InterpolationMode.HighQualityBicubic);
            lblFF_AID.Image = GeneralHelper.GetInstance.ResizeImage(Properties.Resources.Aided, GeneralHelper.GetInstance.GetDPICorrectedSize(Properties.Resources.Aided.Size), preserveAspectRatio: true, imgInterpolationMode: InterpolationMode.HighQualityBicubic);
            lblIP_UNAID.Image = GeneralHelper.GetInstance.ResizeImage(Properties.Resources.UnAided, GeneralHelper.GetInstance.GetDPICorrectedSize(Properties.Resources.UnAided.Size), preserveAspectRatio: true, imgInterpolationMode: InterpolationMode.HighQualityBicubic);
            lblIP_AID.Image = GeneralHelper.GetInstance.ResizeImage(Properties.Resources.Aided, GeneralHelper.GetInstance.GetDPICorrectedSize(Properties.Resources.Aided.Size), preserveAspectRatio: true, imgInterpolationMode: InterpolationMode.HighQualityBicubic);

            // All layout button icons share one DPI-corrected 27 by 189 bound.
            // InitializeLayoutButtons later resizes whatever image each button holds to its own
            // smaller bound, so which size ends up on screen depends on which of the two methods
            // ran last.
            var buttonSize = new Size(GeneralHelper.GetInstance.GetDPICorrectedVal(27), GeneralHelper.GetInstance.GetDPICorrectedVal(189));
            btnMaxDbLine.Image = GeneralHelper.GetInstance.ResizeImage(Properties.Resources.Icon_Layer_max, buttonSize, preserveAspectRatio: true, imgInterpolationMode: InterpolationMode.HighQualityBicubic);
            btnAnsi.Image = GeneralHelper.GetInstance.ResizeImage(Properties.Resources.Icon_Layer_Hearingloss, buttonSize, preserveAspectRatio: true, imgInterpolationMode: InterpolationMode.HighQualityBicubic);
            btnSpeechBanana.Image = GeneralHelper.GetInstance.ResizeImage(Properties.Resources.Icon_Layer_SpeechBanana, buttonSize, preserveAspectRatio: true, imgInterpolationMode: InterpolationMode.HighQualityBicubic);
            btn_childrenslayer.Image = GeneralHelper.GetInstance.ResizeImage(Properties.Resources.Icon_ChildrenLayer, buttonSize, preserveAspectRatio: true, imgInterpolationMode: InterpolationMode.HighQualityBicubic);
            btnSundhedsstyrrelsen.Image = GeneralHelper.GetInstance.ResizeImage(Properties.Resources.Icon_Layer_DK19, buttonSize, preserveAspectRatio: true, imgInterpolationMode: InterpolationMode.HighQualityBicubic);
            btnSymbols.Image = GeneralHelper.GetInstance.ResizeImage(Properties.Resources.Icon_Layer_SymbolEx, buttonSize, preserveAspectRatio: true, imgInterpolationMode: InterpolationMode.HighQualityBicubic);
            btnYearGraph.Image = GeneralHelper.GetInstance.ResizeImage(Properties.Resources.Icon_Layer_NormalCurve, buttonSize, preserveAspectRatio: true, imgInterpolationMode: InterpolationMode.HighQualityBicubic);
            btnMerluzzi1979.Image = GeneralHelper.GetInstance.ResizeImage(Properties.Resources.Icon_Layer_M1979, buttonSize, preserveAspectRatio: true, imgInterpolationMode: InterpolationMode.HighQualityBicubic);
            btnMPB2002.Image = GeneralHelper.GetInstance.ResizeImage(Properties.Resources.Icon_Layer_MPB2002, buttonSize, preserveAspectRatio: true, imgInterpolationMode: InterpolationMode.HighQualityBicubic);
            btnG20Curve.Image = GeneralHelper.GetInstance.ResizeImage(Properties.Resources.Icon_Layer_G20, buttonSize, preserveAspectRatio: true, imgInterpolationMode: InterpolationMode.HighQualityBicubic);
            btnTomatisCurve.Image = GeneralHelper.GetInstance.ResizeImage(Properties.Resources.Icon_Layer_Tomatis, buttonSize, preserveAspectRatio: true, imgInterpolationMode: InterpolationMode.HighQualityBicubic);
            btnKlockhoff.Image = GeneralHelper.GetInstance.ResizeImage(Properties.Resources.Icon_Layer_Klockhoff, buttonSize, preserveAspectRatio: true, imgInterpolationMode: InterpolationMode.HighQualityBicubic);
        }
        #endregion

        #region Load SpeechSession Measures
        /// <summary>
        /// Shows the speech-related tabs that the session has data for, hides the audiogram and
        /// tympanogram layout buttons, and hands the session to every speech panel and graphic
        /// before redrawing.
        /// </summary>
        public void LoadSpeechSession(AudioSession audSes)
        {
            // The word list is refreshed only while a test is running or being resumed, not when a
            // session is merely viewed.
            if (SessionManager.GetInstance.ProgramState == ProgramState.TestMode ||
                SessionManager.GetInstance.ProgramState == ProgramState.ResumeTestMode)
            {
                _speechControlPanel.UpdateWordListControl2();
            }

            ToggleAudiogramLayoutButtonsVisibility(false);
            ToggleTympanogramLayoutButtonsVisibility(false);

            // Speech only: the speech tab is ensured at index 1 and the dual tab removed. Dual
            // only: the dual tab is ensured at index 2 and the speech tab removed. Both: both tabs
            // are ensured. Neither: tabs left from earlier calls stay as they are.
            if (audSes.HasSpeechDataProp)
            {
                if (!this.tcMeasure.TabPages.Contains(this.tabSpeech))
                    this.tcMeasure.TabPages.Insert(1, this.tabSpeech);
                if (!audSes.HasDualSpeechDataProp && this.tcMeasure.TabPages.Contains(this.tabDualSpeech))
                    this.tcMeasure.TabPages.Remove(this.tabDualSpeech);
            }
            if (audSes.HasDualSpeechDataProp)
            {
                if (!this.tcMeasure.TabPages.Contains(this.tabDualSpeech))
                    this.tcMeasure.TabPages.Insert(2, this.tabDualSpeech);
                if (!audSes.HasSpeechDataProp && this.tcMeasure.TabPages.Contains(this.tabSpeech))
                    this.tcMeasure.TabPages.Remove(this.tabSpeech);
            }
            // The QuickSIN tab is only ever added here, never removed, so it stays visible once a
            // QuickSIN session has been loaded.
            if (audSes.HasQuickSINDataProp)
            {
                if (!this.tcMeasure.TabPages.Contains(this.tabQuickSIN))
                    this.tcMeasure.TabPages.Insert(3, this.tabQuickSIN);
            }


            // The QuickSIN panel gets the session before the ref call. Because audSes is passed by
            // ref, QuickSINResultSetAudioSession may replace it, and all later assignments then
            // receive the replaced object.
            _quickSINControlPanel.SA0 = audSes;
            QuickSINResultSetAudioSession(ref audSes);
            _speechControlPanel.SA0 = audSes;
            _dualSpeechControlPanel.SA0 = audSes;
            _speechMainGraphics.SA0 = audSes;
            mainSpeechGraphicsDual.SA0 = audSes;
            // The dB cursor is shown in every state except FinishedMode, so completed sessions
            // render without it.
            _speechMainGraphics.SA0.showCursor_dB = ((SessionManager.GetInstance.ProgramState != ProgramState.FinishedMode) ? true : false);
            mainSpeechGraphicsDual.SA0.showCursor_dB = ((SessionManager.GetInstance.ProgramState != ProgramState.FinishedMode) ? true : false);
            //Refresh speech measures
            _speechMainGraphics.Refresh();
            mainSpeechGraphicsDual.Refresh();
        }
        #endregion

        #region Tympanogram
        /// <summary>
        /// Displays a tympanogram in the impedance tab and the tympanogram display and table
        /// controls, setting up the tab only when switching in from a different kind of measure.
        /// </summary>
        public void LoadTympanogram(Tympanogram tympanogram)
        {
            bool handleTab = true;
            // If the left control's previous measure was already an impedance session, the tab,
            // mode and button visibility are assumed set and are left untouched. A null previous
            // measure counts as a switch.
            if (MainForm.GetInstance.LeftControl.PreviousMeasure != null)
                if (MainForm.GetInstance.LeftControl.PreviousMeasure.Type == MeasureTypes.ImpedanceSession)
                    handleTab = false;

            // The data tab is loaded on every call, whether or not the tab setup below runs.
            LoadDataTab(tympanogram);

            if (handleTab)
            {
                // The mode is set before HandleTabPages so that the tab handling sees the
                // impedance mode.
                _mode = MeasureTypes.ImpedanceSession;
                HandleTabPages();
                tabImpedance.Text = LanguageManager.GetInstance.GetItem(229);
                ToggleAudiogramLayoutButtonsVisibility(false);
                ToggleTympanogramLayoutButtonsVisibility(true);
                // Impedance views have no test method, so its text box and label are hidden.
                txtTestMethod.Visible = false;
                lblTestMethod.Visible = false;
            }

            // The table and display controls each get the tympanogram and are refreshed
            // explicitly; assigning data alone does not redraw them.
            _tympanogramDisplayControl.TympanogramVisible_0 = true;
            _tympanogramTableControl.SetTymapnogram0(tympanogram);
            _tympanogramDisplayControl.SetTympanogram(tympanogram);
            _tympanogramDisplayControl.refresh_Tympanogram();
            _tympanogramTableControl.refresh_TympanogramTable();
            // The resize flag is cleared after one UpdateControlSize, so the display is resized
            // once until something sets the flag again.
            if (NeedToResizeTympanogramDisplayEngine)
            {
                UpdateControlSize();
                NeedToResizeTympanogramDisplayEngine = false;
            }
        }
        #endregion

        #region Layout Buttons
        /// <summary>
        /// Styles each layout button, shrinks its current image to a DPI-corrected 21 by 20 bound,
        /// and registers the buttons in the audiogram and tympanogram dictionaries. It ends by
        /// applying the saved check states.
        /// </summary>
        public void InitializeLayoutButtons()
        {

            Size buttonSize = new Size(GeneralHelper.GetInstance.GetDPICorrectedVal(21), GeneralHelper.GetInstance.GetDPICorrectedVal(20));
            // The dictionaries are cleared first because Dictionary.Add throws on a duplicate key,
            // and RefreshLayoutButtons calls this method repeatedly.
            this._audiogramLayoutButtons.Clear();
            this._tympanogramLayoutButtons.Clear();
            this.layoutBtnCurves.Visible = false;
            // This overwrites the line above: the curves button is visible for every edition
            // except BAD. ToggleAudiogramLayoutButtonsVisibility later hides it again
            // unconditionally.
            layoutBtnCurves.Visible = (SetupManager.GetInstance.SpecialEdition != SpecialEditionEnum.BAD);

            // The symbols button gets only a white checked background and no hover colour, unlike
            // the other audiogram buttons.
            btnSymbols.FlatAppearance.CheckedBackColor = System.Drawing.Color.White;
            // Resizing starts from the button's current Image, so the result depends on what image
            // the button already holds.
            btnSymbols.Image = GeneralHelper.GetInstance.ResizeImage(btnSymbols.Image, buttonSize, preserveAspectRatio: true, imgInterpolationMode: InterpolationMode.HighQualityBicubic);

            btnAnsi.FlatAppearance.MouseOverBackColor = ColorTranslator.FromHtml("#e5e5e5");
            btnAnsi.FlatAppearance.CheckedBackColor = SystemColors.ScrollBar;
            btnAnsi.Image = GeneralHelper.GetInstance.ResizeImage(btnAnsi.Image, buttonSize, preserveAspectRatio: true, imgInterpolationMode: InterpolationMode.HighQualityBicubic);

            btnTomatisCurve.FlatAppearance.MouseOverBackColor = ColorTranslator.FromHtml("#e5e5e5");
            btnTomatisCurve.FlatAppearance.CheckedBackColor = SystemColors.ScrollBar;
            btnTomatisCurve.Image = GeneralHelper.GetInstance.ResizeImage(btnTomatisCurve.Image, buttonSize, preserveAspectRatio: true, imgInterpolationMode: InterpolationMode.HighQualityBicubic);

            btnMaxDbLine.FlatAppearance.MouseOverBackColor = ColorTranslator.FromHtml("#e5e5e5");
            btnMaxDbLine.FlatAppearance.CheckedBackColor = SystemColors.ScrollBar;
            btnMaxDbLine.Image = GeneralHelper.GetInstance.ResizeImage(btnMaxDbLine.Image, buttonSize, preserveAspectRatio: true, imgInterpolationMode: InterpolationMode.HighQualityBicubic);

            btnSpeechBanana.FlatAppearance.MouseOverBackColor = ColorTranslator.FromHtml("#e5e5e5");
            btnSpeechBanana.FlatAppearance.CheckedBackColor = SystemColors.ScrollBar;
            btnSpeechBanana.Image = GeneralHelper.GetInstance.ResizeImage(btnSpeechBanana.Image, buttonSize, preserveAspectRatio: true, imgInterpolationMode: InterpolationMode.HighQualityBicubic);

            btnYearGraph.FlatAppearance.MouseOverBackColor = ColorTranslator.FromHtml("#e5e5e5");
            btnYearGraph.FlatAppearance.CheckedBackColor = SystemColors.ScrollBar;
            btnYearGraph.Image = GeneralHelper.GetInstance.ResizeImage(btnYearGraph.Image, buttonSize, preserveAspectRatio: true, imgInterpolationMode: InterpolationMode.HighQualityBicubic);

            btnMerluzzi1979.FlatAppearance.MouseOverBackColor = ColorTranslator.FromHtml("#e5e5e5");
            btnMerluzzi1979.FlatAppearance.CheckedBackColor = SystemColors.ScrollBar;
            btnMerluzzi1979.Image = GeneralHelper.GetInstance.ResizeImage(btnMerluzzi1979.Image, buttonSize, preserveAspectRatio: true, imgInterpolationMode: InterpolationMode.HighQualityBicubic);

            btnMPB2002.FlatAppearance.MouseOverBackColor = ColorTranslator.FromHtml("#e5e5e5");
            btnMPB2002.FlatAppearance.CheckedBackColor = SystemColors.ScrollBar;
            btnMPB2002.Image = GeneralHelper.GetInstance.ResizeImage(btnMPB2002.Image, buttonSize, preserveAspectRatio: true, imgInterpolationMode: InterpolationMode.HighQualityBicubic);

            btnG20Curve.FlatAppearance.MouseOverBackColor = ColorTranslator.FromHtml("#e5e5e5");
            btnG20Curve.FlatAppearance.CheckedBackColor = SystemColors.ScrollBar;
            btnG20Curve.Image = GeneralHelper.GetInstance.ResizeImage(btnG20Curve.Image, buttonSize, preserveAspectRatio: true, imgInterpolationMode: InterpolationMode.HighQualityBicubic);

            btnKlockhoff.FlatAppearance.MouseOverBackColor = ColorTranslator.FromHtml("#e5e5e5");
            btnKlockhoff.FlatAppearance.CheckedBackColor = SystemColors.ScrollBar;
            btnKlockhoff.Image = GeneralHelper.GetInstance.ResizeImage(btnKlockhoff.Image, buttonSize, preserveAspectRatio: true, imgInterpolationMode: InterpolationMode.HighQualityBicubic);

            btnSundhedsstyrrelsen.FlatAppearance.MouseOverBackColor = ColorTranslator.FromHtml("#e5e5e5");
            btnSundhedsstyrrelsen.FlatAppearance.CheckedBackColor = SystemColors.ScrollBar;
            btnSundhedsstyrrelsen.Image = GeneralHelper.GetInstance.ResizeImage(btnSundhedsstyrrelsen.Image, buttonSize, preserveAspectRatio: true, imgInterpolationMode: InterpolationMode.HighQualityBicubic);

            // The children's layer button is styled here but never added to a dictionary. Its
            // visibility is set directly in ToggleAudiogramLayoutButtonsVisibility rather than
            // through the settings flags.
            btn_childrenslayer.FlatAppearance.MouseOverBackColor = ColorTranslator.FromHtml("#e5e5e5");
            btn_childrenslayer.FlatAppearance.CheckedBackColor = SystemColors.ScrollBar;
            btn_childrenslayer.Image = GeneralHelper.GetInstance.ResizeImage(btn_childrenslayer.Image, buttonSize, preserveAspectRatio: true, imgInterpolationMode: InterpolationMode.HighQualityBicubic);

            // These keys are looked up by exact string in
            // UserSettingsManager.AudiogramLayoutButtons, so renaming one here requires the same
            // name in the settings.
            this._audiogramLayoutButtons.Add("SymbolsButton", this.btnSymbols);
            this._audiogramLayoutButtons.Add("MaximumDBLineButton", this.btnMaxDbLine);
            this._audiogramLayoutButtons.Add("YearGraphButton", this.btnYearGraph);
            this._audiogramLayoutButtons.Add("SpeechBananaButton", this.btnSpeechBanana);
            this._audiogramLayoutButtons.Add("KlockhoffButton", this.btnKlockhoff);
            this._audiogramLayoutButtons.Add("Merluzzi1979Button", this.btnMerluzzi1979);
            this._audiogramLayoutButtons.Add("MPB2002Button", this.btnMPB2002);            
            this._audiogramLayoutButtons.Add("ColorGraphANSI69", this.btnAnsi);
            this._audiogramLayoutButtons.Add("TomatisCurve", this.btnTomatisCurve);
            this._audiogramLayoutButtons.Add("G20Button", this.btnG20Curve);
            this._audiogramLayoutButtons.Add("SundhedDKButton", this.btnSundhedsstyrrelsen);
            
            // The Jerger button sets its pressed colour rather than a hover colour. It is the only
            // entry in the tympanogram dictionary.
            btnJerger.FlatAppearance.MouseDownBackColor = ColorTranslator.FromHtml("#e5e5e5");
            btnJerger.FlatAppearance.CheckedBackColor = SystemColors.ScrollBar;
            btnJerger.Image = GeneralHelper.GetInstance.ResizeImage(btnJerger.Image, buttonSize, preserveAspectRatio: true, imgInterpolationMode: InterpolationMode.HighQualityBicubic);
            this._tympanogramLayoutButtons.Add("JergerButton", this.btnJerger);

            // Check states are applied here so a freshly initialised set of buttons matches the
            // saved layout.
            SetLayoutButtonsCheckState();
        }
        /// <summary>
        /// Rebuilds the layout buttons completely. Order matters: registration must come before
        /// placement and visibility, since both iterate the dictionaries.
        /// </summary>
        public void RefreshLayoutButtons()
        {
            InitializeLayoutButtons();
            ResizeAudiogramLayoutButtons();
            // Audiogram buttons are shown only when A1 is loaded and T1 governs the tympanogram
            // ones. _forceLayoutButtonsInvisible overrides both. When a condition fails, buttons
            // keep whatever visibility they had.
            if (SessionManager.GetInstance.A1 != null && !_forceLayoutButtonsInvisible)
                ToggleAudiogramLayoutButtonsVisibility(true);
            if (SessionManager.GetInstance.T1 != null && !_forceLayoutButtonsInvisible)
                ToggleTympanogramLayoutButtonsVisibility(true);

            // This repeats the call already made inside InitializeLayoutButtons, leaving the check
            // states matching the settings as the last step.
            SetLayoutButtonsCheckState();
        }
        
        /// <summary>
        /// Sets each listed button's check state from the boolean in the audiogram or tympanogram
        /// layout settings. The symbols and DK buttons are not listed and keep their current state.
        /// </summary>
        public void SetLayoutButtonsCheckState()
        {
            btnTomatisCurve.CheckState = (UserSettingsManager.GetInstance.AudiogramLayout.ShowTomatisCurve ? CheckState.Checked : CheckState.Unchecked);
            btnMaxDbLine.CheckState = (UserSettingsManager.GetInstance.AudiogramLayout.ShowMaximumDBLine ? CheckState.Checked : CheckState.Unchecked);
            btnYearGraph.CheckState =(UserSettingsManager.GetInstance.AudiogramLayout.ShowYearGraph ? CheckState.Checked : CheckState.Unchecked);
            btnSpeechBanana.CheckState =(UserSettingsManager.GetInstance.AudiogramLayout.ShowSpeechBanana ? CheckState.Checked : CheckState.Unchecked);
            btnMerluzzi1979.CheckState =(UserSettingsManager.GetInstance.AudiogramLayout.ShowMerluzzi1979 ? CheckState.Checked : CheckState.Unchecked);
            // btnMPB2002 reads ShowMerluzzi2002, not a setting named after MPB.
            btnMPB2002.CheckState = (UserSettingsManager.GetInstance.AudiogramLayout.ShowMerluzzi2002 ? CheckState.Checked : CheckState.Unchecked);
            btnAnsi.CheckState = (UserSettingsManager.GetInstance.AudiogramLayout.ColorGraphAnsi69_Show ? CheckState.Checked : CheckState.Unchecked);
            btnG20Curve.CheckState = (UserSettingsManager.GetInstance.AudiogramLayout.ShowG20 ? CheckState.Checked : CheckState.Unchecked);
            btnKlockhoff.CheckState = (UserSettingsManager.GetInstance.AudiogramLayout.ShowKlockhoff ? CheckState.Checked : CheckState.Unchecked);
            btnJerger.CheckState = (UserSettingsManager.GetInstance.TympanogramLayout.ShowJerger ? CheckState.Checked : CheckState.Unchecked);
            btn_childrenslayer.CheckState = (UserSettingsManager.GetInstance.AudiogramLayout.ShowChildrensLayer ? CheckState.Checked : CheckState.Unchecked);
        }
        /// <summary>
        /// Applies shared tooltip timing and attaches a localised tooltip to each layout button.
        /// Each tooltip is also stored in the button's Tag, so code holding only the button can
        /// reach its tooltip.
        /// </summary>
        private void InitializeLayoutButtonsToolTip()
        {
            IList listOfToolTips = new List<ToolTip>();
            listOfToolTips.Add(ttBanana);
            listOfToolTips.Add(ttColorGraph);
            listOfToolTips.Add(ttSymbols);
            listOfToolTips.Add(ttYearGraph);
            listOfToolTips.Add(ttDBLimit);
            listOfToolTips.Add(ttMerluzzi);
            listOfToolTips.Add(ttMPB);
            listOfToolTips.Add(ttTomatisCurve);
            listOfToolTips.Add(ttG20);
            listOfToolTips.Add(ttKlockhoff);
            listOfToolTips.Add(ttJerger);
            listOfToolTips.Add(ttChildrensLayer);
            // Timings are in milliseconds: the tip appears after 0.5 s, stays for 5 s, and a
            // neighbouring tip shows after 0.1 s. ShowAlways lets tips appear even when the form
            // is not active. ttSunhedDK is not in the list and keeps its own settings.
            foreach (ToolTip tt in listOfToolTips)
            {
                tt.AutoPopDelay = 5000;
                tt.InitialDelay = 500;
                tt.ReshowDelay = 100;
                tt.ShowAlways = true;
            }

            ttBanana.SetToolTip(btnSpeechBanana, LanguageManager.GetInstance.GetItem(233));
            btnSpeechBanana.Tag = ttBanana;

            ttYearGraph.SetToolTip(btnYearGraph, LanguageManager.GetInstance.GetItem(231));
            btnYearGraph.Tag = ttYearGraph;

            ttSymbols.SetToolTip(btnSymbols, LanguageManager.GetInstance.GetItem(232));
            btnSymbols.Tag = ttSymbols;

            ttColorGraph.SetToolTip(btnAnsi, LanguageManager.GetInstance.GetItem(235));
            btnAnsi.Tag = ttColorGraph;

            ttDBLimit.SetToolTip(btnMaxDbLine, LanguageManager.GetInstance.GetItem(234));
            btnMaxDbLine.Tag = ttDBLimit;

            ttMerluzzi.SetToolTip(btnMerluzzi1979, LanguageManager.GetInstance.GetItem(236));
            btnMerluzzi1979.Tag = ttMerluzzi;

            ttMPB.SetToolTip(btnMPB2002, LanguageManager.GetInstance.GetItem(954));
            btnMPB2002.Tag = ttMPB;

            ttTomatisCurve.SetToolTip(btnTomatisCurve, LanguageManager.GetInstance.GetItem(237));
            btnTomatisCurve.Tag = ttTomatisCurve;

            ttG20.SetToolTip(btnG20Curve, LanguageManager.GetInstance.GetItem(915));
            btnG20Curve.Tag = ttG20;

            ttKlockhoff.SetToolTip(btnKlockhoff, LanguageManager.GetInstance.GetItem(1032));
            btnKlockhoff.Tag = ttKlockhoff;

            // The Jerger and DK tooltips use fixed strings instead of LanguageManager items, so
            // they do not change with the UI language.
            ttJerger.SetToolTip(btnJerger, "Jerger");
            btnJerger.Tag = ttJerger;

            ttSunhedDK.SetToolTip(btnSundhedsstyrrelsen, "Sunhedstyrelsens henvisnings lag");
            btnSundhedsstyrrelsen.Tag = ttSunhedDK;

            ttChildrensLayer.SetToolTip(btn_childrenslayer, LanguageManager.GetInstance.GetItem(1075));
            btn_childrenslayer.Tag = ttChildrensLayer;
        }
        /// <summary>
        /// Shows or hides the registered audiogram buttons. A button becomes visible only if the
        /// caller passes true and its settings flag is true. A false flag hides it regardless of
        /// the argument.
        /// </summary>
        public void ToggleAudiogramLayoutButtonsVisibility(bool flag)
        {
            int availableButtons = 0;
            // The curves button is always hidden here, whatever the argument.
            layoutBtnCurves.Visible = false;
            // The children's layer button follows the argument directly and does not depend on the
            // settings.
            btn_childrenslayer.Visible = flag;
            Dictionary<string, CheckBox>.Enumerator iter = this._audiogramLayoutButtons.GetEnumerator();
            // With an empty settings collection the loop is skipped entirely, so the registered
            // buttons keep their previous visibility instead of being hidden.
            if (UserSettingsManager.GetInstance.AudiogramLayoutButtons.Count > 0)
            {
                while (iter.MoveNext())
                {
                    if (UserSettingsManager.GetInstance.AudiogramLayoutButtons[iter.Current.Key])
                    {
                        iter.Current.Value.Visible = flag;
                        ++availableButtons;
                    }
                    else
                    {
                        iter.Current.Value.Visible = false;
                    }
                }
            }
        }
        /// <summary>
        /// Same rule for tympanogram buttons, with one difference: a button whose settings flag is
        /// false is left untouched rather than hidden.
        /// </summary>
        private void ToggleTympanogramLayoutButtonsVisibility(bool flag)
        {
            Dictionary<string, CheckBox>.Enumerator iter = this._tympanogramLayoutButtons.GetEnumerator();
            if (UserSettingsManager.GetInstance.TympanogramLayoutButtons.Count > 0)
            {
                while (iter.MoveNext())
                { 
                    if (UserSettingsManager.GetInstance.TympanogramLayoutButtons[iter.Current.Key])
                    {
                        iter.Current.Value.Visible = flag;
                    }
                }
            }
        }
        /// <summary>
        /// Lines up the enabled audiogram buttons right to left, starting at the right edge of
        /// tcMeasure and sitting 5 DPI-corrected pixels above its top.
        /// </summary>
        private void ResizeAudiogramLayoutButtons()
        {
            if (UserSettingsManager.GetInstance.AudiogramLayoutButtons.Count > 0)
            {
                // The anchor is the tab control's right edge. Each button is placed left of it by
                // a multiple of one button width plus a gap.
                Point buttonPoint = new Point(tcMeasure.Location.X + tcMeasure.Width, tcMeasure.Location.Y - GeneralHelper.GetInstance.GetDPICorrectedVal(5));
                int visibleButtonsCount = 0;
                int buttonSize = GeneralHelper.GetInstance.GetDPICorrectedVal(26);
                int delimiterSize = GeneralHelper.GetInstance.GetDPICorrectedVal(5);
                Dictionary<string, CheckBox>.Enumerator iter = this._audiogramLayoutButtons.GetEnumerator();
                while (iter.MoveNext())
                {
                    if (UserSettingsManager.GetInstance.AudiogramLayoutButtons[iter.Current.Key])
                    {
                        // Only enabled buttons take a slot, so disabled ones leave no gaps. With a
                        // DPI factor of 1 the step is 26 + 5 = 31: the first enabled button's left
                        // edge sits 31 px left of the anchor, the second 62 px, and so on, in the
                        // dictionary's enumeration order.
                        ++visibleButtonsCount;
                        int x_distance = visibleButtonsCount * (buttonSize + delimiterSize);
                        iter.Current.Value.Location = new Point(buttonPoint.X - x_distance, buttonPoint.Y);
                    }
                }
            }
        }
        #endregion
    }
}
