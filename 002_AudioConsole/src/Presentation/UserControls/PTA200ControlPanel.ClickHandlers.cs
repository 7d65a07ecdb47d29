/*
 * Handles the clicks, selections and timer ticks of the PTA200 control panel and turns each into
 * changes on the _acon instrument groups and the audio session. Most handlers set one or more
 * values on _acon.G0 (or _acon.G1) first and only then call Execute on that group, so a value set
 * without a following Execute is not pushed on by that handler. The auto-test path spans several
 * methods: buttonAutoTest_Click builds an AutotestGUI and subscribes to its events, the auto_*
 * handlers drive interrupter, frequency and level from it, and autotestGUI_ExitAutoTest undoes the
 * setup. Screening, the two Larm buttons and lock masking each keep their own on/off field, which
 * the next click flips.
 */
#region

using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;
using System.Resources;
using System.Windows.Forms;
using AudioConsole.BusinessLogic;
using AudioConsole.BusinessLogic.Concepts;
using AudioConsole.Interfaces;
using AudioConsole.Properties;
using System.Linq;
using AudioConsole.Presentation.Forms;

using M0_class = Quadetor.Common.USB200_class.M0_class;
using G1Class = Quadetor.Common.USB200_class.G1Class;
using baseCmdClass = Quadetor.Common.USB200_class.baseCmdClass;
using Quadetor.Common;


#endregion

namespace AudioConsole.Presentation.UserControls
{
    public partial class PTA200ControlPanel : UserControl, IMultiLanguage
    {
        #region Events
        // Curvetype
        #region CurveTypeDropDown_OnSelectedIndexChanged
        /// <summary>
        /// Raises on signal output type dropdown
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void CurveTypeDropDown_OnSelectedIndexChanged(object sender, EventArgs e)
        {
            // Reads the chosen entry by SelectedIndex and casts its ItemObject to CurveType, so
            // every item in this dropdown must carry a CurveType value.
            var curveItem = ((ComboBoxExItem)(CurveTypeDropDown.ComboBoxEx.Items[CurveTypeDropDown.SelectedIndex]));
            _AudioSes.CurveTypePureTone = (CurveType)curveItem.ItemObject;

            // Set Signal Output
            SignalOutputDropDown_CH1_OnSelectedIndexChanged(this, EventArgs.Empty);

            // USB200
            _acon.G0.CurvType.Value = (byte)_AudioSes.CurveTypePureTone;
            // When the CH2 interrupter is on, Set_Intr2_Off is called in place of a bare
            // G0.Execute; otherwise Execute is called directly so the new CurvType value is not
            // left unsent.
            if (this._acon.G0.CH2.Intr.Value)
                Set_Intr2_Off();
            else
                this._acon.G0.Execute();

            var item = ((ComboBoxExItem)(CurveTypeDropDown.ComboBoxEx.SelectedItem));
            
            // The tone button is enabled whatever curve type was chosen.
            buttonTone.Enabled = true;

            // User1 and User2 curves show the ear protection control; every other curve type hides
            // it.
            if (((CurveType)curveItem.ItemObject == CurveType.User1 || (CurveType)curveItem.ItemObject == CurveType.User2))
            {
                // With the CH2 masking feature present, the ear protection control takes the CH2
                // group's place: CH2 is hidden and the control sits at DPI-corrected x 535 with
                // the CH2 group's width. Without the feature it goes just right of the setup
                // group, 2 DPI-corrected pixels away.
                if (InstrumentManager.GetInstance.Feature.Masking_NB_CH2)
                {
                    CH2_groupBox.Visible = false;

                    earProtectionControl.Location = new Point(GeneralHelper.GetInstance.GetDPICorrectedVal(535), GeneralHelper.GetInstance.GetDPICorrectedVal(1));
                    earProtectionControl.Width = this.CH2_groupBox.Width;
                }
                else
                    earProtectionControl.Location = new Point(groupBox_setup.Right+GeneralHelper.GetInstance.GetDPICorrectedVal(2), GeneralHelper.GetInstance.GetDPICorrectedVal(1));

                // The control is given the session and the curve type before the change event is
                // raised, so listeners see the new curve.
                earProtectionControl.Audiogram = _AudioSes;
                earProtectionControl.Visible = true;
                earProtectionControl.CurveType = (CurveType)curveItem.ItemObject;
                _AudioSes.RaiseOnChangedEvent();
            }
            else
            {
                // CH2 is shown again only when the masking feature exists, matching how
                // autotestGUI_ExitAutoTest restores it.
                if (InstrumentManager.GetInstance.Feature.Masking_NB_CH2)
                    CH2_groupBox.Visible = true;

                earProtectionControl.Visible = false;            
            }
        }
        #endregion


        #endregion

        #region Events (Interupter)
        private void InterupterCh1_normal_Load(object sender, EventArgs e)
        {
        }
        #region InterupterCh1_normal_Click
        private void InterupterCh1_normal_Click(object sender, EventArgs e)
        {

            // Clears pulse mode only when it is set, so Execute runs only on a real change.
            if (_acon.G0.CH1.Pulse.Value == true)
            {
                _acon.G0.CH1.Pulse.Value = false;
                _acon.G0.Execute();
            }

            // If constant-on is active, Interupter1_button_OnValrOff is called so leaving it goes
            // through the same path as releasing the interrupter button.
            if (_acon.G0.CH1.Const.Value == true)
                Interupter1_button_OnValrOff(this, EventArgs.Empty);

        }
        #endregion

        #region InterupterCh1_pulse_Click
        private void InterupterCh1_pulse_Click(object sender, EventArgs e) 
        {
            // Mirror of the normal-mode click: turns pulse on only when it is off, then leaves
            // constant-on the same way.
            if (_acon.G0.CH1.Pulse.Value == false)
            {
                _acon.G0.CH1.Pulse.Value = true;
                _acon.G0.Execute();
            }

            if (_acon.G0.CH1.Const.Value == true)
                Interupter1_button_OnValrOff(this, EventArgs.Empty);

        }
        #endregion

        #region InterupterCh1_constantOn_Click
        private void InterupterCh1_constantOn_Click(object sender, EventArgs e)
        {
            // Only flips the checkbox state; nothing is set on _acon here.
            this.InterrupterCh1_constantOn.Checked = !(this.InterrupterCh1_constantOn.Checked);
        }
        #endregion

        #endregion

        #region button_AIR_BONE_Click
        private void button_AIR_BONE_Click(object sender, EventArgs e)
        {
            // Swaps air and bone on the same side, e.g. AirConductorRight becomes
            // BoneConductorRight and back. Any output that is not one of the four, such as an
            // insert or free-field value, falls to BoneConductorLeft.
            switch ((SignalOutput)(_acon.G0.CH1.Output_selector.Value))
            {
                case SignalOutput.AirConductorLeft :
                    _acon.G0.CH1.Output_selector.Value = (byte)SignalOutput.BoneConductorLeft;

                    break;

                case SignalOutput.AirConductorRight:
                    _acon.G0.CH1.Output_selector.Value = (byte)SignalOutput.BoneConductorRight;

                    break;

                case SignalOutput.BoneConductorLeft:
                    _acon.G0.CH1.Output_selector.Value = (byte)SignalOutput.AirConductorLeft;

                    break;

                case SignalOutput.BoneConductorRight:
                    _acon.G0.CH1.Output_selector.Value = (byte)SignalOutput.AirConductorRight;

                    break;
                default :
                    _acon.G0.CH1.Output_selector.Value = (byte)SignalOutput.BoneConductorLeft;

                    break;
            }
            // DoNotAnswer is set true before Execute, as the other output-selector and cursor
            // updates in this file do.
            _acon.G0.DoNotAnswer.Value = true;
            this._acon.G0.Execute();
        }
        #endregion

        #region buttonAutoTest_Click
        private void buttonAutoTest_Click(object sender, EventArgs e)
        {
            // AutTestRun keeps a second start, from the button or from EnterAutoTest_OnValOn, from
            // building a second AutotestGUI while one runs.
            if (AutTestRun == false)
            {

                AutTestRun = true;

                // The audiometric keyboard is stopped for the whole test and started again only at
                // the end of autotestGUI_ExitAutoTest.
                StopAudiometricKeyboard();

                // The G1 action values are written and executed before the auto-test diode is set
                // on G0.
                this._acon.G1.Action.Value = (short)G1Class.Aon1Action.AUTOTEST_START;
                this._acon.G1.IconBitmapName.Value = "";
                this._acon.G1.DialogText.Value = "";
                this._acon.G1.Execute();
                this._acon.G0.Diodes.AutoTestStart.Value = true;
                this._acon.G0.Execute();

                // The patient response handlers are attached here and removed in
                // autotestGUI_ExitAutoTest, so each start and exit pair leaves one subscription.
                this._acon.G100.Response_button.OnValOn += new EventHandler(PatientResponse_OnValOn);
                this._acon.G100.Response_button.OnValrOff += new EventHandler(PatientResponse_OnValrOff);



                // Start/stop test buttons, the right-hand tabs and mouse cursor control on the
                // audiogram are disabled until the test exits.
                AudioConsole.Presentation.Forms.MainForm.GetInstance.LeftControl.EnableDisableStartStopTestButton(false);
                AudioConsole.Presentation.Forms.MainForm.GetInstance.EnableDisableStartStopTestButton(false);

                AudioConsole.Presentation.Forms.MainForm.GetInstance.RightControl.TabControl.Enabled = false;
                AudioConsole.Presentation.Forms.MainForm.GetInstance.RightControl.AudiogramDisplayControl.MouseClickAndCursorEnable = false;

                CH1_groupBox.Visible = false;
                CH2_groupBox.Visible = false;
                Freq_groupBox.Visible = false;
                // The current audiogram is cleared before the GUI is built, so the auto test
                // starts from an empty curve.
                this._AudioSes.ClearCurrentAudiogram();
                autotestGUI1 = new AutotestGUI();

                groupBox_setup.Visible = false;

                // The GUI is added at 0,0 over the hidden group boxes, sized to the PTA200 panel
                // width and 200 DPI-corrected pixels high, and brought to front.
                this.Controls.Add(autotestGUI1);
                autotestGUI1.BorderStyle = BorderStyle.None;
                autotestGUI1.Location = new Point(0, 0);
                autotestGUI1.Size = new Size(InstrumentManager.GetInstance.OperationControlPanelWidthPTA200, GeneralHelper.GetInstance.GetDPICorrectedVal(200));
                autotestGUI1.BringToFront();
                autotestGUI1.Show();
                // The mode passed in is the byte stored by autoTest_dropdown1_OnTestIndexChanged.
                autotestGUI1.init(this._acon.G0.AutTestMode.Value);

                // All GUI and AutoTestClass events are wired before StartTest, so no event from
                // the first step is raised without a handler.
                autotestGUI1.auto.SetInterupterOn += new EventHandler(this.auto_InterupterOn);
                autotestGUI1.auto.SetInterupterOff += new EventHandler(this.auto_InterupterOff);
                autotestGUI1.auto.SetFreqAndAtt += new AutoTestClass.EventHandlerAttFreq(this.auto_SetFreqAndAtt);
                autotestGUI1.ExitAutoTest += new EventHandler(this.autotestGUI_ExitAutoTest);
                autotestGUI1.ClearCurrentAudiogram += new EventHandler(this.autotestGUI_ClearCurrentAudiogram);

                autotestGUI1.RaisePatientResponse_Down += new EventHandler(this.auto_ResponseButtonDown);
                autotestGUI1.RaisePatientResponse_Up += new EventHandler(this.auto_ResponseButtonUp);

                autotestGUI1.StartTest();
            }
        }

        /// <summary>
        /// Sends the response-button OnValOn signal into the same start path as the button; the
        /// AutTestRun guard stops it from restarting a running test.
        /// </summary>
        private void EnterAutoTest_OnValOn(object sender, EventArgs e) 
        {  
              buttonAutoTest_Click(this, EventArgs.Empty);
        }


        #region auto_ResponseButtonDown
        private void auto_ResponseButtonDown(object sender, EventArgs e)
        {
            // Mirrors the GUI's response-button state into G100 during the auto test;
            // auto_ResponseButtonUp sets it false again.
            this._acon.G100.Response_button.Value = true;
        }
        #endregion

        #region auto_ResponseButtonUp
        private void auto_ResponseButtonUp(object sender, EventArgs e)
        {
            this._acon.G100.Response_button.Value = false;
        }
        #endregion

        #region autotestGUI_ClearCurrentAudiogram
        private void autotestGUI_ClearCurrentAudiogram(object sender, EventArgs e)
        {
            // Clears the session's current audiogram when the auto-test GUI asks, the same call
            // used on start and by the clear button.
            this._AudioSes.ClearCurrentAudiogram();
        }
        #endregion

        #region autotestGUI_ExitAutoTest
        private void autotestGUI_ExitAutoTest(object sender, EventArgs e)
        {
            // Restores the panel size first, then reverses buttonAutoTest_Click step by step.
            SetPTA200PanelSize();

            AutTestRun = false;
            CH1_groupBox.Visible = true;
            // CH2 comes back only when the masking feature exists, not always.
            CH2_groupBox.Visible = InstrumentManager.GetInstance.Feature.Masking_NB_CH2;
            groupBox_setup.Visible = true;
            Freq_groupBox.Visible = true;

            AudioConsole.Presentation.Forms.MainForm.GetInstance.LeftControl.EnableDisableStartStopTestButton(true);
            AudioConsole.Presentation.Forms.MainForm.GetInstance.EnableDisableStartStopTestButton(true);

            AudioConsole.Presentation.Forms.MainForm.GetInstance.RightControl.TabControl.Enabled = true;
            // Mouse cursor control is restored from the manual-test setting rather than forced
            // true.
            AudioConsole.Presentation.Forms.MainForm.GetInstance.RightControl.AudiogramDisplayControl.MouseClickAndCursorEnable = this.Settings.ManualTest.MoveMouseCursor;

            // The response button is reset to false while the patient response handlers are still
            // attached; they are removed just below.
            this._acon.G100.Response_button.Value = false;

            // Only the field reference is dropped here; the control itself stays in Controls.
            this.autotestGUI1 = null;

            // Removing a new EventHandler works because delegates with the same target and method
            // compare equal, so this undoes the += in buttonAutoTest_Click.
            this._acon.G100.Response_button.OnValOn -= new EventHandler(this.PatientResponse_OnValOn);
            this._acon.G100.Response_button.OnValrOff -= new EventHandler(this.PatientResponse_OnValrOff);

            this._acon.G0.Diodes.AutoTestStart.Value = false;
            this._acon.G0.Execute();

            this._acon.G1.Action.Value = (short)G1Class.Aon1Action.AUTOTEST_ENDS;
            this._acon.G1.IconBitmapName.Value = "";
            this._acon.G1.DialogText.Value = "";
            this._acon.G1.Execute();

            // Restarts the keyboard stopped at auto-test start, after the G1 AUTOTEST_ENDS action
            // has been executed.
            StartAudiometricKeyboard();
        }
        #endregion

        #region auto_InterupterOn
        private void auto_InterupterOn(object sender, EventArgs e)
        {
            // Turns the CH1 interrupter on, records the point in the audiogram, then refreshes the
            // cursor, in that order.
            this.Set_Intr1_On();

                SetPointInAudiogramAuto();
            UpdateCursor();
        }
        #endregion

        #region auto_InterupterOff
        private void auto_InterupterOff(object sender, EventArgs e)
        {
            // Turns the CH1 interrupter off and refreshes the cursor; no audiogram point is
            // recorded on release.
            this.Set_Intr1_Off();
            UpdateCursor();
        }
        #endregion

        #region auto_SetFreqAndAtt
        private void auto_SetFreqAndAtt(int dB, int freq, int Ear)
        {
            // The int arguments are cast to short and byte, which in C#'s default unchecked
            // context truncates values out of range instead of throwing.
            this._acon.G0.Cursor_Frequency.Hz = (short)freq;
            this._acon.G0.CH1.Cursor_dB.dB = (short)dB;
            this._acon.G0.Cursor_Ear.Value = (byte)Ear;
            this._acon.G0.DoNotAnswer.Value = true;
                this._acon.G0.Execute();

            // The cursor is redrawn after Execute, so it reflects the values just set.
            UpdateCursor();
        }
        #endregion

        #region button_AudioSetup_Click
        private void button_AudioSetup_Click(object sender, EventArgs e)
        {
            // Routes the click to the same method the keyboard shortcut uses.
            Keypress_AudioSetup();
        }
        #endregion

        #region InterupterCh1_MouseCursorControl_Click
        private void InterupterCh1_MouseCursorControl_Click(object sender, EventArgs e)
        {
            // Only flips the checkbox state, like the constant-on click.
            this.InterrupterCh1_MouseCursorControl.Checked = !(this.InterrupterCh1_MouseCursorControl.Checked);
        }
        #endregion

        #endregion

        #region FixedToneLengthTimer_Tick
        private void FixedToneLengthTimer_Tick(object sender, EventArgs e)
        {
            // Disabling the timer first makes it one-shot: the tone is cut once per start of the
            // timer.
            FixedToneLengthTimer.Enabled = false;
            Set_Intr1_Off();
        }
        #endregion

        #region button_Intr2_MouseDown
        private void button_Intr2_MouseDown(object sender, MouseEventArgs e)
        {
            // Goes through the keyboard CH2 interrupter path on mouse down rather than on click.
            KeyDown_Interupter_2();
        }
        #endregion

        #region PulseTimer_Tick
        private void PulseTimer_Tick(object sender, EventArgs e) 
        {
            // Each tick flips CH1.Intr, so the tone alternates on and off at the timer's interval,
            // with Execute and UpdateCursor on every tick.
            if (this._acon.G0.CH1.Intr.Value == true)
            {
                _acon.G0.CH1.Intr.Value = false;
                this._acon.G0.Execute();
                UpdateCursor();
            }
            else
            {
                _acon.G0.CH1.Intr.Value = true;
                this._acon.G0.Execute();
                UpdateCursor();
            }
        }

        #endregion

        #region SignalOutputDropDown_CH2_OnSelectedIndexChanged
        /// <summary>
        /// Raises on signal output type dropdown
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void SignalOutputDropDown_CH2_OnSelectedIndexChanged(object sender, EventArgs e)
        {
            // Items without a Tag are ignored; a Tag must convert to a byte holding a SignalOutput
            // value.
            var item = (ComboBoxExItem)(SignalOutputDropDown_CH2.ComboBoxEx.Items[SignalOutputDropDown_CH2.SelectedIndex]);
            if (item.Tag != null)
            {
                var signalOutput = (SignalOutput)(Convert.ToByte(item.Tag));

                // Execute runs only when the output actually changes, but the level checks below
                // run on every selection.
                if (_acon.G0.CH2.Output_selector.Value != (byte)signalOutput)
                {
                    _acon.G0.CH2.Output_selector.Value = (byte)signalOutput;
                    _acon.G0.DoNotAnswer.Value = true;
                    _acon.G0.Execute();
                }

                // Check if transducer have a higher or lower level than the current measurement. If so - set the level to the new transducer
                short MinLevel = Instrument.GetCurrentMindBLevel(_acon.G0.CH2.Output_selector.Value, _acon.G0.CH2.Input_selector_1.Value, _acon.G0.Cursor_Frequency.Index);

                // Clamps CH2 into the new transducer's range, e.g. a cursor at 100 dB with a 90 dB
                // maximum becomes 90. Att_1 is kept equal to the cursor level and each clamp is
                // executed and drawn.
                if (_acon.G0.CH2.Cursor_dB.dB < MinLevel)
                {
                    _acon.G0.CH2.Cursor_dB.dB = MinLevel;
                    _acon.G0.CH2.Att_1.dB = _acon.G0.CH2.Cursor_dB.dB;
                    _acon.G0.Execute();
                    UpdateCursor(true);
                }

                short MaxLevel = Instrument.GetCurrentMaxdBLevel(_acon.G0.CH2.Output_selector.Value, _acon.G0.CH2.Input_selector_1.Value, _acon.G0.Cursor_Frequency.Index);

                if (_acon.G0.CH2.Cursor_dB.dB > MaxLevel)
                {
                    _acon.G0.CH2.Cursor_dB.dB = MaxLevel;
                    _acon.G0.CH2.Att_1.dB = _acon.G0.CH2.Cursor_dB.dB;
                    _acon.G0.Execute();
                    UpdateCursor(true);
                }

          
                // Focus goes back to the tone button after a selection.
                buttonTone.Focus();
            }
        }
        #endregion

        #region InterupterCh2_Toggle
        private void InterupterCh2_Toggle_Click(object sender, EventArgs e)
        {
            // Flips the CH2 toggle and executes on every click.
            _acon.G0.CH2.Toggle.Value = !(_acon.G0.CH2.Toggle.Value);
            _acon.G0.Execute();
        }
        #endregion

        #region buttondBlevelUp_CH2_Click
        private void buttondBlevelUp_CH2_Click(object sender, EventArgs e)
        {
            // Both CH2 level buttons go through the keypress methods so mouse and keyboard share
            // one path.
            Keypress_dBlevelUp_CH2();
        }

        private void buttondBlevelDown_CH2_Click(object sender, EventArgs e)
        {
            Keypress_dBlevelDown_CH2();
        }
    
        #endregion

   
        #region InterupterCheckbox4_Click
        private void InterupterCheckbox4_Click(object sender, EventArgs e)
        {
            // Only clears the CH2 toggle, and executes only if it was set.
            if (this._acon.G0.CH2.Toggle.Value)
            {
                this._acon.G0.CH2.Toggle.Value = false;
                this._acon.G0.Execute();
            }
        }
        #endregion

        #region button1_Click_1
        private void button1_Click_1(object sender, EventArgs e)
        {
            // Sets the dropdown's test index to 4.
            autoTest_dropdown1.TestIndex = 4;
        }
        #endregion

        #region autoTest_dropdown1_OnTestIndexChanged
        private void autoTest_dropdown1_OnTestIndexChanged(object sender, EventArgs e)
        {
            // Stores the test index as a byte in AutTestMode; buttonAutoTest_Click later hands
            // this value to the AutotestGUI.
            this._acon.G0.AutTestMode.Value = (byte)autoTest_dropdown1.TestIndex;
            this._acon.G0.Execute();
        }
        #endregion

        #region btnScreening_Click
        /// <summary>
        /// Handles under ball screening
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnScreening_Click(object sender, EventArgs e)
        {
            // Each click flips screening mode; the styling and the frequency set follow the new
            // state.
            _screening = !_screening;

            if (_screening)
            {
                btnScreening.ForeColor = System.Drawing.Color.Green;
                btnScreening.Font = new System.Drawing.Font(btnScreening.Font, FontStyle.Bold);

                // Writes an 11-entry frequency mask where 1 keeps a frequency and 0 skips it;
                // screening keeps indices 2, 4, 6 and 8.
                UserSettingsManager.GetInstance.AirFrequencies[0] = 0; // 125
                UserSettingsManager.GetInstance.AirFrequencies[1] = 0; // 250
                UserSettingsManager.GetInstance.AirFrequencies[2] = 1; // 500
                UserSettingsManager.GetInstance.AirFrequencies[3] = 0; // 750
                UserSettingsManager.GetInstance.AirFrequencies[4] = 1; // 1000
                UserSettingsManager.GetInstance.AirFrequencies[5] = 0; // 1500
                UserSettingsManager.GetInstance.AirFrequencies[6] = 1; // 2000
                UserSettingsManager.GetInstance.AirFrequencies[7] = 0; // 3000
                UserSettingsManager.GetInstance.AirFrequencies[8] = 1; // 4000
                UserSettingsManager.GetInstance.AirFrequencies[9] = 0; // 6000
                UserSettingsManager.GetInstance.AirFrequencies[10] = 0; // 8000

                // Moves the cursor to index 4, the 1000 Hz entry in the mask above, and redraws
                // it.
                _acon.G0.Cursor_Frequency.Index = 4;
                UpdateCursor();
            }
            else
            {
                btnScreening.ForeColor = System.Drawing.Color.Black;
                btnScreening.Font = new System.Drawing.Font(btnScreening.Font, FontStyle.Regular);
                // Turning screening off reloads the frequency set from the user settings instead
                // of restoring a saved copy.
                UserSettingsManager.GetInstance.LoadAirFrequencies();
            }

             // The table is refreshed in both branches so it matches the new frequency set.
             AudioConsole.Presentation.Forms.MainForm.GetInstance.RightControl.AudiogramTableControl.RefreshTable();
        }
        #endregion

        #region HandleLarmButtons
        /// <summary>
        /// One handler serves both Larm buttons and keeps them exclusive: pressing one clears the
        /// other's flag and styling.
        /// </summary>
        private void HandleLarmButtons(object sender, EventArgs e)
        {
            if (sender == btnLarm1)
            {
                _larm1 = !_larm1;
                _larm2 = false;
                btnLarm2.ForeColor = System.Drawing.Color.Black;
                btnLarm2.Font = new System.Drawing.Font(btnLarm2.Font, FontStyle.Regular);

                if (_larm1)
                {
                    btnLarm1.ForeColor = System.Drawing.Color.Green;
                    btnLarm1.Font = new System.Drawing.Font(btnLarm1.Font, FontStyle.Bold);

                    // Larm1 keeps 500, 1000, 2000, 3000, 4000 and 6000 Hz and sets the 20 dB
                    // masking offset.
                    UserSettingsManager.GetInstance.AirFrequencies[0] = 0; // 125
                    UserSettingsManager.GetInstance.AirFrequencies[1] = 0; // 250
                    UserSettingsManager.GetInstance.AirFrequencies[2] = 1; // 500
                    UserSettingsManager.GetInstance.AirFrequencies[3] = 0; // 750
                    UserSettingsManager.GetInstance.AirFrequencies[4] = 1; // 1000
                    UserSettingsManager.GetInstance.AirFrequencies[5] = 0; // 1500
                    UserSettingsManager.GetInstance.AirFrequencies[6] = 1; // 2000
                    UserSettingsManager.GetInstance.AirFrequencies[7] = 1; // 3000
                    UserSettingsManager.GetInstance.AirFrequencies[8] = 1; // 4000
                    UserSettingsManager.GetInstance.AirFrequencies[9] = 1; // 6000
                    UserSettingsManager.GetInstance.AirFrequencies[10] = 0; // 8000

                    UserSettingsManager.GetInstance.ManualTest.Masking20dBOffset = true;
                    // Larm1 puts the cursor at index 4 (1000 Hz); Larm2 below uses index 2 (500
                    // Hz).
                    _acon.G0.Cursor_Frequency.Index = 4;
                    UpdateCursor();
                }
                else
                {
                    btnLarm1.ForeColor = System.Drawing.Color.Black;
                    btnLarm1.Font = new System.Drawing.Font(btnLarm1.Font, FontStyle.Regular);

                    UserSettingsManager.GetInstance.LoadAirFrequencies();
                }
            }
            else if (sender == btnLarm2)
            {
                _larm1 = false;
                _larm2 = !_larm2;
                btnLarm1.ForeColor = System.Drawing.Color.Black;
                btnLarm1.Font = new System.Drawing.Font(btnLarm1.Font, FontStyle.Regular);

                if (_larm2)
                {
                    btnLarm2.ForeColor = System.Drawing.Color.Green;
                    btnLarm2.Font = new System.Drawing.Font(btnLarm2.Font, FontStyle.Bold);

                    // Larm2 keeps the same set as Larm1 plus 8000 Hz. Switching straight from
                    // Larm1 skips LoadAirFrequencies, but all 11 entries are written anyway.
                    UserSettingsManager.GetInstance.AirFrequencies[0] = 0; // 125
                    UserSettingsManager.GetInstance.AirFrequencies[1] = 0; // 250
                    UserSettingsManager.GetInstance.AirFrequencies[2] = 1; // 500
                    UserSettingsManager.GetInstance.AirFrequencies[3] = 0; // 750
                    UserSettingsManager.GetInstance.AirFrequencies[4] = 1; // 1000
                    UserSettingsManager.GetInstance.AirFrequencies[5] = 0; // 1500
                    UserSettingsManager.GetInstance.AirFrequencies[6] = 1; // 2000
                    UserSettingsManager.GetInstance.AirFrequencies[7] = 1; // 3000
                    UserSettingsManager.GetInstance.AirFrequencies[8] = 1; // 4000
                    UserSettingsManager.GetInstance.AirFrequencies[9] = 1; // 6000
                    UserSettingsManager.GetInstance.AirFrequencies[10] = 1; // 8000

                    UserSettingsManager.GetInstance.ManualTest.Masking20dBOffset = true;
                    _acon.G0.Cursor_Frequency.Index =2;
                    UpdateCursor();
                }
                else
                {
                    btnLarm2.ForeColor = System.Drawing.Color.Black;
                    btnLarm2.Font = new System.Drawing.Font(btnLarm2.Font, FontStyle.Regular);

                    UserSettingsManager.GetInstance.LoadAirFrequencies();
                }
            }

            // The 20 dB offset is cleared only when both modes are off. E.g. Larm1 on, then Larm2:
            // the offset stays true; Larm2 again: both off, so it becomes false.
            if (!_larm1 && !_larm2)
                UserSettingsManager.GetInstance.ManualTest.Masking20dBOffset = false;

            AudioConsole.Presentation.Forms.MainForm.GetInstance.RightControl.AudiogramTableControl.RefreshTable();
            // Execute runs after every press, whichever branch ran.
            _acon.G0.Execute();
        }

        #endregion

        #region button_Store_Click

        private void buttonStore_Click(object sender, EventArgs e)
        {
            // Routes the store click to the same method as the insert-symbol key.
            Keypress_InsertSymbol();
        }
        #endregion
        

        #region btnTransmit_Click
        private void btnTransmit_Click(object sender, EventArgs e)
        {
            ImportMeasurementsFromDevice frmImportMeasurementFromDevice = new ImportMeasurementsFromDevice(false, MeasureTypes.AudioSession);

             // In tablet mode the main form loses TopMost for the duration of the modal dialog and
             // gets it back after ShowDialog returns.
             if (SetupManager.GetInstance.AdvancedSettings.TabletMode)
                AudioConsole.Presentation.Forms.MainForm.GetInstance.TopMost = false;

            frmImportMeasurementFromDevice.ShowDialog();

            // Only a completed import stops the test, and only for the DEFAULT and NOAH
            // interfaces; the audiogram is resized in every case where the import completed.
            if (frmImportMeasurementFromDevice.CompletedImport)
            {   
                if (SetupManager.GetInstance.ProgramInterface == ProgramInterfaces.DEFAULT || SetupManager.GetInstance.ProgramInterface == ProgramInterfaces.NOAH)
                    AudioConsole.Presentation.Forms.MainForm.GetInstance.LeftControl.StopTest();

                AudioConsole.Presentation.Forms.MainForm.GetInstance.RightControl.AudiogramDisplayControl.ResizeAudiogram();
            }

            if (SetupManager.GetInstance.AdvancedSettings.TabletMode)
                AudioConsole.Presentation.Forms.MainForm.GetInstance.TopMost = true;
        }
        #endregion

        #region button_ClearCompleteAudiogram_Click
        private void button_ClearCompleteAudiogram_Click(object sender, EventArgs e)
        {
            // Clears the session's audiogram, then sends the COMPLETE_AUDIOGRAM action through the
            // Acon property.
            this._AudioSes.ClearCurrentAudiogram();

            Acon.G1.Action.Value = (short)G1Class.Aon1Action.COMPLETE_AUDIOGRAM;
            Acon.G1.IconBitmapName.Value = "";
            Acon.G1.DialogText.Value = "";
            Acon.G1.Execute();
        }
        #endregion

        #region button_LockMasking_Click

        private void button_LockMasking_Click(object sender, EventArgs e) 
        {
            // Each click flips the lock; the icon, the offset and the CH2 level buttons follow the
            // new state.
            this.LockMaskingToCursor = !(this.LockMaskingToCursor);

            if (LockMaskingToCursor)
            {
                this.button_LockMasking.Image = GeneralHelper.GetInstance.ResizeImage(Resources.lookMasking, GeneralHelper.GetInstance.GetDPICorrectedSize(Resources.lookMasking.Size), true, InterpolationMode.HighQualityBicubic);

                // Stores the CH1-to-CH2 gap as a signed offset, e.g. CH1 40 dB and CH2 55 dB
                // give 15; SetMaskingValueLockMaskingdB then keeps masking at CH1 plus this offset
                // while the lock is on.
                LockMaskingdB = _acon.G0.CH2.Cursor_dB.dB - _acon.G0.CH1.Cursor_dB.dB;
                // Applies the stored offset at once and turns the CH2 interrupter on when the lock
                // is set.
                SetMaskingValueLockMaskingdB();
                Set_Intr2_On();
            }
            else
            this.button_LockMasking.Image = GeneralHelper.GetInstance.ResizeImage(Resources.UnlookMasking, GeneralHelper.GetInstance.GetDPICorrectedSize(Resources.UnlookMasking.Size), true, InterpolationMode.HighQualityBicubic);

            // The CH2 level buttons are disabled while locked, since CH2 then follows CH1 plus the
            // offset.
            this.buttondBlevelDown_CH2.Enabled = !(this.LockMaskingToCursor);
            this.buttondBlevelUp_CH2.Enabled = !(this.LockMaskingToCursor);

            // The changed event is raised for the cursor's ear and the cursor is redrawn in both
            // states.
            this._AudioSes.RaiseOnChangedEvent((int)_acon.G0.Cursor_Ear.Value);
            UpdateCursor(true);
       
            buttonTone.Focus();
        }

        #region Keypress_LockMasking_OnOff
        public void Keypress_LockMasking_OnOff() 
        {
            // The keyboard toggle does nothing while the lock button is hidden, so the lock can't
            // be changed unseen.
            if (button_LockMasking.Visible)
            {
                button_LockMasking_Click(this, EventArgs.Empty);
            }
        }
        #endregion

        #region SetMaskingValueLockMaskingdB
        public void SetMaskingValueLockMaskingdB()
        {
            // Works only when the session reports left/right output; otherwise no masking value is
            // written.
            if (this._AudioSes.SignalOutputLeftRight)
            {
                // Picks the audiogram for the cursor's ear and the point at the cursor frequency
                // index.
                PureToneAudiogram plottad = this._AudioSes.CurrentAudiogram[_acon.G0.Cursor_Ear.Value];
                AudioPoint item = plottad.Curve[(int)_acon.G0.Cursor_Frequency.Index];


                // CH1 plus the offset must be strictly below the masking maximum, else the maximum
                // is used. E.g. maximum 90, CH1 80 and offset 15 give 95, so 90 is stored.
                if ((_acon.G0.CH1.Cursor_dB.dB + LockMaskingdB) < Instrument.MaxdBLevelMasking[_acon.G0.Cursor_Frequency.Index])
                {
                    item.SetMaskingDBLevel = (_acon.G0.CH1.Cursor_dB.dB + LockMaskingdB);

                    // A negative result is reset to 0. E.g. CH1 10 and offset -15 give -5, which
                    // is stored and then set to 0.
                    if (item.MaskingLevel < 0)
                        item.SetMaskingDBLevel = 0;
                }
                else
                    item.SetMaskingDBLevel = Instrument.MaxdBLevelMasking[_acon.G0.Cursor_Frequency.Index];

                // CH2's cursor is set from the point's masking level, so the device follows the
                // clamped value, not the raw sum.
                _acon.G0.CH2.Cursor_dB.dB = item.MaskingLevel;
                _acon.G0.Execute();
            }
        }
        #endregion

        #endregion


        #region autoTest_dropdown1_Load

        private void autoTest_dropdown1_Load(object sender, EventArgs e)
        {

        }
        #endregion

        #region buttonTone_Click
        private void buttonTone_Click(object sender, EventArgs e)
        {
        }
        #endregion

        #region Dispose
        protected override void Dispose(bool disposing)
        {
            // Follows the designer pattern: components are disposed only when disposing is true
            // and they exist, then the base is always called.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        #endregion
    }
}
