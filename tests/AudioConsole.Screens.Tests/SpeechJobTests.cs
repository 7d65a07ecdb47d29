// The speech card's materials are read from Application.StartupPath + "\SpeechMaterial", and under Mono
// StartupPath is the folder of the process's main assembly (in the test runner: the SDK's test host). Each job
// therefore runs in a child mono process whose main assembly, a one-line runner emitted into a copy of this
// test's output folder, calls RunInChild: the program's start with the shipped speech audiometer (USB-350SP with
// a speech card, usbdevices-speech) plugged in, then the job on the UI thread. The operation panels are shown in
// a window of their own (MainForm itself is not run), since their keys act on visible buttons only.
using System;
using System.Diagnostics;
using System.IO;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using AudioConsole.BusinessLogic;
using AudioConsole.BusinessLogic.Concepts;
using AudioConsole.BusinessLogic.Concepts.ZenrefenTest;
using AudioConsole.Presentation.Forms;
using AudioConsole.Presentation.UserControls;
using Quadetor.Presentation;
using static Enterprise.Tests.UiThreadFixture;
using Xunit;

namespace AudioConsole.Screens.Tests
{
    public class SpeechJobTests
    {
        private static void RunJob(string job)
        {
            string bin = AppDomain.CurrentDomain.BaseDirectory;
            string root = Path.Combine(Path.GetTempPath(), "speechjob-" + Guid.NewGuid().ToString("N"));
            string dir = Path.Combine(root, "app");
            CopyFolder(bin, dir);

            WriteRunner(dir, typeof(SpeechJobTests).GetMethod("RunInChild"));

            ProcessStartInfo psi = new ProcessStartInfo("mono", "--debug \"" + Path.Combine(dir, "runner.exe") + "\" " + job)
            {
                WorkingDirectory = dir
            };
            psi.EnvironmentVariables["USBLIBRARY_DEVICES"] = Path.Combine(dir, "usbdevices-speech");
            Assert.Equal("", RunChild(psi, 150000));
            Directory.Delete(root, true);
        }

        /// <summary>The child's work: the program's start, then the job on a UI thread.</summary>
        public static void RunInChild(string[] args)
        {
            int exitCode = 1;
            Thread ui = new Thread(() =>
            {
                try
                {
                    _job = args[0];
                    Start();
                    typeof(SpeechJobTests).GetMethod(args[0], BindingFlags.NonPublic | BindingFlags.Static).Invoke(null, null);
                    exitCode = 0;
                }
                catch (Exception e)
                {
                    Console.Error.WriteLine(e);
                }
            });
            ui.SetApartmentState(ApartmentState.STA);
            ui.Start();
            ui.Join();
            Environment.Exit(exitCode);
        }

        private static void Start()
        {
            string bin = Application.StartupPath;
            Environment.CurrentDirectory = bin;
            DBManager.GetInstance.Type = AudioConsole.Persistence.Gateways.DB.RDBMS.SQLite;
            DBManager.GetInstance.Datasource = Path.Combine(bin, "AudioConsole.db");
            SetupManager.GetInstance.LoadSetup();
            LanguageManager.GetInstance.SetLanguageFile = SetupManager.GetInstance.Language;
            UserSettingsManager.GetInstance.SetupFile = Path.Combine(bin, "UserSettings.xml");
            UserSettingsManager.GetInstance.LoadSetup();
            MainForm.GetInstance.ToString();
            // As on the program's left side: the instrument control's Load hands the instrument
            // manager the labels that the device's arrival fills.
            // MainForm's start asks for the operator and then the patient: the operator is taken as
            // offered, the patient list closed.
            System.Windows.Forms.Timer startDialogs = new System.Windows.Forms.Timer { Interval = 200 };
            startDialogs.Tick += (s, e) =>
            {
                foreach (Form f in new System.Collections.ArrayList(Application.OpenForms))
                {
                    if (!f.Visible) continue;
                    if (f is StartForm) ((Button)f.Controls.Find("btnOK", true)[0]).PerformClick();
                    else if (f is PatientDatabaseForm && _job == nameof(StartPatientSpeechJob)) PickPatientWithStoredSpeech((PatientDatabaseForm)f);
                    else if (f is PatientDatabaseForm) f.Close();
                    // A material's module key box (Zenrefen's: no key is valid) is answered "Later", or
                    // "Enter key" while a job has a key to type into the settings (clicked after this Tick:
                    // the dialogs they open would hold this timer's Tick under Mono).
                    else if (f is FlexibleMessageBox && f.Tag == null && ((FlexibleMessageBox)f).HeaderText == LanguageManager.GetInstance.GetItem(853))
                    {
                        f.Tag = _keyBoxes++;
                        Button answer = (Button)f.Controls.Find(_enterKey != null ? "btnOne" : "btnTwo", true)[0];
                        f.BeginInvoke((Action)answer.PerformClick);
                    }
                    else if (f is SettingsForm && _enterKey != null)
                    {
                        f.Controls.Find("txtModule", true)[0].Text = _enterKey;
                        _enterKey = null;
                        ((Button)f.Controls.Find("btnActivateModuleKey", true)[0]).PerformClick();
                        f.BeginInvoke((Action)((Button)f.Controls.Find("btnOK", true)[0]).PerformClick);
                    }
                }
            };
            startDialogs.Start();
            // The program's start (Shown) takes up the device.
            MainForm.GetInstance.Show();
            Form display = new Form();
            display.Controls.Add(InstrumentManagerControl.GetInstance);
            display.Show();
            Assert.True(Pump(() => USBForm.GetInstance.QuadetorDeviceArrivedAndReady && USBForm.GetInstance.SpeechCardID == "01", 30000), "speech audiometer not ready");
            Form host = new Form { Width = 1400, Height = 400 };
            host.Controls.Add(Panels);
            host.Show();
        }

        private static int _keyBoxes;
        private static string _job;
        private static string _enterKey;

        /// <summary>A new audiogram for a patient, as the left side's button starts it; its tabs.</summary>
        private static TabControl.TabPageCollection NewAudiogramTabs()
        {
            SessionManager.GetInstance.CurrentPatient = new Patient("Z-0") { BirthDate = new DateTime(1970, 5, 6) };
            MainForm.GetInstance.LeftControl.Call_btnNewAudioSession();
            return MainForm.GetInstance.RightControl.TabControl.TabPages;
        }

        private static OperationControlContainer Panels
        {
            get { return MainForm.GetInstance.RightControl.OperationControlContainer; }
        }

        private static T Field<T>(object o, string name)
        {
            return (T)o.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(o);
        }

        /// <summary>Answers the next message box (the store question) with its first button.</summary>
        private static void AnswerNextMessageBox()
        {
            System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer { Interval = 100 };
            timer.Tick += (s, e) =>
            {
                foreach (Form f in Application.OpenForms)
                    if (f is FlexibleMessageBox && f.Visible)
                    {
                        timer.Stop();
                        ((Button)f.Controls.Find("btnOne", true)[0]).PerformClick();
                        return;
                    }
            };
            timer.Start();
        }

        /// <summary>Saves the session for a patient stored in the database, as the left side's Save does.</summary>
        private static int SaveForNewPatient(string id, AudioSession session)
        {
            Patient p = new Patient(id) { Name = new Name("", "Ada", "", "Holm"), Address = new Address("", "", "", ""), Sex = "F", BirthDate = new DateTime(1970, 5, 6) };
            PersistenceManager.GetInstance.GetPatientDBGateway().CreatePatient(p);
            p = PersistenceManager.GetInstance.GetPatientDBGateway().GetPatient(id);
            SessionManager.GetInstance.CurrentPatient = session.Patient = p;
            session.Operator = SessionManager.GetInstance.CurrentOperator;
            SessionManager.GetInstance.A1 = session;
            SessionManager.GetInstance.ProgramState = ProgramState.TestMode;
            MainForm.GetInstance.LeftControl.SetPatientData(p, false);
            MainForm.GetInstance.LeftControl.btnSave_Click(null, EventArgs.Empty);
            return PersistenceManager.GetInstance.GetAudioSessionDBGateway().GetPatientAudioSessions(p.RecID).Rows.Count;
        }

        /// <summary>
        /// The speech card plays the ten words of the shipped plain list one after another; the
        /// operator scores seven heard and three wrong, and the stored score is 70 %.
        /// </summary>
        [Fact]
        public void SpeechTestScoresTheWordsPlayedByTheSpeechCard()
        {
            RunJob(nameof(SpeechJob));
        }

        /// <summary>The speech tab of a new session, with the plain list loaded.</summary>
        private static SpeechControlPanel OpenSpeechPanel()
        {
            SpeechControlPanel speech = Panels.GetSpeechControlPanel;
            speech.SA0 = new AudioSession();
            Panels.ChangeControlPanel(OperationControlContainer.SPEECH_CONTROLPANEL_INDEX);
            speech.InitEachSessionStart();
            speech.StartUSBCon();
            speech.InitEachClickOnSpeechFane();
            return speech;
        }

        private static void SpeechJob()
        {
            SpeechControlPanel speech = OpenSpeechPanel();
            Assert.Equal("house", SpeechMaterialManager.GetInstance.SpeechWordsArrayList[0].word);
            // The speech controls lie within the panel's width (the masking and talk-over parts beside them).
            Assert.InRange(Field<Panel>(speech, "Panel_Speech").Right, 1, Panels.Width);
            // Its set-up and left/right buttons lie within it (under Mono: the start's fonts.conf, README 002).
            Assert.InRange(Field<Button>(speech, "buttonLeftRight").Right, 1, Field<Panel>(speech, "Panel_Speech").Width);

            speech.Keypress_StartStopTest();
            Button heard = Field<Button>(speech, "buttonHeardOk");
            for (int word = 0; word < 10; word++)
            {
                Assert.True(Pump(() => heard.Enabled && !USBForm.GetInstance.WavPlaying_busy, 5000), "word " + word + " not played");
                if (word == 9) AnswerNextMessageBox();
                if (word < 7) speech.Keypress_HeardOk(); else speech.Keypress_Wrong();
            }
            Assert.True(Pump(() => !speech.SpeechTestRunning, 5000), "list not stored");
            Assert.Equal(70, speech.SA0.CursorScore);
            SpeechAudiogram stored = speech.SA0.GetSpeechAudiogram(speech.SA0.SignalOutputSpeech, speech.SA0.CurveTypeSpeech, 1);
            Assert.Equal(70, stored.Curve[0].Score);
        }

        /// <summary>Live voice: switched from the left to the right ear, the voice goes to the right ear.</summary>
        [Fact]
        public void LiveVoiceGoesToTheEarSwitchedTo()
        {
            RunJob(nameof(LiveVoiceEarJob));
        }

        private static void LiveVoiceEarJob()
        {
            SpeechControlPanel speech = OpenSpeechPanel();
            // the live voice source's state (its talk links need the operator's headset, not here)
            typeof(SpeechControlPanel).GetField("WavFileTest", BindingFlags.NonPublic | BindingFlags.Instance).SetValue(speech, false);
            typeof(SpeechControlPanel).GetField("LiveVoiceTest", BindingFlags.NonPublic | BindingFlags.Instance).SetValue(speech, true);
            Field<GlossyDrobDown>(speech, "SignalOutputDrobDown").SelectedIndex = 1;
            Assert.Equal(1, speech.SA0.EarIndex);
            // USBForm stores outputs 0, 1, 2 (left, right, both) as 1, 2, 3
            Assert.Equal(2, Field<int>(USBForm.GetInstance, "_TalkThroughOutput"));
        }

        /// <summary>Bone conduction right is the right ear's test: its ear, masking side and audiogram slot.</summary>
        [Fact]
        public void BoneConductionRightIsTestedOnTheRightEar()
        {
            RunJob(nameof(BoneRightJob));
        }

        private static void BoneRightJob()
        {
            SpeechControlPanel speech = OpenSpeechPanel();
            Field<GlossyDrobDown>(speech, "SignalOutputDrobDown").SelectedIndex = 4;
            Assert.Equal(SignalOutput.BoneConductorRight, speech.SA0.SignalOutputSpeech);
            Assert.Equal(1, speech.SA0.EarIndex);
            Assert.Equal(2, Field<int>(speech, "controlbyte") & 2);
            Assert.Same(speech.SA0.GetSpeechAudiogram(SignalOutput.BoneConductorRight, speech.SA0.CurveTypeSpeech, 1), speech.SA0.CurrentSpeechAudiogram[1]);
        }

        /// <summary>
        /// A second new audiogram in one run: its speech tab sets the panel up again (the set-up's
        /// start level, left ear), so the word list scored there is saved at that level and ear.
        /// </summary>
        [Fact]
        public void SecondAudiogramStoresItsSpeechResultAtItsLevelAndEar()
        {
            RunJob(nameof(SecondAudiogramSpeechJob));
        }

        private static void SecondAudiogramSpeechJob()
        {
            for (int audiogram = 0; audiogram < 2; audiogram++)
                MainForm.GetInstance.RightControl.TabControl.SelectedTab = NewAudiogramTabs()["tabSpeech"];
            SpeechControlPanel speech = Panels.GetSpeechControlPanel;
            speech.Keypress_StartStopTest();
            Button heard = Field<Button>(speech, "buttonHeardOk");
            for (int word = 0; word < 10; word++)
            {
                Assert.True(Pump(() => heard.Enabled && !USBForm.GetInstance.WavPlaying_busy, 5000), "word " + word + " not played");
                if (word == 9) AnswerNextMessageBox();
                speech.Keypress_HeardOk();
            }
            Assert.True(Pump(() => !speech.SpeechTestRunning, 5000), "list not stored");

            Assert.Equal(1, SaveForNewPatient("S2-1", SessionManager.GetInstance.A1));
            int recId = PersistenceManager.GetInstance.GetPatientDBGateway().GetPatient("S2-1").RecID;
            System.Data.DataRow row = PersistenceManager.GetInstance.GetAudioSessionDBGateway().GetPatientAudioSessions(recId).Rows[0];
            SpeechAudiogram stored = PersistenceManager.GetInstance.GetAudioSessionDBGateway().MapDataRowToAudioSessionObject(row)
                .GetSpeechAudiogram(SignalOutput.AirConductorLeft, CurveType.WR1_UnAided, 1);
            Assert.Equal(UserSettingsManager.GetInstance.SpeechSettings.DefaultStartSpeechdBLevel, stored.Curve[0].dBLevel);
        }

        /// <summary>
        /// The patient chosen in the start's patient window (before the device's take-up loads the
        /// speech material) is listed with her stored speech result, which opens with its tab.
        /// </summary>
        [Fact]
        public void StartsPatientIsListedWithHerStoredSpeechResult()
        {
            RunJob(nameof(StartPatientSpeechJob));
        }

        /// <summary>The start's patient window: a patient with a stored speech result (55 dB, 70 %) is made and chosen.</summary>
        private static void PickPatientWithStoredSpeech(PatientDatabaseForm database)
        {
            PersistenceManager.GetInstance.GetPatientDBGateway().CreatePatient(new Patient("P-34") { Name = new Name("", "Pia", "", "Strand"), Address = new Address("", "", "", ""), BirthDate = new DateTime(1970, 5, 6) });
            StoreSpeechResult("P-34");
            database.SetDataSource();
            database.GetDataGrid.Rows[0].Selected = true;
            ((Button)database.Controls.Find("btnReturn", true)[0]).PerformClick();
        }

        /// <summary>Stores an audiogram for the stored patient with a speech result: 55 dB, 70 %.</summary>
        internal static void StoreSpeechResult(string patientId)
        {
            AudioSession session = new AudioSession { Patient = PersistenceManager.GetInstance.GetPatientDBGateway().GetPatient(patientId), Operator = SessionManager.GetInstance.CurrentOperator };
            SpeechAudiogram speech = session.CreateSpeechAudiogram(SignalOutput.AirConductorLeft, CurveType.WR1_UnAided, 1);
            speech.SpeechMaterial = SpeechMaterialManager.GetInstance.GetSpeechMaterial(30);
            speech.AddAudioPoint(new AudioPoint(speech, 55, false, 0, 70, 7) { Status = AudioPointStatus.Heard });
            PersistenceManager.GetInstance.GetAudioSessionDBGateway().CreateAudioSession(session);
        }

        private static void StartPatientSpeechJob()
        {
            var audiogram = MainForm.GetInstance.LeftControl.PatientMeasures.Nodes[0];
            Assert.True(audiogram.HasChildren, "speech result not listed");
            audiogram.Selected = true;
            MainForm.GetInstance.LeftControl.SelectAndDisplayMeasure();
            Assert.True(MainForm.GetInstance.RightControl.TabControl.TabPages.Contains(MainForm.GetInstance.RightControl.TabSpeech));
        }

            /// <summary>
        /// Dual speech plays the two-channel list on both channels of the card; the operator
        /// answers each word as it comes (the word timer ends the list after the tenth word): eight
        /// heard and one wrong are stored as 88 %.
        /// </summary>
        [Fact]
        public void DualSpeechTestScoresTheWordsOfBothChannels()
        {
            RunJob(nameof(DualSpeechJob));
        }

        private static void DualSpeechJob()
        {
            DualSpeechControlPanel dual = Panels.GetDualSpeechControlPanel;
            dual.SA0 = new AudioSession();
            Panels.ChangeControlPanel(OperationControlContainer.DUAL_CHANNEL_SPEECH_CONTROL_PANEL_INDEX);
            dual.InitEachSessionStart();
            dual.StartUSBCon();
            dual.InitEachClickOnDualSpeechTab();
            Assert.Equal(2, SpeechMaterialManager.GetInstance.CurrentSpeechMaterial.Channels);

            dual.Keypress_StartPauseTest();
            Assert.True(USBForm.GetInstance.WavPlaying_busy);
            Button heard = Field<Button>(dual, "buttonHeardOk");
            for (int word = 0; word < 9; word++)
            {
                Assert.True(Pump(() => heard.Enabled && SpeechMaterialManager.GetInstance.CurrentSpeechWordIndex == word, 5000), "word " + word + " not played");
                if (word == 8) AnswerNextMessageBox();
                if (word < 8) dual.Keypress_HeardOk(); else dual.Keypress_Wrong();
            }
            Assert.True(Pump(() => !dual.SpeechTestRunning, 5000), "list not stored");
            Assert.Equal(88, dual.SA0.CursorScore);

            // Save: the session, holding only the dual-speech result, is stored for the patient.
            Assert.Equal(1, SaveForNewPatient("D-1", dual.SA0));

            // ANL (material 25 in the WR1 slot): the stored point's value is speech less masking, 60 - 50.
            typeof(DualSpeechControlPanel).GetField("_anlTest", BindingFlags.NonPublic | BindingFlags.Instance).SetValue(dual, true);
            dual.SA0.Cursor_dB_Speech = 60;
            dual.SA0.Cursor_masking_dB = 50;
            dual.RecognitionScoreWR1 = 100;
            Assert.Equal("10 dB", Field<GlossyDisplay>(dual, "Display_RecognitionScore").Text);

            // Another test's panel takes the dual speech panel's place.
            foreach (int other in new[] { OperationControlContainer.PTA_CONTROLPANEL_INDEX, OperationControlContainer.TSM_200_CONTROLPANEL_INDEX, OperationControlContainer.QUICKSIN_CONTROLPANEL_INDEX, OperationControlContainer.WEBER_CONTROLPANEL_INDEX })
            {
                Panels.ChangeControlPanel(OperationControlContainer.DUAL_CHANNEL_SPEECH_CONTROL_PANEL_INDEX);
                Panels.ChangeControlPanel(other);
                Assert.False(dual.Visible, "dual speech panel still shown with panel " + other);
            }
            Panels.ChangeControlPanel(OperationControlContainer.ZENREFEN_CONTROL_PANEL_INDEX);
            Panels.ChangeControlPanel(10);
            Assert.False(Panels.GetZenrefenControlPanel.Visible, "Zenrefen panel still shown with panel 10");
        }

        /// <summary>
        /// The speech set-up's automatic calibration of the plain list's file: the card measures
        /// WORDS1.WAV at -2.5 dB (the data file's level), which becomes the material's offset.
        /// </summary>
        [Fact]
        public void SpeechCalibrationTakesTheLevelTheCardMeasures()
        {
            RunJob(nameof(CalibrationJob));
        }

        private static void CalibrationJob()
        {
            SpeechControlPanel speech = OpenSpeechPanel();

            SpeechCalibration calibration = new SpeechCalibration();
            calibration.Show();
            Assert.True(Pump(() => Field<Button>(calibration, "button1").Visible, 10000), "calibration did not end");
            Assert.Equal(-25, SpeechMaterialManager.GetInstance.CurrentSpeechMaterial.WAVFileOffSet10);
        }

        /// <summary>
        /// ZENREFEN on the shipped English test: the patient picks the pretest word, then two test
        /// items right and two wrong; the finished test scores 50 % and Save stores the session.
        /// </summary>
        [Fact]
        public void ZenrefenScoresThePatientsPicks()
        {
            RunJob(nameof(ZenrefenJob));
        }

        private static void ZenrefenJob()
        {
            // Enabled as a valid module key would enable it; a new audiogram then offers its tab.
            SpeechMaterialManager.GetInstance.GetSpeechMaterial(22).Enabled = true;
            NewAudiogramTabs();
            MainForm.GetInstance.RightControl.TabControl.SelectedTab = MainForm.GetInstance.RightControl.TabZenrefen;
            ZenrefenOperatorControl zenrefen = MainForm.GetInstance.RightControl.ZenrefenOperatorControl;
            Panels.GetZenrefenControlPanel.KeyPressStartPauseTest();

            ZenrefenScreenControl patient = zenrefen.ZenrefenTestForm.ZenrefenScreenControl;
            foreach (string word in new[] { "cat", "boat", "tea", "sun", "red" })
            {
                ZenrefenScreen screen = patient.ZenrefenScreen;
                Assert.True(screen != null && Pump(() => patient.Visible, 5000), "no screen for " + word);
                ((Button)patient.Controls[screen.Words.FindIndex(w => w.Text == word)]).PerformClick();
                Pump(() => patient.ZenrefenScreen != screen, 2000);
            }
            ZenrefenTestClass test = SessionManager.GetInstance.A1.ZenrefenTest;
            Assert.Equal(ZenrefenTestState.FINISHED, test.State);
            Assert.Equal(50, test.Score);

            Assert.Equal(1, SaveForNewPatient("Z-1", SessionManager.GetInstance.A1));
        }

        /// <summary>
        /// Zenrefen (22) needs a module key, as QuickSIN (17) does, and no key is valid: the start
        /// shows the key box; a key typed from it ("Enter key", the settings' module key, OK, which
        /// loads the materials again) is stored and refused; a new audiogram offers no Zenrefen tab.
        /// </summary>
        [Fact]
        public void ZenrefenIsRefusedWithoutAModuleKey()
        {
            RunJob(nameof(ZenrefenRefusedJob));
        }

        private static void ZenrefenRefusedJob()
        {
            Assert.Equal(1, _keyBoxes);
            _enterKey = "ZX12-9876-QWER";
            SpeechMaterialManager.GetInstance.LoadSpeechMaterial(UserSettingsManager.GetInstance.SpeechSettings.CardID, UserSettingsManager.GetInstance.SpeechSettings.CardVersion);
            Assert.Equal(3, _keyBoxes);
            Assert.Contains("ZX12-9876-QWER", SetupManager.GetInstance.ModuleKeys);
            Assert.False(NewAudiogramTabs().Contains(MainForm.GetInstance.RightControl.TabZenrefen));
            Assert.False(SpeechMaterialManager.GetInstance.GetSpeechMaterial(22).Enabled);
        }

        /// <summary>
        /// QuickSIN scores each sentence by its key words repeated (five per sentence, six
        /// sentences from 25 to 0 dB SNR) and gives the SNR loss as 25.5 less the list's total,
        /// averaged over the lists that are not practice lists (A, B, C).
        /// </summary>
        [Fact]
        public void QuickSinScoresTheSentencesOfEachList()
        {
            QuickSINTest test = new QuickSINTest("Test 1");
            int[][] keywordsRepeated = { new[] { 5, 5, 4, 3, 2, 0 }, new[] { 5, 4, 4, 2, 1, 1 }, new[] { 0, 0, 0, 0, 0, 0 } };
            string[] lists = { "1", "2", "A" };
            for (int l = 0; l < lists.Length; l++)
            {
                QuickSINList list = new QuickSINList(new QuickSINMaterialList { Listnumber = lists[l] });
                for (short sentence = 0; sentence < 6; sentence++)
                    for (short keyword = 0; keyword < keywordsRepeated[l][sentence]; keyword++)
                        list.SetSentenceKeywordValue(sentence, keyword, true);
                test.QuickSINLists.Add(list);
            }

            Assert.Equal(19, test.QuickSINLists[0].Total);
            Assert.Equal(6.5f, test.QuickSINLists[0].SNRLoss);
            Assert.Equal(17, test.QuickSINLists[1].Total);
            Assert.True(test.QuickSINLists[2].Practice);
            Assert.Equal(7.5f, test.SNRLoss());    // (6.5 + 8.5) / 2; practice list A left out
        }
            /// <summary>
        /// SISI on the left ear at 1 kHz, 20 dB above the new audiogram's level: the simulated
        /// patient notices every increment (the data file's 1 dB), so after the pretest the first
        /// ten increments are all answered and the saved SISI point holds 100 %.
        /// </summary>
        [Fact]
        public void SisiTestCountsTheAnsweredIncrements()
        {
            RunJob(nameof(SisiJob));
        }

        private static void SisiJob()
        {
            SessionManager.GetInstance.CurrentPatient = new Patient("S-1") { BirthDate = new DateTime(1970, 5, 6) };
            MainForm.GetInstance.LeftControl.Call_btnNewAudioSession();
            PTAControlPanel pta = Field<PTAControlPanel>(Panels, "_PTAControlPanel");
            pta.leftrightIndex = 0;
            pta.Keypress_Init_SISI_Test();
            AnswerNextMessageBox();
            // Clicked from the message loop, as the operator's click comes.
            bool done = false;
            System.Windows.Forms.Timer click = new System.Windows.Forms.Timer { Interval = 50 };
            click.Tick += (s, e) => { click.Stop(); Field<Button>(pta, "buttonStartSiSi").PerformClick(); done = true; };
            click.Start();
            Assert.True(Pump(() => done, 120000), "SISI did not end");

            Assert.Equal(100, Field<int>(pta, "SisiValueLeft"));
            Assert.True(Field<AudioSession>(pta, "Audiogram0").SISIAudiogramTests[0].HasData);
        }
    }
}
