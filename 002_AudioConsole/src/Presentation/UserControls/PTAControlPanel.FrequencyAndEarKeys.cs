/*
 * Handles the keyboard commands of the pure-tone panel: stepping the frequency down, switching ear
 * or binaural output, starting or cancelling the automatic test, and opening the audio setup. The
 * frequency and ear handlers share the fields freqIndex, leftrightIndex, dBlevel and controlbyte
 * with the rest of the partial class. Each handler follows the same sequence: read the audiogram
 * point under the cursor, restore or seed its dB level, bring masking and tone in line with that
 * point, then raise Audiogram0's changed event. Starting the automatic test saves several
 * manual-test settings before overriding them. It then resizes the panels, picks a table
 * initializer and attenuation step from DefaultTest, and runs AutStateTest with State set to 1.
 */
using AudioConsole.BusinessLogic;
using AudioConsole.BusinessLogic.Concepts;
using AudioConsole.Persistence.Gateways.Interface;
using AudioConsole.Presentation.Forms;
using AudioConsole.Properties;
using ICSharpCode.SharpZipLib.Zip;
using Quadetor.Common;
using System;
using System.Data.Sql;
using System.Drawing.Drawing2D;
using System.Drawing.Printing;
using System.Timers;
using System.Windows.Forms;

namespace AudioConsole.Presentation.UserControls
{
    public partial class PTAControlPanel : System.Windows.Forms.UserControl, Interfaces.IMultiLanguage
    {
        public void Keypress_FreqDown()
        {
            // Because & binds tighter than |, this reads (key not held AND tone not permanent) OR
            // tone permanent. The body is skipped only when the tone key is held while permanent
            // tone is off.
            if (KeySetToneOnIsDown == false & UserSettingsManager.GetInstance.ManualTest.TonePermanentOn == false | UserSettingsManager.GetInstance.ManualTest.TonePermanentOn == true)
            {
                // The old index is kept for two uses: as the fallback when no enabled frequency
                // lies below, and to look up the previous point in offset mode.
                int freqIndex_BEFORE = freqIndex;
                WaitForResponseToChangeNotHeardSymbol = false;
                // With ButterflyControl on, stepping down from index 0 wraps to index 4. Without
                // it, the index stops at 0.
                if (freqIndex == 0 && UserSettingsManager.GetInstance.ManualTest.ButterflyControl)
                {
                    freqIndex = 4;
                }
                else
                {
                    if (freqIndex > 0) freqIndex -= 1;
                }
                // The search walks downward from the new index to the first enabled frequency.
                // Example: old 3, new 2, with 2 and 1 disabled and 0 enabled, gives 0. If index 0
                // is also disabled, the index reverts to 3.
                if (FrequenciesEnabled(freqIndex) == false)
                {
                    for (int i = freqIndex; i >= 0; i--)
                    {
                        if (FrequenciesEnabled(i))
                        {
                            freqIndex = i;
                            break;
                        }
                        else if (i == 0)
                        {
                            freqIndex = freqIndex_BEFORE;
                        }
                    }
                }
                // Binaural is checked second, so it wins when both output flags are set. Index 2
                // of CurrentAudiogram holds the binaural curve, and indexes 0 and 1 hold the
                // single ears.
                PureToneAudiogram aud = null;
                if (Audiogram0.SignalOutputLeftRight) aud = Audiogram0.CurrentAudiogram[leftrightIndex];
                if (Audiogram0.SignalOutputBinaural) aud = Audiogram0.CurrentAudiogram[2];
                AudioPoint pt = aud.Curve[freqIndex];
                SetMaskingValue();
                // The cursor level is only repositioned when one of the two cursor-move settings
                // is on. Otherwise dBlevel keeps its value from the previous frequency.
                if (UserSettingsManager.GetInstance.ManualTest.AlwaysMoveCursorToStartDB || (UserSettingsManager.GetInstance.ManualTest.MoveCursorToOffsetDB))
                {
                    ControlFlag = 1;

                    // A tested point (Heard or NoResponse) gets its stored level back. An untested
                    // point instead gets either an offset from the current level or the configured
                    // start level.
                    if (pt.Status == AudioPointStatus.NoResponse || pt.Status == AudioPointStatus.Heard)
                        dBlevel = pt.dBLevel;
                    else
                    {
                        // Offset mode applies only if the previous frequency was tested. Example:
                        // dBlevel 30 with offset -15 gives 15. dBlevel 0 with offset -15 gives
                        // -15, which is raised to the floor of -10. If the previous point was
                        // untested, dBlevel and pt are left unchanged.
                        if ((UserSettingsManager.GetInstance.ManualTest.MoveCursorToOffsetDB))
                        {
                            AudioPoint pt2 = aud.Curve[freqIndex_BEFORE];
                            if (pt2.Status == AudioPointStatus.NoResponse || pt2.Status == AudioPointStatus.Heard)
                            {
                                dBlevel += UserSettingsManager.GetInstance.ManualTest.CursorLevelOffsetDB;
                                if (dBlevel < -10) dBlevel = -10;
                                pt.SetdBLevel = dBlevel;
                            }
                        }
                        else
                        {
                            dBlevel = UserSettingsManager.GetInstance.ManualTest.StartIntervalDB;
                            pt.SetdBLevel = dBlevel;
                        }
                    }
                }
                // The clamp to the instrument's maximum for the new frequency applies to every
                // branch, including restored levels. It runs after pt.SetdBLevel, so it changes
                // the cursor only and not the stored point.
                if (dBlevel > Instrument.CurrentMaxdBLevel[freqIndex]) dBlevel = Instrument.CurrentMaxdBLevel[freqIndex];
                UpdateCursor();
                // With permanent tone on and the key not held, the tone is re-presented for the
                // new point. Bit 2 of controlbyte follows the ear: 253 clears it for index 0, and
                // OR 2 sets it otherwise. Bit 64 follows the point's masking flag, and 191 clears
                // it.
                if (UserSettingsManager.GetInstance.ManualTest.TonePermanentOn)
                {
                    if (KeySetToneOnIsDown == false)
                    {
                        UpdateCursor();
                        switch (pt.Status)
                        {
                            // For a point already heard, the tone stays as it was unless
                            // TurnToneOffWhenFreqIsTested is on. In that case the tone is switched
                            // off and the masking bit is cleared.
                            case AudioPointStatus.Heard:
                                if (leftrightIndex == 0) controlbyte &= 253; else controlbyte |= 2;
                                if (UserSettingsManager.GetInstance.ManualTest.TurnToneOffWhenFreqIsTested)
                                {
                                    Keypress_SetToneOff();
                                    controlbyte &= 191;
                                }
                                break;
                            case AudioPointStatus.NoResponse:
                                if (pt.MaskingEnabled) controlbyte |= 64; else controlbyte &= 191;
                                if (leftrightIndex == 0) controlbyte &= 253; else controlbyte |= 2;
                                Keypress_SetToneOn(true);
                                break;
                            // Untested points handle the ear and masking bits the same way as
                            // NoResponse points, then switch the tone on.
                            default:
                                if (leftrightIndex == 0) controlbyte &= 253; else controlbyte |= 2;
                                if (pt.MaskingEnabled) controlbyte |= 64; else controlbyte &= 191;
                                Keypress_SetToneOn(true);
                                break;
                        }
                    }
                }
                // Masking follows the point's flag, and it is only switched off if it is currently
                // on. LockMaskingToCursor then overrides this and forces masking on at the locked
                // value, even for points without masking.
                if (pt.MaskingEnabled) SetMaskingOn(); else if (_maskingOn) SetMaskingOff();
                if (LockMaskingToCursor)
                {
                    SetMaskingValueLockMaskingdB();
                    SetMaskingOn();
                }
                // The event carries leftrightIndex, including in binaural mode.
                Audiogram0.RaiseOnChangedEvent(leftrightIndex);
            }
            // Focus goes back to the tone button even when the guard above skipped the body.
            buttonTone.Focus();
        }

        /// <summary>
        /// The left and right commands both delegate to Keypress_LeftRight. That method decides
        /// what to do by comparing keyData with the configured Left, Right and LeftRight keys.
        /// </summary>
        public void KeyPress_Left(string keyData)
        {
            Keypress_LeftRight(keyData);
        }

        public void KeyPress_Right(string keyData)
        {
            Keypress_LeftRight(keyData);
        }
        /// <summary>
        /// The output combo box is laid out in groups of three: two single-ear entries, then a
        /// binaural entry. This command moves from either single-ear entry to its group's binaural
        /// entry. Entries that are already binaural, and indexes above 11, stay unchanged. It acts
        /// only if the instrument supports binaural and the setting does not hide it.
        /// </summary>
        public void KeyPress_Binaural()
        {
            if (Instrument.Feature.Binaural && !SetupManager.GetInstance.AdvancedSettings.HideBinaural)
            {
                switch (SignalOutputDrobDown.ComboBoxEx.SelectedIndex)
                {
                    case 0:
                    case 1:
                        SignalOutputDrobDown.ComboBoxEx.SelectedIndex = 2;
                        break;
                    case 3:
                    case 4:
                        SignalOutputDrobDown.ComboBoxEx.SelectedIndex = 5;
                        break;
                    case 6:
                    case 7:
                        SignalOutputDrobDown.ComboBoxEx.SelectedIndex = 8;
                        break;
                    case 9:
                    case 10:
                        SignalOutputDrobDown.ComboBoxEx.SelectedIndex = 11;
                        break;
                }
            }
        }
        /// <summary>
        /// Nothing happens unless buttonLR is visible. In binaural mode, the Right key selects the
        /// first entry of the current group and the Left key selects the second. The LeftRight
        /// toggle key has no effect in the binaural branch.
        /// </summary>
        public void Keypress_LeftRight(string keyData)
        {
            if (buttonLR.Visible)
            {
                if (Audiogram0.SignalOutputBinaural)
                {
                    switch (SignalOutputDrobDown.ComboBoxEx.SelectedIndex)
                    {
                        case 2:
                            if (keyData.Equals(UserSettingsManager.GetInstance.ControlKeys["Right"].ToString()))
                                SignalOutputDrobDown.ComboBoxEx.SelectedIndex = 0;
                            else if (keyData.Equals(UserSettingsManager.GetInstance.ControlKeys["Left"].ToString()))
                                SignalOutputDrobDown.ComboBoxEx.SelectedIndex = 1;
                            break;
                        case 5:
                            if (keyData.Equals(UserSettingsManager.GetInstance.ControlKeys["Right"].ToString()))
                                SignalOutputDrobDown.ComboBoxEx.SelectedIndex = 3;
                            else if (keyData.Equals(UserSettingsManager.GetInstance.ControlKeys["Left"].ToString()))
                                SignalOutputDrobDown.ComboBoxEx.SelectedIndex = 4;
                            break;
                        case 8:
                            if (keyData.Equals(UserSettingsManager.GetInstance.ControlKeys["Right"].ToString()))
                                SignalOutputDrobDown.ComboBoxEx.SelectedIndex = 6;
                            else if (keyData.Equals(UserSettingsManager.GetInstance.ControlKeys["Left"].ToString()))
                                SignalOutputDrobDown.ComboBoxEx.SelectedIndex = 7;
                            break;
                        case 11:
                            if (keyData.Equals(UserSettingsManager.GetInstance.ControlKeys["Right"].ToString()))
                                SignalOutputDrobDown.ComboBoxEx.SelectedIndex = 9;
                            else if (keyData.Equals(UserSettingsManager.GetInstance.ControlKeys["Left"].ToString()))
                                SignalOutputDrobDown.ComboBoxEx.SelectedIndex = 10;
                            break;
                    }
                }
                // In left/right mode, the toggle key flips leftrightIndex between 0 and 1. The
                // Left key sets 0 and the Right key sets 1. An empty keyData leaves the ear
                // unchanged.
                if (Audiogram0.SignalOutputLeftRight)
                {
                    if (keyData != String.Empty)
                    {
                        if (keyData.Equals(UserSettingsManager.GetInstance.ControlKeys["LeftRight"].ToString()))
                        {
                            if (leftrightIndex == 0) leftrightIndex = 1; else leftrightIndex = 0;
                        }
                        else if (keyData.Equals(UserSettingsManager.GetInstance.ControlKeys["Left"].ToString()))
                            leftrightIndex = 0;
                        else if (keyData.Equals(UserSettingsManager.GetInstance.ControlKeys["Right"].ToString()))
                            leftrightIndex = 1;
                    }
                }
                // With GotoStartFreqLeftRight on, every ear change jumps to the configured start
                // frequency. This index is not checked against FrequenciesEnabled.
                if (UserSettingsManager.GetInstance.ManualTest.GotoStartFreqLeftRight) freqIndex = UserSettingsManager.GetInstance.ManualTest.StartFrequencyIndex;
                // The curve is always taken by leftrightIndex here, never by the binaural index 2.
                PureToneAudiogram aud = Audiogram0.CurrentAudiogram[leftrightIndex];
                AudioPoint pt = aud.Curve[freqIndex];
                // With LockMaskingToCursor, masking is locked only on tested points, and dBlevel
                // is not touched in this branch. Otherwise masking follows the point's flag and is
                // switched off only when the USB controller reports it on. The level is then
                // restored from a tested point or seeded with the start level.
                if (LockMaskingToCursor)
                {
                    if (pt.Status == AudioPointStatus.NoResponse || pt.Status == AudioPointStatus.Heard)
                    {
                        SetMaskingValueLockMaskingdB();
                        SetMaskingOn();
                    }
                }
                else
                {
                    if (pt.MaskingEnabled)
                    {
                        SetMaskingValue();
                        SetMaskingOn();
                    }
                    else
                    {
                        if (USBcont.Bit_MaskingOn) SetMaskingOff();
                    }
                    if (pt.Status == AudioPointStatus.NoResponse || pt.Status == AudioPointStatus.Heard)
                    {
                        dBlevel = pt.dBLevel;
                    }
                    else
                    {
                        dBlevel = UserSettingsManager.GetInstance.ManualTest.StartIntervalDB;
                        pt.SetdBLevel = dBlevel;
                    }
                }
                ControlFlag = 1;
                // Without permanent tone, the cursor is redrawn here. With permanent tone, it is
                // redrawn further down, after the level has been recomputed.
                if (!UserSettingsManager.GetInstance.ManualTest.TonePermanentOn) UpdateCursor();
                if (UserSettingsManager.GetInstance.ManualTest.TonePermanentOn)
                {
                    if (KeySetToneOnIsDown == false)
                    {
                        // This recomputation also covers the LockMaskingToCursor case, which
                        // skipped the level step above. Untested points also get masking switched
                        // off here.
                        if (pt.Status == AudioPointStatus.NoResponse || pt.Status == AudioPointStatus.Heard)
                            dBlevel = pt.dBLevel;
                        else
                        {
                            dBlevel = UserSettingsManager.GetInstance.ManualTest.StartIntervalDB;
                            pt.SetdBLevel = dBlevel;
                            SetMaskingOff();
                        }
                        UpdateCursor();
                        // Unlike the frequency-down handler, an untested point always gets the
                        // tone switched off here. Tested points get the tone on unless
                        // TurnToneOffWhenFreqIsTested is set.
                        switch (pt.Status)
                        {
                            case AudioPointStatus.Heard:
                            case AudioPointStatus.NoResponse:
                                if (!UserSettingsManager.GetInstance.ManualTest.TurnToneOffWhenFreqIsTested) Keypress_SetToneOn(true); else Keypress_SetToneOff();
                                break;
                            default:
                                Keypress_SetToneOff();
                                break;
                        }
                    }
                }
                Audiogram0.RaiseOnChangedEvent(leftrightIndex);
                buttonTone.Focus();
            }
        }
        /// <summary>
        /// The attenuation step, the clock and the panel layout are reset before the buttonAutoTest
        /// check. This means the layout changes happen even when the test itself does not start.
        /// </summary>
        public void Keypress_StartAutTest()
        {
            attStepButton1.AttStepValue = 5;
            Seconds = 0;
            label_timeClock.Text = "0:00";
            InstrumentManager.GetInstance.OperationControlPanelWidthPTA = _panelWidthAutoTest;
            // Both branches set the same widths. Only the blocked-settings branch also shows and
            // enables the trackbar panel.
            if (SetupManager.GetInstance.AdvancedSettings.BlockAudiometerSettings)
            {
                MainForm.GetInstance.RightControl.OperationControlContainer.Width = InstrumentManager.GetInstance.OperationControlPanelWidthPTA;
                MainForm.GetInstance.RightControl.PureToneControlPanel.Width = InstrumentManager.GetInstance.OperationControlPanelWidthPTA;
                panelTrackbars.Visible = true;
                panelTrackbars.Enabled = true;
            }
            else
            {
                MainForm.GetInstance.RightControl.OperationControlContainer.Width = InstrumentManager.GetInstance.OperationControlPanelWidthPTA;
                MainForm.GetInstance.RightControl.PureToneControlPanel.Width = InstrumentManager.GetInstance.OperationControlPanelWidthPTA;
            }
            foreach (PictureBox pic in ReTest_BoxArray)
            {
                pic.Visible = false;
            }
            RetestIsCompleted = false;
            // These assignments overwrite the sizes set above. The container and the pure-tone
            // panel end up at FrameAutotest's width and height, and the audiogram is resized to
            // match.
            MainForm.GetInstance.RightControl.OperationControlContainer.GetPuretoneControlPanel.Width = FrameAutotest.Width;
            MainForm.GetInstance.RightControl.OperationControlContainer.Width = FrameAutotest.Width;
            MainForm.GetInstance.RightControl.OperationControlContainer.Height = InstrumentManager.GetInstance.OperationControlPanelHeight;
            MainForm.GetInstance.RightControl.PureToneControlPanel.Height = InstrumentManager.GetInstance.OperationControlPanelHeight;
            MainForm.GetInstance.RightControl.OperationControlContainer.Height = FrameAutotest.Height;
            MainForm.GetInstance.RightControl.PureToneControlPanel.Height = FrameAutotest.Height;
            MainForm.GetInstance.RightControl.AudiogramDisplayControl.ResizeAudiogram();

            if (buttonAutoTest.Enabled)
            {
                if (UserSettingsManager.GetInstance.AudiogramLayout.ShowLarmButtons)
                {
                    btnLarm1.Visible = false;
                    btnLarm2.Visible = false;
                }
                if (UserSettingsManager.GetInstance.AudiogramLayout.ShowScreeningButton) btnScreening.Visible = false;
                // AutStateTest is subscribed here so that it runs when the automatic-test message
                // box closes.
                AutmBox.MessageBoxClosed += new EventHandler(AutStateTest);
                // On an ATM4 device with tone type index 1 selected, the pulse timer is disabled
                // in addition to switching the tone off.
                if ((USBManager.GetInstance.ConnectedDevice.Device_is_ATM4) && (PresentationToneTypeDropDown.SelectedIndex == 1))
                {
                    PulseTimer.Enabled = false;
                    SetToneOff();
                }
                else
                {
                    SetToneOff();
                }
                UpdateCursor();
                // The not-heard flag, the manual-insert setting and the tone type are saved in the
                // Remember fields before the test overrides them. The test forces manual insertion
                // off and the not-heard symbol on, then persists these through UpdateManualTest.
                RememberNotHeardFlag = UserSettingsManager.GetInstance.ManualTest.SetNotHeardSymbol;
                RememberManualInsertSymbol = UserSettingsManager.GetInstance.ManualTest.InsertSymbolsManually;
                UserSettingsManager.GetInstance.ManualTest.InsertSymbolsManually = false;
                RememberTestToneType = PresentationToneTypeDropDown.SelectedIndex;
                UserSettingsManager.GetInstance.ManualTest.SetNotHeardSymbol = true;
                UserSettingsManager.GetInstance.UpdateManualTest();
                // The left control's start/stop button is always disabled. The main form's button
                // is enabled only under the XML3 interface when the save button parameter is ON.
                MainForm.GetInstance.LeftControl.EnableDisableStartStopTestButton(false);
                if (SetupManager.GetInstance.ProgramInterface == ProgramInterfaces.XML3 && XMLParameters.GetInstance.ShowSaveButton == XMLParameter.ON)
                {
                    MainForm.GetInstance.EnableDisableStartStopTestButton(true);
                }
                else
                {
                    MainForm.GetInstance.EnableDisableStartStopTestButton(false);
                }
                // Tabs and mouse placement on the audiogram are disabled so the cursor can only be
                // driven by the test. The test frame is moved to the origin and brought to the
                // front.
                MainForm.GetInstance.RightControl.TabControl.Enabled = false;
                MainForm.GetInstance.RightControl.AudiogramDisplayControl.MouseClickAndCursorEnable = false;
                FrameAutotest.Text = _TextAutomaticTest;
                tableLayoutPanel1.Visible = false;
                communicationControl1.Visible = false;
                FrameAutotest.Top = 0;
                FrameAutotest.Left = 0;
                FrameAutotest.BringToFront();
                FrameAutotest.Focus();
                DrawTestsekvens();
                AutTestCancel = false;
                AutTestRun = true;
                SessionManager.GetInstance.LockControlKeys = false;
                ClearCurrentAudiogram(true);
                // The 30×30 icon size is scaled for the screen DPI before the pause or play image
                // is resized.
                System.Drawing.Size newSize = new System.Drawing.Size(GeneralHelper.GetInstance.GetDPICorrectedVal(30), GeneralHelper.GetInstance.GetDPICorrectedVal(30));
                // When settings are not blocked, the test starts running: the clock is enabled and
                // the button offers Pause. When they are blocked, the test starts paused, the
                // button offers Start, and the clock is not enabled here.
                if (!SetupManager.GetInstance.AdvancedSettings.BlockAudiometerSettings)
                {
                    AutTestPause = false;
                    clockTimer.Enabled = true;

                    button_PauseAutTest.Text = _TextPauseAutoTest;
                    button_PauseAutTest.Image = GeneralHelper.GetInstance.ResizeImage(AudioConsole.Properties.Resources.Icon_pause, newSize, true, System.Drawing.Drawing2D.InterpolationMode.HighQualityBicubic);
                }
                else
                {
                    AutTestPause = true;
                    button_PauseAutTest.Text = _TextStartAutoTest;
                    button_PauseAutTest.Image = GeneralHelper.GetInstance.ResizeImage(AudioConsole.Properties.Resources.Icon_play, newSize, true, System.Drawing.Drawing2D.InterpolationMode.HighQualityBicubic);
                }
                AutoTest_Retest_feature = false;
                // Each DefaultTest value chooses a table initializer and an AttStep: 5 in most
                // cases, -10 for 5 and -5 for 6. State is set to 1 and AutStateTest is called
                // directly, so the first state runs now. Values outside 0–7 build no table and do
                // not call AutStateTest.
                switch (UserSettingsManager.GetInstance.AutomaticTest.DefaultTest)
                {
                    case 0:
                        InitAutTestTable(false, true);
                        UserSettingsManager.GetInstance.AutomaticTest.AttStep = 5;
                        State = 1;
                        AutStateTest(this, EventArgs.Empty);
                        // Trackbar values are dB divided by 5, so the fixed start of 4 means 20
                        // dB. A MaxLevelDB of 87 gives 17, because integer division truncates. The
                        // ValueChanged handler is called explicitly because setting a trackbar to
                        // its current value raises no event.
                        if (panelTrackbars.Visible)
                        {
                            trackbarStart.Enabled = false;
                            trackbarStart.Value = 4;
                            trackbarMax.Value = UserSettingsManager.GetInstance.AutomaticTest.MaxLevelDB / 5;
                            trackbarStart_ValueChanged(this, EventArgs.Empty);
                        }
                        break;
                    case 1:
                        InitAutTestTable(true, true);
                        UserSettingsManager.GetInstance.AutomaticTest.AttStep = 5;
                        State = 1;
                        AutStateTest(this, EventArgs.Empty);
                        if (panelTrackbars.Visible)
                        {
                            trackbarStart.Enabled = false;
                            trackbarStart.Value = 4;
                            trackbarMax.Value = UserSettingsManager.GetInstance.AutomaticTest.MaxLevelDB / 5;
                            trackbarStart_ValueChanged(this, EventArgs.Empty);
                        }
                        break;
                    case 2:
                        // This test uses the HW table initializer with both flags false. Its start
                        // trackbar stays adjustable.
                        Init_HW_AutTestTable(false, false);
                        UserSettingsManager.GetInstance.AutomaticTest.AttStep = 5;
                        State = 1;
                        AutStateTest(this, EventArgs.Empty);
                        if (panelTrackbars.Visible)
                        {
                            trackbarStart.Enabled = true;
                            trackbarStart.Value = UserSettingsManager.GetInstance.AutomaticTest.StartLevelDB / 5;
                            trackbarMax.Value = UserSettingsManager.GetInstance.AutomaticTest.MaxLevelDB / 5;
                            trackbarStart_ValueChanged(this, EventArgs.Empty);
                        }
                        break;
                    // Like test 0 it uses a fixed table, but the locked start trackbar shows the
                    // configured start level instead of 20 dB.
                    case 3:
                        InitAutTestTable(false, true);
                        UserSettingsManager.GetInstance.AutomaticTest.AttStep = 5;
                        State = 1;
                        AutStateTest(this, EventArgs.Empty);
                        if (panelTrackbars.Visible)
                        {
                            trackbarStart.Enabled = false;
                            trackbarStart.Value = UserSettingsManager.GetInstance.AutomaticTest.StartLevelDB / 5;
                            trackbarMax.Value = UserSettingsManager.GetInstance.AutomaticTest.MaxLevelDB / 5;
                            trackbarStart_ValueChanged(this, EventArgs.Empty);
                        }
                        break;
                    // Tests 4 and 5 take their randomize flag from the matching AutoTests entry,
                    // not from a constant.
                    case 4:
                        InitAutTestTable(InstrumentManager.GetInstance.AutoTests[4].RandomizeFrequencies, true);
                        UserSettingsManager.GetInstance.AutomaticTest.AttStep = 5;
                        State = 1;
                        AutStateTest(this, EventArgs.Empty);
                        if (panelTrackbars.Visible)
                        {
                            trackbarStart.Enabled = true;
                            trackbarStart.Value = UserSettingsManager.GetInstance.AutomaticTest.StartLevelDB / 5;
                            trackbarMax.Value = UserSettingsManager.GetInstance.AutomaticTest.MaxLevelDB / 5;
                            trackbarStart_ValueChanged(this, EventArgs.Empty);
                        }
                        break;
                    case 5:
                        InitAutTestTable(InstrumentManager.GetInstance.AutoTests[5].RandomizeFrequencies, true);
                        UserSettingsManager.GetInstance.AutomaticTest.AttStep = -10;
                        State = 1;
                        AutStateTest(this, EventArgs.Empty);
                        if (panelTrackbars.Visible)
                        {
                            trackbarStart.Enabled = true;
                            trackbarStart.Value = UserSettingsManager.GetInstance.AutomaticTest.StartLevelDB / 5;
                            trackbarMax.Value = UserSettingsManager.GetInstance.AutomaticTest.MaxLevelDB / 5;
                            trackbarStart_ValueChanged(this, EventArgs.Empty);
                        }
                        break;
                    case 6:
                        InitAutTestTable(true, true);
                        UserSettingsManager.GetInstance.AutomaticTest.AttStep = -5;
                        State = 1;
                        AutStateTest(this, EventArgs.Empty);
                        if (panelTrackbars.Visible)
                        {
                            trackbarStart.Enabled = true;
                            trackbarStart.Value = UserSettingsManager.GetInstance.AutomaticTest.StartLevelDB / 5;
                            trackbarMax.Value = UserSettingsManager.GetInstance.AutomaticTest.MaxLevelDB / 5;
                            trackbarStart_ValueChanged(this, EventArgs.Empty);
                        }
                        break;
                    case 7:
                        // Only this test turns on the retest feature, and it builds its table with
                        // a pre-test.
                        AutoTest_Retest_feature = true;
                        InitAutTestTable_WithPreTest(true);
                        UserSettingsManager.GetInstance.AutomaticTest.AttStep = 5;
                        State = 1;
                        AutStateTest(this, EventArgs.Empty);
                        if (panelTrackbars.Visible)
                        {
                            trackbarStart.Enabled = true;
                            trackbarStart.Value = UserSettingsManager.GetInstance.AutomaticTest.StartLevelDB / 5;
                            trackbarMax.Value = UserSettingsManager.GetInstance.AutomaticTest.MaxLevelDB / 5;
                            trackbarStart_ValueChanged(this, EventArgs.Empty);
                        }
                        break;
                    default:
                        break;
                }
                if (panelTrackbars.Visible)
                {
                    // Tone length is shown in tenths of a second, so 1.5 s gives 15. The cast
                    // truncates, so 1.25 s gives 12. Values below the trackbar minimum are raised
                    // to it, and the handler is called so the value is applied.
                    double val = (UserSettingsManager.GetInstance.AutomaticTest.ToneLengthSeconds * 10d);
                    if ((int)val < trackBarToneLength.Minimum) val = trackBarToneLength.Minimum;
                    trackBarToneLength.Value = (int)val;
                    trackBarToneLength_ValueChanged(this, EventArgs.Empty);
                }
            }
        }
        /// <summary>
        /// Cancelling runs the same path as clicking the stop button.
        /// </summary>
        public void Keypress_CancelAutoTest()
        {
            button_StopAutTest_Click(this, EventArgs.Empty);
        }
        public void Keypress_AudioSetup()
        {
            Cursor.Current = Cursors.WaitCursor;
            // The setup form is created in both branches. When settings are blocked, it is handed
            // to the password form, which raises AccessSettings to HandleOpenSettings.
            UsbSetup setup = new UsbSetup();
            if (!SetupManager.GetInstance.AdvancedSettings.BlockAudiometerSettings)
            {
                // The tone is stopped, including the ATM4 pulse timer, before the modal setup
                // dialog opens.
                if ((USBManager.GetInstance.ConnectedDevice.Device_is_ATM4) && (PresentationToneTypeDropDown.SelectedIndex == 1))
                {
                    PulseTimer.Enabled = false;
                }
                SetToneOff();
                setup.InitSetupForm(USBcont.UsbDeviceType);
                setup.ShowInTaskbar = true;
                // TopMost is cleared while the dialog is shown. Afterwards it is set again only in
                // tablet mode.
                MainForm.GetInstance.TopMost = false;
                DialogResult dialogResult = setup.ShowDialog();
                // Only an OK result rebuilds the auto-test tooltip. The tooltip combines language
                // item 353, the start key, and the friendly name of the default test, since these
                // may have changed in setup.
                if (dialogResult == DialogResult.OK)
                    toolTip.SetToolTip(buttonAutoTest, LanguageManager.GetInstance.GetItem(353) + "  [" + UserSettingsManager.GetInstance.ControlKeys["StartAutTest"].ToString() + "]" + "\n(" + InstrumentManager.GetInstance.AutoTests[UserSettingsManager.GetInstance.AutomaticTest.DefaultTest].FriendlyName + ")");
                // RefreshControls is raised whatever the dialog result was.
                if (RefreshControls != null) RefreshControls(this, EventArgs.Empty);
                buttonTone.Focus();
                if (SetupManager.GetInstance.AdvancedSettings.TabletMode) MainForm.GetInstance.TopMost = true;
            }
            else
            {
                SettingsPasswordForm settingsPasswordForm = new SettingsPasswordForm(setup);
                settingsPasswordForm.StartPosition = FormStartPosition.CenterScreen;
                settingsPasswordForm.AccessSettings += HandleOpenSettings;
                settingsPasswordForm.ShowDialog();
            }
        }
    }
}
