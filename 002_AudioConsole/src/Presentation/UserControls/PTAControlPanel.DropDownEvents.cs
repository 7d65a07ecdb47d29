/*
 * Event handlers for the pure-tone panel's drop-downs, symbol buttons, language texts, tone
 * interrupter and tone slider. Picking a signal output checks the audiogram limit and updates ear
 * index and masking state. It then loads or creates the left, right and binaural audiograms for
 * that transducer family and sends a USB command when the output group changes. Choosing a curve
 * type refills the signal output list and then calls the output handler directly, so both paths
 * end in the same audiogram setup. State shared across calls includes the remembered previous
 * indices, rememberOutputState, controlbyte, leftrightIndex and Audiogram0's current audiogram
 * slots.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using AudioConsole.BusinessLogic;
using AudioConsole.BusinessLogic.Concepts;
using AudioConsole.Interfaces;
using AudioConsole.Presentation.Forms;
using AudioConsole.Presentation.UserControls.Modules;
using AudioConsole.Properties;
using Quadetor.Common;
using KeyEventArgs = System.Windows.Forms.KeyEventArgs;
using Label = System.Windows.Forms.Label;
using Cursors = System.Windows.Forms.Cursors;
using Button = System.Windows.Forms.Button;
using MessageBox = AudioConsole.Presentation.Forms.FlexibleMessageBox;

namespace AudioConsole.Presentation.UserControls
{
    public partial class PTAControlPanel : UserControl, IMultiLanguage
    {
        /// <summary>
        /// Runs for every signal output choice, including the direct call from
        /// CurveTypeDrobDown_OnSelectedIndexChanged after the list is refilled. It rejects a new
        /// output/curve combination when no audiogram exists for it and the limit is already
        /// reached. Otherwise it records the selection and sets the binaural, ear-index and masking
        /// state. It fills CurrentAudiogram slots 0, 1 and 2 for the output group and re-sends the
        /// level when the tone lock is on.
        /// </summary>
        public void SignalOutputDrobDown_OnSelectedIndexChanged(object sender, EventArgs e)
        {
            // The item's Tag carries the numeric output code used by both switch statements below.
            // The handler assumes SelectedIndex points at an existing item.
            ComboBoxExItem cbi = (ComboBoxExItem)SignalOutputDrobDown.ComboBoxEx.Items[SignalOutputDrobDown.SelectedIndex];

            int output = Convert.ToInt32(cbi.Tag);

            // The output is stored on the audiogram before the check, because
            // PureToneAudiogramExist and SignalOutputBinaural below read it from there.
            Audiogram0.SignalOutputPureTone = (SignalOutput) output;

            // A combination that already has an audiogram always passes, even when the limit is
            // reached; only a not-yet-existing one is blocked when PureToneAudiogramsExeeded
            // reports true.
            if (Audiogram0.PureToneAudiogramExist(Audiogram0.SignalOutputPureTone, Audiogram0.CurveTypePureTone) == false && Audiogram0.PureToneAudiogramsExeeded())
            {
                // Both drop-downs go back to the last accepted indices, so the curve type and
                // output shown stay a pair that passed this check.
                SignalOutputDrobDown.SelectedIndex = _previousSignalOutputIndex;
                CurveTypeDrobDown.SelectedIndex = _previousCurveTypeIndex;
                MessageBox msg = new MessageBox(MessageBoxDisplayTypes.OK)
                                     {HeaderText = "Limit exceeded", MessageText = "You have exceeded the number audiograms of this type.", StartPosition = FormStartPosition.CenterParent};
                msg.ShowDialog();
                return;
            }

            // The previous indices are updated only after the check passes, so a rejected choice
            // never becomes the restore point.
            _previousSignalOutputIndex = SignalOutputDrobDown.SelectedIndex;
            _previousCurveTypeIndex = CurveTypeDrobDown.SelectedIndex;

            // The binaural flag comes from the audiogram's output, and masking controls are
            // disabled for binaural outputs and enabled otherwise.
            if (Audiogram0.SignalOutputBinaural) //Binaural 
            {
                Binaural = true;
                groupBoxMasking.Enabled = false;

            }
            else
            {
                Binaural = false;
                groupBoxMasking.Enabled = true;
            }






            // Per the case comments further down, codes 2/5/8/11 are the left outputs and 3/6/9/12
            // the right ones, giving leftrightIndex 0 or 1. Codes outside 2 to 13 match no case
            // here and none in the next switch.
            switch (output)
            {
                case 2:
                case 5:
                case 8:
                case 11:
                    leftrightIndex = 0;
                    break;
                case 3:
                case 6:
                case 9:
                case 12:
                    leftrightIndex = 1;
                    break;
                // Binaural outputs other than free field (air 4, bone 7, insert 13) switch masking
                // and the tone off before setting the ear index to 2. Free field binaural (10)
                // only sets the ear index and leaves tone and masking as they were.
                case 4:
                case 7:
                case 13:
                    SetMaskingOff();


                    // On an ATM4 device with presentation type index 1 selected, the pulse timer
                    // is stopped before SetToneOff. The same pair of steps appears wherever this
                    // file turns the tone off.
                    if (USBManager.GetInstance.ConnectedDevice.Device_is_ATM4 && PresentationToneTypeDropDown.SelectedIndex == 1) {
                        PulseTimer.Enabled = false;
                    }

                    SetToneOff();

                    lrB_TOP1.EarIndex = 2;
                    lrB_TOP1.Refresh();

                    break;

                case 10:
                    lrB_TOP1.EarIndex = 2;
                    lrB_TOP1.Refresh();
                    break;
            }


            // Each group fetches the left, right and binaural audiograms for the current curve
            // type into slots 0, 1 and 2 and creates any that are missing. It then sets the
            // transducer types on all three, including audiograms that already existed.
            switch (output)
            {
                case 2: //AirConductorLeft
                case 3: //AirConductorRight
                case 4: //AirConductorBinaural
                    // The air group puts the mask output selector on index 0 and hides it; the
                    // insert group uses index 1. Index 0 of that selector sends the same USB
                    // command as this group, and index 1 sends the insert group's command.
                    if (cmbMaskSignalOutput.ComboBoxEx.Items.Count > 0) cmbMaskSignalOutput.SelectedIndex = 0;
                    cmbMaskSignalOutput.Visible = false;
                    // The command is sent only when the output code differs from the last one
                    // handled. Choosing the same output again, for example after a curve type
                    // change, sends nothing.
                    if (rememberOutputState != output) send_USB_command(0, 0, 0, 9, 0);

                    // AirConductorLeft
                    Audiogram0.CurrentAudiogram[0] = Audiogram0.GetPureToneAudiogram(SignalOutput.AirConductorLeft, Audiogram0.CurveTypePureTone);
                    Audiogram0.CurrentAudiogram[1] = Audiogram0.GetPureToneAudiogram(SignalOutput.AirConductorRight, Audiogram0.CurveTypePureTone);
                    Audiogram0.CurrentAudiogram[2] = Audiogram0.GetPureToneAudiogram(SignalOutput.AirConductorBinaural, Audiogram0.CurveTypePureTone);

                    // Get returns null when no audiogram exists yet, and Create fills the slot so
                    // the MeasCond assignments never see null.
                    if (Audiogram0.CurrentAudiogram[0] == null) Audiogram0.CurrentAudiogram[0] = Audiogram0.CreatePureToneAudiogram(SignalOutput.AirConductorLeft, Audiogram0.CurveTypePureTone);
                    Audiogram0.CurrentAudiogram[0].MeasCond.TransType1 = (TransType) TransducerManager.GetInstance.Headphone1.Index;
                    Audiogram0.CurrentAudiogram[0].MeasCond.TransType2 = (TransType) TransducerManager.GetInstance.Headphone1.Index;


                    if (Audiogram0.CurrentAudiogram[1] == null) Audiogram0.CurrentAudiogram[1] = Audiogram0.CreatePureToneAudiogram(SignalOutput.AirConductorRight, Audiogram0.CurveTypePureTone);
                    Audiogram0.CurrentAudiogram[1].MeasCond.TransType1 = (TransType) TransducerManager.GetInstance.Headphone1.Index;
                    Audiogram0.CurrentAudiogram[1].MeasCond.TransType2 = (TransType) TransducerManager.GetInstance.Headphone1.Index;

                    if (Audiogram0.CurrentAudiogram[2] == null) Audiogram0.CurrentAudiogram[2] = Audiogram0.CreatePureToneAudiogram(SignalOutput.AirConductorBinaural, Audiogram0.CurveTypePureTone);
                    Audiogram0.CurrentAudiogram[2].MeasCond.TransType1 = (TransType) TransducerManager.GetInstance.Headphone1.Index;
                    Audiogram0.CurrentAudiogram[2].MeasCond.TransType2 = (TransType) TransducerManager.GetInstance.Headphone1.Index;

                    // 223 has every low-byte bit set except the one worth 32, so this clears
                    // exactly the bit the bone group sets with |= 32 and leaves the others
                    // unchanged.
                    ControlWithBone = false;
                    controlbyte &= 223;
                    buttonAutoTest.Enabled = true;
                    buttonSisiTest.Enabled = true;

                    // Stored at the end of every group so the next call can skip the USB command
                    // when the output has not changed.
                    rememberOutputState = output;

                    break;
                case 5: //BoneConductorLeft
                case 6: //BoneConductorRight
                case 7: //BoneConductorBoth
                    // In the bone group the mask output selector is shown only when the instrument
                    // has the FreeField feature; its selected index is not changed here.
                    if (Instrument.Feature.FreeField) cmbMaskSignalOutput.Visible = true;
                    if (rememberOutputState != output) send_USB_command(0, 0, 0, 9, 0);

                    // BoneConductorLeft
                    Audiogram0.CurrentAudiogram[0] = Audiogram0.GetPureToneAudiogram(SignalOutput.BoneConductorLeft, Audiogram0.CurveTypePureTone);
                    Audiogram0.CurrentAudiogram[1] = Audiogram0.GetPureToneAudiogram(SignalOutput.BoneConductorRight, Audiogram0.CurveTypePureTone);
                    Audiogram0.CurrentAudiogram[2] = Audiogram0.GetPureToneAudiogram(SignalOutput.BoneConductorBinaural, Audiogram0.CurveTypePureTone);

                    if (Audiogram0.CurrentAudiogram[0] == null) Audiogram0.CurrentAudiogram[0] = Audiogram0.CreatePureToneAudiogram(SignalOutput.BoneConductorLeft, Audiogram0.CurveTypePureTone);
                    // For bone outputs the first transducer type is the bone transducer while the
                    // second stays Headphone1, unlike the other groups, where both types are the
                    // same transducer.
                    Audiogram0.CurrentAudiogram[0].MeasCond.TransType1 = (TransType) TransducerManager.GetInstance.Bone.Index;
                    Audiogram0.CurrentAudiogram[0].MeasCond.TransType2 = (TransType) TransducerManager.GetInstance.Headphone1.Index;
                    //BoneConductorRight
                    if (Audiogram0.CurrentAudiogram[1] == null) Audiogram0.CurrentAudiogram[1] = Audiogram0.CreatePureToneAudiogram(SignalOutput.BoneConductorRight, Audiogram0.CurveTypePureTone);
                    Audiogram0.CurrentAudiogram[1].MeasCond.TransType1 = (TransType) TransducerManager.GetInstance.Bone.Index;
                    Audiogram0.CurrentAudiogram[1].MeasCond.TransType2 = (TransType) TransducerManager.GetInstance.Headphone1.Index;
                    //BoneConductorBinaural
                    if (Audiogram0.CurrentAudiogram[2] == null) Audiogram0.CurrentAudiogram[2] = Audiogram0.CreatePureToneAudiogram(SignalOutput.BoneConductorBinaural, Audiogram0.CurveTypePureTone);
                    Audiogram0.CurrentAudiogram[2].MeasCond.TransType1 = (TransType) TransducerManager.GetInstance.Bone.Index;
                    Audiogram0.CurrentAudiogram[2].MeasCond.TransType2 = (TransType) TransducerManager.GetInstance.Headphone1.Index;
                    // Sets the bit worth 32 that the air, free field and insert groups clear with
                    // &= 223. The auto-test button is left in whatever state it had, while the
                    // SISI button is disabled.
                    controlbyte |= 32;
                    buttonSisiTest.Enabled = false;
                    ControlWithBone = true;
                    rememberOutputState = output;

                    break;
                case 8: //FreeFieldLeft
                case 9: //FreeFieldRight
                case 10: //FreeFieldBinaural
                    // The free field group sends first argument 1, while air and bone send 0 and
                    // insert phones 2. The other arguments are the same in all groups.
                    if (rememberOutputState != output) send_USB_command(1, 0, 0, 9, 0);

                    // FreeFieldLeft
                    Audiogram0.CurrentAudiogram[0] = Audiogram0.GetPureToneAudiogram(SignalOutput.FreeFieldLeft, Audiogram0.CurveTypePureTone);
                    Audiogram0.CurrentAudiogram[1] = Audiogram0.GetPureToneAudiogram(SignalOutput.FreeFieldRight, Audiogram0.CurveTypePureTone);
                    Audiogram0.CurrentAudiogram[2] = Audiogram0.GetPureToneAudiogram(SignalOutput.FreeFieldBinaural, Audiogram0.CurveTypePureTone);


                    // Free field audiograms use FF_speaker1 for both transducer types.
                    if (Audiogram0.CurrentAudiogram[0] == null) Audiogram0.CurrentAudiogram[0] = Audiogram0.CreatePureToneAudiogram(SignalOutput.FreeFieldLeft, Audiogram0.CurveTypePureTone);
                    Audiogram0.CurrentAudiogram[0].MeasCond.TransType1 = (TransType) TransducerManager.GetInstance.FF_speaker1.Index;
                    Audiogram0.CurrentAudiogram[0].MeasCond.TransType2 = (TransType) TransducerManager.GetInstance.FF_speaker1.Index;
                    //FreeFieldRight
                    if (Audiogram0.CurrentAudiogram[1] == null) Audiogram0.CurrentAudiogram[1] = Audiogram0.CreatePureToneAudiogram(SignalOutput.FreeFieldRight, Audiogram0.CurveTypePureTone);
                    Audiogram0.CurrentAudiogram[1].MeasCond.TransType1 = (TransType) TransducerManager.GetInstance.FF_speaker1.Index;
                    Audiogram0.CurrentAudiogram[1].MeasCond.TransType2 = (TransType) TransducerManager.GetInstance.FF_speaker1.Index;
                    //FreeFieldBinaural
                    if (Audiogram0.CurrentAudiogram[2] == null) Audiogram0.CurrentAudiogram[2] = Audiogram0.CreatePureToneAudiogram(SignalOutput.FreeFieldBinaural, Audiogram0.CurveTypePureTone);
                    Audiogram0.CurrentAudiogram[2].MeasCond.TransType1 = (TransType) TransducerManager.GetInstance.FF_speaker1.Index;
                    Audiogram0.CurrentAudiogram[2].MeasCond.TransType2 = (TransType) TransducerManager.GetInstance.FF_speaker1.Index;
                    ControlWithBone = false;
                    controlbyte &= 223;
                    buttonAutoTest.Enabled = true;
                    buttonSisiTest.Enabled = true;

                    rememberOutputState = output;
                    break;
                case 11: //InsertPhoneLeft
                case 12: //InsertPhoneRight
                case 13: //InsertPhoneBinaural
                    // Index 1 of the mask output selector matches the insert group's USB command,
                    // just as index 0 matches the air group.
                    if (cmbMaskSignalOutput.ComboBoxEx.Items.Count > 0) cmbMaskSignalOutput.SelectedIndex = 1;
                    cmbMaskSignalOutput.Visible = false;
                    if (rememberOutputState != output) send_USB_command(2, 0, 0, 9, 0);

                    // InsetPhoneLeft
                    Audiogram0.CurrentAudiogram[0] = Audiogram0.GetPureToneAudiogram(SignalOutput.InsertPhoneLeft, Audiogram0.CurveTypePureTone);
                    Audiogram0.CurrentAudiogram[1] = Audiogram0.GetPureToneAudiogram(SignalOutput.InsertPhoneRight, Audiogram0.CurveTypePureTone);
                    Audiogram0.CurrentAudiogram[2] = Audiogram0.GetPureToneAudiogram(SignalOutput.InsertPhoneBinaural, Audiogram0.CurveTypePureTone);


                    if (Audiogram0.CurrentAudiogram[0] == null) Audiogram0.CurrentAudiogram[0] = Audiogram0.CreatePureToneAudiogram(SignalOutput.InsertPhoneLeft, Audiogram0.CurveTypePureTone);
                    // Insert phone audiograms use Headphone2 for both transducer types.
                    Audiogram0.CurrentAudiogram[0].MeasCond.TransType1 = (TransType) TransducerManager.GetInstance.Headphone2.Index;
                    Audiogram0.CurrentAudiogram[0].MeasCond.TransType2 = (TransType) TransducerManager.GetInstance.Headphone2.Index;
                    //InsertPhoneRight
                    if (Audiogram0.CurrentAudiogram[1] == null) Audiogram0.CurrentAudiogram[1] = Audiogram0.CreatePureToneAudiogram(SignalOutput.InsertPhoneRight, Audiogram0.CurveTypePureTone);
                    Audiogram0.CurrentAudiogram[1].MeasCond.TransType1 = (TransType) TransducerManager.GetInstance.Headphone2.Index;
                    Audiogram0.CurrentAudiogram[1].MeasCond.TransType2 = (TransType) TransducerManager.GetInstance.Headphone2.Index;
                    //InsertPhoneBinaural
                    if (Audiogram0.CurrentAudiogram[2] == null) Audiogram0.CurrentAudiogram[2] = Audiogram0.CreatePureToneAudiogram(SignalOutput.InsertPhoneBinaural, Audiogram0.CurveTypePureTone);
                    Audiogram0.CurrentAudiogram[2].MeasCond.TransType1 = (TransType) TransducerManager.GetInstance.Headphone2.Index;
                    Audiogram0.CurrentAudiogram[2].MeasCond.TransType2 = (TransType) TransducerManager.GetInstance.Headphone2.Index;
                    ControlWithBone = false;
                    controlbyte &= 223;
                    buttonAutoTest.Enabled = true;
                    buttonSisiTest.Enabled = true;

                    rememberOutputState = output;
                    break;
            }

            // With the tone lock on, the level goes back to the configured start value, the tone
            // is switched off and the cursor is redrawn for every output change.
            if (UserSettingsManager.GetInstance.ManualTest.TonePermanentOn) // When hearingLevel lock is ON, is is necessary to send correct Hearing Level at each change of SignalOutput.
            {
                dBlevel = UserSettingsManager.GetInstance.ManualTest.StartIntervalDB;
                if (USBManager.GetInstance.ConnectedDevice.Device_is_ATM4 && PresentationToneTypeDropDown.SelectedIndex == 1) {
                    PulseTimer.Enabled = false;
                }
                SetToneOff();
                UpdateCursor();
            }
            // Any exception from refreshing the audiogram display is discarded, so the ear
            // protection and focus steps below still run.
            try
            {
                MainForm.GetInstance.RightControl.AudiogramDisplayControl.RefreshAll();
            }
            catch (Exception)
            {
            }

            // The ear protection control is given the output stored at the top, including when a
            // previously accepted output is kept.
            earProtectionControl.SignalOutput = Audiogram0.SignalOutputPureTone;
            // Focus returns to the tone button after each output change.
            buttonTone.Focus();
        }

        /// <summary>
        /// Stores the new curve type, then rebuilds the signal output list and re-runs its handler
        /// so the current audiograms and limit check follow the new curve type. It then writes the
        /// message text and switches between the ear protection view and the masking group.
        /// </summary>
        private void CurveTypeDrobDown_OnSelectedIndexChanged(object sender, EventArgs e)
        {
            ComboBoxExItem cbi = (ComboBoxExItem)CurveTypeDrobDown.ComboBoxEx.Items[CurveTypeDrobDown.SelectedIndex];
            // The curve type is set before the output list is refilled, because
            // FillSignalOutputDropDown and the output handler work with the current curve type.
            Audiogram0.CurveTypePureTone = (CurveType)cbi.ItemObject;

            buttonTone.Enabled = true;

            // The list is cleared before refilling so entries do not accumulate. The handler is
            // called directly afterwards rather than relying on a selection event from the refill.
            SignalOutputDrobDown.ComboBoxEx.Items.Clear();
            FillSignalOutputDropDown();
            SignalOutputDrobDown_OnSelectedIndexChanged(this, EventArgs.Empty);

            //Update message area
            ComboBoxExItem cbiHearingType = (ComboBoxExItem)PresentationToneTypeDropDown.ComboBoxEx.SelectedItem;
            // The message text combines the two captions, such as "curve text, presentation text".
            // It is set only when both drop-downs have a selected item.
            ComboBoxExItem cbiCurveType = (ComboBoxExItem)CurveTypeDrobDown.ComboBoxEx.SelectedItem;
            if (cbiHearingType != null && cbiCurveType != null)
            {
                lrB_TOP1.TextString = cbiCurveType.Text + ", " + cbiHearingType.Text;
                lrB_TOP1.Refresh();
            }

            // User1 and User2 curves show the ear protection control bound to Audiogram0 and raise
            // a change event for the current left/right index. When the instrument has the
            // Masking_NB feature, the masking group is hidden for these curves.
            if ((CurveType) cbi.ItemObject == CurveType.User1 || (CurveType) cbi.ItemObject == CurveType.User2)
            {
                if (InstrumentManager.GetInstance.Feature.Masking_NB) groupBoxMasking.Visible = false;
                earProtectionControl.Audiogram = Audiogram0;
                earProtectionControl.Visible = true;
                earProtectionControl.CurveType = (CurveType) cbi.ItemObject;
                Audiogram0.RaiseOnChangedEvent(leftrightIndex);
            }
            else
            {
                // Other curve types reverse this: the ear protection control is hidden and, with
                // Masking_NB, the masking group is shown again.
                if (InstrumentManager.GetInstance.Feature.Masking_NB) groupBoxMasking.Visible = true;
                earProtectionControl.Visible = false;
            }
        }


        /// <summary>
        /// Each click creates and shows a new SymbolDebug window without closing earlier ones.
        /// </summary>
        private void button1_Click(object sender, EventArgs e) //SYMBOLCONSOLE
        {
            SymbolDebug sd = new SymbolDebug();
            sd.Show();
        }

        private void button4_Click_2(object sender, EventArgs e)
        {
            // The selector's right edge is placed at a DPI-corrected 1010 from the main form's
            // left edge, and its bottom at a DPI-corrected 140 above the main form's bottom. If
            // the corrected values were unchanged, a main form at (100, 50) with height 800 and a
            // 300×200 selector gives X = 100 + (1010 − 300) = 810 and Y = 50 + 800 − (140 + 200) =
            // 510.
            Form_SymbolSelector.Location = new Point(MainForm.GetInstance.Location.X + (GeneralHelper.GetInstance.GetDPICorrectedVal(1010) - Form_SymbolSelector.Width), MainForm.GetInstance.Location.Y + MainForm.GetInstance.Height - (GeneralHelper.GetInstance.GetDPICorrectedVal(140) + Form_SymbolSelector.Height));
            Form_SymbolSelector.Visible = true;
        }

        private void button5_Click(object sender, EventArgs e)
        {
            // Assigns symbol id 160 directly to selectSymbolButton1.
            selectSymbolButton1.SymbolId = 160;
        }

        private void selectSymbolButton1_OnClick(object sender, EventArgs e)
        {
            // The sender is cast without a check, so this handler should only be wired to
            // SelectSymbolButton instances.
            Modules.SelectSymbolButton sb = (Modules.SelectSymbolButton)sender;

            // The clicked button is handed to the selector before it is shown; the position uses
            // the same formula as button4_Click_2.
            Form_SymbolSelector.FromSelectSymbolButton = sb;
            Form_SymbolSelector.Location = new Point(MainForm.GetInstance.Location.X + (GeneralHelper.GetInstance.GetDPICorrectedVal(1010) - Form_SymbolSelector.Width), MainForm.GetInstance.Location.Y + MainForm.GetInstance.Height - (GeneralHelper.GetInstance.GetDPICorrectedVal(140) + Form_SymbolSelector.Height));

            Form_SymbolSelector.Visible = true;
        }

        /// <summary>
        /// Reloads every caption, cached text field and tooltip from LanguageManager by numeric
        /// item id. It is called through IMultiLanguage when the language changes.
        /// </summary>
        public void SetLanguage()
        {
            // An exception at any step ends the method quietly, and every text after that step
            // keeps its previous value.
            try
            {
                communicationControl1.SetLanguage();
                lrB_TOP2.TextString = LanguageManager.GetInstance.GetItem(301);
                // These fields only cache texts here; other parts of the panel use them when they
                // build status and button captions.
                _TextLeft = LanguageManager.GetInstance.GetItem(304);
                _TextRight = LanguageManager.GetInstance.GetItem(305);
                _TextFrequency = LanguageManager.GetInstance.GetItem(311);
                _TextHearingLevel = LanguageManager.GetInstance.GetItem(312);
                _TextSteady = LanguageManager.GetInstance.GetItem(313);
                _TextPulse = LanguageManager.GetInstance.GetItem(314);
                _TextResponse = LanguageManager.GetInstance.GetItem(316);
                _TextAutomaticTest = LanguageManager.GetInstance.GetItem(317);
                _TextPauseAutoTest = LanguageManager.GetInstance.GetItem(318);
                _TextAutomaticNotCompleted = LanguageManager.GetInstance.GetItem(319);
                _TextAutomaticCompleted = LanguageManager.GetInstance.GetItem(320);
                _TextRunning = LanguageManager.GetInstance.GetItem(321);
                _TextContinueAutoTest = LanguageManager.GetInstance.GetItem(322);
                _TextPause = LanguageManager.GetInstance.GetItem(323);
                _TextStart = LanguageManager.GetInstance.GetItem(324);
                _TextStartAutoTest = LanguageManager.GetInstance.GetItem(931);
                _TextReady = LanguageManager.GetInstance.GetItem(932);
                _TextFinal = LanguageManager.GetInstance.GetItem(325);
                _TextPreTest = LanguageManager.GetInstance.GetItem(326);
                _TextEar = LanguageManager.GetInstance.GetItem(327);
                _TextSISItest = LanguageManager.GetInstance.GetItem(328);
                _TextSep = LanguageManager.GetInstance.GetItem(399);
                _TextComm = LanguageManager.GetInstance.GetItem(400);
                _TextTreshold = LanguageManager.GetInstance.GetItem(422);
                _TextSISItestComplete = LanguageManager.GetInstance.GetItem(689);
                lblStartLvl.Text = LanguageManager.GetInstance.GetItem(340);
                lblMaxLvl.Text = LanguageManager.GetInstance.GetItem(341);
                lblToneLength.Text = LanguageManager.GetInstance.GetItem(331);
                button_PauseAutTest.Text = _TextPauseAutoTest;
                button_StopAutTest.Text = " " + LanguageManager.GetInstance.GetItem(270);
                buttonCanselSiSi.Text = LanguageManager.GetInstance.GetItem(269);
                cbPermanent.Text = LanguageManager.GetInstance.GetItem(287);
                // Each tooltip adds the key configured in UserSettingsManager.ControlKeys in
                // square brackets, for example "text  [key]". A key name missing from ControlKeys
                // ends the method through the catch.
                toolTip.SetToolTip(buttonFreqDown, LanguageManager.GetInstance.GetItem(373) + "  [" + UserSettingsManager.GetInstance.ControlKeys["FreqDown"] + "]");
                toolTip.SetToolTip(buttonFreqUp, LanguageManager.GetInstance.GetItem(372) + "  [" + UserSettingsManager.GetInstance.ControlKeys["FreqUp"] + "]");
                toolTip.SetToolTip(buttondBlevelUp, LanguageManager.GetInstance.GetItem(371) + "  [" + UserSettingsManager.GetInstance.ControlKeys["DBLevelUp"] + "]");
                toolTip.SetToolTip(buttondBlevelDown, LanguageManager.GetInstance.GetItem(370) + "  [" + UserSettingsManager.GetInstance.ControlKeys["DBLevelDown"] + "]");
                toolTip.SetToolTip(buttonLR, LanguageManager.GetInstance.GetItem(303) + "  [" + UserSettingsManager.GetInstance.ControlKeys["LeftRight"] + "]");
                toolTip.SetToolTip(button_MaskingdBlevelDown, LanguageManager.GetInstance.GetItem(377) + "  [" + UserSettingsManager.GetInstance.ControlKeys["MaskingDBLevelDown"] + "]");
                toolTip.SetToolTip(button_MaskingdBlevelUp, LanguageManager.GetInstance.GetItem(376) + "  [" + UserSettingsManager.GetInstance.ControlKeys["MaskingDBLevelUp"] + "]");
                toolTip.SetToolTip(button_LockMasking, LanguageManager.GetInstance.GetItem(378) + "  [" + UserSettingsManager.GetInstance.ControlKeys["MaskingLockOnOff"] + "]");
                toolTip.SetToolTip(button_maskOnOff, LanguageManager.GetInstance.GetItem(375) + "  [" + UserSettingsManager.GetInstance.ControlKeys["MaskingOnOff"] + "]");
                toolTip.SetToolTip(button_AudioSetup1, LanguageManager.GetInstance.GetItem(309) + "  [" + UserSettingsManager.GetInstance.ControlKeys["AudioSetup"] + "]");
                // The auto-test tooltip adds a second line with the friendly name of the default
                // automatic test, looked up in InstrumentManager's AutoTests.
                toolTip.SetToolTip(buttonAutoTest, LanguageManager.GetInstance.GetItem(353) + "  [" + UserSettingsManager.GetInstance.ControlKeys["StartAutTest"] + "]\n(" + InstrumentManager.GetInstance.AutoTests[UserSettingsManager.GetInstance.AutomaticTest.DefaultTest].FriendlyName + ")");
                toolTip.SetToolTip(buttonSisiTest, LanguageManager.GetInstance.GetItem(328) + "  [" + UserSettingsManager.GetInstance.ControlKeys["StartSisiTest"] + "]");
                toolTip.SetToolTip(SignalOutputDrobDown.button, LanguageManager.GetInstance.GetItem(307) + "  [" + UserSettingsManager.GetInstance.ControlKeys["SignalOutput"] + "]");
                toolTip.SetToolTip(CurveTypeDrobDown.button, LanguageManager.GetInstance.GetItem(845) + "  [" + UserSettingsManager.GetInstance.ControlKeys["Curvetype"] + "]");
                toolTip.SetToolTip(DisplayFreq, LanguageManager.GetInstance.GetItem(311));
                toolTip.SetToolTip(DisplaydB, LanguageManager.GetInstance.GetItem(312));
                toolTip.SetToolTip(DisplayMaskingdB, LanguageManager.GetInstance.GetItem(384));
                toolTip.SetToolTip(buttonTone, LanguageManager.GetInstance.GetItem(302) + "  [" + UserSettingsManager.GetInstance.ControlKeys["ButtonTone"] + "]");
                toolTip.SetToolTip(trackBar1, LanguageManager.GetInstance.GetItem(385));
                toolTip.SetToolTip(cbPermanent, LanguageManager.GetInstance.GetItem(287) + "  [" + UserSettingsManager.GetInstance.ControlKeys["ToneLock"] + "]");
                toolTip.SetToolTip(PresentationToneTypeDropDown.button, LanguageManager.GetInstance.GetItem(846) + "  [" + UserSettingsManager.GetInstance.ControlKeys["PulseSteadyWarble"] + "]");
                toolTip.SetToolTip(button_Masking_common_separated, LanguageManager.GetInstance.GetItem(667));
                btnAutResponse.Text = LanguageManager.GetInstance.GetItem(333);
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Index 0 sends the air group's command and index 1 the insert group's command; any other
        /// index sends nothing.
        /// </summary>
        private void cmbMaskSignalOutput_OnSelectedIndexChanged(object sender, EventArgs e)
        {
            if (cmbMaskSignalOutput.SelectedIndex == 0)
                send_USB_command(0, 0, 0, 9, 0);
            else if (cmbMaskSignalOutput.SelectedIndex == 1)
                send_USB_command(2, 0, 0, 9, 0);
        }

        #region Interupter 

        /// <summary>
        /// When the mouse-over interrupter setting is on, hovering over the tone button presents
        /// the tone and leaving it stops the tone.
        /// </summary>
        private void buttonTone_MouseEnter(object sender, EventArgs e)
        {
            if (UserSettingsManager.GetInstance.ManualTest.MouseOverInterrupter)
                SetToneOn();
        }
        private void buttonTone_MouseLeave(object sender, EventArgs e)
        {
            if (UserSettingsManager.GetInstance.ManualTest.MouseOverInterrupter)
            {
                // As in the output handler, the ATM4 pulse timer is stopped before the tone goes
                // off.
                if (USBManager.GetInstance.ConnectedDevice.Device_is_ATM4 && PresentationToneTypeDropDown.SelectedIndex == 1) {
                    PulseTimer.Enabled = false;
                }
                SetToneOff();
            }
        }

        #endregion

        #region ToneSlider

        /// <summary>
        /// The Tone guard keeps repeated slider events from starting the tone again while it is
        /// already on.
        /// </summary>
        private void toneSlider_OnToneOn(object sender, EventArgs e)
        {
            if (!Tone)
                Keypress_SetToneOn(false);
        }

        /// <summary>
        /// Likewise, tone off is handled only while the tone is on, so repeated off events do
        /// nothing.
        /// </summary>
        private void toneSlider_OnToneOff(object sender, EventArgs e)
        {
            if (Tone)
                Keypress_SetToneOff();
        }

        #endregion
    }
}
