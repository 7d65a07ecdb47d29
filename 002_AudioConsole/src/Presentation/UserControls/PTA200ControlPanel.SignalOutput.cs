/*
 * Builds the channel 1 signal output dropdown and handles the dropdowns that choose signal outputs
 * and inputs. The fill method draws one icon per output, in a fixed order: a transducer picture
 * with an audiogram symbol over it. It then adds only the entries that the instrument's features
 * allow. Each entry carries a numeric tag, and the selection handlers convert that tag to a byte.
 * The output handler loads or creates the session's three pure-tone audiograms for left, right and
 * binaural. It writes the selection into the _acon.G0 channel and cursor values, calls Execute,
 * keeps the dB cursor inside the instrument's limits and refreshes the audiogram display.
 */
using System;
using System.Windows.Forms;
using AudioConsole.BusinessLogic;
using AudioConsole.BusinessLogic.Concepts;
using System.Drawing;
using Quadetor;
using Quadetor.Common;
using AudioConsole.Presentation.Forms;
using AudioConsole.Interfaces;
using AudioConsole.Properties;

namespace AudioConsole.Presentation.UserControls
{
    public partial class PTA200ControlPanel : UserControl, IMultiLanguage
    {
        /// <summary>
        /// Fills _dropdown with twelve images in groups of three: air, bone, free field and insert
        /// phone, each as left (blue), right (red) and binaural (black). The image index given to
        /// each item points into this list by position. So the order of the Images.Add calls below
        /// must match the indices 0–11 used when the items are added.
        /// </summary>
        private void FillSignalOutputDropDown(GlossyDrobDown _dropdown)
        {
            // Every call creates a new ImageList and later assigns it to the combo box, so calling
            // this again replaces the icons as well as the items.
            ImageList imageList = new ImageList();
            try
            {
                // Each icon is 8 DPI-corrected pixels shorter than the dropdown. For example, if
                // GetDPICorrectedVal returns its input unchanged, a 40-pixel dropdown gives
                // 32-pixel icons that are 60 pixels wide.
                int height = _dropdown.Height - GeneralHelper.GetInstance.GetDPICorrectedVal(8);
                int width = GeneralHelper.GetInstance.GetDPICorrectedVal(60);
                imageList.ImageSize = new Size(width, height);
                imageList.ColorDepth = ColorDepth.Depth32Bit;
                Image img = new Bitmap(width, height);
                SymbolSet symbols = SymbolManager.GetInstance.GetCurrentSymbolSet();
                // Despite the x in its name, this is half the bitmap height and is passed to
                // SymbolLib.byId along with xTrans. With a 32-pixel icon it is 16.
                int xMid = img.Height / 2;
                int xTrans = GeneralHelper.GetInstance.GetDPICorrectedVal(40);
                //offset for putting ear image into vertical midle
                int y_offset = (img.Height - Properties.Resources.headset_AIR.Height) / 2;
                // The gap is halved again and DPI-corrected. It is computed only from
                // headset_AIR's height but is reused as the vertical position for every picture,
                // including bone, speaker and insert phone. Integer division truncates the result,
                // and it goes negative if the resource is taller than the icon.
                y_offset = GeneralHelper.GetInstance.GetDPICorrectedVal(y_offset / 2);

                // The first Graphics object and the ones after it draw into the current bitmap.
                // Each block below starts a new Bitmap and a new Graphics so that every image in
                // the list is separate.
                Graphics g = Graphics.FromImage(img);
                g.DrawImageUnscaled(GeneralHelper.GetInstance.ResizeImage(Properties.Resources.headset_AIR, GeneralHelper.GetInstance.GetDPICorrectedSize(Properties.Resources.headset_AIR.Size), true, System.Drawing.Drawing2D.InterpolationMode.HighQualityBicubic),
                GeneralHelper.GetInstance.GetDPICorrectedVal(2), y_offset);
                // The symbol is looked up by the string form of an AST value. A key missing from
                // the current symbol set fails here and reaches the catch block below.
                SymbolLib.byId(symbols.Symbols[AST.AC_L_UNAID_HL.ToString()], g, new Pen(System.Drawing.Color.Blue, GeneralHelper.GetInstance.GetDPICorrectedVal(2)), xTrans, xMid, GeneralHelper.GetInstance.GetDPICorrectedVal(1));
                imageList.Images.Add(img);

                img = new Bitmap(width, height);
                g = Graphics.FromImage(img);
                g.DrawImageUnscaled(GeneralHelper.GetInstance.ResizeImage(Properties.Resources.headset_AIR, GeneralHelper.GetInstance.GetDPICorrectedSize(Properties.Resources.headset_AIR.Size), true, System.Drawing.Drawing2D.InterpolationMode.HighQualityBicubic),
                GeneralHelper.GetInstance.GetDPICorrectedVal(2), y_offset);
                SymbolLib.byId(symbols.Symbols[AST.AC_R_UNAID_HL.ToString()], g, new Pen(System.Drawing.Color.Red, GeneralHelper.GetInstance.GetDPICorrectedVal(2)), xTrans, xMid, GeneralHelper.GetInstance.GetDPICorrectedVal(1));
                imageList.Images.Add(img);

                img = new Bitmap(width, height);
                g = Graphics.FromImage(img);
                g.DrawImageUnscaled(GeneralHelper.GetInstance.ResizeImage(Properties.Resources.headset_AIR, GeneralHelper.GetInstance.GetDPICorrectedSize(Properties.Resources.headset_AIR.Size), true, System.Drawing.Drawing2D.InterpolationMode.HighQualityBicubic),
                    GeneralHelper.GetInstance.GetDPICorrectedVal(2), y_offset);
                SymbolLib.byId(symbols.Symbols[AST.AC_B_UNAID_HL.ToString()], g, new Pen(System.Drawing.Color.Black, GeneralHelper.GetInstance.GetDPICorrectedVal(2)), xTrans, xMid, GeneralHelper.GetInstance.GetDPICorrectedVal(1));
                imageList.Images.Add(img);

                // Images 3–5 use the bone picture with the bone symbols, in the same left, right,
                // binaural order and colours as the air group.
                img = new Bitmap(width, height);
                g = Graphics.FromImage(img);
                g.DrawImageUnscaled(GeneralHelper.GetInstance.ResizeImage(Properties.Resources.B71_Bone, GeneralHelper.GetInstance.GetDPICorrectedSize(Properties.Resources.B71_Bone.Size), true, System.Drawing.Drawing2D.InterpolationMode.HighQualityBicubic),
                    GeneralHelper.GetInstance.GetDPICorrectedVal(2), y_offset);
                SymbolLib.byId(symbols.Symbols[AST.BC_L_UNAID_HL.ToString()], g, new Pen(System.Drawing.Color.Blue, GeneralHelper.GetInstance.GetDPICorrectedVal(2)), xTrans, xMid, GeneralHelper.GetInstance.GetDPICorrectedVal(1));
                imageList.Images.Add(img);

                img = new Bitmap(width, height);
                g = Graphics.FromImage(img);
                g.DrawImageUnscaled(GeneralHelper.GetInstance.ResizeImage(Properties.Resources.B71_Bone, GeneralHelper.GetInstance.GetDPICorrectedSize(Properties.Resources.B71_Bone.Size), true, System.Drawing.Drawing2D.InterpolationMode.HighQualityBicubic),
                GeneralHelper.GetInstance.GetDPICorrectedVal(2), y_offset);
                SymbolLib.byId(symbols.Symbols[AST.BC_R_UNAID_HL.ToString()], g, new Pen(System.Drawing.Color.Red, GeneralHelper.GetInstance.GetDPICorrectedVal(2)), xTrans, xMid, GeneralHelper.GetInstance.GetDPICorrectedVal(1));
                imageList.Images.Add(img);

                img = new Bitmap(width, height);
                g = Graphics.FromImage(img);
                g.DrawImageUnscaled(GeneralHelper.GetInstance.ResizeImage(Properties.Resources.B71_Bone, GeneralHelper.GetInstance.GetDPICorrectedSize(Properties.Resources.B71_Bone.Size), true, System.Drawing.Drawing2D.InterpolationMode.HighQualityBicubic),
                    GeneralHelper.GetInstance.GetDPICorrectedVal(2), y_offset);
                SymbolLib.byId(symbols.Symbols[AST.BC_B_UNAID_HL.ToString()], g, new Pen(System.Drawing.Color.Black, GeneralHelper.GetInstance.GetDPICorrectedVal(2)), xTrans, xMid, GeneralHelper.GetInstance.GetDPICorrectedVal(1));
                imageList.Images.Add(img);

                // Images 6–8, the free field group, draw the speaker picture but reuse the air
                // symbols. Images 9–11 below do the same for the insert phone picture.
                img = new Bitmap(width, height);
                g = Graphics.FromImage(img);
                g.DrawImageUnscaled(GeneralHelper.GetInstance.ResizeImage(Properties.Resources.speaker_FF, GeneralHelper.GetInstance.GetDPICorrectedSize(Properties.Resources.speaker_FF.Size), true, System.Drawing.Drawing2D.InterpolationMode.HighQualityBicubic),
                    GeneralHelper.GetInstance.GetDPICorrectedVal(2), y_offset);
                SymbolLib.byId(symbols.Symbols[AST.AC_L_UNAID_HL.ToString()], g, new Pen(System.Drawing.Color.Blue, GeneralHelper.GetInstance.GetDPICorrectedVal(2)), xTrans, xMid, GeneralHelper.GetInstance.GetDPICorrectedVal(1));
                imageList.Images.Add(img);

                img = new Bitmap(width, height);
                g = Graphics.FromImage(img);
                g.DrawImageUnscaled(GeneralHelper.GetInstance.ResizeImage(Properties.Resources.speaker_FF, GeneralHelper.GetInstance.GetDPICorrectedSize(Properties.Resources.speaker_FF.Size), true, System.Drawing.Drawing2D.InterpolationMode.HighQualityBicubic),
                GeneralHelper.GetInstance.GetDPICorrectedVal(2), y_offset);
                SymbolLib.byId(symbols.Symbols[AST.AC_R_UNAID_HL.ToString()], g, new Pen(System.Drawing.Color.Red, GeneralHelper.GetInstance.GetDPICorrectedVal(2)), xTrans, xMid, GeneralHelper.GetInstance.GetDPICorrectedVal(1));
                imageList.Images.Add(img);

                img = new Bitmap(width, height);
                g = Graphics.FromImage(img);
                g.DrawImageUnscaled(GeneralHelper.GetInstance.ResizeImage(Properties.Resources.speaker_FF, GeneralHelper.GetInstance.GetDPICorrectedSize(Properties.Resources.speaker_FF.Size), true, System.Drawing.Drawing2D.InterpolationMode.HighQualityBicubic),
                    GeneralHelper.GetInstance.GetDPICorrectedVal(2), y_offset);
                SymbolLib.byId(symbols.Symbols[AST.AC_B_UNAID_HL.ToString()], g, new Pen(System.Drawing.Color.Black, GeneralHelper.GetInstance.GetDPICorrectedVal(2)), xTrans, xMid, GeneralHelper.GetInstance.GetDPICorrectedVal(1));
                imageList.Images.Add(img);

                img = new Bitmap(width, height);
                g = Graphics.FromImage(img);
                g.DrawImageUnscaled(GeneralHelper.GetInstance.ResizeImage(Properties.Resources.insertPhone_small3, GeneralHelper.GetInstance.GetDPICorrectedSize(Properties.Resources.insertPhone_small3.Size), true, System.Drawing.Drawing2D.InterpolationMode.HighQualityBicubic),
                    GeneralHelper.GetInstance.GetDPICorrectedVal(2), y_offset);
                SymbolLib.byId(symbols.Symbols[AST.AC_L_UNAID_HL.ToString()], g, new Pen(System.Drawing.Color.Blue, GeneralHelper.GetInstance.GetDPICorrectedVal(2)), xTrans, xMid, GeneralHelper.GetInstance.GetDPICorrectedVal(1));
                imageList.Images.Add(img);

                img = new Bitmap(width, height);
                g = Graphics.FromImage(img);
                g.DrawImageUnscaled(GeneralHelper.GetInstance.ResizeImage(Properties.Resources.insertPhone_small3, GeneralHelper.GetInstance.GetDPICorrectedSize(Properties.Resources.insertPhone_small3.Size), true, System.Drawing.Drawing2D.InterpolationMode.HighQualityBicubic),
                GeneralHelper.GetInstance.GetDPICorrectedVal(2), y_offset);
                SymbolLib.byId(symbols.Symbols[AST.AC_R_UNAID_HL.ToString()], g, new Pen(System.Drawing.Color.Red, GeneralHelper.GetInstance.GetDPICorrectedVal(2)), xTrans, xMid, GeneralHelper.GetInstance.GetDPICorrectedVal(1));
                imageList.Images.Add(img);

                img = new Bitmap(width, height);
                g = Graphics.FromImage(img);
                g.DrawImageUnscaled(GeneralHelper.GetInstance.ResizeImage(Properties.Resources.insertPhone_small3, GeneralHelper.GetInstance.GetDPICorrectedSize(Properties.Resources.insertPhone_small3.Size), true, System.Drawing.Drawing2D.InterpolationMode.HighQualityBicubic),
                    GeneralHelper.GetInstance.GetDPICorrectedVal(2), y_offset);
                SymbolLib.byId(symbols.Symbols[AST.AC_B_UNAID_HL.ToString()], g, new Pen(System.Drawing.Color.Black, GeneralHelper.GetInstance.GetDPICorrectedVal(2)), xTrans, xMid, GeneralHelper.GetInstance.GetDPICorrectedVal(1));
                imageList.Images.Add(img);

                // These are localized strings fetched by numeric id. The item captions below are
                // built as a transducer word, a space and then a side word.
                string ConductorLeft = LanguageManager.GetInstance.GetItem(842);
                string ConductorRight = LanguageManager.GetInstance.GetItem(841);
                string ConductorFF = LanguageManager.GetInstance.GetItem(843);
                string ConductorPhone = LanguageManager.GetInstance.GetItem(844);
                string ConductorLeftText = LanguageManager.GetInstance.GetItem(304);
                string ConductorRightText = LanguageManager.GetInstance.GetItem(305);
                string ConductorBinauralText = LanguageManager.GetInstance.GetItem(790);

                // DropDownList stops free text entry, so a selection always comes from an item
                // that was added.
                _dropdown.ComboBoxEx.ImageList = imageList;
                _dropdown.ComboBoxEx.DropDownStyle = ComboBoxStyle.DropDownList;
                // Clearing first stops a second fill from duplicating entries.
                _dropdown.ComboBoxEx.Items.Clear();
                // The image index stays fixed even when earlier items are skipped. For example,
                // without Binaural the bone-left item is the third row but still uses image 3. The
                // position in the list therefore differs from the image index, and the handlers
                // read the tag rather than relying on the position.
                _dropdown.ComboBoxEx.Items.Add(new ComboBoxExItem(ConductorRight + " " + ConductorLeftText, 0, "2"));
                _dropdown.ComboBoxEx.Items.Add(new ComboBoxExItem(ConductorRight + " " + ConductorRightText, 1, "3"));
                // Air left and right are always offered. Each further group depends on its own
                // feature flag, and its binaural entry also needs the Binaural feature.
                if (Instrument.Feature.Binaural)
                    _dropdown.ComboBoxEx.Items.Add(new ComboBoxExItem(ConductorRight + " " + ConductorBinauralText, 2, "4"));
                if (Instrument.Feature.Bone)
                    _dropdown.ComboBoxEx.Items.Add(new ComboBoxExItem(ConductorLeft + " " + ConductorLeftText, 3, "5"));
                if (Instrument.Feature.Bone)
                    _dropdown.ComboBoxEx.Items.Add(new ComboBoxExItem(ConductorLeft + " " + ConductorRightText, 4, "6"));
                if (Instrument.Feature.Bone && Instrument.Feature.Binaural)
                    _dropdown.ComboBoxEx.Items.Add(new ComboBoxExItem(ConductorLeft + " " + ConductorBinauralText, 5, "7"));
                if (Instrument.Feature.FreeField)
                    _dropdown.ComboBoxEx.Items.Add(new ComboBoxExItem(ConductorFF + " " + ConductorLeftText, 6, "8"));
                if (Instrument.Feature.FreeField)
                    _dropdown.ComboBoxEx.Items.Add(new ComboBoxExItem(ConductorFF + " " + ConductorRightText, 7, "9"));
                if (Instrument.Feature.FreeField && Instrument.Feature.Binaural)
                    _dropdown.ComboBoxEx.Items.Add(new ComboBoxExItem(ConductorFF + " " + ConductorBinauralText, 8, "10"));
                if (Instrument.Feature.Phone2)
                    _dropdown.ComboBoxEx.Items.Add(new ComboBoxExItem(ConductorPhone + " " + ConductorLeftText, 9, "11"));
                if (Instrument.Feature.Phone2)
                    _dropdown.ComboBoxEx.Items.Add(new ComboBoxExItem(ConductorPhone + " " + ConductorRightText, 10, "12"));
                if (Instrument.Feature.Phone2 && Instrument.Feature.Binaural)
                    _dropdown.ComboBoxEx.Items.Add(new ComboBoxExItem(ConductorPhone + " " + ConductorBinauralText, 11, "13"));

                //get text height
                int textHeight = (int)_dropdown.ComboBoxEx.Font.GetHeight();
                //set textoffset into middle
                int y_offset_text = (_dropdown.Height - textHeight) / 2;
                // The text is centred vertically. For example, a 40-pixel dropdown with a 15-pixel
                // font height gives (40 - 15) / 2 = 12.
                _dropdown.ComboBoxEx.Y_offset = y_offset_text;
                _dropdown.ComboBoxEx.X_offset = GeneralHelper.GetInstance.GetDPICorrectedVal(8);
                // The icon is centred the same way. Because the icon height is the dropdown height
                // minus 8 corrected pixels, this offset is half of that margin, which is 4 when no
                // DPI scaling applies.
                _dropdown.ComboBoxEx.Y_pic_offset = (_dropdown.Height - height) / 2;
                _dropdown.ComboBoxEx.X_pic_offset = GeneralHelper.GetInstance.GetDPICorrectedVal(4);
                _dropdown.ComboBoxEx.DropDownWidth = GeneralHelper.GetInstance.GetDPICorrectedVal(250);
            }
            catch (Exception SignalOutputDropDowne)
            {
                // The message is shown to the user and the exception is then rethrown, so the
                // caller still sees the failure.
                MessageBox.Show(SignalOutputDropDowne.Message);
                throw;
            }
        }

        /// <summary>
        /// Applies a new channel 1 output. It stores the output in the session, loads the matching
        /// audiograms and updates the instrument's channel and cursor values. It then keeps the dB
        /// cursor within the limits for the new output and refreshes the display and the ear
        /// protection control.
        /// </summary>
        private void SignalOutputDropDown_CH1_OnSelectedIndexChanged(object sender, EventArgs e)
        {
            // The item is taken from the current selected index, so the handler assumes that
            // something is selected when it runs.
            ComboBoxExItem item = (ComboBoxExItem)SignalOutputDropDown_CH1.ComboBoxEx.Items[SignalOutputDropDown_CH1.SelectedIndex];
            if (item.Tag != null)
            {
                // The tag string goes through Convert.ToByte and is then cast, so a tag of "2"
                // becomes the SignalOutput whose value is 2. Nothing else in the handler runs if
                // the tag is null.
                SignalOutput SignalOutputValue = (SignalOutput)(Convert.ToByte(item.Tag));
                _AudioSes.SignalOutputPureTone = SignalOutputValue;
                SignalOutput SignalOutput = SignalOutput.AirConductorLeft;

                switch (SignalOutputValue)
                {
                    case SignalOutput.AirConductorLeft:
                    case SignalOutput.AirConductorRight:
                    case SignalOutput.AirConductorBinaural:
                        // For air, all three slots are refreshed whichever side was picked: slot 0
                        // left, slot 1 right, slot 2 binaural. The same slot numbers are used for
                        // Cursor_Ear below.
                        for (int i = 0; i <= 2; i++)
                        {
                            if (i == 0) SignalOutput = SignalOutput.AirConductorLeft;
                            if (i == 1) SignalOutput = SignalOutput.AirConductorRight;
                            if (i == 2) SignalOutput = SignalOutput.AirConductorBinaural;
                            // An existing audiogram for this output and curve type is reused. Only
                            // when none is found is a new one created, so each slot is non-null
                            // before MeasCond is accessed.
                            _AudioSes.CurrentAudiogram[i] = _AudioSes.GetPureToneAudiogram(SignalOutput, _AudioSes.CurveTypePureTone);
                            if (_AudioSes.CurrentAudiogram[i] == null)
                            {
                                _AudioSes.CurrentAudiogram[i] = _AudioSes.CreatePureToneAudiogram(SignalOutput, _AudioSes.CurveTypePureTone);
                            }
                            // For air conduction, both transducer types on each audiogram are set
                            // to the Headphone1 index.
                            _AudioSes.CurrentAudiogram[i].MeasCond.TransType1 = (TransType)TransducerManager.GetInstance.Headphone1.Index;
                            _AudioSes.CurrentAudiogram[i].MeasCond.TransType2 = (TransType)TransducerManager.GetInstance.Headphone1.Index;

                        }
                        break;
                    case SignalOutput.BoneConductorLeft:
                    case SignalOutput.BoneConductorRight:
                    case SignalOutput.BoneConductorBinaural:
                        for (int i = 0; i <= 2; i++)
                        {
                            if (i == 0) SignalOutput = SignalOutput.BoneConductorLeft;
                            if (i == 1) SignalOutput = SignalOutput.BoneConductorRight;
                            if (i == 2) SignalOutput = SignalOutput.BoneConductorBinaural;
                            _AudioSes.CurrentAudiogram[i] = _AudioSes.GetPureToneAudiogram(SignalOutput, _AudioSes.CurveTypePureTone);
                            if (_AudioSes.CurrentAudiogram[i] == null)
                            {
                                _AudioSes.CurrentAudiogram[i] = _AudioSes.CreatePureToneAudiogram(SignalOutput, _AudioSes.CurveTypePureTone);
                            }
                            // For bone conduction, the first transducer type is the bone
                            // transducer and the second stays Headphone1.
                            _AudioSes.CurrentAudiogram[i].MeasCond.TransType1 = (TransType)TransducerManager.GetInstance.Bone.Index;
                            _AudioSes.CurrentAudiogram[i].MeasCond.TransType2 = (TransType)TransducerManager.GetInstance.Headphone1.Index;
                        }
                        break;
                    // The free field and insert phone branches only look up existing audiograms.
                    // They create none and set no transducer types, so a slot receives whatever
                    // GetPureToneAudiogram returns, including null.
                    case SignalOutput.FreeFieldLeft:
                    case SignalOutput.FreeFieldRight:
                    case SignalOutput.FreeFieldBinaural:
                        _AudioSes.CurrentAudiogram[0] = _AudioSes.GetPureToneAudiogram(SignalOutput.FreeFieldLeft, _AudioSes.CurveTypePureTone);
                        _AudioSes.CurrentAudiogram[1] = _AudioSes.GetPureToneAudiogram(SignalOutput.FreeFieldRight, _AudioSes.CurveTypePureTone);
                        _AudioSes.CurrentAudiogram[2] = _AudioSes.GetPureToneAudiogram(SignalOutput.FreeFieldBinaural, _AudioSes.CurveTypePureTone);
                        break;
                    case SignalOutput.InsertPhoneLeft:
                    case SignalOutput.InsertPhoneRight:
                    case SignalOutput.InsertPhoneBinaural:
                        _AudioSes.CurrentAudiogram[0] = _AudioSes.GetPureToneAudiogram(SignalOutput.InsertPhoneLeft, _AudioSes.CurveTypePureTone);
                        _AudioSes.CurrentAudiogram[1] = _AudioSes.GetPureToneAudiogram(SignalOutput.InsertPhoneRight, _AudioSes.CurveTypePureTone);
                        _AudioSes.CurrentAudiogram[2] = _AudioSes.GetPureToneAudiogram(SignalOutput.InsertPhoneBinaural, _AudioSes.CurveTypePureTone);
                        break;
                }
                #region === Set Cursor Ear & chanel 2 ===
                // Cursor_Ear follows the chosen side: 0 for left, 1 for right, 2 for binaural.
                // Channel 2's output selector is changed only for air and bone left or right. Free
                // field, insert phone and binaural outputs leave it unchanged.
                switch (_AudioSes.SignalOutputPureTone)
                {
                    case SignalOutput.AirConductorLeft:
                    case SignalOutput.BoneConductorLeft:
                        _acon.G0.CH2.Output_selector.Value = 3;
                        _acon.G0.Cursor_Ear.Value = 0;
                        break;
                    case SignalOutput.FreeFieldLeft:
                    case SignalOutput.InsertPhoneLeft:
                        _acon.G0.Cursor_Ear.Value = 0;
                        break;
                    case SignalOutput.AirConductorRight:
                    case SignalOutput.BoneConductorRight:
                        _acon.G0.CH2.Output_selector.Value = 2;
                        _acon.G0.Cursor_Ear.Value = 1;
                        break;
                    case SignalOutput.FreeFieldRight:
                    case SignalOutput.InsertPhoneRight:
                        _acon.G0.Cursor_Ear.Value = 1;
                        break;
                    case SignalOutput.AirConductorBinaural:
                    case SignalOutput.BoneConductorBinaural:
                    case SignalOutput.FreeFieldBinaural:
                    case SignalOutput.InsertPhoneBinaural:
                        _acon.G0.Cursor_Ear.Value = 2;
                        break;
                }
                #endregion
                // The output and the DoNotAnswer flag are written, and Execute is called, only
                // when channel 1's output actually changes. Choosing the same output again skips
                // this call.
                if (_acon.G0.CH1.Output_selector.Value != (byte)SignalOutputValue)
                {
                    _acon.G0.CH1.Output_selector.Value = (byte)SignalOutputValue;
                    _acon.G0.DoNotAnswer.Value = true;
                    _acon.G0.Execute();
                }
                // When the tone is set to stay on, channel 2's level is reset to the configured
                // start level and the tone is switched off before the cursor is redrawn.
                if (UserSettingsManager.GetInstance.ManualTest.TonePermanentOn)
                {
                    _acon.G0.CH2.Cursor_dB.dB = (short)UserSettingsManager.GetInstance.ManualTest.StartIntervalDB;
                    SetToneOff();
                    UpdateCursor();
                }
                AudioGraphicsEngine graphEng = MainForm.GetInstance.RightControl.AudiogramDisplayControl;
                graphEng.RefreshAll();

                // The level limits depend on the channel 1 output, the input and the current
                // frequency index, so they are read after the output has been changed above. For
                // example, a minimum of -10 with a cursor at -20 moves the cursor to -10 and calls
                // Execute.
                short minDbLevelI = Instrument.GetCurrentMindBLevel(_acon.G0.CH1.Output_selector.Value, _acon.G0.CH1.Input_selector_1.Value, _acon.G0.Cursor_Frequency.Index);
                if (_acon.G0.CH1.Cursor_dB.dB < minDbLevelI)
                {
                    _acon.G0.CH1.Cursor_dB.dB = minDbLevelI;
                    _acon.G0.Execute();
                    UpdateCursor(true);
                }
                // The maximum is checked after the minimum. Each adjustment calls Execute and
                // UpdateCursor on its own, so a value raised to the minimum can still be lowered
                // here to the maximum.
                short maxDbLevelI = Instrument.GetCurrentMaxdBLevel(_acon.G0.CH1.Output_selector.Value, _acon.G0.CH1.Input_selector_1.Value, _acon.G0.Cursor_Frequency.Index);
                if (_acon.G0.CH1.Cursor_dB.dB > maxDbLevelI)
                {
                    _acon.G0.CH1.Cursor_dB.dB = maxDbLevelI;
                    _acon.G0.Execute();
                    UpdateCursor(true);
                }

                // The ear protection control receives the session's output, which matches the
                // value stored at the start of this handler.
                earProtectionControl.SignalOutput = _AudioSes.SignalOutputPureTone;
                buttonTone.Focus();
            }
        }

        /// <summary>
        /// Shows the connected device's form as a sizable window with a control box, sized 1850 ×
        /// 750 after DPI correction.
        /// </summary>
        private void button5_Click(object sender, EventArgs e)
        {
            USBManager.GetInstance.ConnectedDevice.Size = new Size(GeneralHelper.GetInstance.GetDPICorrectedVal(1850), GeneralHelper.GetInstance.GetDPICorrectedVal(750));
            USBManager.GetInstance.ConnectedDevice.FormBorderStyle = System.Windows.Forms.FormBorderStyle.Sizable;
            USBManager.GetInstance.ConnectedDevice.ControlBox = true;
            USBManager.GetInstance.ConnectedDevice.Visible = true;
        }

        /// <summary>
        /// Applies a channel 1 input choice. The tag is converted to a SignalType byte and stored
        /// as the session's SignalType1 before being sent to the instrument.
        /// </summary>
        private void SignalInputDropDown_CH1_OnSelectedIndexChanged(object sender, EventArgs e)
        {
            ComboBoxExItem item = (ComboBoxExItem)SignalInputDropDown_CH1.ComboBoxEx.Items[SignalInputDropDown_CH1.SelectedIndex];
            // With a null tag, the session value is left as it was, but the comparison below still
            // runs with it.
            if (item.Tag != null)
            {
                SignalType SignalType = (SignalType)(Convert.ToByte(item.Tag));
                _AudioSes.SignalType1 = (byte)SignalType;
            }
            // The check compares the instrument's channel 1 input with the session value, not with
            // the new item. This brings the instrument back in line with the session whenever they
            // differ, and Execute is called only then.
            if (_acon.G0.CH1.Input_selector_1.Value != _AudioSes.SignalType1)
            {
                _acon.G0.CH1.Input_selector_1.Value = (byte)_AudioSes.SignalType1;
                _acon.G0.Execute();
            }
        }

        /// <summary>
        /// Applies a channel 2 input choice. Unlike channel 1, no session field is written; only
        /// the instrument's channel 2 input selector changes.
        /// </summary>
        private void SignalInputDropDown_CH2_OnSelectedIndexChanged(object sender, EventArgs e)
        {
            ComboBoxExItem item = (ComboBoxExItem)SignalInputDropDown_CH2.ComboBoxEx.Items[SignalInputDropDown_CH2.SelectedIndex];
            if (item.Tag != null)
            {
                SignalType SignalType = (SignalType)(Convert.ToByte(item.Tag));
                // Execute is skipped when channel 2 already uses this input.
                if (_acon.G0.CH2.Input_selector_1.Value != (byte)SignalType)
                {
                    _acon.G0.CH2.Input_selector_1.Value = (byte)SignalType;
                    _acon.G0.Execute();
                }
            }
        }
    }
}
