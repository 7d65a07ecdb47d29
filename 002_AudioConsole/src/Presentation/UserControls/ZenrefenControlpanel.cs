/*
 * Runs a word-by-word speech test from a WinForms panel. Start, pause, stop, repeat and skip come
 * from the buttons or from the KeyPress methods, and all of them go through SetTestState.
 * SetTestState moves the shared test object held by SessionManager between states, enables or
 * disables the controls for each state, and in RUNNING routes the signal to a transducer and plays
 * the word at _cursor on the connected USB device. FillSignalOutputDropDown must fill the output
 * list before UpdateSignalOutput reads it. InitEveryTime must set _usbCont before playback.
 * Logging happens only when the test's TestMode flag is set.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using AudioConsole.BusinessLogic;
using Quadetor;
using Quadetor.Common;
using Quadetor.Presentation;
using AudioConsole.Presentation.Forms;
using System.Drawing.Imaging;
using AudioConsole.BusinessLogic.Concepts;
using AudioConsole.BusinessLogic.Concepts.ZenrefenTest;
using ZenrefenSettings = AudioConsole.BusinessLogic.Concepts.ZenrefenTest.ZenrefenSettings;
using ZenrefenTest = AudioConsole.BusinessLogic.Concepts.ZenrefenTest;
using Timer = System.Windows.Forms.Timer;


namespace AudioConsole.Presentation.UserControls
{
    public partial class ZenrefenControlPanel : UserControl, AudioConsole.Interfaces.IMultiLanguage
    {
        /// <summary>
        /// Device used for routing and playback. InitEveryTime sets it and DisconnectUSB clears it.
        /// UpdateSignalOutput, PlayWav and RepeatWord call into it directly, so they need
        /// InitEveryTime to have run since the last disconnect.
        /// </summary>
        private USBForm _usbCont;
        /// <summary>
        /// Current transducer and ear. UpdateSignalOutput sets it by casting the selected item's
        /// tag. The log text, KeyPressLeftRight and the calibration offset all read it.
        /// </summary>
        private SignalOutput _signalOutput;

        /// <summary>
        /// Bit mask sent as the third argument of send_command(4, ...). Bit 0x02 is set for a
        /// right-ear output and cleared for a left one, and bit 0x20 is cleared on the pretest
        /// path. It lives across calls, so bits not touched by a call keep their earlier values.
        /// </summary>
        private int controlbyte;
        /// <summary>
        /// Index of the current screen, used both in the test's Screens list and in
        /// SpeechWordsArrayList. Outside the constructor, this class only changes it through the
        /// TestCursor setter.
        /// </summary>
        private int _cursor;
        /// <summary>
        /// Tag value of the chosen output item. On the pretest path UpdateSignalOutput overwrites
        /// it with 4, 10 or 13 to pick the branch that sets both channels.
        /// </summary>
        private int _select;
        /// <summary>
        /// True when the pending output change comes from the user. The index-changed handler logs
        /// the change only while this is true, then clears it.
        /// </summary>
        private bool _selectedOutputManually;

        /// <summary>
        /// One shared ToolTip. SetLanguage can run again and overwrite each control's text on it.
        /// </summary>
        private ToolTip toolTip = new ToolTip();

        /// <summary>
        /// For setting outputs from keypress.
        /// </summary>
        public int TestCursor { set { _cursor = value; } }
        /// <summary>
        /// Clears the manual flag before changing the index, so a selection made by code is not
        /// logged as a user change.
        /// </summary>
        public int SignalOutputDropDownSelectedIndex { set { _selectedOutputManually = false; signalOutputDropDown.SelectedIndex = value; } }
        public SignalOutput ZenrefenSignalOutput { get { return _signalOutput; } }

        /// <summary>
        /// The control starts on air-conduction left with cursor 0. The control byte starts at 0
        /// until UpdateSignalOutput sets its ear bit.
        /// </summary>
        public ZenrefenControlPanel()
        {
            InitializeComponent();
            controlbyte = 0;

            _cursor = 0;
            _select = 0;
            _signalOutput = SignalOutput.AirConductorLeft;
        }

        /// <summary>
        /// Puts the panel into INIT first, which does not touch the device, and then takes the
        /// currently connected device for later playback.
        /// </summary>
        public void InitEveryTime()
        {
            SetTestState(ZenrefenTest.ZenrefenTestState.INIT);
            _usbCont = USBManager.GetInstance.ConnectedDevice;
        }


        /// <summary>
        /// After this call, playback and routing can only work again once InitEveryTime has run.
        /// </summary>
        public void DisconnectUSB()
        {
            _usbCont = null;
        }

        /// <summary>
        /// Does nothing at all when the session has no test object. Otherwise it saves the old
        /// state before writing the new one, so RUNNING can tell a fresh start from a resume after
        /// PAUSED. It always ends by asking the operator control to sync itself, even when the
        /// state did not change.
        /// </summary>
        public void SetTestState(ZenrefenTest.ZenrefenTestState state)
        {
            if (SessionManager.GetInstance.A1.ZenrefenTest != null)
            {

                ZenrefenTest.ZenrefenTestState prevState = SessionManager.GetInstance.A1.ZenrefenTest.State;
                SessionManager.GetInstance.A1.ZenrefenTest.State = state;
                switch (SessionManager.GetInstance.A1.ZenrefenTest.State)
                {
                    case ZenrefenTest.ZenrefenTestState.INIT:
                        if (SessionManager.GetInstance.A1.ZenrefenTest.TestMode)
                        {
                            // The time parts are not zero-padded. For example, 9:05:02 gives
                            // "9_5_2", and the date part is built the same way from year, month
                            // and day.
                            string n = DateTime.Now.Hour.ToString() + "_" + DateTime.Now.Minute.ToString() + "_" + DateTime.Now.Second.ToString();
                            string date = DateTime.Now.Year.ToString() + DateTime.Now.Month.ToString() + DateTime.Now.Day.ToString() + "_" + n;

                            // Logs go into a ZenrefenLogs folder on the desktop. This only sets the
                            // path; nothing here creates the folder.
                            ZenrefenLogger.GetInstance.LogFilePath = Environment.GetFolderPath(Environment.SpecialFolder.Desktop) +
                                                               "\\ZenrefenLogs\\" + String.Format("{0}_testlog.txt", date);

                            // These two lines open the new log file with a ready message and the
                            // patient's computed age.
                            ZenrefenLogger.GetInstance.Log("Test ready to begin.");
                            ZenrefenLogger.GetInstance.Log(String.Format("Patient age: {0}", SessionManager.GetInstance.CurrentPatient.CalculateAge()));
                        }

                        // In INIT the word display is hidden and only Start, level, setup and
                        // output selection are usable. Pause, Stop, Repeat and Skip stay off until
                        // a run starts.
                        lblCurrentWord.Visible = false;
                        picBoxCurrentWord.Visible = false;
                        btnStart.Enabled = true;
                        btnPause.Enabled = false;
                        btnStop.Enabled = false;

                        buttondBlevelDown.Enabled = true;
                        buttondBlevelUp.Enabled = true;
                        btnZenrefenSetup.Enabled = true;
                        signalOutputDropDown.Enabled = true;
                        btnRepeat.Enabled = false;
                        btnSkip.Enabled = false;
                        break;

                    case ZenrefenTest.ZenrefenTestState.RUNNING:
                        // Routes the output first, which also sets the test's EarIndex, because
                        // PlayWav reads EarIndex when it chooses the track output.
                        UpdateSignalOutput();
                        // The level goes back to the configured start level only when a run starts
                        // from INIT or FINISHED. A resume from PAUSED keeps the current level, and
                        // CANCELED has already reset it in its own case.
                        if (prevState == ZenrefenTest.ZenrefenTestState.INIT || prevState == ZenrefenTest.ZenrefenTestState.FINISHED)
                            SessionManager.GetInstance.A1.ZenrefenTest.CurrentLevel = UserSettingsManager.GetInstance.ZenrefenSettings.ZenrefenStartLevel;

                        // Any start that is not a resume from PAUSED resets the test and reloads
                        // it into the result view. A resume continues the same screens.
                        if (prevState == ZenrefenTest.ZenrefenTestState.INIT || prevState == ZenrefenTest.ZenrefenTestState.CANCELED || prevState == ZenrefenTest.ZenrefenTestState.FINISHED)
                        {
                            // Start new test

                            ZenrefenLogger.GetInstance.Log("Starting test.");
                            SessionManager.GetInstance.A1.ZenrefenTest.ResetTest();
                            MainForm.GetInstance.RightControl.ZenrefenOperatorControl.ZenrefenResultControl.LoadZenrefenTest(SessionManager.GetInstance.A1.ZenrefenTest);
                        }
                        // The old miniature is cleared before RefreshAndPlay loads the current
                        // screen's picture and word.
                        lblCurrentWord.Visible = true;
                        picBoxCurrentWord.Image = null;
                        picBoxCurrentWord.Visible = true;
                        RefreshAndPlay();

                        btnStart.Enabled = false;
                        btnPause.Enabled = true;
                        btnStop.Enabled = true;
                        btnRepeat.Enabled = true;
                        // Skip is allowed only before the last screen. With 10 screens it is
                        // enabled for cursor 0 to 8 and disabled at 9.
                        btnSkip.Enabled = _cursor < SessionManager.GetInstance.A1.ZenrefenTest.Screens.Count - 1;

                        // Outside TestMode, level and output are locked while running. In TestMode
                        // they keep the enabled state set by INIT or PAUSED, so the user can still
                        // change them.
                        if (!SessionManager.GetInstance.A1.ZenrefenTest.TestMode)
                        {
                            buttondBlevelDown.Enabled = false;
                            buttondBlevelUp.Enabled = false;
                            signalOutputDropDown.Enabled = false;
                        }
                        else
                            if (prevState == ZenrefenTest.ZenrefenTestState.PAUSED)
                                ZenrefenLogger.GetInstance.Log("Test continuing.");

                        btnZenrefenSetup.Enabled = false;

                        break;

                    // Pausing turns Start back on so it can resume, and turns off the actions that
                    // need a word playing.
                    case ZenrefenTest.ZenrefenTestState.PAUSED:
                        btnStart.Enabled = true;
                        btnPause.Enabled = false;
                        btnRepeat.Enabled = false;
                        btnSkip.Enabled = false;

                        if (!SessionManager.GetInstance.A1.ZenrefenTest.TestMode)
                        {
                            buttondBlevelDown.Enabled = false;
                            buttondBlevelUp.Enabled = false;
                        }
                        else
                            ZenrefenLogger.GetInstance.Log("Test paused.");

                        btnZenrefenSetup.Enabled = true;
                        // Stop is only set here when the test has data. Otherwise it keeps its
                        // previous value, which is enabled when the pause comes from RUNNING.
                        if (SessionManager.GetInstance.A1.ZenrefenTest.HasData)
                            btnStop.Enabled = true;
                        signalOutputDropDown.Enabled = true;

                        break;

                    // Cancelling hides the word, selects the first output and puts the level back
                    // to the start level. RefreshLabels then shows that level and blanks the
                    // score, because the state is no longer RUNNING or PAUSED.
                    case ZenrefenTest.ZenrefenTestState.CANCELED:
                        lblCurrentWord.Visible = false;
                        picBoxCurrentWord.Visible = false;
                        btnStart.Enabled = true;
                        btnPause.Enabled = false;
                        btnStop.Enabled = false;
                        btnRepeat.Enabled = false;
                        btnSkip.Enabled = false;

                        buttondBlevelDown.Enabled = true;
                        buttondBlevelUp.Enabled = true;
                        btnZenrefenSetup.Enabled = true;
                        signalOutputDropDown.Enabled = true;
                        signalOutputDropDown.SelectedIndex = 0;

                        SessionManager.GetInstance.A1.ZenrefenTest.CurrentLevel = UserSettingsManager.GetInstance.ZenrefenSettings.ZenrefenStartLevel;
                        RefreshLabels();

                        if (SessionManager.GetInstance.A1.ZenrefenTest.TestMode)
                            ZenrefenLogger.GetInstance.Log("Test terminated.");

                        break;

                    // FINISHED disables every control, including Start. Only a later SetTestState
                    // call, for example from InitEveryTime, makes the panel usable again.
                    case ZenrefenTest.ZenrefenTestState.FINISHED:
                        lblCurrentWord.Visible = false;
                        picBoxCurrentWord.Visible = false;
                        btnStart.Enabled = false;
                        btnPause.Enabled = false;
                        btnStop.Enabled = false;
                        buttondBlevelDown.Enabled = false;
                        buttondBlevelUp.Enabled = false;
                        btnZenrefenSetup.Enabled = false;
                        btnRepeat.Enabled = false;
                        btnSkip.Enabled = false;
                        signalOutputDropDown.Enabled = false;
                        signalOutputDropDown.SelectedIndex = 0;

                        if (SessionManager.GetInstance.A1.ZenrefenTest.TestMode)
                            ZenrefenLogger.GetInstance.Log("Test successfully finished.");

                        break;
                }
                // The operator control reads the new state and updates itself after every
                // transition.
                MainForm.GetInstance.RightControl.ZenrefenOperatorControl.UpdateControlFromState();
            }
        }


        /// <summary>
        /// Builds six 32-bit images in a fixed order: air left, air right, free-field left,
        /// free-field right, insert left, insert right. It then adds list items that refer to them
        /// by the numbers 0 to 5 in that same order. Any exception is shown in a message box and
        /// then rethrown.
        /// </summary>
        public void FillSignalOutputDropDown()
        {
            ImageList imageList = new ImageList();
            try
            {
                // Each picture is 8 scaled pixels shorter than the dropdown and 60 scaled pixels
                // wide.
                int imageHeight = signalOutputDropDown.Height - GeneralHelper.GetInstance.GetDPICorrectedVal(8);
                int imageWidth = GeneralHelper.GetInstance.GetDPICorrectedVal(60);
                imageList.ImageSize = new Size(imageWidth, imageHeight);
                imageList.ColorDepth = ColorDepth.Depth32Bit;

                // AirConductorLeft
                ///////////////////////////////////////////////////////////////////////////
                Image combinedImage = new Bitmap(imageWidth, imageHeight);

                var symbolSet = SymbolManager.GetInstance.GetCurrentSymbolSet();

                // HL_Top is the y position of the ear symbol and HL_Top_DPI is the y position of
                // the transducer picture. Both are then moved down by 2 scaled pixels.
                int HL_Top = ((combinedImage.Height - GeneralHelper.GetInstance.GetDPICorrectedVal(7)) / 2);
                HL_Top = GeneralHelper.GetInstance.GetDPICorrectedVal(HL_Top);
                int HL_Top_DPI = (((combinedImage.Height - AudioConsole.Properties.Resources.headset_AIR.Height) / 2));
                HL_Top_DPI = GeneralHelper.GetInstance.GetDPICorrectedVal(HL_Top_DPI / 2);

                HL_Top = HL_Top + GeneralHelper.GetInstance.GetDPICorrectedVal(2);
                HL_Top_DPI = HL_Top_DPI + GeneralHelper.GetInstance.GetDPICorrectedVal(2);

                // The ear symbol is drawn 40 scaled pixels from the left, to the right of the
                // transducer picture.
                int HL_Left = GeneralHelper.GetInstance.GetDPICorrectedVal(40);

                // Draw the combined images
                Graphics graphics = Graphics.FromImage(combinedImage);
                // Each image is the transducer picture drawn unscaled, with the ear symbol from
                // the current symbol set on top. Left uses the left symbol with a blue pen and
                // right uses the right symbol with a red pen.
                graphics.DrawImageUnscaled(AudioConsole.Properties.Resources.headset_AIR, 2, HL_Top_DPI);
                SymbolLib.byId(symbolSet.Symbols[AST.AC_L_UNAID_HL.ToString()], graphics, new Pen(Color.Blue, GeneralHelper.GetInstance.GetDPICorrectedVal(2)), HL_Left, HL_Top, GeneralHelper.GetInstance.GetDPICorrectedVal(1));
                imageList.Images.Add(combinedImage);

                // AirConductorRight
                ///////////////////////////////////////////////////////////////////////////
                combinedImage = new Bitmap(imageWidth, imageHeight);

                // Draw the combined images
                graphics = Graphics.FromImage(combinedImage);
                graphics.DrawImageUnscaled(AudioConsole.Properties.Resources.headset_AIR, 2, HL_Top_DPI);
                SymbolLib.byId(symbolSet.Symbols[AST.AC_R_UNAID_HL.ToString()], graphics, new Pen(Color.Red, GeneralHelper.GetInstance.GetDPICorrectedVal(2)), HL_Left, HL_Top, GeneralHelper.GetInstance.GetDPICorrectedVal(1));
                imageList.Images.Add(combinedImage);

                // FreeFieldLeft
                ///////////////////////////////////////////////////////////////////////////
                combinedImage = new Bitmap(imageWidth, imageHeight);

                // Draw the combined images
                graphics = Graphics.FromImage(combinedImage);
                // Free-field and insert images reuse the same air-conduction ear symbols; only the
                // picture underneath changes.
                graphics.DrawImageUnscaled(AudioConsole.Properties.Resources.speaker_FF, GeneralHelper.GetInstance.GetDPICorrectedVal(2), HL_Top_DPI);
                SymbolLib.byId(symbolSet.Symbols[AST.AC_L_UNAID_HL.ToString()], graphics, new Pen(Color.Blue, GeneralHelper.GetInstance.GetDPICorrectedVal(2)), GeneralHelper.GetInstance.GetDPICorrectedVal(40), HL_Top, GeneralHelper.GetInstance.GetDPICorrectedVal(1));
                imageList.Images.Add(combinedImage);

                // FreeFieldRight
                ///////////////////////////////////////////////////////////////////////////
                combinedImage = new Bitmap(imageWidth, imageHeight);

                // Draw the combined images
                graphics = Graphics.FromImage(combinedImage);
                graphics.DrawImageUnscaled(AudioConsole.Properties.Resources.speaker_FF, GeneralHelper.GetInstance.GetDPICorrectedVal(2), HL_Top_DPI);
                SymbolLib.byId(symbolSet.Symbols[AST.AC_R_UNAID_HL.ToString()], graphics, new Pen(Color.Red, GeneralHelper.GetInstance.GetDPICorrectedVal(2)), GeneralHelper.GetInstance.GetDPICorrectedVal(40), HL_Top, GeneralHelper.GetInstance.GetDPICorrectedVal(1));
                imageList.Images.Add(combinedImage);

                // InsertPhoneLeft
                ///////////////////////////////////////////////////////////////////////////
                combinedImage = new Bitmap(imageWidth, imageHeight);

                // Draw the combined images
                graphics = Graphics.FromImage(combinedImage);
                graphics.DrawImageUnscaled(AudioConsole.Properties.Resources.insertPhone_small3, GeneralHelper.GetInstance.GetDPICorrectedVal(2), HL_Top_DPI);
                SymbolLib.byId(symbolSet.Symbols[AST.AC_L_UNAID_HL.ToString()], graphics, new Pen(Color.Blue, GeneralHelper.GetInstance.GetDPICorrectedVal(2)), GeneralHelper.GetInstance.GetDPICorrectedVal(40), HL_Top, GeneralHelper.GetInstance.GetDPICorrectedVal(1));
                imageList.Images.Add(combinedImage);

                // InsertPhoneRight
                ///////////////////////////////////////////////////////////////////////////
                combinedImage = new Bitmap(imageWidth, imageHeight);

                // Draw the combined images
                graphics = Graphics.FromImage(combinedImage);
                graphics.DrawImageUnscaled(AudioConsole.Properties.Resources.insertPhone_small3, GeneralHelper.GetInstance.GetDPICorrectedVal(2), HL_Top_DPI);
                SymbolLib.byId(symbolSet.Symbols[AST.AC_R_UNAID_HL.ToString()], graphics, new Pen(Color.Red, GeneralHelper.GetInstance.GetDPICorrectedVal(2)), GeneralHelper.GetInstance.GetDPICorrectedVal(40), HL_Top, GeneralHelper.GetInstance.GetDPICorrectedVal(1));
                imageList.Images.Add(combinedImage);
                
                // Item labels are taken from the language table by numeric id, so they follow the
                // current language.
                string left = LanguageManager.GetInstance.GetItem(842);
                string right = LanguageManager.GetInstance.GetItem(841);
                string lsource = LanguageManager.GetInstance.GetItem(843);
                string phone = LanguageManager.GetInstance.GetItem(844);
                string air = LanguageManager.GetInstance.GetItem(304);
                string boneT = LanguageManager.GetInstance.GetItem(305);
                string HP_name = LanguageManager.GetInstance.GetItem(790);

                // The image list is attached before the items are re-added. DropDownList style
                // lets the user choose only from the list.
                signalOutputDropDown.ComboBoxEx.ImageList = imageList;
                signalOutputDropDown.ComboBoxEx.DropDownStyle = ComboBoxStyle.DropDownList;
                signalOutputDropDown.ComboBoxEx.Items.Clear();

                // The string tags "2" and "3" are what UpdateSignalOutput parses. These two items
                // are always added.
                signalOutputDropDown.ComboBoxEx.Items.Add(new ComboBoxExItem(right + " " + air, 0, "2"));
                signalOutputDropDown.ComboBoxEx.Items.Add(new ComboBoxExItem(right + " " + boneT, 1, "3"));

                // Free-field and second-phone items are added only when the instrument has those
                // features. List positions can therefore differ from image numbers: without free
                // field, the phone items sit at positions 2 and 3.
                if (InstrumentManager.GetInstance.Feature.FreeField)
                    signalOutputDropDown.ComboBoxEx.Items.Add(new ComboBoxExItem(lsource + " " + air, 2, "8"));
                if (InstrumentManager.GetInstance.Feature.FreeField)
                    signalOutputDropDown.ComboBoxEx.Items.Add(new ComboBoxExItem(lsource + " " + boneT, 3, "9"));

                if (InstrumentManager.GetInstance.Feature.Phone2)
                    signalOutputDropDown.ComboBoxEx.Items.Add(new ComboBoxExItem(phone + " " + air, 4, "11"));
                if (InstrumentManager.GetInstance.Feature.Phone2)
                    signalOutputDropDown.ComboBoxEx.Items.Add(new ComboBoxExItem(phone + " " + boneT, 5, "12"));

                // Text and picture are centred vertically in the control. For example, a control
                // 41 high with a font 15 high gives a text offset of (41 - 15) / 2 = 13.
                int yPos = (int)signalOutputDropDown.ComboBoxEx.Font.GetHeight();
                int yPosCenter = (signalOutputDropDown.Height - yPos) / 2;

                signalOutputDropDown.ComboBoxEx.Y_offset = yPosCenter;
                signalOutputDropDown.ComboBoxEx.X_offset = 8;
                signalOutputDropDown.ComboBoxEx.Y_pic_offset = (signalOutputDropDown.Height - imageHeight)/2;
                signalOutputDropDown.ComboBoxEx.X_pic_offset = 4;
                signalOutputDropDown.Focus();
            }
            catch (Exception e)
            {
                // Shows the message and then rethrows, so the caller still receives the exception.
                MessageBox.Show(e.Message);
                throw;
            }
        }

        /// <summary>
        /// Shows the level in the form "65 dB". A score such as "80 %" is shown only while RUNNING
        /// or PAUSED and only on non-pretest screens, so _cursor must then be a valid index into
        /// Screens.
        /// </summary>
        public void RefreshLabels()
        {
            DisplayHL_CH1.TextString = String.Format("{0} dB", SessionManager.GetInstance.A1.ZenrefenTest.CurrentLevel);

            if (SessionManager.GetInstance.A1.ZenrefenTest.State == ZenrefenTest.ZenrefenTestState.RUNNING ||
                SessionManager.GetInstance.A1.ZenrefenTest.State == ZenrefenTest.ZenrefenTestState.PAUSED)
                DisplayScore.TextString = SessionManager.GetInstance.A1.ZenrefenTest.Screens[_cursor].Pretest ? "" : String.Format("{0} %", SessionManager.GetInstance.A1.ZenrefenTest.Score);
            else
                DisplayScore.TextString = "";
        }

        /// <summary>
        /// Updates the operator screen and the word label and picture for _cursor, plays the word,
        /// refreshes the displays and, in TestMode, logs what was played.
        /// </summary>
        private void RefreshAndPlay()
        {
            // Refresh Zenrefen screen
            ///////////////////////
            MainForm.GetInstance.RightControl.ZenrefenOperatorControl.RefreshZenrefenScreen();
            lblCurrentWord.Text = SessionManager.GetInstance.A1.ZenrefenTest.Screens[_cursor].ScreenTestItem.Text;
            picBoxCurrentWord.Image = SessionManager.GetInstance.A1.ZenrefenTest.Screens[_cursor].ScreenTestItem.Miniature;

            // Start waveing
            //////////////
            PlayWav();

            // Refresh Labels
            ///////////////////////
            RefreshLabels();

            if (SessionManager.GetInstance.A1.ZenrefenTest.TestMode)
            {
                ZenrefenLogger.GetInstance.Log(String.Format("Screen {0}/{1}: {2}", _cursor + 1, SessionManager.GetInstance.A1.ZenrefenTest.Screens.Count, SessionManager.GetInstance.A1.ZenrefenTest.Screens[_cursor].ToString()));

                // Outputs not listed below keep the default family name "AirConductor" in the log.
                string signalOutputStr = "AirConductor";
                switch (_signalOutput)
                {
                    case SignalOutput.AirConductorLeft:
                    case SignalOutput.AirConductorRight:
                        signalOutputStr = "AirConductor";
                        break;
                    case SignalOutput.FreeFieldLeft:
                    case SignalOutput.FreeFieldRight:
                        signalOutputStr = "FreeField";
                        break;
                    case SignalOutput.InsertPhoneLeft:
                    case SignalOutput.InsertPhoneRight:
                        signalOutputStr = "InsertPhone";
                        break;
                }

                // A pretest screen is logged as the family name plus "Binaural", for example
                // "FreeFieldBinaural". Any other screen logs the exact output, for example
                // "InsertPhoneRight".
                string signalOutputStrWords = SessionManager.GetInstance.A1.ZenrefenTest.Screens[_cursor].Pretest ? signalOutputStr + "Binaural" : _signalOutput.ToString();
                string word = String.Format("Played {0} at {1} dB on {2}", SessionManager.GetInstance.A1.ZenrefenTest.Screens[_cursor].ScreenTestItem.Text,
                    SessionManager.GetInstance.A1.ZenrefenTest.Screens[_cursor].PresentationLevel, signalOutputStrWords);
                if (SessionManager.GetInstance.A1.ZenrefenTest.Screens[_cursor].Pretest)
                    word += " (PRETEST)";
                ZenrefenLogger.GetInstance.Log(word);
            }
        }

        /// <summary>
        /// Plays one segment of the word's wav file on channel 0 at the test's current level. Entry
        /// _cursor of SpeechWordsArrayList must belong to screen _cursor, because both are read
        /// with the same index. The file is opened before the time window is set, and the volume is
        /// set before PlayWav starts playback.
        /// </summary>
        private void PlayWav()
        {
            WordsControlStruct wordsControlStruct = SpeechMaterialManager.GetInstance.SpeechWordsArrayList[_cursor];
            if (SessionManager.GetInstance.A1.ZenrefenTest.Screens[_cursor].Pretest)
            {
                // Pretest screens send the track to a fixed output 2 instead of the ear index.
                _usbCont.SelectChannel(0);
                _usbCont.WavTrack = wordsControlStruct.WavFileName;
                _usbCont.WavTrackInput = 0;
                _usbCont.WavTrackOutput = 2;
                _usbCont.WavOpenFile();
                // The segment starts at TimeOffset + StartPos and lasts TimeLenght.
                _usbCont.WaveStartTime = wordsControlStruct.TimeOffset + wordsControlStruct.StartPos;
                _usbCont.WavePlayTime = wordsControlStruct.TimeLenght;
                _usbCont.WavSetTime();
                _usbCont.WaveVolume_dB = SessionManager.GetInstance.A1.ZenrefenTest.CurrentLevel;
                _usbCont.SetWaveVolume();
                _usbCont.PlayWav();
            }
            else
            {
                _usbCont.SelectChannel(0);
                _usbCont.WavTrack = wordsControlStruct.WavFileName;
                _usbCont.WavTrackInput = 0;
                // On ordinary screens the track output is the test's EarIndex cast to int, as set
                // earlier by UpdateSignalOutput.
                _usbCont.WavTrackOutput = (int) SessionManager.GetInstance.A1.ZenrefenTest.EarIndex;
                _usbCont.WavOpenFile();
                _usbCont.WaveStartTime = wordsControlStruct.TimeOffset + wordsControlStruct.StartPos;
                _usbCont.WavePlayTime = wordsControlStruct.TimeLenght;
                _usbCont.WavSetTime();
                _usbCont.WaveVolume_dB = SessionManager.GetInstance.A1.ZenrefenTest.CurrentLevel;
                _usbCont.SetWaveVolume();
                _usbCont.PlayWav();
            }
        }

        /// <summary>
        /// Takes the tag of the selected item, or of the first item when nothing is selected (index
        /// -1), so the list must hold at least one item. It casts the tag to SignalOutput, sends
        /// the transducer and ear routing to the device, sets the test's SignalOutput and EarIndex,
        /// and recomputes the calibration offset.
        /// </summary>
        private void UpdateSignalOutput()
        {
            ComboBoxExItem cboxItem = (ComboBoxExItem) signalOutputDropDown.ComboBoxEx.Items[0];
            if (signalOutputDropDown.SelectedIndex != -1)
                cboxItem = (ComboBoxExItem) signalOutputDropDown.ComboBoxEx.Items[signalOutputDropDown.SelectedIndex];

            _select = Convert.ToInt32(cboxItem.Tag);
            _signalOutput = (SignalOutput) _select;
            // Tags 2/3, 8/9 and 11/12 are the left/right pairs for air, free field and insert
            // phone. The first send_command in each pair gets 0, 1 or 2 as its first argument, for
            // air, free field and insert phone. Any other tag sends no routing but still runs the
            // talk-through and calibration steps at the end.
            switch (_select)
            {
                case 2:
                case 3:
                    _usbCont.send_command(0, 0, 0, 9, 0);

                    if (_select == 2)
                    {
                        SessionManager.GetInstance.A1.ZenrefenTest.SignalOutput = SignalOutput.AirConductorLeft;
                        SessionManager.GetInstance.A1.ZenrefenTest.EarIndex = EarIndex.Left;
                        controlbyte &= ~0x02;
                    }
                    else if (_select == 3)
                    {
                        SessionManager.GetInstance.A1.ZenrefenTest.SignalOutput = SignalOutput.AirConductorRight;
                        SessionManager.GetInstance.A1.ZenrefenTest.EarIndex = EarIndex.Right;
                        controlbyte |= 0x02;
                    }
                    // The pretest choice looks at the first screen, not the screen at _cursor. For
                    // a pretest both channels are set to the current level and channel 0 is
                    // selected again. Otherwise the ear bit goes to the device. For example, right
                    // air with no pretest sends send_command(0,0,0,9,0) and then
                    // send_command(4,0,controlbyte,0,0) with bit 0x02 set.
                    if (SessionManager.GetInstance.A1.ZenrefenTest.Screens[0].Pretest)
                        _select = 4;
                    if (_select != 4)
                        _usbCont.send_command(4, 0, controlbyte, 0, 0);
                    else
                    {
                        _usbCont.SelectChannel(0);
                        _usbCont.WaveVolume_dB = SessionManager.GetInstance.A1.ZenrefenTest.CurrentLevel;
                        _usbCont.SetWaveVolume();
                        _usbCont.SelectChannel(1);
                        _usbCont.WaveVolume_dB = SessionManager.GetInstance.A1.ZenrefenTest.CurrentLevel;
                        _usbCont.SetWaveVolume();
                        _usbCont.SelectChannel(0);
                        controlbyte &= ~0x20;
                    }
                    break;

                case 8:
                case 9:
                    _usbCont.send_command(1, 0, 0, 9, 0);

                    if (_select == 8)
                    {
                        SessionManager.GetInstance.A1.ZenrefenTest.SignalOutput = SignalOutput.FreeFieldLeft;
                        SessionManager.GetInstance.A1.ZenrefenTest.EarIndex = EarIndex.Left;
                        controlbyte &= ~0x02;
                    }
                    else if (_select == 9)
                    {
                        SessionManager.GetInstance.A1.ZenrefenTest.SignalOutput = SignalOutput.FreeFieldRight;
                        SessionManager.GetInstance.A1.ZenrefenTest.EarIndex = EarIndex.Right;
                        controlbyte |= 0x02;
                    }

                    // Same pattern as the air branch; 10 is the value that marks the free-field
                    // pretest path.
                    if (SessionManager.GetInstance.A1.ZenrefenTest.Screens[0].Pretest)
                        _select = 10;
                    if (_select != 10)
                        _usbCont.send_command(4, 0, controlbyte, 0, 0);
                    else
                    {
                        _usbCont.SelectChannel(0);
                        _usbCont.WaveVolume_dB = SessionManager.GetInstance.A1.ZenrefenTest.CurrentLevel;
                        _usbCont.SetWaveVolume();
                        _usbCont.SelectChannel(1);
                        _usbCont.WaveVolume_dB = SessionManager.GetInstance.A1.ZenrefenTest.CurrentLevel;
                        _usbCont.SetWaveVolume();
                        _usbCont.SelectChannel(0);
                        controlbyte &= ~0x20;
                    }
                    break;

                case 11:
                case 12:
                    _usbCont.send_command(2, 0, 0, 9, 0);
                    if (_select == 11)
                    {
                        SessionManager.GetInstance.A1.ZenrefenTest.SignalOutput = SignalOutput.InsertPhoneLeft;
                        SessionManager.GetInstance.A1.ZenrefenTest.EarIndex = EarIndex.Left;
                        controlbyte &= ~0x02;
                    }
                    else if (_select == 12)
                    {
                        SessionManager.GetInstance.A1.ZenrefenTest.SignalOutput = SignalOutput.InsertPhoneRight;
                        SessionManager.GetInstance.A1.ZenrefenTest.EarIndex = EarIndex.Right;
                        controlbyte |= 0x02;
                    }

                    // Same pattern again, with 13 marking the insert pretest path. This branch
                    // also repeats the insert routing command before setting both channels.
                    if (SessionManager.GetInstance.A1.ZenrefenTest.Screens[0].Pretest)
                        _select = 13;
                    if (_select != 13)
                        _usbCont.send_command(4, 0, controlbyte, 0, 0);
                    else
                    {
                        _usbCont.send_command(2, 0, 0, 9, 0);
                        _usbCont.SelectChannel(0);
                        _usbCont.WaveVolume_dB = SessionManager.GetInstance.A1.ZenrefenTest.CurrentLevel;
                        _usbCont.SetWaveVolume();
                        _usbCont.SelectChannel(1);
                        _usbCont.WaveVolume_dB = SessionManager.GetInstance.A1.ZenrefenTest.CurrentLevel;
                        _usbCont.SetWaveVolume();
                        _usbCont.SelectChannel(0);
                        controlbyte &= ~0x20;
                    }
                    break;
            }

            // These steps run for every tag: talk-through goes to output 2, then the playback
            // calibration is redone for the new _signalOutput.
            _usbCont.TalkThroughOutput = 2;
            _usbCont.SetTalkThroughOutput();
            SetCardPlaybackLevelCalibrationOffsetForTransducer();
        }

        

        /// <summary>
        /// Each tooltip is a localized label followed by its key binding in brackets, as "label
        /// [key]". Start and Pause show the same PlayFile key, because that key toggles between
        /// them. The first exception stops the remaining tooltips from being set and is then
        /// ignored.
        /// </summary>
        public void SetLanguage()
        {
            try
            {
                toolTip.ShowAlways = true;
                toolTip.SetToolTip(btnStart, LanguageManager.GetInstance.GetItem(768) + "  [" + UserSettingsManager.GetInstance.SpeechControlKeys["PlayFile"] + "]");
                toolTip.SetToolTip(btnStop, LanguageManager.GetInstance.GetItem(1038) + "  [" + UserSettingsManager.GetInstance.SpeechControlKeys["Store"] + "]");
                toolTip.SetToolTip(btnPause, LanguageManager.GetInstance.GetItem(1036) + "  [" + UserSettingsManager.GetInstance.SpeechControlKeys["PlayFile"] + "]");

                toolTip.SetToolTip(buttondBlevelDown, LanguageManager.GetInstance.GetItem(370) + "  [" + UserSettingsManager.GetInstance.SpeechControlKeys["SpeechDBLevelDown"] + "]");
                toolTip.SetToolTip(buttondBlevelUp, LanguageManager.GetInstance.GetItem(371) + "  [" + UserSettingsManager.GetInstance.SpeechControlKeys["SpeechDBLevelUp"] + "]");
                toolTip.SetToolTip(btnZenrefenSetup, LanguageManager.GetInstance.GetItem(309) + "  [" + UserSettingsManager.GetInstance.SpeechControlKeys["SpeechSetup"] + "]");
                toolTip.SetToolTip(signalOutputDropDown.button, LanguageManager.GetInstance.GetItem(307) + "  [" + UserSettingsManager.GetInstance.SpeechControlKeys["Output_Transducer"] + "]");
                toolTip.SetToolTip(btnRepeat, LanguageManager.GetInstance.GetItem(1042) + "  [" + UserSettingsManager.GetInstance.SpeechControlKeys["RepeatWord"] + "]");
                toolTip.SetToolTip(btnSkip, LanguageManager.GetInstance.GetItem(1043) + "  [" + UserSettingsManager.GetInstance.SpeechControlKeys["WordOK"] + "]");
            }
            catch (Exception)
            { }
        }

        /// <summary>
        /// One key both pauses and starts. It pauses only while RUNNING with Pause enabled,
        /// otherwise it starts if Start is enabled. In FINISHED both are disabled, so the key does
        /// nothing.
        /// </summary>
        public void KeyPressStartPauseTest()
        {
            if (SessionManager.GetInstance.A1.ZenrefenTest.State == ZenrefenTest.ZenrefenTestState.RUNNING && btnPause.Enabled)
                SetTestState(ZenrefenTest.ZenrefenTestState.PAUSED);
            else if (btnStart.Enabled)
                SetTestState(ZenrefenTest.ZenrefenTestState.RUNNING);
        }

        /// <summary>
        /// Stops only from RUNNING or PAUSED and only while the Stop button is enabled, the same as
        /// clicking it.
        /// </summary>
        public void KeyPressStopTest()
        {
            if ((SessionManager.GetInstance.A1.ZenrefenTest.State == ZenrefenTest.ZenrefenTestState.RUNNING || SessionManager.GetInstance.A1.ZenrefenTest.State == ZenrefenTest.ZenrefenTestState.PAUSED) && btnStop.Enabled)
                SetTestState(ZenrefenTest.ZenrefenTestState.CANCELED);
        }

        /// <summary>
        /// Like the other key methods, this checks the button's Enabled state so a key press can't
        /// do what a disabled button blocks.
        /// </summary>
        public void KeyPressDBLevelUp()
        {
            if (buttondBlevelUp.Enabled)
                buttondBlevelUp_Click(this, EventArgs.Empty);
        }

        public void KeyPressDBLevelDown()
        {
            if (buttondBlevelDown.Enabled)
                buttondBlevelDown_Click(this, EventArgs.Empty);
        }

        public void KeyPressSetup()
        {
            if (btnZenrefenSetup.Enabled)
                btnZenrefenSetup_Click(this, EventArgs.Empty);
        }

        /// <summary>
        /// Steps to the next output and wraps to the start. With 4 items, index 3 goes to 0. The
        /// manual flag is set first so the change is logged.
        /// </summary>
        public void KeyPressOutputTransducerChange()
        {
            if (signalOutputDropDown.Visible && signalOutputDropDown.Enabled)
            {
                _selectedOutputManually = true;

                if (signalOutputDropDown.SelectedIndex < signalOutputDropDown.ComboBoxEx.Items.Count -1)
                    signalOutputDropDown.SelectedIndex += 1;
                else
                    signalOutputDropDown.SelectedIndex = 0;
            }
        }

        /// <summary>
        /// Swaps left and right within the current transducer family using list positions 0↔1, 2↔3
        /// and 4↔5. These positions match the full six-item list.
        /// </summary>
        public void KeyPressLeftRight()
        {
            if (signalOutputDropDown.Visible && signalOutputDropDown.Enabled)
            {
                _selectedOutputManually = true;

                if (_signalOutput == SignalOutput.AirConductorLeft)
                {
                    signalOutputDropDown.SelectedIndex = 1;
                }
                else if (_signalOutput == SignalOutput.AirConductorRight)
                {
                    signalOutputDropDown.SelectedIndex = 0;
                }
                else if (_signalOutput == SignalOutput.FreeFieldLeft)
                {
                    signalOutputDropDown.SelectedIndex = 3;
                }
                else if (_signalOutput == SignalOutput.FreeFieldRight)
                {
                    signalOutputDropDown.SelectedIndex = 2;
                }
                else if (_signalOutput == SignalOutput.InsertPhoneLeft)
                {
                    signalOutputDropDown.SelectedIndex = 5;
                }
                else if (_signalOutput == SignalOutput.InsertPhoneRight)
                {
                    signalOutputDropDown.SelectedIndex = 4;
                }
            }
        }

        /// <summary>
        /// Replays the current word only while RUNNING. PlayWav reads CurrentLevel again, so a
        /// level change since the first play is heard on the repeat.
        /// </summary>
        public void RepeatWord()
        {
            if (SessionManager.GetInstance.A1.ZenrefenTest.State == ZenrefenTest.ZenrefenTestState.RUNNING)
            {
                PlayWav();
                if (SessionManager.GetInstance.A1.ZenrefenTest.TestMode)
                    ZenrefenLogger.GetInstance.Log("Repeated word.");
            }
        }

        /// <summary>
        /// Only acts while RUNNING and before the last screen. It clears the answer, has the test
        /// handle that screen as unanswered, and asks the operator control to move to the next
        /// screen. RefreshAndPlay then reads _cursor, so it plays the next word only if TestCursor
        /// has been updated by then.
        /// </summary>
        public void SkipWord()
        {
            if (_cursor < SessionManager.GetInstance.A1.ZenrefenTest.Screens.Count - 1 && SessionManager.GetInstance.A1.ZenrefenTest.State == ZenrefenTest.ZenrefenTestState.RUNNING)
            {
                if (SessionManager.GetInstance.A1.ZenrefenTest.TestMode)
                    ZenrefenLogger.GetInstance.Log("Skipped word.");

                // Mark as not answered
                SessionManager.GetInstance.A1.ZenrefenTest.Screens[_cursor].PatientAnswer = null;
                SessionManager.GetInstance.A1.ZenrefenTest.HandleSelection(_cursor);

                // Select next page
                MainForm.GetInstance.RightControl.ZenrefenOperatorControl.SetCursor(_cursor + 1);
                MainForm.GetInstance.RightControl.ZenrefenOperatorControl.UpdateControlFromState();
                RefreshAndPlay();
            }
        }

        // Event handlers
        #region Event handlers
        private void ZenrefenControlPanel_Load(object sender, EventArgs e)
        {
            // The list-width and manual-flag handlers are attached once on load, and the tooltips
            // are set after them.
            signalOutputDropDown.ComboBoxEx.DropDown += signalOutputDropDown_DropDown;
            signalOutputDropDown.ComboBoxEx.DropDownClosed += signalOutputDropDown_DropDownClosed;

            SetLanguage();
        }


        /// <summary>
        /// Each of these three buttons only requests its state; SetTestState does all the work.
        /// </summary>
        private void btnStart_Click(object sender, EventArgs e)
        {
            SetTestState(ZenrefenTest.ZenrefenTestState.RUNNING);
        }

        private void btnPause_Click(object sender, EventArgs e)
        {
            SetTestState(ZenrefenTest.ZenrefenTestState.PAUSED);
        }

        private void btnStop_Click(object sender, EventArgs e)
        {
            SetTestState(ZenrefenTest.ZenrefenTestState.CANCELED);
        }
      
        /// <summary>
        /// Routing is updated on every index change, including changes made by code. Only user
        /// changes are logged, and the flag is cleared after logging so the next change made by
        /// code is not logged.
        /// </summary>
        private void signalOutputDropDown_OnSelectedIndexChanged(object sender, EventArgs e)
        {
            UpdateSignalOutput();

            if (SessionManager.GetInstance.A1.ZenrefenTest.TestMode && _selectedOutputManually)
            {
                ZenrefenLogger.GetInstance.Log(String.Format("User changed signal output to {0}", _signalOutput.ToString()));
                _selectedOutputManually = false;
            }
        }

        /// <summary>
        /// Widens the open list so the longest text fits, adding the scroll bar width (only when
        /// there are more items than the list shows at once) and 70 pixels. For example, a text 120
        /// wide with no scroll bar needs 190. The width is never made smaller than its current
        /// value.
        /// </summary>
        void signalOutputDropDown_DropDown(object sender, EventArgs e)
        {
            ComboBox senderComboBox = (ComboBox)sender;

            int width = senderComboBox.DropDownWidth;
            Graphics g = senderComboBox.CreateGraphics();
            Font font = senderComboBox.Font;

            int vertScrollBarWidth = (senderComboBox.Items.Count > senderComboBox.MaxDropDownItems) ? SystemInformation.VerticalScrollBarWidth : 0;

            int newWidth;
            foreach (ComboBoxExItem s in ((ComboBox)sender).Items)
            {
                newWidth = (int)g.MeasureString(s.Text, font).Width + vertScrollBarWidth +70;
                if (width < newWidth)
                {
                    width = newWidth;
                }
            }
            senderComboBox.DropDownWidth = width;
             
        }

        void signalOutputDropDown_DropDownClosed(object sender, EventArgs e)
        {
            // Closing the list marks the selection as the user's, so the index-changed handler
            // logs it.
            _selectedOutputManually = true;
        }

        /// <summary>
        /// Computes the card's playback offset as minus the speech material's WAVFileOffSet10,
        /// minus the selected transducer's RETSPL_1000, plus CalOffset, plus Speech_RETSPL in HL
        /// mode only. With values 10, 8, 3 and 20 that gives 5 in HL mode and -15 in SPL mode. The
        /// result is sent to USBManager's connected device, not to _usbCont.
        /// </summary>
        public void SetCardPlaybackLevelCalibrationOffsetForTransducer()
        {
            int offset = 0;
            offset = -1*SpeechMaterialManager.GetInstance.CurrentSpeechMaterial.WAVFileOffSet10;
            if (!SetupManager.GetInstance.AdvancedSettings.SPLSpeechAudiogram)
                DisplayHL_CH1.Text_HL_SPL = "HL";
            else
                DisplayHL_CH1.Text_HL_SPL = "SPL";

            // NoSignalOutput and all air outputs use the first headphone's value, insert outputs
            // use the second headphone's, and free field uses the speaker's.
            switch (_signalOutput)
            {
                case SignalOutput.NoSignalOutput:
                case SignalOutput.AirConductorLeft:
                case SignalOutput.AirConductorRight:
                case SignalOutput.AirConductorBinaural:
                    offset -= TransducerManager.GetInstance.Headphone1.RETSPL_1000;
                    break;
                case SignalOutput.InsertPhoneLeft:
                case SignalOutput.InsertPhoneRight:
                case SignalOutput.InsertPhoneBinaural:
                    offset -= TransducerManager.GetInstance.Headphone2.RETSPL_1000;
                    break;
                case SignalOutput.FreeFieldLeft:
                case SignalOutput.FreeFieldRight:
                case SignalOutput.FreeFieldBinaural:
                    offset -= TransducerManager.GetInstance.FF_speaker1.RETSPL_1000;
                    break;
            }
            offset += SpeechMaterialManager.GetInstance.CurrentSpeechMaterial.CalOffset;
            if (!SetupManager.GetInstance.AdvancedSettings.SPLSpeechAudiogram)
                offset += SpeechMaterialManager.GetInstance.CurrentSpeechMaterial.Speech_RETSPL;
            USBManager.GetInstance.ConnectedDevice.SetCardPlaybackLevelCalibrationOffset(offset);
        }


        #endregion

        /// <summary>
        /// Raises the level by 5 dB with no limit in this code. Only the display is refreshed here;
        /// the device volume changes at the next PlayWav or UpdateSignalOutput. In TestMode the new
        /// level is also saved as the start level and logged.
        /// </summary>
        private void buttondBlevelUp_Click(object sender, EventArgs e)
        {
            SessionManager.GetInstance.A1.ZenrefenTest.CurrentLevel += 5;
            if (SessionManager.GetInstance.A1.ZenrefenTest.TestMode)
            {
                UserSettingsManager.GetInstance.ZenrefenSettings.ZenrefenStartLevel = SessionManager.GetInstance.A1.ZenrefenTest.CurrentLevel;
                ZenrefenLogger.GetInstance.Log(String.Format("User set level to {0} dB", SessionManager.GetInstance.A1.ZenrefenTest.CurrentLevel));
            }
                
            RefreshLabels();
        }

       
        /// <summary>
        /// Same as the up button but 5 dB lower, again with no limit in this code.
        /// </summary>
        private void buttondBlevelDown_Click(object sender, EventArgs e)
        {
            SessionManager.GetInstance.A1.ZenrefenTest.CurrentLevel -= 5;
            if (SessionManager.GetInstance.A1.ZenrefenTest.TestMode)
            {
                UserSettingsManager.GetInstance.ZenrefenSettings.ZenrefenStartLevel = SessionManager.GetInstance.A1.ZenrefenTest.CurrentLevel;
                ZenrefenLogger.GetInstance.Log(String.Format("User set level to {0} dB", SessionManager.GetInstance.A1.ZenrefenTest.CurrentLevel));
            }
                
            RefreshLabels();
        }

       
        /// <summary>
        /// Opens setup as a modal dialog. Afterwards the saved start level is applied only in INIT
        /// or CANCELED, so a paused test keeps its current level.
        /// </summary>
        private void btnZenrefenSetup_Click(object sender, EventArgs e)
        {
            ZenrefenSetup zenrefenSetup = new ZenrefenSetup();
            zenrefenSetup.ShowDialog();
            if (SessionManager.GetInstance.A1.ZenrefenTest.State == ZenrefenTest.ZenrefenTestState.INIT || SessionManager.GetInstance.A1.ZenrefenTest.State == ZenrefenTest.ZenrefenTestState.CANCELED)
                SessionManager.GetInstance.A1.ZenrefenTest.CurrentLevel = UserSettingsManager.GetInstance.ZenrefenSettings.ZenrefenStartLevel;
            RefreshLabels();
        }

        /// <summary>
        /// Same path as the repeat key, so it only plays while RUNNING.
        /// </summary>
        private void btnRepeat_Click(object sender, EventArgs e)
        {
            RepeatWord();
        }

        /// <summary>
        /// Same path as the skip key, with the same last-screen and RUNNING checks.
        /// </summary>
        private void btnSkip_Click(object sender, EventArgs e)
        {
            SkipWord();
        }
    }
}
