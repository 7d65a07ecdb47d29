/*
 * Lets the operator pick an ear protection for the current audiogram session and set how its curve
 * and insulation value are drawn. Setting CurveType or SignalOutput reruns the load handler, which
 * refills the combo box filtered by signal output, copies four layout settings (air or free-field,
 * User1 or the second set) into the colour buttons and checkboxes, and reselects the protection
 * held by the first current audiogram. A selection is written into every non-null current
 * audiogram, gates the option controls and the tone button on the right-hand panel, and raises the
 * session's changed event. The checkbox and colour handlers each write one layout setting back,
 * save the layout and raise the same event.
 */
using System;
using System.Windows.Forms;
using AudioConsole.Interfaces;
using AudioConsole.BusinessLogic;
using AudioConsole.BusinessLogic.Concepts;
using AudioConsole.Presentation.Forms;

namespace AudioConsole.Presentation.UserControls
{
    public partial class EarProtectionControl : UserControl, IMultiLanguage
    {
        /// <summary>
        /// Session read by every handler; nothing here checks it for null, so it must be set before
        /// CurveType or SignalOutput triggers a reload.
        /// </summary>
        private AudioSession _audiogram;
        /// <summary>
        /// Used only by the load handler to choose the User1 settings or, for any other value, the
        /// second set.
        /// </summary>
        private CurveType _curveType;
        /// <summary>
        /// Decides which protections are listed and whether air-conductor or free-field layout
        /// settings are read and written.
        /// </summary>
        private SignalOutput _signalOutput;

        public EarProtectionControl()
        {
            InitializeComponent();
            // AdaptForTabletUse has an empty body here, so tablet mode changes nothing in this
            // control.
            if (SetupManager.GetInstance.AdvancedSettings.TabletMode) AdaptForTabletUse();
        }


        #region Properties


        /// <summary>
        /// Unlike the two properties below, this setter does not reload the control.
        /// </summary>
        public AudioSession Audiogram
        {
            get { return _audiogram; }
            set { _audiogram = value; }
        }

        public CurveType CurveType
        {
            get { return _curveType; }
            // Each assignment reruns the whole load sequence at once, so setting both CurveType
            // and SignalOutput loads twice; the last state wins.
            set { _curveType = value; EarProtectionControl_Load(this, EventArgs.Empty); }
        }

        public SignalOutput SignalOutput
        {
            get { return _signalOutput; }
            set { _signalOutput = value; EarProtectionControl_Load(this, EventArgs.Empty); }
        }

        #endregion


        #region IMULTILANGUAGE
        /// <summary>
        /// Empty; only called from the constructor when tablet mode is on.
        /// </summary>
        public void AdaptForTabletUse()
        {

        }



        /// <summary>
        /// Texts come from the language manager by item number; the label text set here is replaced
        /// by the selection handler once an item is selected.
        /// </summary>
        public void SetLanguage()
        {
            lrB_TOP3.TextString = LanguageManager.GetInstance.GetItem(995);//Currently no ear protection selected
            btnManageEarProtection.Text = LanguageManager.GetInstance.GetItem(1003);//Manage
            cbCurve.Text = LanguageManager.GetInstance.GetItem(1001);//Show Curve
            cbInsulationValue.Text = LanguageManager.GetInstance.GetItem(1000);//Show Insulation Value            
        }
        #endregion


        /// <summary>
        /// Rebuilds the list from scratch; a default-constructed EarProtection always comes first,
        /// ahead of the configured ones.
        /// </summary>
        private void LoadEarProtection()
        {
            cmbEarProtection.Items.Clear();
            cmbEarProtection.Items.Add(new EarProtection());

            foreach (EarProtection ep in SetupManager.GetInstance.EarProtectionList)
            {
                // Free-field outputs list every configured protection, air-conductor outputs only
                // HEADPHONES types, and any other output lists just the leading default entry.
                // Example: three configured entries, one of them headphones, give 4 items for free
                // field and 2 for air conductor.
                if (_signalOutput == SignalOutput.FreeFieldLeft || _signalOutput == SignalOutput.FreeFieldRight)
                    cmbEarProtection.Items.Add(ep);
                if (ep.Type == EarProtectionType.HEADPHONES && (_signalOutput == SignalOutput.AirConductorLeft || _signalOutput == SignalOutput.AirConductorRight))
                    cmbEarProtection.Items.Add(ep);
            }
        }

        private void EarProtectionControl_Load(object sender, EventArgs e)
        {
            // Any exception in these steps ends the load silently, leaving the remaining steps
            // undone.
            try
            {
                SetLanguage();
                LoadEarProtection();

                System.Drawing.Color epColor, ivColor;
                bool showCurve, showInsulation;

                // Only the two air-conductor outputs read the Air settings; every other output,
                // not just free field, reads the FF ones.
                if (_signalOutput == SignalOutput.AirConductorLeft || _signalOutput == SignalOutput.AirConductorRight)
                {
                    // User1 reads the "1" settings; any other curve type falls to the "2"
                    // settings.
                    if (_curveType == CurveType.User1)
                    {
                        epColor = UserSettingsManager.GetInstance.AudiogramLayout.EarProtection1AirColor;
                        ivColor = UserSettingsManager.GetInstance.AudiogramLayout.InsulationValue1AirColor;
                        showCurve = UserSettingsManager.GetInstance.AudiogramLayout.ShowEarProtection1AirCurve;
                        showInsulation = UserSettingsManager.GetInstance.AudiogramLayout.ShowEarProtection1AirInsulationValue;
                    }
                    else
                    {
                        epColor = UserSettingsManager.GetInstance.AudiogramLayout.EarProtection2AirColor;
                        ivColor = UserSettingsManager.GetInstance.AudiogramLayout.InsulationValue2AirColor;
                        showCurve = UserSettingsManager.GetInstance.AudiogramLayout.ShowEarProtection2AirCurve;
                        showInsulation = UserSettingsManager.GetInstance.AudiogramLayout.ShowEarProtection2AirInsulationValue;
                    }
                }
                else
                {
                    if (_curveType == CurveType.User1)
                    {
                        epColor = UserSettingsManager.GetInstance.AudiogramLayout.EarProtection1FFColor;
                        ivColor = UserSettingsManager.GetInstance.AudiogramLayout.InsulationValue1FFColor;
                        showCurve = UserSettingsManager.GetInstance.AudiogramLayout.ShowEarProtection1FFCurve;
                        showInsulation = UserSettingsManager.GetInstance.AudiogramLayout.ShowEarProtection1FFInsulationValue;
                    }
                    else
                    {
                        epColor = UserSettingsManager.GetInstance.AudiogramLayout.EarProtection2FFColor;
                        ivColor = UserSettingsManager.GetInstance.AudiogramLayout.InsulationValue2FFColor;
                        showCurve = UserSettingsManager.GetInstance.AudiogramLayout.ShowEarProtection2FFCurve;
                        showInsulation = UserSettingsManager.GetInstance.AudiogramLayout.ShowEarProtection2FFInsulationValue;
                    }
                }

                btnEarProtectionColor.Color = epColor;
                btnInsulationValueColor.Color = ivColor;
                // Changing Checked fires the CheckedChanged handlers, which write the same value
                // back and save the layout again.
                cbCurve.Checked = showCurve;
                cbInsulationValue.Checked = showInsulation;

                // Repaints the colour buttons so the new colours show immediately.
                btnEarProtectionColor.Refresh();
                btnInsulationValueColor.Refresh();


                // Matches by Name against the first current audiogram only. The list was just
                // cleared, so if no name matches nothing is selected and the call below returns
                // without changes.
                foreach (object item in cmbEarProtection.Items)
                {
                    if (((EarProtection)item).Name == _audiogram.CurrentAudiogram[0].EarProtection.Name)
                    {
                        this.cmbEarProtection.SelectedIndex = this.cmbEarProtection.Items.IndexOf(item);
                        break;
                    }
                }

                // Called directly so enable states, the picture and the audiograms are updated
                // even when no SelectedIndexChanged event fires.
                cmbEarProtection_SelectedIndexChanged(this, EventArgs.Empty);
            }
            catch (Exception)
            {
            }
        }

        private void cmbEarProtection_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (cmbEarProtection.SelectedItem != null)
            {
                // An empty name counts as "no protection": the option controls are then disabled
                // and the label shows item 995.
                bool hasProtection = ((EarProtection)cmbEarProtection.SelectedItem).Name != "";

                //Search wheter test has data of Pure tone audiogram to disabled/enabled pure tone button
                bool hasData = false;
                // True as soon as any pure-tone test in the session holds data.
                foreach (PureToneAudiogram ptAudiogram in _audiogram.PureToneAudiogramTests)
                {
                    if (ptAudiogram.HasData)
                    {
                        hasData = true;
                        break;
                    }
                }

                cbCurve.Enabled = hasProtection;
                cbInsulationValue.Enabled = hasProtection;
                btnEarProtectionColor.Enabled = hasProtection;
                btnInsulationValueColor.Enabled = hasProtection;

                // !(!hasProtection || !hasData) equals hasProtection && hasData, so the tone
                // button is enabled only with both, or whenever this control is hidden. Example:
                // protection chosen but no data, while visible, disables it.
                if (InstrumentManager.GetInstance.Feature.USB200Controlpanel)
                    MainForm.GetInstance.RightControl.PT200ControlPanel.ButtonTone.Enabled = !(!hasProtection || !hasData) || !Visible;
                else
                    MainForm.GetInstance.RightControl.PureToneControlPanel.ButtonTone.Enabled = !(!hasProtection || !hasData) || !Visible;

                // The same selected object is assigned to every non-null current audiogram, so
                // both ears share one protection.
                foreach (PureToneAudiogram pt in _audiogram.CurrentAudiogram)
                {
                    if (pt != null) pt.EarProtection = (EarProtection)(cmbEarProtection.SelectedItem);
                }

                epPicBox.Image = ((EarProtection)cmbEarProtection.SelectedItem).Image;

                // Ear plugs get label item 1021, every other protection type item 1020.
                if (hasProtection)
                {
                    if (((EarProtection)cmbEarProtection.SelectedItem).Type == EarProtectionType.EAR_PLUG)
                        lrB_TOP3.TextString = LanguageManager.GetInstance.GetItem(1021);
                    else
                        lrB_TOP3.TextString = LanguageManager.GetInstance.GetItem(1020);
                }
                else
                {
                    lrB_TOP3.TextString = LanguageManager.GetInstance.GetItem(995);//Currently no ear protection selected
                }

                lrB_TOP3.Refresh();

                // Listeners are notified after the audiograms hold the new protection.
                _audiogram.RaiseOnChangedEvent();
            }

        }

        /// <summary>
        /// Opens the protection manager as a modal dialog, then rebuilds the list, since entries
        /// may have been added or removed, and reselects by ID the protection of the ear under the
        /// cursor.
        /// </summary>
        private void btnManageEarProtection_Click(object sender, EventArgs e)
        {
            // Ear index comes from the cursor ear on the USB200 panel, otherwise from the
            // pure-tone panel.
            int leftrightIndex = 0;

            if (InstrumentManager.GetInstance.Feature.USB200Controlpanel) leftrightIndex = MainForm.GetInstance.RightControl.PT200ControlPanel.Acon.G0.Cursor_Ear.Value;
            else leftrightIndex = MainForm.GetInstance.RightControl.PureToneControlPanel.leftrightIndex;

            EarProtectionManager epm = new EarProtectionManager();
            MainForm.GetInstance.TopMost = false;//Otherwise modal window messages won't be shown
            epm.ShowDialog();

            // Restores the topmost state only in tablet mode; otherwise the main form stays not
            // topmost.
            if (SetupManager.GetInstance.AdvancedSettings.TabletMode) MainForm.GetInstance.TopMost = true;

            LoadEarProtection();


            // The list was cleared, so assigning SelectedItem changes the index and runs the
            // selection handler; if no ID matches, nothing stays selected.
            if (_audiogram.CurrentAudiogram[leftrightIndex] != null && _audiogram.CurrentAudiogram[leftrightIndex].EarProtection != null)
            {
                foreach (object item in cmbEarProtection.Items)
                {
                    if (((EarProtection)item).ID == _audiogram.CurrentAudiogram[leftrightIndex].EarProtection.ID)
                    {
                        this.cmbEarProtection.SelectedItem = item;
                        break;
                    }
                }
            }
        }

        /// <summary>
        /// Writes the checkbox state into one of four layout flags. The session's CurveTypePureTone
        /// picks the set here, not _curveType as during load; values other than User1 and User2
        /// write nothing but still save and notify.
        /// </summary>
        private void cbCurve_CheckedChanged(object sender, EventArgs e)
        {
            int leftrightIndex = 0;
            if (InstrumentManager.GetInstance.Feature.USB200Controlpanel) leftrightIndex = MainForm.GetInstance.RightControl.PT200ControlPanel.Acon.G0.Cursor_Ear.Value;
            else leftrightIndex = MainForm.GetInstance.RightControl.PureToneControlPanel.leftrightIndex;

            if (_signalOutput == SignalOutput.AirConductorLeft || _signalOutput == SignalOutput.AirConductorRight)
            {
                if (_audiogram.CurveTypePureTone == CurveType.User1)
                    UserSettingsManager.GetInstance.AudiogramLayout.ShowEarProtection1AirCurve = cbCurve.Checked;
                else if (_audiogram.CurveTypePureTone == CurveType.User2)
                    UserSettingsManager.GetInstance.AudiogramLayout.ShowEarProtection2AirCurve = cbCurve.Checked;
            }
            else
            {

                if (_audiogram.CurveTypePureTone == CurveType.User1)
                    UserSettingsManager.GetInstance.AudiogramLayout.ShowEarProtection1FFCurve = cbCurve.Checked;
                else if (_audiogram.CurveTypePureTone == CurveType.User2)
                    UserSettingsManager.GetInstance.AudiogramLayout.ShowEarProtection2FFCurve = cbCurve.Checked;
            }

            // Saves the layout before the changed event so redraws read the updated setting.
            UserSettingsManager.GetInstance.UpdateAudiogramLayout();
            _audiogram.RaiseOnChangedEvent();
        }

        /// <summary>
        /// Same selection logic as the curve checkbox, applied to the four insulation-value flags.
        /// </summary>
        private void cbInsulationValue_CheckedChanged(object sender, EventArgs e)
        {
            int leftrightIndex = 0;
            if (InstrumentManager.GetInstance.Feature.USB200Controlpanel) leftrightIndex = MainForm.GetInstance.RightControl.PT200ControlPanel.Acon.G0.Cursor_Ear.Value;
            else leftrightIndex = MainForm.GetInstance.RightControl.PureToneControlPanel.leftrightIndex;

            if (_signalOutput == SignalOutput.AirConductorLeft || _signalOutput == SignalOutput.AirConductorRight)
            {
                if (_audiogram.CurveTypePureTone == CurveType.User1)
                    UserSettingsManager.GetInstance.AudiogramLayout.ShowEarProtection1AirInsulationValue = cbInsulationValue.Checked;
                else if (_audiogram.CurveTypePureTone == CurveType.User2)
                    UserSettingsManager.GetInstance.AudiogramLayout.ShowEarProtection2AirInsulationValue = cbInsulationValue.Checked;
            }
            else
            {
                if (_audiogram.CurveTypePureTone == CurveType.User1)
                    UserSettingsManager.GetInstance.AudiogramLayout.ShowEarProtection1FFInsulationValue = cbInsulationValue.Checked;
                else if (_audiogram.CurveTypePureTone == CurveType.User2)
                    UserSettingsManager.GetInstance.AudiogramLayout.ShowEarProtection2FFInsulationValue = cbInsulationValue.Checked;
            }

            UserSettingsManager.GetInstance.UpdateAudiogramLayout();
            _audiogram.RaiseOnChangedEvent();
        }

        /// <summary>
        /// Stores the picked colour in one of four ear-protection colour settings, chosen by signal
        /// output and the session's pure-tone curve type.
        /// </summary>
        private void btnEarProtectionColor_Changed(object sender, EventArgs e)
        {
            int leftrightIndex = 0;
            if (InstrumentManager.GetInstance.Feature.USB200Controlpanel) leftrightIndex = MainForm.GetInstance.RightControl.PT200ControlPanel.Acon.G0.Cursor_Ear.Value;
            else leftrightIndex = MainForm.GetInstance.RightControl.PureToneControlPanel.leftrightIndex;

            if (_signalOutput == SignalOutput.AirConductorLeft || _signalOutput == SignalOutput.AirConductorRight)
            {
                if (_audiogram.CurveTypePureTone == CurveType.User1)
                    UserSettingsManager.GetInstance.AudiogramLayout.EarProtection1AirColor = btnEarProtectionColor.Color;
                else if (_audiogram.CurveTypePureTone == CurveType.User2)
                    UserSettingsManager.GetInstance.AudiogramLayout.EarProtection2AirColor = btnEarProtectionColor.Color;
            }
            else
            {
                if (_audiogram.CurveTypePureTone == CurveType.User1)
                    UserSettingsManager.GetInstance.AudiogramLayout.EarProtection1FFColor = btnEarProtectionColor.Color;
                else if (_audiogram.CurveTypePureTone == CurveType.User2)
                    UserSettingsManager.GetInstance.AudiogramLayout.EarProtection2FFColor = btnEarProtectionColor.Color;
            }

            UserSettingsManager.GetInstance.UpdateAudiogramLayout();
            _audiogram.RaiseOnChangedEvent();
        }

        /// <summary>
        /// Stores the picked colour in one of four insulation-value colour settings, chosen the
        /// same way as the other handlers.
        /// </summary>
        private void btnInsulationValueColor_Changed(object sender, EventArgs e)
        {

            int leftrightIndex = 0;
            if (InstrumentManager.GetInstance.Feature.USB200Controlpanel) leftrightIndex = MainForm.GetInstance.RightControl.PT200ControlPanel.Acon.G0.Cursor_Ear.Value;
            else leftrightIndex = MainForm.GetInstance.RightControl.PureToneControlPanel.leftrightIndex;


            if (_signalOutput == SignalOutput.AirConductorLeft || _signalOutput == SignalOutput.AirConductorRight)
            {
                if (_audiogram.CurveTypePureTone == CurveType.User1)
                    UserSettingsManager.GetInstance.AudiogramLayout.InsulationValue1AirColor = btnInsulationValueColor.Color;
                else if (_audiogram.CurveTypePureTone == CurveType.User2)
                    UserSettingsManager.GetInstance.AudiogramLayout.InsulationValue2AirColor = btnInsulationValueColor.Color;
            }
            else
            {
                if (_audiogram.CurveTypePureTone == CurveType.User1)
                    UserSettingsManager.GetInstance.AudiogramLayout.InsulationValue1FFColor = btnInsulationValueColor.Color;
                else if (_audiogram.CurveTypePureTone == CurveType.User2)
                    UserSettingsManager.GetInstance.AudiogramLayout.InsulationValue2FFColor = btnInsulationValueColor.Color;
            }
            // Saved and announced even when neither User1 nor User2 matched and no setting
            // changed.
            UserSettingsManager.GetInstance.UpdateAudiogramLayout();
            _audiogram.RaiseOnChangedEvent();
        }

        /// <summary>
        /// Hiding the control always re-enables the tone button, matching the !Visible term in the
        /// selection handler, so a hidden control never leaves it disabled.
        /// </summary>
        private void EarProtectionControl_VisibleChanged(object sender, EventArgs e)
        {
            if (!this.Visible)
            {

                if (InstrumentManager.GetInstance.Feature.USB200Controlpanel)
                    MainForm.GetInstance.RightControl.PT200ControlPanel.ButtonTone.Enabled = true;
                else
                    MainForm.GetInstance.RightControl.PureToneControlPanel.ButtonTone.Enabled = true;


            }
        }

    }
}
