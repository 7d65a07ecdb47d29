namespace AudioConsole.Presentation.UserControls
{
    using System;
    using System.Windows.Forms;

    using AudioConsole.BusinessLogic;
    using AudioConsole.BusinessLogic.Concepts;
    using AudioConsole.Presentation.Forms;

    /// <summary>
    /// The panel's own buttons and the keyboard entry points the main window calls. Each acts on
    /// the instrument registers in G0, as the instrument's keys do, and the instrument's change
    /// events update the panel. PTAControlPanel holds the same-named entry points.
    /// </summary>
    public partial class PTA200ControlPanel
    {
        #region SetLanguage
        public void SetLanguage()
        {
            earProtectionControl.SetLanguage();
            toolTip.SetToolTip(buttonFreqDown, LanguageManager.GetInstance.GetItem(373) + "  [" + Settings.ControlKeys["FreqDown"] + "]");
            toolTip.SetToolTip(buttonFreqUp, LanguageManager.GetInstance.GetItem(372) + "  [" + Settings.ControlKeys["FreqUp"] + "]");
            toolTip.SetToolTip(buttondBlevelUp, LanguageManager.GetInstance.GetItem(371) + "  [" + Settings.ControlKeys["DBLevelUp"] + "]");
            toolTip.SetToolTip(buttondBlevelDown, LanguageManager.GetInstance.GetItem(370) + "  [" + Settings.ControlKeys["DBLevelDown"] + "]");
            toolTip.SetToolTip(buttonLR, LanguageManager.GetInstance.GetItem(303) + "  [" + Settings.ControlKeys["LeftRight"] + "]");
        }
        #endregion

        #region Buttons
        private void buttonFreqUp_Click(object sender, EventArgs e)
        {
            Keypress_FreqUp();
        }

        private void buttonFreqDown_Click(object sender, EventArgs e)
        {
            Keypress_FreqDown();
        }

        private void buttondBlevelUp_Click(object sender, EventArgs e)
        {
            Keypress_dBlevelUp();
        }

        private void buttondBlevelDown_Click(object sender, EventArgs e)
        {
            Keypress_dBlevelDown();
        }

        /// <summary>
        /// The tone button works like the instrument's interrupter key: on while pressed.
        /// </summary>
        private void buttonTone_MouseDown(object sender, MouseEventArgs e)
        {
            KeyDown_Interupter_1();
        }

        private void buttonTone_MouseUp(object sender, MouseEventArgs e)
        {
            KeyUp_Interupter_1();
        }

        private void buttonTone_MouseEnter(object sender, EventArgs e)
        {
            buttonTone.Focus();
        }

        private void buttonTone_MouseLeave(object sender, EventArgs e)
        {
        }
        #endregion

        #region Keypress actions
        /// <summary>
        /// Moves the cursor and the tone generator to the next enabled frequency (index 0 to 10).
        /// The old frequency is kept when none above it is enabled.
        /// </summary>
        public void Keypress_FreqUp()
        {
            for (int i = _acon.G0.Cursor_Frequency.Index + 1; i <= 10; i++)
            {
                if (Settings.AirFrequencies[i] == 1)
                {
                    SetCursorFrequency(i);
                    break;
                }
            }
        }

        public void Keypress_FreqDown()
        {
            for (int i = _acon.G0.Cursor_Frequency.Index - 1; i >= 0; i--)
            {
                if (Settings.AirFrequencies[i] == 1)
                {
                    SetCursorFrequency(i);
                    break;
                }
            }
        }

        private void SetCursorFrequency(int index)
        {
            _acon.G0.Cursor_Frequency.Index = index;
            _acon.G0.ToneGenerator.Frequency.Index = index;
            _acon.G0.DoNotAnswer.Value = true;
            _acon.G0.Execute();
            UpdateCursor(true);
        }

        public void Keypress_LeftRight()
        {
            if (buttonLR.Visible) buttonLR_Click(this, EventArgs.Empty);
        }

        /// <summary>
        /// Switches to the left ear (cursor ear 0) unless it is already the tested one.
        /// </summary>
        public void KeyPress_Left()
        {
            if (_acon.G0.Cursor_Ear.Value != 0) Keypress_LeftRight();
        }

        public void KeyPress_Right()
        {
            if (_acon.G0.Cursor_Ear.Value != 1) Keypress_LeftRight();
        }

        /// <summary>
        /// Stores the cursor level on the current ear and frequency, as the instrument's store key.
        /// </summary>
        public void Keypress_InsertSymbol()
        {
            SetPointInAudiogram(false, true);
        }

        public void Keypress_DeleteSymbol()
        {
            AudioPoint point = _AudioSes.CurrentAudiogram[CursorEar.Value].Curve[CursorFreq.Index];
            if (point.Intensity1 != -32767)
            {
                point.Status = AudioPointStatus.Init;
                point.Intensity1 = -32767;
            }
            _AudioSes.RaiseOnChangedEvent();
        }

        /// <summary>
        /// Toggles the point at the last used frequency between heard and not heard. Points
        /// without a result are left alone.
        /// </summary>
        public void Keypress_Toggle_Heard_NotHeard()
        {
            AudioPoint point = _AudioSes.CurrentAudiogram[CursorEar.Value].Curve[LastFreqIndex];
            if (point.Status != AudioPointStatus.Init)
            {
                if (point.Status == AudioPointStatus.Heard)
                    point.Status = AudioPointStatus.NoResponse;
                else
                    point.Status = AudioPointStatus.Heard;
                TransferSymbolToInstrument(point);
                _AudioSes.RaiseOnChangedEvent();
            }
        }

        /// <summary>
        /// Cycles the output of channel 1 through the drop-down's entries.
        /// </summary>
        public void Keypress_SignalOutput_change()
        {
            if (SignalOutputDropDown_CH1.Visible)
            {
                if (SignalOutputDropDown_CH1.SelectedIndex < SignalOutputDropDown_CH1.ComboBoxEx.Items.Count - 1)
                    SignalOutputDropDown_CH1.SelectedIndex += 1; else SignalOutputDropDown_CH1.SelectedIndex = 0;
            }
        }

        public void Keypress_CurveType_change()
        {
            if (CurveTypeDropDown.Visible)
            {
                if (CurveTypeDropDown.SelectedIndex < CurveTypeDropDown.ComboBoxEx.Items.Count - 1)
                    CurveTypeDropDown.SelectedIndex += 1; else CurveTypeDropDown.SelectedIndex = 0;
            }
        }

        /// <summary>
        /// Steady, then pulsed, then steady again, through the same handlers as the interrupter
        /// mode buttons.
        /// </summary>
        public void Keypress_Change_Steady_Pulse_Warble()
        {
            if (_acon.G0.CH1.Pulse.Value)
                InterupterCh1_normal_Click(this, EventArgs.Empty);
            else
                InterupterCh1_pulse_Click(this, EventArgs.Empty);
        }

        /// <summary>
        /// Opens the PTA-200 setup; with the audiometer settings blocked, only through the
        /// password form.
        /// </summary>
        public void Keypress_AudioSetup()
        {
            SetToneOff();
            UsbSetup200PTA setup = new UsbSetup200PTA();
            if (!SetupManager.GetInstance.AdvancedSettings.BlockAudiometerSettings)
            {
                setup.Init_gui();
                setup.ShowDialog();
            }
            else
            {
                SettingsPasswordForm settingsPasswordForm = new SettingsPasswordForm(setup);
                settingsPasswordForm.StartPosition = FormStartPosition.CenterScreen;
                settingsPasswordForm.AccessSettings += HandleOpenSettings;
                settingsPasswordForm.ShowDialog();
            }
            buttonTone.Focus();
        }

        private void HandleOpenSettings(object sender, SettingsAccessEventArgs e)
        {
            UsbSetup200PTA setup = (UsbSetup200PTA)e.Data;
            ((SettingsPasswordForm)sender).Close();
            setup.Init_gui();
            setup.ShowDialog();
        }

        /// <summary>
        /// The response key of a remote command: a press and release of the patient button.
        /// </summary>
        public void Key_Press_ResponseButton()
        {
            PatientResponse_OnValOn(this, EventArgs.Empty);
            PatientResponse_OnValrOff(this, EventArgs.Empty);
        }
        #endregion
    }
}
