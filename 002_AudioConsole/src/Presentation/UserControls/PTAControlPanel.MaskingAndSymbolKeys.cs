/*
 * Rescales the pure-tone panel's icons for the current DPI, handles the settings dialog reached
 * through the password form, and supplies the keyboard callbacks for masking on/off and level,
 * SISI test setup, symbol insertion, deletion and toggling, tone lock, and cycling of drop-downs.
 * The callbacks share the panel's current ear (leftrightIndex), frequency (freqIndex), dBlevel and
 * controlbyte with the rest of the class. Several of them write into Audiogram0.CurrentAudiogram
 * and then call RaiseOnChangedEvent for the current ear. Many act only when the matching control
 * is visible and enabled, and many end by putting focus back on buttonTone. InitOneTime sizes the
 * panel once from features and settings, while InitEachClickOnPTAFane resets device output and
 * masking each time the tab is entered.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using AudioConsole.BusinessLogic;
using AudioConsole.BusinessLogic.Concepts;
using AudioConsole.Interfaces;
using AudioConsole.Presentation.Forms;
using AudioConsole.Properties;
using FastReport;
using FastReport.Data;
using Quadetor.Common;
using ResourceManager = System.Resources.ResourceManager;
using System.Linq;
using System.Drawing.Drawing2D;

//--------------------------------------------------------------
namespace AudioConsole.Presentation.UserControls
{
    #region << PTAControlPanel Class >>
    /// <summary>
    /// the pure tone controll panel
    /// </summary>
    public partial class PTAControlPanel : UserControl, IMultiLanguage
    {
        #region << Methods >>

        /// <summary>
        /// rescales the icons after resolution change
        /// </summary>
        private void RescaleDPISensitiveControls()
        {
            // Base sizes are pixels before DPI correction and go through GetDPICorrectedVal; 45 is
            // the square used for most large buttons and 13 the reduced height used later for the
            // common/separated masking strip.
            int cellwidth = GeneralHelper.GetInstance.GetDPICorrectedVal(45);
            int cellSmallerheight = GeneralHelper.GetInstance.GetDPICorrectedVal(13);
            //rescale the dB Arrow increase/decrease and Tone buttons
            Size sizeTwice = new Size(cellwidth, cellwidth);
            // sizeDefault (30x30 before correction) serves the automatic test and SISI control
            // buttons further down, and sizeTwiceSmaller (20x20) only the clock picture.
            Size sizeDefault = new Size(GeneralHelper.GetInstance.GetDPICorrectedVal(30), GeneralHelper.GetInstance.GetDPICorrectedVal(30));
            Size sizeTwiceSmaller = new Size(GeneralHelper.GetInstance.GetDPICorrectedVal(20), GeneralHelper.GetInstance.GetDPICorrectedVal(20));
            // Each image is resized from the resource property, not from the button's current
            // image, using high-quality bicubic interpolation.
            buttonTone.Image = GeneralHelper.GetInstance.ResizeImage(Resources.Icon_Speaker, sizeTwice, true, InterpolationMode.HighQualityBicubic);
            buttonFreqDown.Image = GeneralHelper.GetInstance.ResizeImage(Resources.Icon_arrow_Left, sizeTwice, true, InterpolationMode.HighQualityBicubic);
            buttonFreqUp.Image = GeneralHelper.GetInstance.ResizeImage(Resources.Icon_arrow_Right, sizeTwice, true, InterpolationMode.HighQualityBicubic);
            buttondBlevelDown.Image = GeneralHelper.GetInstance.ResizeImage(Resources.Icon_arrow_up, sizeTwice, true, InterpolationMode.HighQualityBicubic);
            buttondBlevelUp.Image = GeneralHelper.GetInstance.ResizeImage(Resources.Icon_arrow_down, sizeTwice, true, InterpolationMode.HighQualityBicubic);
            // The ear button is sized with GetDPICorrectedSize(30, 30) rather than with sizeTwice.
            buttonLR.Image = buttonLR.Image = GeneralHelper.GetInstance.ResizeImage(Resources.Icon_Ear_Left, GeneralHelper.GetInstance.GetDPICorrectedSize(30, 30), true, InterpolationMode.HighQualityBicubic);

            buttonAutoTest.Image = GeneralHelper.GetInstance.ResizeImage(Resources.Icon_Autotest, sizeTwice, true, InterpolationMode.HighQualityBicubic);
            button_AudioSetup1.Image = GeneralHelper.GetInstance.ResizeImage(Resources.Icon_DeviceSetup, sizeTwice, true, InterpolationMode.HighQualityBicubic);
            buttonSisiTest.Image = GeneralHelper.GetInstance.ResizeImage(Resources.Icon_SISI, sizeTwice, true, InterpolationMode.HighQualityBicubic);
            button_maskOnOff.Image = GeneralHelper.GetInstance.ResizeImage(Resources.Icon_Masking, sizeTwice, true, InterpolationMode.HighQualityBicubic);
            button_MaskingdBlevelDown.Image = GeneralHelper.GetInstance.ResizeImage(Resources.Icon_arrow_up, sizeTwice, true, InterpolationMode.HighQualityBicubic);
            button_MaskingdBlevelUp.Image = GeneralHelper.GetInstance.ResizeImage(Resources.Icon_arrow_down, sizeTwice, true, InterpolationMode.HighQualityBicubic);
            // sizeTwice is reused from here on: it now has the full cell width but only the
            // 13-pixel height, so the common/separated masking image becomes a wide strip instead
            // of a square, and any image sized with sizeTwice after this line gets the new shape.
            sizeTwice = new Size(cellwidth, cellSmallerheight);
            button_Masking_common_separated.Image = GeneralHelper.GetInstance.ResizeImage(Resources.Mask_common, sizeTwice, true, InterpolationMode.HighQualityBicubic);

            // Reassigned again to 25x36 (before DPI correction) for the lock-masking button, which
            // is given the unlocked image here.
            sizeTwice = new Size(GeneralHelper.GetInstance.GetDPICorrectedVal(25), GeneralHelper.GetInstance.GetDPICorrectedVal(36));
            button_LockMasking.Image = GeneralHelper.GetInstance.ResizeImage(Resources.UnlookMasking, sizeTwice, true, InterpolationMode.HighQualityBicubic);
            //Rescale AutTest button
            button_StopAutTest.Image = GeneralHelper.GetInstance.ResizeImage(Resources.Icon_Wrong, sizeDefault, true, InterpolationMode.HighQualityBicubic);
            // The response, pause and stop buttons of the automatic test all share the 30x30
            // sizeDefault.
            btnAutResponse.Image = GeneralHelper.GetInstance.ResizeImage(Resources.Quadetor_AXX_Response_Mainunit, sizeDefault, true, InterpolationMode.HighQualityBicubic);
            button_PauseAutTest.Image = GeneralHelper.GetInstance.ResizeImage(Resources.Icon_pause, sizeDefault, true, InterpolationMode.HighQualityBicubic);
            pictureBox_clock.Image = GeneralHelper.GetInstance.ResizeImage(Resources.Icon_Time, sizeTwiceSmaller, true, InterpolationMode.HighQualityBicubic);
            // The SISI cancel and start buttons also use sizeDefault.
            buttonCanselSiSi.Image = GeneralHelper.GetInstance.ResizeImage(Resources.Icon_Wrong, sizeDefault, true, InterpolationMode.HighQualityBicubic);
            buttonStartSiSi.Image = GeneralHelper.GetInstance.ResizeImage(Resources.Icon_play, sizeDefault, true, InterpolationMode.HighQualityBicubic); ;
        }
        /// <summary>
        /// handles the settins access when driver is missing
        /// </summary>
        private void HandleOpenSettings(object sender, SettingsAccessEventArgs e)
        {
            // e.Data is cast directly to UsbSetup, so the event must carry the setup form; any
            // other payload makes this cast throw InvalidCastException.
            UsbSetup setup = (UsbSetup)e.Data;
            ((SettingsPasswordForm)sender).Close();
          
            // On an ATM4 device with the pulsed tone type (index 1) selected, the pulse timer is
            // stopped first, and SetToneOff follows, both before the setup dialog opens.
            if (BusinessLogic.USBManager.GetInstance.ConnectedDevice.Device_is_ATM4 && PresentationToneTypeDropDown.SelectedIndex == 1)  //pulse
            {
                PulseTimer.Enabled = false;
            }

            SetToneOff();
          
            // The setup form is initialised for the device type reported by the USB controller
            // before it is shown.
            setup.InitSetupForm(USBcont.UsbDeviceType);
            
            setup.ShowInTaskbar = true;
            // TopMost is dropped on the main form while the modal setup window is open; it is set
            // back only when tablet mode is on, after the dialog has closed.
            MainForm.GetInstance.TopMost = false;
            // ShowDialog blocks until the setup form closes; the tooltip below is rebuilt only
            // when it returns OK.
            DialogResult result = setup.ShowDialog();
            if (result == DialogResult.OK)
            {
                // The automatic test tooltip joins language item 353, the key bound to
                // StartAutTest in brackets, and on a second line the friendly name of the default
                // automatic test, so a changed key binding or default test is reflected after OK.
                toolTip.SetToolTip(
                    buttonAutoTest,
                    LanguageManager.GetInstance.GetItem(353) + "  " +
                    "[" + UserSettingsManager.GetInstance.ControlKeys["StartAutTest"].ToString() + "]" + "\n" +
                    "(" + InstrumentManager.GetInstance.AutoTests[UserSettingsManager.GetInstance.AutomaticTest.DefaultTest].FriendlyName + ")");
            }
           
            // EvtSettingsClosedd is raised whatever the dialog result was, after the tooltip
            // update.
            if (EvtSettingsClosedd != null) EvtSettingsClosedd(this, EventArgs.Empty);
            buttonTone.Focus();

            // Tablet mode puts the main form back on top; in other modes TopMost stays false after
            // the dialog.
            if (SetupManager.GetInstance.AdvancedSettings.TabletMode) MainForm.GetInstance.TopMost = true;

            Cursor.Current = Cursors.Default;
           
        }

       
        //---- keyy callbacks ----
        /// <summary>
        /// turn Masking On/Off
        /// </summary>
        public void Keypress_MaskingOnOff()
        {
            // When the masking button is hidden or disabled nothing changes except that focus
            // returns to buttonTone.
            if (button_maskOnOff.Visible && button_maskOnOff.Enabled)
            {
                // The on/off state is read from USBcont.Bit_MaskingOn rather than from the button,
                // so the toggle follows what the USB controller holds.
                if (!USBcont.Bit_MaskingOn)
                {
                    SetMaskingOn(true);
                }
                else
                {
                    SetMaskingOff(true);
                }

                // The change event is raised for the current ear after either branch.
                Audiogram0.RaiseOnChangedEvent(leftrightIndex);
            }
            buttonTone.Focus();
        }

        /// <summary>
        /// sets Masking dB level up
        /// </summary>
        public void Keypress_MaskingdBlevelUp()
        {
            // Runs only when the level-up button is visible and enabled and
            // Audiogram0.SignalOutputLeftRight is true; otherwise masking is left as it is.
            if (button_MaskingdBlevelUp.Visible && button_MaskingdBlevelUp.Enabled)
            {
                if (Audiogram0.SignalOutputLeftRight)
                {

                    // Works on the stored point for the current ear and frequency; raising the
                    // masking level also sets the measurement condition's second signal to
                    // narrow-band noise with continuous presentation.
                    PureToneAudiogram purtonAudiogram = Audiogram0.CurrentAudiogram[leftrightIndex];
                    AudioPoint pointAtFrequency = purtonAudiogram.Curve[freqIndex];
                    purtonAudiogram.MeasCond.SignalType2 = SignalType.NarrowBandNoise;
                    purtonAudiogram.MeasCond.PresentType2 = PresentType.Continuous;

                    // When MaskingLevel holds -3276 it is first set to the user's masking start
                    // level, and the step below is then applied to that value, so with a start
                    // level of 30 the first press gives 35.
                    if (pointAtFrequency.MaskingLevel == -3276)
                    {
                        pointAtFrequency.SetMaskingDBLevel =
                            UserSettingsManager.GetInstance.ManualTest.MaskingStartLevelDB;
                    }

                    // Below the frequency's maximum masking level the level is raised by one step;
                    // at or above it the level is clamped to the maximum. Example without the 20
                    // dB offset setting and a maximum of 80: 70 becomes 75, while 80 stays 80.
                    if (pointAtFrequency.MaskingLevel < Instrument.MaxdBLevelMasking[freqIndex])
                    {

                        if (!UserSettingsManager.GetInstance.ManualTest.Masking20dBOffset)
                        {
                            pointAtFrequency.SetMaskingDBLevel = pointAtFrequency.MaskingLevel + 5;
                        }
                        else
                        {
                            // With Masking20dBOffset the level moves through fixed stops instead
                            // of 5 dB steps: below 40 goes to 40, 40 to 59 goes to 60, 60 to 80
                            // goes to 80, so 45 becomes 60. A level above 80 that is still under
                            // the maximum is left unchanged.
                            if (pointAtFrequency.MaskingLevel < 40) pointAtFrequency.SetMaskingDBLevel = 40;
                            else
                                if (pointAtFrequency.MaskingLevel < 60) pointAtFrequency.SetMaskingDBLevel = 60;
                            else
                                    if (pointAtFrequency.MaskingLevel <= 80) pointAtFrequency.SetMaskingDBLevel = 80;

                        }
                    }
                    else
                    {
                        pointAtFrequency.SetMaskingDBLevel = Instrument.MaxdBLevelMasking[freqIndex];
                    }
                    // The level read back from the point is copied into MaskingdBlevel and
                    // displayed, so field and display follow whatever SetMaskingDBLevel stored.
                    MaskingdBlevel = pointAtFrequency.MaskingLevel;
                    Display_Masking_Set_dB(MaskingdBlevel);
                    Audiogram0.RaiseOnChangedEvent(leftrightIndex);
                    //Always reload masking Value
                    if (USBcont.Bit_MaskingOn) SetMaskingOn(true);
                }
            }
            buttonTone.Focus();
        }

        /// <summary>
        /// sets Masking dB level down
        /// </summary>
        public void Keypress_MaskingdBlevelDown()
        {
            // Mirrors Keypress_MaskingdBlevelUp with the same guard, the same narrow-band
            // continuous setting and the same handling of -3276, but steps downward with a floor
            // of 0.
            if (button_MaskingdBlevelUp.Visible && button_MaskingdBlevelUp.Enabled)
            {

                if (Audiogram0.SignalOutputLeftRight)
                {
                    PureToneAudiogram purtonAudiogram = Audiogram0.CurrentAudiogram[leftrightIndex];
                    AudioPoint pointAtFrequency = purtonAudiogram.Curve[freqIndex];

                    purtonAudiogram.MeasCond.SignalType2 = SignalType.NarrowBandNoise;
                    purtonAudiogram.MeasCond.PresentType2 = PresentType.Continuous;

                    if (pointAtFrequency.MaskingLevel == -3276)
                    {
                        pointAtFrequency.SetMaskingDBLevel =
                            UserSettingsManager.GetInstance.ManualTest.MaskingStartLevelDB;
                    }

                    // Above 0 the level drops by 5 dB, so 35 becomes 30 and 5 becomes 0; at 0 or
                    // below it is set to 0.
                    if (pointAtFrequency.MaskingLevel > 0)
                    {
                        if (!UserSettingsManager.GetInstance.ManualTest.Masking20dBOffset)
                        {
                            pointAtFrequency.SetMaskingDBLevel = pointAtFrequency.MaskingLevel - 5;
                        }
                        else
                        {
                            // With Masking20dBOffset there are only two targets: above 60 drops to
                            // 60, and 60 or below goes to 40, so 80 goes to 60, then 40, and
                            // further presses keep it at 40.
                            if (pointAtFrequency.MaskingLevel > 60) pointAtFrequency.SetMaskingDBLevel = 60;
                            else
                                if (pointAtFrequency.MaskingLevel <= 60) pointAtFrequency.SetMaskingDBLevel = 40;


                        }
                    }
                    else
                    {
                        pointAtFrequency.SetMaskingDBLevel = 0;
                    }
                    // As in the up handler, the stored level is displayed, the change event
                    // raised, and the masking value sent again when masking is currently on.
                    MaskingdBlevel = pointAtFrequency.MaskingLevel;
                    Display_Masking_Set_dB(MaskingdBlevel);
                    Audiogram0.RaiseOnChangedEvent(leftrightIndex);
                    //Always reload masking Value
                    if (USBcont.Bit_MaskingOn) SetMaskingOn(true);
                }
            }
            buttonTone.Focus();
        }

        /// <summary>
        /// Init the SISI Test like a button
        /// </summary>
        public void Keypress_Init_SISI_Test()
        {

            // The widths are set to the SISI frame's width before the visibility check, so the
            // container and control panel are resized even when the SISI button is hidden or
            // disabled; the heights go back to the shared panel height.
            InstrumentManager.GetInstance.OperationControlPanelWidthPTA = FrameSiSiTest.Width;
            MainForm.GetInstance.RightControl.OperationControlContainer.Width = InstrumentManager.GetInstance.OperationControlPanelWidthPTA;
            MainForm.GetInstance.RightControl.PureToneControlPanel.Width = InstrumentManager.GetInstance.OperationControlPanelWidthPTA;

            MainForm.GetInstance.RightControl.OperationControlContainer.Height = InstrumentManager.GetInstance.OperationControlPanelHeight;
            MainForm.GetInstance.RightControl.PureToneControlPanel.Height = InstrumentManager.GetInstance.OperationControlPanelHeight;

            // The audiogram cursor is refreshed after the resize.
            MainForm.GetInstance.RightControl.AudiogramDisplayControl.RefreshCursor();
            if (buttonSisiTest.Visible && buttonSisiTest.Enabled)
            {
                // Set contols and Cursor in the Sisi startposition to a save defaults if freq is disabled    

                if (!Audiogram0.CurrentAudiogram[leftrightIndex].Curve[freqIndex].Enabled)
                {
                    // If the stored point at the starting frequency is not enabled, its level is
                    // first set to the manual test's start interval.
                    Audiogram0.CurrentAudiogram[leftrightIndex].Curve[freqIndex].SetdBLevel =
                        UserSettingsManager.GetInstance.ManualTest.StartIntervalDB; 
                }

                // From here the test is marked as running, the communication control is hidden,
                // and the SISI ear button and frequency drop-down are enabled.
                SISITestRun = true;
                communicationControl1.Visible = false;
                SisibuttonLeftRight.Enabled = true;
                SisiFreqDrobDown.Enabled = true;

                // The ear, frequency and table index last used on the normal panel replace the
                // current values as the SISI starting point.
                freqIndex = LastfreqIndex;      // Retrieve frequency from the normal Control Panel and set it als startfrequency
                TableIndex = LastTableIndex;
                leftrightIndex = LastLeftRightIndex;
                // The current tone type is stored in RememberTestToneType before the drop-down is
                // forced to index 0 (steady).
                RememberTestToneType = PresentationToneTypeDropDown.SelectedIndex;  // remember tone type
                PresentationToneTypeDropDown.SelectedIndex = 0; // Set always steady for Sisi Test

                SetMaskingValue();	// Get MaskingdBlevel for current Typ left right
                // Clearing bit 0x40 of controlbyte turns masking off for the command sent below;
                // bit 0x02 then selects the ear, cleared for left and set for right.
                controlbyte &= 0xbf; //turn MaskingOn to false

                if (leftrightIndex == 0) controlbyte &= 0xfd; //set left
                else controlbyte |= 0x02;  //set right

                // Frequency index, dB index, control byte and masking index go to the device in
                // one command before the SISI frame is shown.
                send_USB_command(freqIndex, _dBlevelIndex, controlbyte, 0, _MaskingdBlevelIndex);

                // dBlevel comes from the stored point, which may just have been set to the start
                // interval above.
                dBlevel = Audiogram0.CurrentAudiogram[leftrightIndex].Curve[freqIndex].dBLevel;
                SessionManager.GetInstance.LockControlKeys = false;
                SiSiDataSet AddItem = new SiSiDataSet();
                // Mouse clicks and the cursor on the audiogram display are disabled during the
                // SISI test setup.
                MainForm.GetInstance.RightControl.AudiogramDisplayControl.MouseClickAndCursorEnable = false;

                // SisiValueLeft and SisiValueRight start at 999 while both labels show "--%".
                SisiValueLeft = 999;
                SisiValueRight = 999;
                LabelLeftSisi.Text = _TextLeft + ": --%";
                LabelRightSisi.Text = _TextRight + ": --%";
                buttonStartSiSi.Enabled = true;

                // Only the label of the active ear is visible; the same choice is repeated below
                // together with the ear button's colour and text.
                if (leftrightIndex == 0) // remember leftrights Index
                {
                    LabelLeftSisi.Visible = true;
                    LabelRightSisi.Visible = false;
                }
                else
                {
                    LabelLeftSisi.Visible = false;
                    LabelRightSisi.Visible = true;
                }

                // The SISI frame is moved to the panel's top-left corner, brought in front of the
                // other controls and given focus.
                FrameSiSiTest.Top = 0;
                FrameSiSiTest.Left = 0;
                FrameSiSiTest.BringToFront();
                FrameSiSiTest.Focus();


                // Init the SiSi Tabel
                SiSiTestTable.Clear();
                // The table receives 24 entries: indices 0 and 1 get sisidBbulp 5 at top 7,
                // indices 2 and 3 get 2 at top 30, and 4 to 23 get 1 at top 38 (tops before DPI
                // correction). Each left is i*28+37 before correction, so index 2 sits at 93 and
                // index 23 at 681; Staus starts at 0.
                for (int i = 0; i < 24; i++) //Init datastread with default start Values
                {
                    // Top is reset on each pass, but every index falls into one of the three
                    // branches below, so it is always replaced before the entry is added.
                    AddItem.Top = 0;
                    if (i == 0 | i == 1)
                    {
                        AddItem.sisidBbulp = 5;
                        AddItem.Top = GeneralHelper.GetInstance.GetDPICorrectedVal(7);
                    }
                    if (i == 2 | i == 3)
                    {
                        AddItem.sisidBbulp = 2;
                        AddItem.Top = GeneralHelper.GetInstance.GetDPICorrectedVal(30);
                    }
                    if (i > 3)
                    {
                        AddItem.sisidBbulp = 1;
                        AddItem.Top = GeneralHelper.GetInstance.GetDPICorrectedVal(38);
                    }

                    AddItem.left = GeneralHelper.GetInstance.GetDPICorrectedVal((i * 28) + 37);
                    AddItem.Staus = 0;
                    SiSiTestTable.Add(AddItem);
                }

                SisiPassedPreTest = true;
                if (leftrightIndex == 0) // remember leftrights Index
                {
                    SisibuttonLeftRight.ForeColor = Color.Blue;
                    SisibuttonLeftRight.Text = _TextLeft;
                    LabelLeftSisi.Visible = true;
                    LabelRightSisi.Visible = false;

                }
                else
                {
                    SisibuttonLeftRight.ForeColor = Color.Red;
                    SisibuttonLeftRight.Text = _TextRight;
                    LabelLeftSisi.Visible = false;
                    LabelRightSisi.Visible = true;
                }
                SisiFreqDrobDown.Items.Clear();
                // Indices 0 to 10 inclusive are checked and only frequencies for which
                // FrequenciesEnabled is true are listed, each written as the frequency followed by
                // "Hz".
                for (int i = 0; i <= 10; i++)
                {
                    if (FrequenciesEnabled(i)) SisiFreqDrobDown.Items.Add(Conv.index_to_freq(i) + "Hz");
                }
                // The current frequency is selected by exact text match using the same "Hz" format
                // as the loop, so both formats must stay identical for the match to succeed.
                SisiFreqDrobDown.SelectedIndex = SisiFreqDrobDown.FindStringExact(Conv.index_to_freq(freqIndex) + "Hz");
            }
        }

        /// <summary>
        /// Change Steady and Pulsed, variable in call
        /// </summary>
        public void Keypress_Change_Steady_Pulse_varble()
        {
            // Cycles steady (0) to pulsed (1), then to index 2 only when the drop-down holds more
            // than two items, then back to steady; with two items it alternates between 0 and 1.
            // Nothing happens while the drop-down is disabled.
            if (PresentationToneTypeDropDown.Enabled) // next only if start allowed
            {
                if (PresentationToneTypeDropDown.SelectedIndex == 0) // next only if start allowed
                    PresentationToneTypeDropDown.SelectedIndex = 1; // only change by keybord
                else if ((PresentationToneTypeDropDown.SelectedIndex == 1) && (PresentationToneTypeDropDown.ComboBoxEx.Items.Count > 2))
                    PresentationToneTypeDropDown.SelectedIndex = 2;
                else PresentationToneTypeDropDown.SelectedIndex = 0;

                buttonTone.Focus();
            }
        }

        /// <summary>
        /// Lock/Unlock the Masking Signal
        /// </summary>
        public void Keypress_LockMasking_OnOff()
        {

            // Reuses the lock button's click handler, so key and mouse do the same thing; only
            // acts while the button is visible.
            if (button_LockMasking.Visible) button_LockMasking_Click(this, EventArgs.Empty);
        }

        /// <summary>
        /// Lock the Masking with Knob up
        /// </summary>
        public void Keypress_LockMasking_Up()
        {

            // Moves trackBar1 one step toward its minimum and never below it; this key also
            // requires the OldStyleAttenuatorLock setting, which the down key does not check.
            if (button_LockMasking.Visible && UserSettingsManager.GetInstance.ManualTest.OldStyleAttenuatorLock)
            {
                if (trackBar1.Value > trackBar1.Minimum) trackBar1.Value -= 1;
            }
        }

        /// <summary>
        /// Lock the Masking with Knob down
        /// </summary>
        public void Keypress_LockMasking_Down()
        {
            if (button_LockMasking.Visible)
            {
                // Moves trackBar1 one step toward its maximum, stopping at Maximum.
                if (trackBar1.Value < trackBar1.Maximum) trackBar1.Value += 1;
            }
        }

        /// <summary>
        /// Stores the current dBlevel as a Heard point at the current frequency, only when symbols
        /// may be inserted manually. A left/right output writes the current ear's curve and a
        /// binaural output writes curve 2; if both flags are true, both curves are written.
        /// </summary>
        public void Keypress_InsertSymbol()
        {
            if (UserSettingsManager.GetInstance.ManualTest.InsertSymbolsManually)
            {
                if (Audiogram0.SignalOutputLeftRight)
                {
                    Audiogram0.CurrentAudiogram[leftrightIndex].Curve[freqIndex].SetdBLevel = dBlevel;
                    Audiogram0.CurrentAudiogram[leftrightIndex].Curve[freqIndex].Status = AudioPointStatus.Heard;
                }
                if (Audiogram0.SignalOutputBinaural)
                {
                    Audiogram0.CurrentAudiogram[2].Curve[freqIndex].SetdBLevel = dBlevel;
                    Audiogram0.CurrentAudiogram[2].Curve[freqIndex].Status = AudioPointStatus.Heard;
                }
                Audiogram0.RaiseOnChangedEvent(leftrightIndex);
                buttonTone.Focus();
            }
        }


        /// <summary>
        /// Same as Keypress_InsertSymbol, but the point is marked NoResponse.
        /// </summary>
        public void Keypress_InsertSymbolNotHeard()
        {
            if (UserSettingsManager.GetInstance.ManualTest.InsertSymbolsManually)
            {
                if (Audiogram0.SignalOutputLeftRight)
                {
                    Audiogram0.CurrentAudiogram[leftrightIndex].Curve[freqIndex].SetdBLevel = dBlevel;
                    Audiogram0.CurrentAudiogram[leftrightIndex].Curve[freqIndex].Status = AudioPointStatus.NoResponse;

                }

                if (Audiogram0.SignalOutputBinaural)
                {
                    Audiogram0.CurrentAudiogram[2].Curve[freqIndex].SetdBLevel = dBlevel;
                    Audiogram0.CurrentAudiogram[2].Curve[freqIndex].Status = AudioPointStatus.NoResponse;
                }

                Audiogram0.RaiseOnChangedEvent(leftrightIndex);
                buttonTone.Focus();


            }
        }

        /// <summary>
        /// Delte Symbol on cursor position
        /// </summary>
        public void Keypress_DeleteSymbol()
        {

            // The curve is the current ear's, or curve 2 when the output is binaural.
            PureToneAudiogram point = Audiogram0.CurrentAudiogram[leftrightIndex];
            if (Audiogram0.SignalOutputBinaural) point = Audiogram0.CurrentAudiogram[2];
            AudioPoint pointAtFrequency = point.Curve[freqIndex];
            // A point whose Intensity1 already equals -32767 is left as it is; otherwise its
            // status returns to Init and Intensity1 is set to -32767. The change event and refocus
            // happen in both cases.
            if (point.Curve[freqIndex].Intensity1 != -32767)
            {
                pointAtFrequency.Status = AudioPointStatus.Init;
                pointAtFrequency.Intensity1 = -32767;

            }
            Audiogram0.RaiseOnChangedEvent(leftrightIndex);
            buttonTone.Focus();
        }

        /// <summary>
        /// The response key of a remote command: a press and release of the patient button.
        /// </summary>
        public void Keypress_Arc_PTA()
        {
            // The on handler runs before the off handler, with no delay between them.
            USBcont_OnPatientResponseOn(this, EventArgs.Empty);
            USBcont_OnPatientResponseOff(this, EventArgs.Empty);
        }

        /// <summary>
        /// Toglle Heard and Not Heard on Cursor position
        /// </summary>
        public void Keypress_Toggle_Heard_NotHeard()
        {
            // This handler reads the point at LastfreqIndex, whereas insert and delete use
            // freqIndex.
            PureToneAudiogram point = Audiogram0.CurrentAudiogram[leftrightIndex];
            if (Audiogram0.SignalOutputBinaural) point = Audiogram0.CurrentAudiogram[2];
            AudioPoint pointAtFrequency = point.Curve[LastfreqIndex];
            // Points still in Init are skipped; a Heard point becomes NoResponse and any other
            // status becomes Heard.
            if (pointAtFrequency.Status != AudioPointStatus.Init)
            {
                if (pointAtFrequency.Status == AudioPointStatus.Heard)
                    pointAtFrequency.Status = AudioPointStatus.NoResponse;
                else
                    pointAtFrequency.Status = AudioPointStatus.Heard;

                Audiogram0.RaiseOnChangedEvent(leftrightIndex);
                buttonTone.Focus();
            }
        }

        /// <summary>
        /// Lock the tone to perma on if state shoul be changed the checkbox status is changed as well
        /// </summary>
        /// <param name="changestate">se t ENabled - can onle be checked from Codbox Callback</param>
        public void Keypress_ToneLock(bool changestate)
        {
            // With changestate true the checkbox is flipped first; with false the checkbox's
            // current state is used as it is.
            if (changestate) cbPermanent.Checked = !cbPermanent.Checked;
            // Convert control State to manual test mode and send it
            if (cbPermanent.Visible && SessionManager.GetInstance.ProgramState != ProgramState.FinishedMode)
            {
                // The setting is written only when the checkbox is visible and the program is not
                // in FinishedMode; otherwise only the flip above and the refocus take place.
                UserSettingsManager.GetInstance.ManualTest.TonePermanentOn = cbPermanent.Checked;
                // A checked box shows the permanent icon scaled from the resource's own size; an
                // unchecked box has no image.
                if (cbPermanent.Checked)
                    cbPermanent.Image = GeneralHelper.GetInstance.ResizeImage(Resources.permanet, GeneralHelper.GetInstance.GetDPICorrectedSize(Resources.permanet.Size), true, InterpolationMode.HighQualityBicubic);
                else
                    cbPermanent.Image = null;

                // The tone is switched on only when the permanent setting is on and Tone is true;
                // in every other case it is switched off.
                if (UserSettingsManager.GetInstance.ManualTest.TonePermanentOn && Tone) Keypress_SetToneOn(true);
                else Keypress_SetToneOff();


            }
            buttonTone.Focus();
        }

        /// <summary>
        /// changes the signal output
        /// </summary>
        public void Keypress_SignalOutput_change()
        {
            if (SignalOutputDrobDown.Visible)
            {
                // Advances to the next signal output and wraps to the first after the last, so
                // with three items index 2 goes to 0.
                if (SignalOutputDrobDown.SelectedIndex < SignalOutputDrobDown.ComboBoxEx.Items.Count - 1)
                    SignalOutputDrobDown.SelectedIndex += 1; else SignalOutputDrobDown.SelectedIndex = 0;
            }
        }

        /// <summary>
        /// changes the curv type
        /// </summary>
        public void Keypress_Curvtype_change()
        {
            if (CurveTypeDrobDown.Visible)
            {
                // Same wrap-around cycling for the curve type.
                if (CurveTypeDrobDown.SelectedIndex < CurveTypeDrobDown.ComboBoxEx.Items.Count - 1)
                    CurveTypeDrobDown.SelectedIndex += 1; else CurveTypeDrobDown.SelectedIndex = 0;
            }
        }

        /// <summary>
        /// talk trough to patient when enabled
        /// </summary>
        public void Keypress_TalkTrough()
        {
            // Each press flips the checkbox, so talk-through is switched on or off rather than
            // held.
            if (communicationControl1.CbOperatorToPatientComm.Enabled && communicationControl1.CbOperatorToPatientComm.Visible)
                communicationControl1.CbOperatorToPatientComm.Checked = !communicationControl1.CbOperatorToPatientComm.Checked;
        }

        /// <summary>
        /// talk back to operator when enabled
        /// </summary>
        public void Keypress_TalkBack()
        {
            if (communicationControl1.CbPatientToOperatorComm.Enabled && communicationControl1.CbPatientToOperatorComm.Visible)
                communicationControl1.CbPatientToOperatorComm.Checked = !communicationControl1.CbPatientToOperatorComm.Checked;
        }

        /// <summary>
        /// inits the one time
        /// </summary>
        /// <returns>true when ok</returns>
        public bool InitOneTime()
        {
            try
            {
                // The parent is expected to be an OperationControlContainer; with any other parent
                // Ocont is null, the next line throws, and the catch below shows the exception.
                Ocont = (this.Parent as OperationControlContainer);
                bool a = false;

                Ocont.Height = InstrumentManager.GetInstance.OperationControlPanelHeight;
                groupBox1.Width = GeneralHelper.GetInstance.GetDPICorrectedVal(484);
                groupBox1.Height = InstrumentManager.GetInstance.OperationControlPanelHeight;

                // Without the SISI feature its button is hidden and the setup button takes over
                // its location and size.
                if (Instrument.Feature.SISITest)
                {
                    buttonSisiTest.Visible = true;
                }
                else
                {
                    buttonSisiTest.Visible = false;
                    button_AudioSetup1.Location = buttonSisiTest.Location;
                    button_AudioSetup1.Size = buttonSisiTest.Size;

                }
                // In tablet mode the first column is widened to 705, or 810 when narrow-band
                // masking is not a feature (before DPI correction), and AdaptToTabletUse
                // rearranges the display.
                if (SetupManager.GetInstance.AdvancedSettings.TabletMode)
                {
                    tableLayoutPanel1.ColumnStyles[0].Width = GeneralHelper.GetInstance.GetDPICorrectedVal(705);
                    if (!Instrument.Feature.Masking_NB) tableLayoutPanel1.ColumnStyles[0].Width = GeneralHelper.GetInstance.GetDPICorrectedVal(810);
                    lrB_TOP1.Width = groupBox1.Width;
                    AdaptToTabletUse(); // Use a differnt display setup usefull for tablets
                }

                bool CommunnicationVisible = false;

                // The width is built from parts: first column plus 2, plus the masking group plus
                // 10, plus the communication control plus 10 when the module is present and the
                // operator headset is ready, plus tableLayoutPanel2 plus 10 when ShowLarmButtons
                // or ShowScreeningButton is set. Example before correction with a 705 column and a
                // 200-wide masking group: 707 + 210 = 917.
                this.Width = (int)tableLayoutPanel1.ColumnStyles[0].Width + 2;
                this.Width += groupBoxMasking.Width + GeneralHelper.GetInstance.GetDPICorrectedVal(10);
                if (InstrumentManager.GetInstance.Feature.CommunicationModul && Ocont.OperatorHeadsetNew.FoundAndReady)
                {
                    CommunnicationVisible = true;
                    this.Width += communicationControl1.Width + GeneralHelper.GetInstance.GetDPICorrectedVal(10);
                }
                if (UserSettingsManager.GetInstance.AudiogramLayout.ShowLarmButtons || UserSettingsManager.GetInstance.AudiogramLayout.ShowScreeningButton)
                {
                    this.Width += tableLayoutPanel2.Width + GeneralHelper.GetInstance.GetDPICorrectedVal(10);
                    // When those buttons are shown but the communication control was not counted
                    // in the width, the control is hidden.
                    if (!CommunnicationVisible) communicationControl1.Visible = false;
                }
                // _panelWidthAutoTest is derived from the stored panel width before the next line
                // overwrites it with the new width, so these two lines must keep their order.
                _panelWidthAutoTest = InstrumentManager.GetInstance.OperationControlPanelWidthPTA + GeneralHelper.GetInstance.GetDPICorrectedVal(13);
                InstrumentManager.GetInstance.OperationControlPanelWidthPTA = this.Width;
                _initialWidth = InstrumentManager.GetInstance.OperationControlPanelWidthPTA;


                // Without any automatic test feature the automatic test settings are reset to
                // fixed values: default test 0, tone length 1 s, response time 2 s, levels 0 to 70
                // dB starting at 20 dB, RandomMinimumIntervalSeconds 2 and RandomIntervalSeconds
                // 3.
                if (!Instrument.Feature.AutTest_20dB_Random && !Instrument.Feature.AutTest_XXdB_Random && !Instrument.Feature.AutTest_HughsonWestlake && !Instrument.Feature.AutTest_Trio)
                {
                    UserSettingsManager.GetInstance.AutomaticTest.DefaultTest = 0;
                    UserSettingsManager.GetInstance.AutomaticTest.DefaultTest = 0;
                    UserSettingsManager.GetInstance.AutomaticTest.ToneLengthSeconds = 1;
                    UserSettingsManager.GetInstance.AutomaticTest.MaximumResponseTime = 2;
                    UserSettingsManager.GetInstance.AutomaticTest.MaxLevelDB = 70;
                    UserSettingsManager.GetInstance.AutomaticTest.MinLevelDB = 0;
                    UserSettingsManager.GetInstance.AutomaticTest.StartLevelDB = 20;
                    UserSettingsManager.GetInstance.AutomaticTest.RandomMinimumIntervalSeconds = 2;
                    UserSettingsManager.GetInstance.AutomaticTest.RandomIntervalSeconds = 3;
                }

                // The drop-downs are filled after the feature checks, and BlockPresentationType
                // then forces the presentation type to index 1.
                FillPresentationDropDown();
                FillSignalOutputDropDown();
                FillCurveTypeDropDown();
                FillMaskSignalOutputDropDown();

                if (SetupManager.GetInstance.AdvancedSettings.BlockPresentationType)
                    PresentationToneTypeDropDown.SelectedIndex = 1;

                cmbMaskSignalOutput.Visible = false;
                return (a);
            }
            catch (Exception excp)
            {
                // Any exception during setup is shown in full in a message box and the method
                // returns false.
                MessageBox.Show(this, excp.ToString());
                return (false);
            }
        }

        /// <summary>
        /// the initialization which each click on the tab happens
        /// </summary>
        public void InitEachClickOnPTAFane()
        {
            // On an ATM4 the G0.C0.CH2 input selector is set to 4 and Intr cleared, then
            // G0.C0.Execute applies them; other devices receive a raw send_command instead.
            if (BusinessLogic.USBManager.GetInstance.ConnectedDevice.Device_is_ATM4)
            {
                BusinessLogic.USBManager.GetInstance.ConnectedDevice.AT64_D1.G0.C0.CH2.Input_selector_1.Value = 4;
                BusinessLogic.USBManager.GetInstance.ConnectedDevice.AT64_D1.G0.C0.CH2.Intr.Value = false;
                BusinessLogic.USBManager.GetInstance.ConnectedDevice.AT64_D1.G0.C0.Execute();
            }
            else
            {
                USBcont.send_command(0, 0, 0, 6, 0);
            }
            // Masking is switched off and the signal output handler runs as though the selection
            // had changed, so the output follows the drop-down on every tab entry; the
            // communication buttons are reinitialised only when that control is visible.
            SetMaskingOff(true);
            this.SignalOutputDrobDown_OnSelectedIndexChanged(this, EventArgs.Empty);
            if (communicationControl1.Visible) communicationControl1.InitButtons();
        }
        #endregion
    }
    #endregion
}
//------ EOF ------
