/*
 * Handles the ear-toggle button of the manual test panel, fills the signal-input and curve-type
 * drop-downs with image-backed entries, and decides whether masking should be suggested.
 * buttonLR_Click looks up the audiogram point for the ear about to become active and uses its
 * status to set the channel-1 interrupt, the pulse timer and the dB cursor. It then flips
 * Cursor_Ear and reacts to the newly selected point. Each fill method builds a 32-bit ImageList
 * sized from its control's height and adds localized ComboBoxExItem entries gated by instrument
 * features. It then sets text and picture offsets that center content vertically.
 * IsMaskingRecommended combines session A1 state, ambient-noise limits from the settings and the
 * audiogram display cursor into one boolean.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using AudioConsole.BusinessLogic;
using AudioConsole.BusinessLogic.Concepts;
using Quadetor.Common;

namespace AudioConsole.Presentation.UserControls
{
    public partial class PTA200ControlPanel : UserControl, Interfaces.IMultiLanguage
    {
        /// <summary>
        /// Reads state for the opposite ear first, then toggles the ear, then acts again on the new
        /// ear's point, so the order of the blocks below matters.
        /// </summary>
        private void buttonLR_Click(object sender, EventArgs e)
        {
            // When enabled, the cursor and the tone generator both jump to the configured start
            // index before any point is read, so every lookup below uses that index.
            if (Settings.ManualTest.GotoStartFreqLeftRight)
            {
                _acon.G0.Cursor_Frequency.Index = Settings.ManualTest.StartFrequencyIndex;
                _acon.G0.ToneGenerator.Frequency.Index = _acon.G0.Cursor_Frequency.Index;
            }
            AudioPoint currentAP;

            // Computes the ear that will become active without changing the cursor yet: 0 becomes
            // 1 and any other value becomes 0, so a cursor on ear 1 gives newEar 0.
            int newEar = _acon.G0.Cursor_Ear.Value;
            if (newEar == 0)
                newEar = 1;
            else
                newEar = 0;
            // Point of the incoming ear at the current cursor frequency; its recorded status
            // decides how the tone is set up below.
            currentAP = _AudioSes.CurrentAudiogram[newEar].Curve[_acon.G0.Cursor_Frequency.Index];

            // Status only drives the tone while channel 1's Const flag is set; otherwise the
            // interrupt and pulse timer keep their current state.
            if (_acon.G0.CH1.Const.Value)
            {
                switch (currentAP.Status)
                {
                    // An untested point turns the interrupt on and runs the pulse timer only if
                    // Pulse is set; the dB cursor is left where it is.
                    case (AudioPointStatus.Init):
                    case (AudioPointStatus.DidNotTest):
                        _acon.G0.CH1.Intr.Value = true;
                        PulseTimer.Enabled = _acon.G0.CH1.Pulse.Value;
                        break;
                    // A heard point turns the tone off only when the setting asks for it, but in
                    // both branches the dB cursor moves to the stored threshold level.
                    case AudioPointStatus.Heard:
                        if (Settings.ManualTest.TurnToneOffWhenFreqIsTested)
                        {
                            _acon.G0.CH1.Intr.Value = false;
                            PulseTimer.Enabled = false;
                        }
                        else
                        {
                            _acon.G0.CH1.Intr.Value = true;
                            PulseTimer.Enabled = _acon.G0.CH1.Pulse.Value;
                        }
                        _acon.G0.CH1.Cursor_dB.dB = currentAP.dBLevel;
                        break;
                    // No response keeps the tone on and moves the dB cursor to the stored level;
                    // statuses without a case fall through and change nothing.
                    case AudioPointStatus.NoResponse:
                        _acon.G0.CH1.Intr.Value = true;
                        PulseTimer.Enabled = _acon.G0.CH1.Pulse.Value;
                        _acon.G0.CH1.Cursor_dB.dB = currentAP.dBLevel;
                        break;
                }
            }
            // Runs whether or not Const is set, copying CursordB.dB into channel 1's first
            // attenuator before the ear flips.
            _acon.G0.CH1.Att_1.dB = CursordB.dB;

            //toggle the ear
            if (_acon.G0.Cursor_Ear.Value == 0)
                _acon.G0.Cursor_Ear.Value = 1;
            else
                _acon.G0.Cursor_Ear.Value = 0;

            // The toggle uses the same rule as newEar, so this indexes the same ear and frequency
            // as the earlier lookup, now with the cursor already on that ear.
            currentAP = _AudioSes.CurrentAudiogram[_acon.G0.Cursor_Ear.Value].Curve[_acon.G0.Cursor_Frequency.Index];

            // Handles LockMaskingToCursor
            if (LockMaskingToCursor)
            {
                // Only a NoResponse point at the new ear applies the locked masking level and
                // switches the channel-2 interrupt on, and only while LockMaskingToCursor is set.
                if ((currentAP.Status == AudioPointStatus.NoResponse) || (currentAP.Status == AudioPointStatus.NoResponse))
                {
                    SetMaskingValueLockMaskingdB();
                    Set_Intr2_On();
                }
            }

            if (_acon.G0.CH1.Const.Value)
            {
                switch (currentAP.Status)
                {
                    // An untested point on the new ear is written through SetPointInAudiogram;
                    // every other status is left as recorded.
                    case AudioPointStatus.Init:
                    case AudioPointStatus.DidNotTest:
                        SetPointInAudiogram();
                        break;
                    default:
                        break;
                }
                // The locked masking value is reapplied for every status while Const is set, after
                // any point has been written.
                SetMaskingValueLockMaskingdB();
            }
        }

        /// <summary>
        /// Builds four images in a fixed order (pure tone 0, pulse 1, warble 2, narrow-band masking
        /// 3); the integer passed to each ComboBoxExItem is an index into this list, so reordering
        /// the Images.Add calls changes which picture each item shows.
        /// </summary>
        private void FillSignalInputDropDown(GlossyDrobDown _dropdown)
        {
            ImageList MyImageList = new ImageList();
            Image img;
            // Image height comes from SignalInputDropDown_CH1 whatever drop-down is passed in, so
            // both channels share one image size: control height minus 6 scaled pixels by 60
            // scaled pixels wide.
            int yoff = SignalInputDropDown_CH1.Height - GeneralHelper.GetInstance.GetDPICorrectedVal(6);
            int xoff = GeneralHelper.GetInstance.GetDPICorrectedVal(60);
            MyImageList.ImageSize = new Size(xoff, yoff);
            MyImageList.ColorDepth = ColorDepth.Depth32Bit;

            // Vertical offset that centers the wave picture inside the image: with yoff 24 and a
            // scaled wave height of 10, yoffs is (24 - 10) / 2 = 7.
            int yoffs = (yoff - GeneralHelper.GetInstance.GetDPICorrectedVal(Properties.Resources.Wave_PureTone.Height)) / 2;
            img = new Bitmap(xoff, yoff);
            Graphics gr = Graphics.FromImage(img);
            // The resized wave is drawn 2 scaled pixels from the left edge, at the centered height
            // yoffs.
            gr.DrawImageUnscaled((GeneralHelper.GetInstance.ResizeImage(Properties.Resources.Wave_PureTone, GeneralHelper.GetInstance.GetDPICorrectedSize(Properties.Resources.Wave_PureTone.Size), true, InterpolationMode.HighQualityBicubic)), GeneralHelper.GetInstance.GetDPICorrectedVal(2), yoffs, GeneralHelper.GetInstance.GetDPICorrectedVal(Properties.Resources.Wave_PureTone.Width), GeneralHelper.GetInstance.GetDPICorrectedVal(Properties.Resources.Wave_PureTone.Height));
            MyImageList.Images.Add(img);

            img = new Bitmap(xoff, yoff);
            gr = Graphics.FromImage(img);
            gr.DrawImageUnscaled((GeneralHelper.GetInstance.ResizeImage(Properties.Resources.Wave_Pulse, GeneralHelper.GetInstance.GetDPICorrectedSize(Properties.Resources.Wave_Pulse.Size), true, InterpolationMode.HighQualityBicubic)), GeneralHelper.GetInstance.GetDPICorrectedVal(2), yoffs);
            MyImageList.Images.Add(img);

            img = new Bitmap(xoff, yoff);
            gr = Graphics.FromImage(img);
            // The warble picture uses DrawImage with an explicit scaled width and height, so it is
            // stretched to that box rather than drawn at its own size.
            gr.DrawImage((GeneralHelper.GetInstance.ResizeImage(Properties.Resources.Wave_Warple2, GeneralHelper.GetInstance.GetDPICorrectedSize(Properties.Resources.Wave_Warple2.Size), true, InterpolationMode.HighQualityBicubic)), GeneralHelper.GetInstance.GetDPICorrectedVal(2), yoffs, GeneralHelper.GetInstance.GetDPICorrectedVal(Properties.Resources.Wave_Warple2.Width), GeneralHelper.GetInstance.GetDPICorrectedVal(Properties.Resources.Wave_Warple2.Height));
            MyImageList.Images.Add(img);

            img = new Bitmap(xoff, yoff);
            gr = Graphics.FromImage(img);
            // The narrow-band masking picture is not resized first; it is drawn into a fixed 46 by
            // 20 scaled box at x = yoffs and y = 5 scaled pixels.
            gr.DrawImage(Properties.Resources.NB_masking3, yoffs, GeneralHelper.GetInstance.GetDPICorrectedVal(5), GeneralHelper.GetInstance.GetDPICorrectedVal(46), GeneralHelper.GetInstance.GetDPICorrectedVal(20));
            MyImageList.Images.Add(img);

            // The image list is assigned before any items are added, so the image indices carried
            // by the items resolve against it.
            _dropdown.ComboBoxEx.ImageList = MyImageList;
            _dropdown.ComboBoxEx.DropDownStyle = ComboBoxStyle.DropDownList;

            // Clearing first lets the method run again without duplicating entries.
            _dropdown.ComboBoxEx.Items.Clear();
            // Drop-downs are matched by reference; a control that is neither field still receives
            // the image list and offsets but no items.
            if (_dropdown == SignalInputDropDown_CH1)
            {
                // Channel 1 always gets the pure-tone entry with image 0; the warble entry with
                // image 2 is added only when the instrument has that feature.
                _dropdown.ComboBoxEx.Items.Add(new ComboBoxExItem(BusinessLogic.LanguageManager.GetInstance.GetItem(313), 0, "2"));
                if (Instrument.Feature.Warble)
                    _dropdown.ComboBoxEx.Items.Add(new ComboBoxExItem(BusinessLogic.LanguageManager.GetInstance.GetItem(315), 2, "3"));
            }
            // Channel 2 gets only the narrow-band masking entry with image 3, and only with the
            // matching feature, so its list can end up empty.
            if (_dropdown == SignalInputDropDown_CH2)
                if (Instrument.Feature.Masking_NB_CH2)
                    _dropdown.ComboBoxEx.Items.Add(new ComboBoxExItem(BusinessLogic.LanguageManager.GetInstance.GetItem(761), 3, "4"));

            // Centers the text vertically: a 30-pixel control with a 14-pixel font gives y_offset
            // (30 - 14) / 2 = 8.
            int font_height = (int)_dropdown.ComboBoxEx.Font.GetHeight();
            int y_offset = (_dropdown.Height - font_height) / 2;
            _dropdown.ComboBoxEx.Y_offset = y_offset;
            _dropdown.ComboBoxEx.X_offset = GeneralHelper.GetInstance.GetDPICorrectedVal(14);
            // Centers the picture in the control: a 30-pixel control with yoff 24 gives (30 - 24)
            // / 2 = 3.
            _dropdown.ComboBoxEx.Y_pic_offset = (_dropdown.Height - yoff) / 2;
            _dropdown.ComboBoxEx.X_pic_offset = GeneralHelper.GetInstance.GetDPICorrectedVal(4);
        }

        /// <summary>
        /// Builds eight images with fixed indices: 0 to 2 unaided, 3 to 5 aided, 6 and 7 ear
        /// protection. Items reference these indices and carry a CurveType, and what appears
        /// depends on the instrument features, the special edition and the program interface.
        /// </summary>
        private void FillCurveTypeDropDown()
        {
            ImageList MyImageList = new ImageList();
            try
            {
                // Image size follows the same rule as the signal-input list: control height minus
                // 6 scaled pixels by 60 scaled pixels.
                int yoff = CurveTypeDropDown.Height - GeneralHelper.GetInstance.GetDPICorrectedVal(6);
                int xoff = GeneralHelper.GetInstance.GetDPICorrectedVal(60);
                MyImageList.ImageSize = new Size(xoff, yoff);
                MyImageList.ColorDepth = ColorDepth.Depth32Bit;

                // Each label is drawn into the bitmap itself by CurveTypeItemImage, so the text on
                // the images follows the language at the time this method runs.
                MyImageList.Images.Add(CurveTypeItemImage(Properties.Resources.UnAided, BusinessLogic.LanguageManager.GetInstance.GetItem(836), xoff, yoff));
                MyImageList.Images.Add(CurveTypeItemImage(Properties.Resources.UnAided, BusinessLogic.LanguageManager.GetInstance.GetItem(786), xoff, yoff));
                MyImageList.Images.Add(CurveTypeItemImage(Properties.Resources.UnAided, BusinessLogic.LanguageManager.GetInstance.GetItem(785), xoff, yoff));
                MyImageList.Images.Add(CurveTypeItemImage(Properties.Resources.Aided, BusinessLogic.LanguageManager.GetInstance.GetItem(836), xoff, yoff));
                MyImageList.Images.Add(CurveTypeItemImage(Properties.Resources.Aided, BusinessLogic.LanguageManager.GetInstance.GetItem(786), xoff, yoff));
                MyImageList.Images.Add(CurveTypeItemImage(Properties.Resources.Aided, BusinessLogic.LanguageManager.GetInstance.GetItem(785), xoff, yoff));
                MyImageList.Images.Add(CurveTypeItemImage(Properties.Resources.EarProtection, BusinessLogic.LanguageManager.GetInstance.GetItem(1034), xoff, yoff));
                MyImageList.Images.Add(CurveTypeItemImage(Properties.Resources.EarProtection2, BusinessLogic.LanguageManager.GetInstance.GetItem(1035), xoff, yoff));

                CurveTypeDropDown.ComboBoxEx.ImageList = MyImageList;
                CurveTypeDropDown.ComboBoxEx.DropDownStyle = ComboBoxStyle.DropDownList;
                CurveTypeDropDown.ComboBoxEx.Items.Clear();
                // The unaided HL entry is always added first, which is what SelectedIndex = 0 at
                // the end relies on.
                CurveTypeDropDown.ComboBoxEx.Items.Add(new ComboBoxExItem(BusinessLogic.LanguageManager.GetInstance.GetItem(837), 0, "", CurveType.HL_UnAided));
                // Unaided MCL and UCL need the MCLUCL feature and are hidden for the BAD special
                // edition.
                if (BusinessLogic.InstrumentManager.GetInstance.Feature.MCLUCL && SetupManager.GetInstance.SpecialEdition != SpecialEditionEnum.BAD)
                {
                    CurveTypeDropDown.ComboBoxEx.Items.Add(new ComboBoxExItem(BusinessLogic.LanguageManager.GetInstance.GetItem(797), 1, "", CurveType.MCL_UnAided));
                    CurveTypeDropDown.ComboBoxEx.Items.Add(new ComboBoxExItem(BusinessLogic.LanguageManager.GetInstance.GetItem(798), 2, "", CurveType.UCL_UnAided));
                }
                // The aided HL label is the HL text plus the aided suffix, and it carries image 3.
                if (BusinessLogic.InstrumentManager.GetInstance.Feature.Aided && SetupManager.GetInstance.SpecialEdition != SpecialEditionEnum.BAD)
                    CurveTypeDropDown.ComboBoxEx.Items.Add(new ComboBoxExItem(BusinessLogic.LanguageManager.GetInstance.GetItem(837) + " " + BusinessLogic.LanguageManager.GetInstance.GetItem(834), 3, "", CurveType.HL_Aided));
                // Aided MCL and UCL need both features and the special-edition check together.
                if (BusinessLogic.InstrumentManager.GetInstance.Feature.MCLUCL && BusinessLogic.InstrumentManager.GetInstance.Feature.Aided && SetupManager.GetInstance.SpecialEdition != SpecialEditionEnum.BAD)
                {
                    CurveTypeDropDown.ComboBoxEx.Items.Add(new ComboBoxExItem(BusinessLogic.LanguageManager.GetInstance.GetItem(797) + " " + BusinessLogic.LanguageManager.GetInstance.GetItem(834), 4, "", CurveType.MCL_Aided));
                    CurveTypeDropDown.ComboBoxEx.Items.Add(new ComboBoxExItem(BusinessLogic.LanguageManager.GetInstance.GetItem(798) + " " + BusinessLogic.LanguageManager.GetInstance.GetItem(834), 5, "", CurveType.UCL_Aided));
                }
                if (BusinessLogic.InstrumentManager.GetInstance.Feature.EarProtectionTest)
                {
                    // Ear-protection entries appear only with the feature and under the DEFAULT,
                    // NOAH or XML3 program interface; any other interface shows none even if the
                    // feature is present.
                    if (SetupManager.GetInstance.ProgramInterface == ProgramInterfaces.DEFAULT ||
                        SetupManager.GetInstance.ProgramInterface == ProgramInterfaces.NOAH ||
                        SetupManager.GetInstance.ProgramInterface == ProgramInterfaces.XML3)
                    {
                        CurveTypeDropDown.ComboBoxEx.Items.Add(new ComboBoxExItem(BusinessLogic.LanguageManager.GetInstance.GetItem(1009) + " #1", 6, "", CurveType.User1));
                        CurveTypeDropDown.ComboBoxEx.Items.Add(new ComboBoxExItem(BusinessLogic.LanguageManager.GetInstance.GetItem(1009) + " #2", 7, "", CurveType.User2));
                    }
                }

                // Same centering as the signal-input list, but with a text x offset of 8 scaled
                // pixels instead of 14.
                int font_height = (int)CurveTypeDropDown.ComboBoxEx.Font.GetHeight();
                int y_offset = (CurveTypeDropDown.Height - font_height) / 2;
                CurveTypeDropDown.ComboBoxEx.Y_offset = y_offset;
                CurveTypeDropDown.ComboBoxEx.X_offset = GeneralHelper.GetInstance.GetDPICorrectedVal(8);
                CurveTypeDropDown.ComboBoxEx.Y_pic_offset = (CurveTypeDropDown.Height - yoff) / 2;
                CurveTypeDropDown.ComboBoxEx.X_pic_offset = GeneralHelper.GetInstance.GetDPICorrectedVal(4);
            }
            catch (Exception ex)
            {
                // The error is shown over this control and then rethrown with its original stack,
                // so SelectedIndex is never set when population fails.
                MessageBox.Show(this, ex.Message);
                throw;
            }
            // Selects the first entry, which is always HL unaided, once the list has been filled.
            CurveTypeDropDown.ComboBoxEx.SelectedIndex = 0;
        }

        /// <summary>
        /// Composes one list image: the ear icon resized for DPI near the left edge and a bold
        /// label to its right, on a transparent bitmap of the requested size.
        /// </summary>
        private Image CurveTypeItemImage(Image earImage, string HLtext, int ImgWidth, int ImgHeight)
        {
            Image imgx = new Bitmap(ImgWidth, ImgHeight);
            Image earImageResized = GeneralHelper.GetInstance.ResizeImage(earImage, GeneralHelper.GetInstance.GetDPICorrectedSize(earImage.Size), true, InterpolationMode.HighQualityBicubic);
            // The font size is fixed at 12 points and is not passed through the DPI correction
            // used for the offsets.
            Font fnt = new Font("Microsoft Sans Serif", 12F, FontStyle.Bold);

            // Icon top offset is a quarter of the spare height: a 24-pixel image with a 16-pixel
            // icon gives (24 - 16) / 2 / 2 = 2.
            int p = (imgx.Height - earImageResized.Height) / 2 / 2;
            int h = (int)fnt.GetHeight();
            // Centers the text line vertically using the font's line height: 24 - 18 = 6, halved
            // to 3.
            int y = (ImgHeight - h) / 2;
            int x = GeneralHelper.GetInstance.GetDPICorrectedVal(25);
            // Only the exact string "HL" is pushed 5 more scaled pixels right; any other label,
            // including a translated one, starts at 25.
            if (HLtext == "HL") x += GeneralHelper.GetInstance.GetDPICorrectedVal(5);
            Graphics gr = Graphics.FromImage(imgx);
            gr.DrawImageUnscaled(earImageResized, GeneralHelper.GetInstance.GetDPICorrectedVal(2), p);
            // Anti-aliasing is set before DrawString so the label is rendered with it.
            gr.TextRenderingHint = System.Drawing.Text.TextRenderingHint.AntiAlias;
            gr.DrawString(HLtext, fnt, System.Drawing.Brushes.Black, x, y);
            return imgx;
        }

        /// <summary>
        /// Returns true only when every nested condition holds; any failed check, including a
        /// missing session, leaves the result false.
        /// </summary>
        private bool IsMaskingRecommended()
        {
            bool IsRecommended = false;
            // Requires an active A1 session, the assistant enabled both in settings and as an
            // instrument feature, left/right signal output, and masking currently off.
            if (SessionManager.GetInstance.A1 != null)
                if (Settings.ManualTest.MaskingAssistant.EnableMaskingAssistant && InstrumentManager.GetInstance.Feature.MaskingAssistant)
                    if (SessionManager.GetInstance.A1.SignalOutputLeftRight)
                        if (!SessionManager.GetInstance.A1.Masking)
                        {
                            AudioGraphicsEngine ag = Forms.MainForm.GetInstance.RightControl.AudiogramDisplayControl;

                            bool IEC_EarPhone0 = false;
                            bool IEC_InsertEarPhone = false;
                            bool IEC_BoneConductor = false;
                            int AmbientNoiseLimitdb = 0;
                            int AmbientNoiseFrqIndex = 0;

                            // The pure-tone output picks which table of ambient-noise limits
                            // applies; any other output sets no flag, leaving the limit at 0 and
                            // the frequency index at 0.
                            switch (SessionManager.GetInstance.A1.SignalOutputPureTone)
                            {
                                case SignalOutput.AirConductorLeft:
                                case SignalOutput.AirConductorRight:
                                    IEC_EarPhone0 = true;
                                    break;
                                case SignalOutput.InsertPhoneLeft:
                                case SignalOutput.InsertPhoneRight:
                                    IEC_InsertEarPhone = true;
                                    break;
                                case SignalOutput.BoneConductorLeft:
                                case SignalOutput.BoneConductorRight:
                                    IEC_BoneConductor = true;
                                    break;
                            }
                            if (IEC_EarPhone0)
                            {
                                // Maps the cursor frequency to a 0 to 10 index and the matching
                                // earphone limit; a frequency not listed leaves both at 0, so the
                                // 125 Hz point is read with a 0 dB limit.
                                switch (_acon.G0.Cursor_Frequency.Hz)
                                {
                                    case 125:
                                        AmbientNoiseLimitdb = Settings.ManualTest.MaskingAssistant.EarPhones125;
                                        AmbientNoiseFrqIndex = 0;
                                        break;
                                    case 250:
                                        AmbientNoiseLimitdb = Settings.ManualTest.MaskingAssistant.EarPhones250;
                                        AmbientNoiseFrqIndex = 1;
                                        break;
                                    case 500:
                                        AmbientNoiseLimitdb = Settings.ManualTest.MaskingAssistant.EarPhones500;
                                        AmbientNoiseFrqIndex = 2;
                                        break;
                                    case 750:
                                        AmbientNoiseLimitdb = Settings.ManualTest.MaskingAssistant.EarPhones750;
                                        AmbientNoiseFrqIndex = 3;
                                        break;
                                    case 1000:
                                        AmbientNoiseLimitdb = Settings.ManualTest.MaskingAssistant.EarPhones1000;
                                        AmbientNoiseFrqIndex = 4;
                                        break;
                                    case 1500:
                                        AmbientNoiseLimitdb = Settings.ManualTest.MaskingAssistant.EarPhones1500;
                                        AmbientNoiseFrqIndex = 5;
                                        break;
                                    case 2000:
                                        AmbientNoiseLimitdb = Settings.ManualTest.MaskingAssistant.EarPhones2000;
                                        AmbientNoiseFrqIndex = 6;
                                        break;
                                    case 3000:
                                        AmbientNoiseLimitdb = Settings.ManualTest.MaskingAssistant.EarPhones3000;
                                        AmbientNoiseFrqIndex = 7;
                                        break;
                                    case 4000:
                                        AmbientNoiseLimitdb = Settings.ManualTest.MaskingAssistant.EarPhones4000;
                                        AmbientNoiseFrqIndex = 8;
                                        break;
                                    case 6000:
                                        AmbientNoiseLimitdb = Settings.ManualTest.MaskingAssistant.EarPhones6000;
                                        AmbientNoiseFrqIndex = 9;
                                        break;
                                    case 8000:
                                        AmbientNoiseLimitdb = Settings.ManualTest.MaskingAssistant.EarPhones8000;
                                        AmbientNoiseFrqIndex = 10;
                                        break;
                                }
                            }
                            else if (IEC_InsertEarPhone)
                            {
                                // Same mapping as the earphone table, but with limits taken from
                                // the insert-phone settings.
                                switch (_acon.G0.Cursor_Frequency.Hz)
                                {
                                    case 125:
                                        AmbientNoiseLimitdb = Settings.ManualTest.MaskingAssistant.InsertPhones125;
                                        AmbientNoiseFrqIndex = 0;
                                        break;
                                    case 250:
                                        AmbientNoiseLimitdb = Settings.ManualTest.MaskingAssistant.InsertPhones250;
                                        AmbientNoiseFrqIndex = 1;
                                        break;
                                    case 500:
                                        AmbientNoiseLimitdb = Settings.ManualTest.MaskingAssistant.InsertPhones500;
                                        AmbientNoiseFrqIndex = 2;
                                        break;
                                    case 750:
                                        AmbientNoiseLimitdb = Settings.ManualTest.MaskingAssistant.InsertPhones750;
                                        AmbientNoiseFrqIndex = 3;
                                        break;
                                    case 1000:
                                        AmbientNoiseLimitdb = Settings.ManualTest.MaskingAssistant.InsertPhones1000;
                                        AmbientNoiseFrqIndex = 4;
                                        break;
                                    case 1500:
                                        AmbientNoiseLimitdb = Settings.ManualTest.MaskingAssistant.InsertPhones1500;
                                        AmbientNoiseFrqIndex = 5;
                                        break;
                                    case 2000:
                                        AmbientNoiseLimitdb = Settings.ManualTest.MaskingAssistant.InsertPhones2000;
                                        AmbientNoiseFrqIndex = 6;
                                        break;
                                    case 3000:
                                        AmbientNoiseLimitdb = Settings.ManualTest.MaskingAssistant.InsertPhones3000;
                                        AmbientNoiseFrqIndex = 7;
                                        break;
                                    case 4000:
                                        AmbientNoiseLimitdb = Settings.ManualTest.MaskingAssistant.InsertPhones4000;
                                        AmbientNoiseFrqIndex = 8;
                                        break;
                                    case 6000:
                                        AmbientNoiseLimitdb = Settings.ManualTest.MaskingAssistant.InsertPhones6000;
                                        AmbientNoiseFrqIndex = 9;
                                        break;
                                    case 8000:
                                        AmbientNoiseLimitdb = Settings.ManualTest.MaskingAssistant.InsertPhones8000;
                                        AmbientNoiseFrqIndex = 10;
                                        break;
                                }
                            }
                            else if (IEC_BoneConductor)
                            {
                                // Bone conduction uses one limit for every frequency; the switch
                                // only supplies the curve index.
                                AmbientNoiseLimitdb = Settings.ManualTest.MaskingAssistant.Bone;
                                switch (_acon.G0.Cursor_Frequency.Hz)
                                {
                                    case 125:
                                        AmbientNoiseFrqIndex = 0;
                                        break;
                                    case 250:
                                        AmbientNoiseFrqIndex = 1;
                                        break;
                                    case 500:
                                        AmbientNoiseFrqIndex = 2;
                                        break;
                                    case 750:
                                        AmbientNoiseFrqIndex = 3;
                                        break;
                                    case 1000:
                                        AmbientNoiseFrqIndex = 4;
                                        break;
                                    case 1500:
                                        AmbientNoiseFrqIndex = 5;
                                        break;
                                    case 2000:
                                        AmbientNoiseFrqIndex = 6;
                                        break;
                                    case 3000:
                                        AmbientNoiseFrqIndex = 7;
                                        break;
                                    case 4000:
                                        AmbientNoiseFrqIndex = 8;
                                        break;
                                    case 6000:
                                        AmbientNoiseFrqIndex = 9;
                                        break;
                                    case 8000:
                                        AmbientNoiseFrqIndex = 10;
                                        break;
                                }
                            }

                            int LRindex;
                            // Ear index is the inverse of the display cursor's leftrightIndex: any
                            // nonzero value selects audiogram 0, zero selects audiogram 1.
                            if (ag.Cursorposition.leftrightIndex != 0) LRindex = 0; else LRindex = 1;
                            // The index chosen by the frequency switch selects the entry in that
                            // ear's curve.
                            AudioPoint ap = SessionManager.GetInstance.A1.CurrentAudiogram[LRindex].Curve[AmbientNoiseFrqIndex];
                            if (ap != null)
                            {
                                // Example: a heard point at 20 dB with a 40 dB limit recommends
                                // masking when the cursor is above 60 dB, the point is unmasked,
                                // 20 is below 40, and channel 2's interrupt is off.
                                if (ap.Status == AudioPointStatus.Heard)
                                    if (ag.Cursorposition.dBlevel > ap.dBLevel + AmbientNoiseLimitdb)
                                        if (!ap.MaskingEnabled)
                                            if (ap.dBLevel < AmbientNoiseLimitdb)
                                                if (!_acon.G0.CH2.Intr.Value)
                                                    IsRecommended = true;
                            }
                        }
            return IsRecommended;
        }
    }
}
