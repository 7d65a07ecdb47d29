/*
 * Sets up and tears down one test session on the pure-tone control panel, and builds the three
 * icon drop-downs it uses. InitForEachSession does its work once per session, guarded by
 * _initializedForThisSession. It configures the communication control, the masking group and the
 * attenuator step. It restores tone type, curve type and output ear from user settings by setting
 * combo indices and calling the change handlers directly, then updates the ATM4 LED and the
 * interrupter buttons. End_Session turns the communication, tone and masking back off, zeroes the
 * device attenuators and sets the LED to white. Each Fill method builds an ImageList sized from
 * the control height and DPI, adds items gated by instrument features and setup options, and sets
 * offsets that centre the text and icons vertically.
 */
using Quadetor.Common;
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Linq;
using System.Windows.Forms;
using AudioConsole.BusinessLogic;
using AudioConsole.Properties;
using Timer = System.Windows.Forms.Timer;
using AudioConsole.BusinessLogic.Concepts;
using ATlib;
using AudioConsole.Presentation.Forms;
using AudioConsole.Interfaces;

namespace AudioConsole.Presentation.UserControls
{
    public partial class PTAControlPanel : UserControl, IMultiLanguage
    {
        public void InitForEachSession()
        {
            // The whole body is skipped once _initializedForThisSession is true, so repeated calls
            // in the same session do nothing until the flag is cleared.
            if (!_initializedForThisSession)
            {
                // The control is hidden first so it stays hidden unless the communication feature
                // is on and the operator headset is found and ready; both streaming engines are
                // handed over before InitOneTime is called, and the control is shown only after
                // that.
                communicationControl1.Visible = false;
                if (InstrumentManager.GetInstance.Feature.CommunicationModul && Ocont.OperatorHeadsetNew.FoundAndReady)
                {
                    communicationControl1.StreamingEngineOprToPatientNew = Ocont.StreamingEngineOprToPatientNew;
                    communicationControl1.StreamingEnginePatientToOprNew = Ocont.StreamingEnginePatientToOprNew;
                    communicationControl1.InitOneTime();
                    communicationControl1.Visible = true;
                }
                // Without narrow-band masking the masking group is hidden and the table layout is
                // moved right by GetDPINeutralVal(100); with it, the layout starts at the left
                // edge.
                if (Instrument.Feature.Masking_NB)
                {
                    groupBoxMasking.Visible = true;
                    tableLayoutPanel1.Left = 0;
                }
                else
                {
                    groupBoxMasking.Visible = false;
                    tableLayoutPanel1.Left = GeneralHelper.GetInstance.GetDPINeutralVal(100);
                }
                // Visibility follows the multi-step attenuator feature, but the step value is
                // reset on every session start whether the button is shown or not.
                attStepButton1.Visible = Instrument.Feature.MultiStepAttenuator;
                attStepButton1.AttStepValue = 5; // Always start with 5dB steps

                // The patient response form is wired up only when SpecialConfig equals 64 and a
                // second screen is registered; it gets a reference back to this panel before it is
                // placed at Screen2Point and shown.
                if (CustomizeManager.GetInstance.SpecialConfig == 64 
                    && setupmanager.ScreenSettings.Screen2Registered
                    )
                {
                    CustomizeManager.GetInstance.PatientResponseForm.SetPTAControlPanel(this);
                    CustomizeManager.GetInstance.PatientResponseForm.ShowInstructionButton();
                    CustomizeManager.GetInstance.PatientResponseForm.Location = setupmanager.ScreenSettings.Screen2Point;
                    CustomizeManager.GetInstance.PatientResponseForm.Show();
                }

                // TestToneType is used as an index into PresentationToneTypeDropDown, and index 2
                // exists only when FillPresentationDropDown added the third item. Example: a
                // stored 2 with only two items present rewrites the setting to 0 and selects the
                // first item, so SelectedIndex is never set out of range.
                if (UserSettingsManager.GetInstance.GeneralSettings.TestToneType== 2 && PresentationToneTypeDropDown.ComboBoxEx.Items.Count < 3) //For old Combo in english
                {
                    UserSettingsManager.GetInstance.GeneralSettings.TestToneType = 0;
                    PresentationToneTypeDropDown.SelectedIndex = UserSettingsManager.GetInstance.GeneralSettings.TestToneType;
                }
                else {
                    PresentationToneTypeDropDown.SelectedIndex = UserSettingsManager.GetInstance.GeneralSettings.TestToneType;
                }

                // The curve type always starts at index 0, the HL_UnAided item that
                // FillCurveTypeDropDown always adds. The handler is called directly so its work
                // runs even when the index was already 0.
                CurveTypeDrobDown.ComboBoxEx.SelectedIndex = 0;
                CurveTypeDrobDown_OnSelectedIndexChanged(this, EventArgs.Empty);

                // StartTestEar is applied as a combo position and must be below the number of
                // items FillSignalOutputDropDown added for this instrument. The handler is again
                // called directly so its effects run whatever the previous index was.
                SignalOutputDrobDown.ComboBoxEx.SelectedIndex = UserSettingsManager.GetInstance.ManualTest.StartTestEar;
                SignalOutputDrobDown_OnSelectedIndexChanged(this, EventArgs.Empty);
                // The previous indices are taken only after both handlers have run, so they hold
                // the state that initialization settled on.
                _previousSignalOutputIndex = SignalOutputDrobDown.SelectedIndex;
                _previousCurveTypeIndex = CurveTypeDrobDown.SelectedIndex;

                // The flag is set before the remaining steps, so an exception further down will
                // not cause those steps to be retried on the next call.
                _initializedForThisSession = true;

                // Shown according to the instrument feature and enabled according to setup, the
                // same HideCurveType rule that FillCurveTypeDropDown applies.
                this.CurveTypeDrobDown.Visible = InstrumentManager.GetInstance.Feature.ShowCurveTypeSelector;
                this.CurveTypeDrobDown.Enabled = !SetupManager.GetInstance.AdvancedSettings.HideCurveType;

                // The lock-tone checkbox takes both its visibility and its checked state from the
                // manual-test settings.
                this.cbPermanent.Visible = UserSettingsManager.GetInstance.ManualTest.ShowButtonLockTone;
                this.cbPermanent.Checked = UserSettingsManager.GetInstance.ManualTest.TonePermanentOn;
               

                // Asks the main form's right-hand control to rerun its measurement-tab selection
                // logic now that this panel is configured.
                MainForm.GetInstance.RightControl.Call_tcMeasure_SelectedIndexChanged();

                //Toggle Mask Common
                if (UserSettingsManager.GetInstance.ManualTest.MaskingSeparateCommon)
                    button_Masking_common_separated.Image = GeneralHelper.GetInstance.ResizeImage(Properties.Resources.Mask_common, GeneralHelper.GetInstance.GetDPICorrectedSize(Properties.Resources.Mask_common.Size), true, InterpolationMode.HighQualityBicubic);
                else
                    button_Masking_common_separated.Image = GeneralHelper.GetInstance.ResizeImage(Properties.Resources.masking_seperated, GeneralHelper.GetInstance.GetDPICorrectedSize(Properties.Resources.masking_seperated.Size), true, InterpolationMode.HighQualityBicubic);

                
                // On an ATM4 device the LED colour of G200.C20 is set to RGB(255, 64, 0) and
                // Execute is called; End_Session resets it to white the same way.
                if (USBManager.GetInstance.ConnectedDevice.Device_is_ATM4)
                {
                    USBManager.GetInstance.ConnectedDevice.AT64_D1.G200.C20.LedColor = Color.FromArgb(255, 64, 0);
                    USBManager.GetInstance.ConnectedDevice.AT64_D1.G200.C20.Execute();
                }


                // The interrupter buttons are refreshed last, from the same TonePermanentOn
                // setting that cbPermanent was set from above.
                Update_Interupter_Buttons();

                
            }
        }

        /// <summary>
        /// Both interrupter buttons share one visibility setting and act as an exclusive pair:
        /// normal is checked exactly when TonePermanentOn is false, constantOn exactly when it is
        /// true.
        /// </summary>
        public void Update_Interupter_Buttons()
        {
            this.InterrupterCh1_normal.Visible = UserSettingsManager.GetInstance.ManualTest.ShowInterupterControlButtons;
            this.InterrupterCh1_constantOn.Visible= UserSettingsManager.GetInstance.ManualTest.ShowInterupterControlButtons;
            this.InterrupterCh1_normal.Checked = !UserSettingsManager.GetInstance.ManualTest.TonePermanentOn;
            this.InterrupterCh1_constantOn.Checked = UserSettingsManager.GetInstance.ManualTest.TonePermanentOn;
        }


        /// <summary>
        /// Teardown order: communication is switched off, the pulse timer is stopped where it
        /// applies, masking and tone are switched off through the panel, and only then are the
        /// device values written directly.
        /// </summary>
        public void End_Session()
        {
            // Each communication checkbox is cleared only if it is currently checked.
            if (communicationControl1.CbOperatorToPatientComm.Checked)
                communicationControl1.CbOperatorToPatientComm.Checked = false;
            if (communicationControl1.CbPatientToOperatorComm.Checked)
                communicationControl1.CbPatientToOperatorComm.Checked = false;

            // The pulse timer is stopped only on ATM4 devices when index 1 is selected, the second
            // item that FillPresentationDropDown always adds, shown with the pulse icon.
            if (USBManager.GetInstance.ConnectedDevice.Device_is_ATM4 && PresentationToneTypeDropDown.SelectedIndex == 1 )
            {
                PulseTimer.Enabled = false;
            }

            // Masking is switched off before the tone, and both happen before the attenuators and
            // interrupters are reset below.
            SetMaskingOff();
            SetToneOff();

            if (USBManager.GetInstance.ConnectedDevice.Device_is_ATM4)
            {
                // The first attenuator of both channels is set to 0 dB and both interrupter flags
                // are cleared. A single Execute on G0.C0 is then called after all four values are
                // assigned.
                USBManager.GetInstance.ConnectedDevice.AT64_D1.G0.C0.CH1.Att_1.dB = 0;
                USBManager.GetInstance.ConnectedDevice.AT64_D1.G0.C0.CH2.Att_1.dB = 0;
                USBManager.GetInstance.ConnectedDevice.AT64_D1.G0.C0.CH1.Intr.Value = false;
                USBManager.GetInstance.ConnectedDevice.AT64_D1.G0.C0.CH2.Intr.Value = false;
                USBManager.GetInstance.ConnectedDevice.AT64_D1.G0.C0.Execute();

                // Resets the LED that InitForEachSession set to RGB(255, 64, 0).
                USBManager.GetInstance.ConnectedDevice.AT64_D1.G200.C20.LedColor = System.Drawing.Color.White;
                USBManager.GetInstance.ConnectedDevice.AT64_D1.G200.C20.Execute();
            }
        }

        #region *** UI ***

        /// <summary>
        /// Returns a new ImgWidth x ImgHeight bitmap. The ear image is resized to the full bitmap
        /// size and drawn at a DPI-corrected x of 2, then HLtext is drawn in black Oswald Bold 12
        /// with anti-aliasing. The text is centred vertically at y = (ImgHeight - font height) / 2;
        /// for example, a height of 32 and a font height of 20 give y = 6. The text starts at a
        /// DPI-corrected 25, moved 5 further right when the text is exactly "HL".
        /// </summary>
        private Image CurveTypeItemImage(Image earImage, string HLtext, int ImgWidth, int ImgHeight)
        {
            Image img_tmp = new Bitmap(ImgWidth, ImgHeight);
            Size newSize = new Size(GeneralHelper.GetInstance.GetDPICorrectedVal(earImage.Size.Width), GeneralHelper.GetInstance.GetDPICorrectedVal(earImage.Size.Height));
            Image EarSymbol_tmp = GeneralHelper.GetInstance.ResizeImage(earImage, img_tmp.Size, true, InterpolationMode.HighQualityBicubic);

            Font Font_Oswald_Bold_12 = SpecialFont.GetInstance.Font_Oswald_Bold_12;
            int y_offset = ((img_tmp.Height - earImage.Height) / 2) / 2;
            int hs = (int)Font_Oswald_Bold_12.GetHeight();
            int y_pic_offset = (ImgHeight - hs) / 2;

            int x_pic_offset = GeneralHelper.GetInstance.GetDPICorrectedVal(25);

            if (HLtext == "HL")
                x_pic_offset += GeneralHelper.GetInstance.GetDPICorrectedVal(5);

            Graphics g = Graphics.FromImage(img_tmp);
            g.DrawImageUnscaled(EarSymbol_tmp, GeneralHelper.GetInstance.GetDPICorrectedVal(2), 0);
            g.TextRenderingHint = System.Drawing.Text.TextRenderingHint.AntiAlias;
            g.DrawString(HLtext, Font_Oswald_Bold_12, System.Drawing.Brushes.Black, x_pic_offset, y_pic_offset);

            return img_tmp;
        }

        /// <summary>
        /// Builds eight images but adds items conditionally: item 0 always; MCL/UCL (images 1, 2)
        /// with MCLUCL outside the BAD edition; aided HL (3) with Aided; aided MCL/UCL (4, 5) with
        /// both; User1/User2 (6, 7) with EarProtectionTest under one of four program interfaces. A
        /// combo position therefore does not identify a curve type on its own. For example, with
        /// Aided but without MCLUCL, position 1 is HL_Aided with image 3. Each item's CurveType
        /// does identify it.
        /// </summary>
        private void FillCurveTypeDropDown()
        {
            ImageList imageL = new ImageList();
            try
            {
                // The icon height is the drop-down height minus a DPI-corrected 8, and the width
                // is a fixed DPI-corrected 60.
                int imgHeight = CurveTypeDrobDown.Height - GeneralHelper.GetInstance.GetDPICorrectedVal(8);
                int imgWidth = GeneralHelper.GetInstance.GetDPICorrectedVal(60);
                imageL.ImageSize = new Size(imgWidth, imgHeight);
                imageL.ColorDepth = ColorDepth.Depth32Bit;

                // The order of these adds fixes image indices 0 to 7, which the ComboBoxExItem
                // constructors below refer to: 0 to 2 use the unaided HL icon, 3 to 5 the aided
                // icon, 6 the green icon and 7 the pink one.
                imageL.Images.Add(CurveTypeItemImage(Properties.Resources.Icon_Curve_HL, LanguageManager.GetInstance.GetItem(836), imgWidth, imgHeight));
                imageL.Images.Add(CurveTypeItemImage(Properties.Resources.Icon_Curve_HL, LanguageManager.GetInstance.GetItem(786), imgWidth, imgHeight));
                imageL.Images.Add(CurveTypeItemImage(Properties.Resources.Icon_Curve_HL, LanguageManager.GetInstance.GetItem(785), imgWidth, imgHeight));

                imageL.Images.Add(CurveTypeItemImage(Properties.Resources.Icon_Curve_HL_Aided, LanguageManager.GetInstance.GetItem(836), imgWidth, imgHeight));
                imageL.Images.Add(CurveTypeItemImage(Properties.Resources.Icon_Curve_HL_Aided, LanguageManager.GetInstance.GetItem(786), imgWidth, imgHeight));
                imageL.Images.Add(CurveTypeItemImage(Properties.Resources.Icon_Curve_HL_Aided, LanguageManager.GetInstance.GetItem(785), imgWidth, imgHeight));

                imageL.Images.Add(CurveTypeItemImage(Properties.Resources.Icon_Curve_HL_green, LanguageManager.GetInstance.GetItem(1034), imgWidth, imgHeight));
                imageL.Images.Add(CurveTypeItemImage(Properties.Resources.Icon_Curve_HL_pink, LanguageManager.GetInstance.GetItem(1035), imgWidth, imgHeight));

                CurveTypeDrobDown.ComboBoxEx.ImageList = imageL;
                CurveTypeDrobDown.ComboBoxEx.DropDownStyle = ComboBoxStyle.DropDownList;

                CurveTypeDrobDown.ComboBoxEx.Items.Clear();
                CurveTypeDrobDown.ComboBoxEx.Items.Add(new ComboBoxExItem(LanguageManager.GetInstance.GetItem(837), 0, "", CurveType.HL_UnAided));
                if (InstrumentManager.GetInstance.Feature.MCLUCL &&
                    SetupManager.GetInstance.SpecialEdition != SpecialEditionEnum.BAD
                   )
                {
                    CurveTypeDrobDown.ComboBoxEx.Items.Add(new ComboBoxExItem(LanguageManager.GetInstance.GetItem(797), 1, "", CurveType.MCL_UnAided));
                    CurveTypeDrobDown.ComboBoxEx.Items.Add(new ComboBoxExItem(LanguageManager.GetInstance.GetItem(798), 2, "", CurveType.UCL_UnAided));
                }

                if (InstrumentManager.GetInstance.Feature.Aided &&
                    SetupManager.GetInstance.SpecialEdition != SpecialEditionEnum.BAD
                   )
                    CurveTypeDrobDown.ComboBoxEx.Items.Add(new ComboBoxExItem(LanguageManager.GetInstance.GetItem(837) + " " + LanguageManager.GetInstance.GetItem(834), 3, "", CurveType.HL_Aided));
                if (InstrumentManager.GetInstance.Feature.MCLUCL && InstrumentManager.GetInstance.Feature.Aided &&
                    SetupManager.GetInstance.SpecialEdition != SpecialEditionEnum.BAD
                    )
                {
                    CurveTypeDrobDown.ComboBoxEx.Items.Add(new ComboBoxExItem(LanguageManager.GetInstance.GetItem(797) + " " + LanguageManager.GetInstance.GetItem(834), 4, "", CurveType.MCL_Aided));
                    CurveTypeDrobDown.ComboBoxEx.Items.Add(new ComboBoxExItem(LanguageManager.GetInstance.GetItem(798) + " " + LanguageManager.GetInstance.GetItem(834), 5, "", CurveType.UCL_Aided));
                }

                if (InstrumentManager.GetInstance.Feature.EarProtectionTest &&
                   (SetupManager.GetInstance.ProgramInterface == ProgramInterfaces.DEFAULT
                   || SetupManager.GetInstance.ProgramInterface == ProgramInterfaces.GDT
                   || SetupManager.GetInstance.ProgramInterface == ProgramInterfaces.NOAH
                   || SetupManager.GetInstance.ProgramInterface == ProgramInterfaces.XML3
                   )
                  )
                {
                    CurveTypeDrobDown.ComboBoxEx.Items.Add(new ComboBoxExItem(LanguageManager.GetInstance.GetItem(1009) + " #1", 6, "", CurveType.User1));
                    CurveTypeDrobDown.ComboBoxEx.Items.Add(new ComboBoxExItem(LanguageManager.GetInstance.GetItem(1009) + " #2", 7, "", CurveType.User2));
                }

                // Text is centred vertically as (control height - font height) / 2; for example,
                // 40 and 16 give 12. The icon offset is (height - imgHeight) / 2, which works out
                // to half the DPI-corrected 8 subtracted above.
                int hs = (int)CurveTypeDrobDown.ComboBoxEx.Font.GetHeight();
                int y_offset = (CurveTypeDrobDown.Height - hs) / 2;
                this.CurveTypeDrobDown.ComboBoxEx.Y_offset = y_offset;
                this.CurveTypeDrobDown.ComboBoxEx.X_offset = GeneralHelper.GetInstance.GetDPICorrectedVal(8);
                this.CurveTypeDrobDown.ComboBoxEx.Y_pic_offset = (CurveTypeDrobDown.Height - imgHeight) / 2;
                this.CurveTypeDrobDown.ComboBoxEx.X_pic_offset = GeneralHelper.GetInstance.GetDPICorrectedVal(4);

            }
            catch (Exception ex)
            {
                // The message is shown and the exception is rethrown, so the selection and
                // enabling below are skipped when building fails.
                MessageBox.Show(this, ex.Message);
                throw;
            }

            // Index 0 always exists, because the HL unaided item is added unconditionally.
            CurveTypeDrobDown.ComboBoxEx.SelectedIndex = 0;

            // Gray out if set in setup
            CurveTypeDrobDown.Enabled = !SetupManager.GetInstance.AdvancedSettings.HideCurveType;

        }

        /// <summary>
        /// Builds three tone-type icons and two or three items: indices 0 and 1 always, index 2
        /// only with the Warble feature. InitForEachSession relies on that count when it checks a
        /// stored tone type of 2.
        /// </summary>
        private void FillPresentationDropDown()
        {
            ImageList imageL = new ImageList();
            imageL.ColorDepth = ColorDepth.Depth32Bit;

            // The icon height comes from SignalOutputDrobDown's height, so this list uses the same
            // icon size as the signal output list. Width is height x 1.375, rounded; for example,
            // 40 gives 55.
            int imgHeight = SignalOutputDrobDown.Height - GeneralHelper.GetInstance.GetDPICorrectedVal(10);
            float imgWidthF = imgHeight;
            imgWidthF *= 2.75f / 2.0f;
            int imgWidth = (int)Math.Round(imgWidthF, 0);

            imageL.ImageSize = new Size(imgWidth, imgHeight);

            imageL.Images.Add(GeneralHelper.GetInstance.ResizeImage(Properties.Resources.Stimuli_Steady_Icon, imageL.ImageSize, true, InterpolationMode.HighQualityBicubic));
            imageL.Images.Add(GeneralHelper.GetInstance.ResizeImage(Properties.Resources.Stimuli_Pulse_Icon, imageL.ImageSize, true, InterpolationMode.HighQualityBicubic));
            imageL.Images.Add(GeneralHelper.GetInstance.ResizeImage(Properties.Resources.Stimuli_Warble_Icon, imageL.ImageSize, true, InterpolationMode.HighQualityBicubic));

            PresentationToneTypeDropDown.ComboBoxEx.ImageList = imageL;
            PresentationToneTypeDropDown.ComboBoxEx.DropDownStyle = ComboBoxStyle.DropDownList;

            PresentationToneTypeDropDown.ComboBoxEx.Items.Clear();
            PresentationToneTypeDropDown.ComboBoxEx.Items.Add(new ComboBoxExItem(LanguageManager.GetInstance.GetItem(313), 0));
            PresentationToneTypeDropDown.ComboBoxEx.Items.Add(new ComboBoxExItem(LanguageManager.GetInstance.GetItem(314), 1));
            // The warble image is always in the list, but its item is added only when the
            // instrument supports warble.
            if (Instrument.Feature.Warble) PresentationToneTypeDropDown.ComboBoxEx.Items.Add(new ComboBoxExItem(LanguageManager.GetInstance.GetItem(315), 2));

            // The text and icon are centred vertically against this drop-down's own height, with a
            // larger DPI-corrected text indent of 14.
            int hs = (int)PresentationToneTypeDropDown.ComboBoxEx.Font.GetHeight();
            int y_offset = (PresentationToneTypeDropDown.Height - hs) / 2;
            this.PresentationToneTypeDropDown.ComboBoxEx.Y_offset = y_offset;
            this.PresentationToneTypeDropDown.ComboBoxEx.X_offset = GeneralHelper.GetInstance.GetDPICorrectedVal(14);
            this.PresentationToneTypeDropDown.ComboBoxEx.Y_pic_offset = (PresentationToneTypeDropDown.Height - imgHeight) / 2;
            this.PresentationToneTypeDropDown.ComboBoxEx.X_pic_offset = GeneralHelper.GetInstance.GetDPICorrectedVal(4);
        }

        /// <summary>
        /// Adds twelve output icons in a fixed order, then items that each pair a text with an
        /// image index (0 to 11) and a string ("2" to "13"). Items are gated by instrument
        /// features, HideBinaural, and Audiogram0's current pure-tone curve type. Because entries
        /// are skipped, a combo position can differ from the item's image index, and
        /// InitForEachSession applies StartTestEar as a position.
        /// </summary>
        private void FillSignalOutputDropDown()
        {
            ImageList imageL = new ImageList();
            try
            {
                int imgHeight = SignalOutputDrobDown.Height - GeneralHelper.GetInstance.GetDPICorrectedVal(10);
                float imgWidthF = imgHeight;
                imgWidthF *= 2.75f / 2.0f;
                int imgWidth = (int)Math.Round(imgWidthF, 0);

                imageL.ImageSize = new Size(imgWidth, imgHeight);
                imageL.ColorDepth = ColorDepth.Depth32Bit;
                // All twelve images are resized to the same ImageList size, and their order
                // defines image indices 0 to 11 used by the items below.
                imageL.Images.Add(GeneralHelper.GetInstance.ResizeImage(Properties.Resources.Headset_Left_Icon, imageL.ImageSize, true, InterpolationMode.HighQualityBicubic));
                imageL.Images.Add(GeneralHelper.GetInstance.ResizeImage(Properties.Resources.Headset_Right_Icon, imageL.ImageSize, true, InterpolationMode.HighQualityBicubic));
                imageL.Images.Add(GeneralHelper.GetInstance.ResizeImage(Properties.Resources.Headset_Binaural_Icon, imageL.ImageSize, true, InterpolationMode.HighQualityBicubic));
                imageL.Images.Add(GeneralHelper.GetInstance.ResizeImage(Properties.Resources.Bone_Left_Icon, imageL.ImageSize, true, InterpolationMode.HighQualityBicubic));
                imageL.Images.Add(GeneralHelper.GetInstance.ResizeImage(Properties.Resources.Bone_Right_Icon, imageL.ImageSize, true, InterpolationMode.HighQualityBicubic));
                imageL.Images.Add(GeneralHelper.GetInstance.ResizeImage(Properties.Resources.Bone_Binaural_Icon, imageL.ImageSize, true, InterpolationMode.HighQualityBicubic));
                imageL.Images.Add(GeneralHelper.GetInstance.ResizeImage(Properties.Resources.Speaker_Left_Icon, imageL.ImageSize, true, InterpolationMode.HighQualityBicubic));
                imageL.Images.Add(GeneralHelper.GetInstance.ResizeImage(Properties.Resources.Speaker_Right_Icon, imageL.ImageSize, true, InterpolationMode.HighQualityBicubic));
                imageL.Images.Add(GeneralHelper.GetInstance.ResizeImage(Properties.Resources.Speaker_Binaural_Icon, imageL.ImageSize, true, InterpolationMode.HighQualityBicubic));
                imageL.Images.Add(GeneralHelper.GetInstance.ResizeImage(Properties.Resources.Insert_Left_Icon, imageL.ImageSize, true, InterpolationMode.HighQualityBicubic));
                imageL.Images.Add(GeneralHelper.GetInstance.ResizeImage(Properties.Resources.Insert_Right_Icon, imageL.ImageSize, true, InterpolationMode.HighQualityBicubic));
                imageL.Images.Add(GeneralHelper.GetInstance.ResizeImage(Properties.Resources.Insert_Binaural_Icon, imageL.ImageSize, true, InterpolationMode.HighQualityBicubic));
                //ImageSize on all images must be the same

                //********** Symbols  ******************************************

                Image OutImg = new Bitmap(imgWidth, imgHeight);
                SymbolSet CurrentSymbolSet = SymbolManager.GetInstance.GetCurrentSymbolSet();

                int y_offset_ear = OutImg.Height / 2;
                int y_offset_symbol = (OutImg.Height - Properties.Resources.headset_AIR.Height) / 2 / 2;
                int x_offset_ear = GeneralHelper.GetInstance.GetDPICorrectedVal(40);

                Graphics g = Graphics.FromImage(OutImg);

                // The localized words are read once here; each item text joins an output word and
                // a side word with a space.
                string Headphone = LanguageManager.GetInstance.GetItem(842);//"Headphone";
                string FreeField = LanguageManager.GetInstance.GetItem(841);//"Free field";
                string Bone = LanguageManager.GetInstance.GetItem(843);//"Bone";
                string Insert = LanguageManager.GetInstance.GetItem(844);//"Insert";
                string Right = LanguageManager.GetInstance.GetItem(304);//"Right";
                string Left = LanguageManager.GetInstance.GetItem(305);//"Left";
                string Binaural = LanguageManager.GetInstance.GetItem(790);

                //********** DropDown  ******************************************
                SignalOutputDrobDown.ComboBoxEx.ImageList = imageL;
                SignalOutputDrobDown.ComboBoxEx.DropDownStyle = ComboBoxStyle.DropDownList;
                SignalOutputDrobDown.ComboBoxEx.Items.Clear();

                // The first two entries are added unconditionally, which keeps index 0 valid for
                // the selection at the end.
                SignalOutputDrobDown.ComboBoxEx.Items.Add(new ComboBoxExItem(FreeField + " " + Right, 0, "2"));
                SignalOutputDrobDown.ComboBoxEx.Items.Add(new ComboBoxExItem(FreeField + " " + Left, 1, "3"));
                // The User1/User2 check is read from Audiogram0 when this method runs, so the list
                // matches the curve type selected at that moment. The binaural entries are also
                // dropped when setup hides binaural.
                if (Instrument.Feature.Binaural && !SetupManager.GetInstance.AdvancedSettings.HideBinaural && (Audiogram0.CurveTypePureTone != CurveType.User1 && Audiogram0.CurveTypePureTone != CurveType.User2))
                    SignalOutputDrobDown.ComboBoxEx.Items.Add(new ComboBoxExItem(FreeField + " " + Binaural, 2, "4"));
                if (Instrument.Feature.Bone && (Audiogram0.CurveTypePureTone != CurveType.User1 && Audiogram0.CurveTypePureTone != CurveType.User2))
                    SignalOutputDrobDown.ComboBoxEx.Items.Add(new ComboBoxExItem(Headphone + " " + Right, 3, "5"));
                if (Instrument.Feature.Bone && (Audiogram0.CurveTypePureTone != CurveType.User1 && Audiogram0.CurveTypePureTone != CurveType.User2))
                    SignalOutputDrobDown.ComboBoxEx.Items.Add(new ComboBoxExItem(Headphone + " " + Left, 4, "6"));
                if (Instrument.Feature.Bone && (Audiogram0.CurveTypePureTone != CurveType.User1 && Audiogram0.CurveTypePureTone != CurveType.User2)
                    && Instrument.Feature.Binaural && !SetupManager.GetInstance.AdvancedSettings.HideBinaural)
                    SignalOutputDrobDown.ComboBoxEx.Items.Add(new ComboBoxExItem(Headphone + " " + Binaural, 5, "7"));


                // These two entries depend only on the FreeField feature and not on the curve
                // type; the third adds the binaural, HideBinaural and curve-type conditions.
                if (Instrument.Feature.FreeField)
                    SignalOutputDrobDown.ComboBoxEx.Items.Add(new ComboBoxExItem(Bone + " " + Right, 6, "8"));
                if (Instrument.Feature.FreeField)
                    SignalOutputDrobDown.ComboBoxEx.Items.Add(new ComboBoxExItem(Bone + " " + Left, 7, "9"));
                if (Instrument.Feature.FreeField && Instrument.Feature.Binaural && !SetupManager.GetInstance.AdvancedSettings.HideBinaural && (Audiogram0.CurveTypePureTone != CurveType.User1 && Audiogram0.CurveTypePureTone != CurveType.User2))
                    SignalOutputDrobDown.ComboBoxEx.Items.Add(new ComboBoxExItem(Bone + " " + Binaural, 8, "10"));

                // The last group follows the Phone2 feature, with the binaural entry also needing
                // Binaural and not HideBinaural, and none of them present for the User1/User2
                // curves.
                if (Instrument.Feature.Phone2 && (Audiogram0.CurveTypePureTone != CurveType.User1 && Audiogram0.CurveTypePureTone != CurveType.User2))
                    SignalOutputDrobDown.ComboBoxEx.Items.Add(new ComboBoxExItem(Insert + " " + Right, 9, "11"));
                if (Instrument.Feature.Phone2 && (Audiogram0.CurveTypePureTone != CurveType.User1 && Audiogram0.CurveTypePureTone != CurveType.User2))
                    SignalOutputDrobDown.ComboBoxEx.Items.Add(new ComboBoxExItem(Insert + " " + Left, 10, "12"));
                if (Instrument.Feature.Phone2 && (Audiogram0.CurveTypePureTone != CurveType.User1 && Audiogram0.CurveTypePureTone != CurveType.User2)
                    && Instrument.Feature.Binaural && !SetupManager.GetInstance.AdvancedSettings.HideBinaural)
                    SignalOutputDrobDown.ComboBoxEx.Items.Add(new ComboBoxExItem(Insert + " " + Binaural, 11, "13"));

                // The text and icon are centred the same way as in the other drop-downs, using
                // this control's height and font.
                int hs = (int)SignalOutputDrobDown.ComboBoxEx.Font.GetHeight();
                int y_offset = (SignalOutputDrobDown.Height - hs) / 2;
                this.SignalOutputDrobDown.ComboBoxEx.Y_offset = y_offset;
                this.SignalOutputDrobDown.ComboBoxEx.X_offset = GeneralHelper.GetInstance.GetDPICorrectedVal(8);
                this.SignalOutputDrobDown.ComboBoxEx.Y_pic_offset = (SignalOutputDrobDown.Height - imgHeight) / 2;
                this.SignalOutputDrobDown.ComboBoxEx.X_pic_offset = GeneralHelper.GetInstance.GetDPICorrectedVal(4);
            }
            catch (Exception ex)
            {
                // The message is shown and the exception is rethrown, so the selection below is
                // skipped.
                MessageBox.Show(this, ex.Message);
                throw;
            }

            // Index 0 is always present, because the first two items are added unconditionally.
            SignalOutputDrobDown.ComboBoxEx.SelectedIndex = 0;
        }

        #endregion

    }
}
