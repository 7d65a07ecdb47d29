/*
 * UI tests that drive the program's audiometry and tympanometry screens through their key
 * handlers, buttons and device commands, then check the session objects, the device status bits
 * and the SQLite database. ResultProgram builds the running program once for the whole collection.
 * It plugs in a device data file through a temporary folder, loads setup and a private copy of the
 * user settings, creates a fresh database, shows the main window and stores one patient. Each test
 * runs its body through Run and waits with Pump, which polls a condition for up to a given number
 * of milliseconds and returns whether it held. All tests share one window, device folder and
 * database, so each starts its own session on the shared patient.
 */
using System;
using System.Data;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using AudioConsole.BusinessLogic;
using AudioConsole.BusinessLogic.Concepts;
using AudioConsole.Persistence.Gateways.DB;
using AudioConsole.Presentation.Forms;
using AudioConsole.Presentation.UserControls;
using Quadetor.Presentation;
using Enterprise.Tests;
using Xunit;

namespace AudioConsole.Screens.Tests
{
    /// <summary>
    /// Every class marked with this collection name gets the same ResultProgram instance, created
    /// before its first test and disposed after its last, and xUnit does not run the tests of one
    /// collection in parallel.
    /// </summary>
    [CollectionDefinition("result screens")]
    public class ResultScreensCollection : ICollectionFixture<ResultProgram>
    {
    }

    /// <summary>
    /// The program as it starts: setup and settings from the output folder, a new SQLite database, the
    /// main window (which makes the device window) on a UI thread of its own, shown, with the
    /// UsbLibrary stand-in's device files in a temporary folder.
    /// </summary>
    public sealed class ResultProgram : UiThreadFixture
    {
        /// <summary>
        /// Format "N" gives 32 hex digits with no dashes, so each fixture gets its own folder and
        /// runs never see each other's device files.
        /// </summary>
        public readonly string DeviceFolder = Path.Combine(Path.GetTempPath(), "results-devices-" + Guid.NewGuid().ToString("N"));
        /// <summary>
        /// Set at the end of construction from the database read-back, so it carries the stored
        /// fields such as RecID, which the tympanogram tests query by.
        /// </summary>
        public Patient Patient;

        public ResultProgram()
        {
            // The folder must exist before it is published through the environment variable and
            // before Plug copies into it.
            Directory.CreateDirectory(DeviceFolder);
            Environment.SetEnvironmentVariable("USBLIBRARY_DEVICES", DeviceFolder);
            // unplugFirst is false because nothing is plugged in yet, and waiting for a device to
            // leave would time out after 10 s and fail the fixture.
            Plug("audiometer.sim", false);
            Run(() =>
            {
                // Later steps resolve UserSettings.xml and the setup relative to this directory,
                // so it must point at the output folder first.
                Environment.CurrentDirectory = AppDomain.CurrentDomain.BaseDirectory;
                SetupManager.GetInstance.LoadSetup();
                // A copy of the shipped settings: choosing a category writes it back.
                string settings = Path.Combine(Path.GetTempPath(), "results-settings-" + Guid.NewGuid().ToString("N") + ".xml");
                // File.Copy throws if the target exists; the GUID in the name keeps it new, and
                // the shipped file stays untouched when a category choice writes the settings
                // back.
                File.Copy(Path.Combine(Environment.CurrentDirectory, "UserSettings.xml"), settings);
                UserSettingsManager.GetInstance.SetupFile = settings;
                UserSettingsManager.GetInstance.LoadSetup();
                string db = Path.Combine(Path.GetTempPath(), "results_" + Guid.NewGuid().ToString("N") + ".db");
                // The file is created first, then the type and data source point all later gateway
                // calls at it, so the operator and patient reads below must come after these
                // lines.
                DBManager.GetInstance.CreateSQLiteDatabase(db);
                DBManager.GetInstance.Type = RDBMS.SQLite;
                DBManager.GetInstance.Datasource = db;
                // The operator is read through the new database, which is why this line follows
                // the data source.
                SessionManager.GetInstance.CurrentOperator = PersistenceManager.GetInstance.GetOperatorDBGateway().GetOperator("999");
                // The operator's tab choices (Settings, advanced page)
                UserSettingsManager.GetInstance.AudiogramLayout.ShowWeberTab = true;
                // These flags decide which tabs exist; SelectTab asserts on the tab name, so a
                // hidden Weber, Lärm or Categories tab would fail those tests.
                UserSettingsManager.GetInstance.AudiogramLayout.ShowLarmTab = true;
                UserSettingsManager.GetInstance.AudiogramLayout.ShowCategoriesTab = true;

                // Shown as the program shows it, with the operator taken from the settings (no operator
                // window) and the patient database window that the start opens closed again.
                SetupManager.GetInstance.ShowOperatorScreen = false;
                // The open forms are copied into a list first because closing a form changes
                // Application.OpenForms, and changing it during enumeration throws.
                EventHandler closeDatabase = (o, e) =>
                {
                    foreach (Form f in new System.Collections.Generic.List<Form>(Application.OpenForms.Cast<Form>()))
                        if (f is PatientDatabaseForm) f.Close();
                };
                // Attached before Show, so the patient database window that startup opens is
                // closed at the first idle moment instead of waiting for input.
                Application.Idle += closeDatabase;
                MainForm.GetInstance.Show();
                // The device must be ready before the rest of startup is pumped; the 2 s pump that
                // follows has a condition that is never true, so it always runs its full time and
                // lets startup windows open and be closed.
                WaitReady();
                Pump(() => false, 2000);
                // Detached after startup so tests that open the database window later keep it
                // open.
                Application.Idle -= closeDatabase;
                Patient p = new Patient("R-100");
                p.Name = new Name("", "Karl", "", "Berg");
                p.Address = new Address("", "", "", "");
                p.Sex = "M";
                // Forty years and one day back, so the patient turned 40 yesterday and any age
                // computed from this date is 40.
                p.BirthDate = DateTime.Today.AddYears(-40).AddDays(-1);
                // The patient is written and then read back by the same ID, so Patient holds what
                // the database stored.
                PersistenceManager.GetInstance.GetPatientDBGateway().CreatePatient(p);
                Patient = PersistenceManager.GetInstance.GetPatientDBGateway().GetPatient("R-100");
            });
        }

        /// <summary>Plugs in one of the shipped devices (the only one plugged in) from its data file.</summary>
        public void Plug(string simFile, bool unplugFirst = true)
        {
            // Deleting every .sim file unplugs whatever device is present; only the file copied
            // below remains plugged in.
            foreach (string f in Directory.GetFiles(DeviceFolder, "*.sim")) File.Delete(f);
            if (unplugFirst)
                Assert.True(Pump(() => !USBForm.GetInstance.QuadetorDeviceArrivedAndReady, 10000), "device still there");
            string source = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "usbdevices", simFile);
            // Tympanometer data files may sit in a subfolder; that path is tried when the file is
            // not in usbdevices itself.
            if (!File.Exists(source)) source = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "usbdevices", "tympanometer", simFile);
            // Copying under a .part name and renaming afterwards means no partly written file ever
            // matches *.sim in the folder.
            File.Copy(source, Path.Combine(DeviceFolder, simFile + ".part"));
            File.Move(Path.Combine(DeviceFolder, simFile + ".part"), Path.Combine(DeviceFolder, simFile));
        }

        public void WaitReady()
        {
            // Both the ready flag and a non-null SpecifiedDevice must hold within 15 s; tests that
            // send commands at once rely on both.
            Assert.True(Pump(() => USBForm.GetInstance.QuadetorDeviceArrivedAndReady && USBForm.GetInstance.UsbQuadetor.SpecifiedDevice != null, 15000), "device not ready");
        }

        public override void Dispose()
        {
            // The window is hidden on the UI thread through Run before the base fixture is
            // disposed.
            Run(() => MainForm.GetInstance.Hide());
            base.Dispose();
            // An IOException, such as a file still open, leaves the folder in place instead of
            // failing the test run.
            try { Directory.Delete(DeviceFolder, true); } catch (IOException) { }
        }
    }

    /// <summary>
    /// Joins the collection so the constructor receives the shared ResultProgram.
    /// </summary>
    [Collection("result screens")]
    public class ResultJobTests
    {
        private readonly ResultProgram _program;

        public ResultJobTests(ResultProgram program)
        {
            _program = program;
        }

        /// <summary>
        /// Read on each use from the main window, so it always reflects the current right-hand
        /// control.
        /// </summary>
        private static RightControl Right { get { return MainForm.GetInstance.RightControl; } }

        /// <summary>The fixture's patient is the chosen one (other tests of this assembly set their own).</summary>
        private void ChoosePatient()
        {
            // Both the session and the left panel get the patient, since tests start sessions
            // through the left panel.
            SessionManager.GetInstance.CurrentPatient = _program.Patient;
            MainForm.GetInstance.LeftControl.SetPatientData(_program.Patient, true);
        }

        internal static void SelectTab(string name)
        {
            // Selects the page whose Name matches; the assert then fails with the wanted name if
            // no such page exists.
            foreach (TabPage page in Right.TabControl.TabPages)
                if (page.Name == name) Right.TabControl.SelectedTab = page;
            Assert.Equal(name, Right.TabControl.SelectedTab.Name);
        }

        private static T Find<T>(Control parent, string name) where T : Control
        {
            // Searches all nested controls; no match throws on the index and a control of another
            // type throws on the cast.
            return (T)parent.Controls.Find(name, true)[0];
        }

        /// <summary>A new audiogram on the audiometer; the air thresholds (dB) at the 11 standard frequencies are set in.</summary>
        internal void NewAudiogram(int[] left = null, int[] right = null)
        {
            // When the current device type does not start with USB, the audiometer file is plugged
            // back in and waited for before the session starts.
            if (!USBForm.GetInstance.UsbDeviceType.StartsWith("USB"))
            {
                _program.Plug("audiometer.sim");
                _program.WaitReady();
            }
            ChoosePatient();
            // Starting the test creates the audio session that A1 then returns.
            MainForm.GetInstance.LeftControl.HandleStartTest(MeasureTypes.AudioSession);
            AudioSession session = SessionManager.GetInstance.A1;
            // Index 0 is the left ear and 1 the right, matched by position with outputs below.
            int[][] levels = { left, right };
            SignalOutput[] outputs = { SignalOutput.AirConductorLeft, SignalOutput.AirConductorRight };
            for (int c = 0; c < 2; c++)
            {
                // A null array leaves that ear without a curve, so NewAudiogram() with no
                // arguments only starts the session.
                if (levels[c] == null) continue;
                // An existing unaided air curve is reused; otherwise one is created.
                PureToneAudiogram pta = session.GetPureToneAudiogram(outputs[c], CurveType.HL_UnAided) ?? session.CreatePureToneAudiogram(outputs[c], CurveType.HL_UnAided);
                // One point per entry of _freqs at indexes 0 to 10, each level cast to short and
                // marked Heard; an array shorter than 11 throws.
                for (int i = 0; i < 11; i++)
                {
                    AudioPoint ap = new AudioPoint(pta, (short)levels[c][i], false, 0, 0, 0);
                    ap.Freq1 = AbstractAudiogram._freqs[i];
                    ap.Status = AudioPointStatus.Heard;
                    pta.InsertAudioPoint(ap, i);
                }
            }
        }

        [Fact]
        public void WeberRecordsTheLateralisation()
        {
            _program.Run(() =>
            {
                NewAudiogram();
                SelectTab("tabWeber");
                WeberControlPanel weber = Right.WeberControlPanel;
                // The stored point's level is compared with the panel's own level, so the test
                // does not depend on the step size of the six presses.
                for (int i = 0; i < 6; i++) weber.KeyPress_dBLevelUp();
                weber.Keypress_SetToneOn();
                weber.Keypress_SetToneOff();
                Find<Button>(weber, "btnLeft").PerformClick();

                // The point is read at the panel's current frequency index, where the left-button
                // choice is recorded.
                WeberPoint point = SessionManager.GetInstance.A1.WeberAudiogram.WeberCurve[weber.FreqIndex];
                Assert.Equal(AudioPointStatus.Heard, point.Status);
                Assert.Equal((short)AudioPointSide.Left, point.Side);
                Assert.Equal(weber.dBLevel, point.dBLevel);
            });
        }

        /// <summary>
        /// The operator's ascending search on one ear and frequency: from 0 dB, the tone key
        /// (Space) is pressed and released; where the patient does not answer, the level goes
        /// up (Up). With the shipped settings each tone writes its level into the audiogram.
        /// </summary>
        private static void SearchThreshold(PTAControlPanel pta)
        {
            while (pta.dBlevel > 0) pta.Keypress_dBlevelDown();
            // At most 20 tones are presented, each one step above the last unanswered one.
            for (int i = 0; i < 20; i++)
            {
                pta.KeyDown_Interupter_1();
                // The tone is held up to 600 ms for an answer; Pump's result says whether the
                // patient responded.
                bool answered = ResultProgram.Pump(() => pta.PatientResponse, 600);
                pta.KeyUp_Interupter_1();
                // After release the response is allowed up to 600 ms to clear, so the next tone
                // does not see the previous answer.
                ResultProgram.Pump(() => !pta.PatientResponse, 600);
                if (answered) return;
                pta.Keypress_dBlevelUp();
            }
        }

        [Fact]
        public void ManualThresholdsOfBothEarsLandInTheAudiogram()
        {
            _program.Run(() =>
            {
                NewAudiogram();
                SelectTab("tabPTA");
                // The stop button lies by the tab headers, over none of the toolbar's buttons.
                Button stop = MainForm.GetInstance.StopButton;
                ToolStrip bar = MainForm.GetInstance.ToolMenu;
                // Both rectangles are converted to screen coordinates because the item bounds and
                // the button bounds belong to different parents.
                Assert.DoesNotContain(bar.Items.Cast<ToolStripItem>(), i => i.Visible && bar.RectangleToScreen(i.Bounds).IntersectsWith(stop.Parent.RectangleToScreen(stop.Bounds)));
                PTAControlPanel pta = Right.PureToneControlPanel;
                const int first = 4;                            // 1, 1.5 and 2 kHz
                foreach (string ear in new[] { "R", "L" })      // the Right and Left keys
                {
                    // The ear is chosen first, then the frequency index is stepped down or up to 4
                    // from wherever the previous ear left it.
                    pta.Keypress_LeftRight(ear);
                    while (pta.freqIndex > first) pta.Keypress_FreqDown();
                    while (pta.freqIndex < first) pta.Keypress_FreqUp();
                    for (int f = 0; f < 3; f++)
                    {
                        // f = 0 tests index 4 as reached; f = 1 and 2 step up to indexes 5 and 6.
                        if (f > 0) pta.Keypress_FreqUp();
                        SearchThreshold(pta);
                    }
                }

                // Threshold.Right=...1000:30,1500:30,2000:35; Threshold.Left=...1000:20,1500:25,2000:25
                AudioSession session = SessionManager.GetInstance.A1;
                // The expected levels per ear, in the order of indexes 4, 5 and 6.
                var expected = new System.Collections.Generic.Dictionary<SignalOutput, int[]>
                {
                    { SignalOutput.AirConductorRight, new[] { 30, 30, 35 } },
                    { SignalOutput.AirConductorLeft, new[] { 20, 25, 25 } },
                };
                foreach (var ear in expected)
                {
                    PureToneAudiogram curve = session.GetPureToneAudiogram(ear.Key, CurveType.HL_UnAided);
                    for (int f = 0; f < 3; f++)
                    {
                        // curve[first + f] reads the same indexes the search just covered.
                        Assert.Equal(AudioPointStatus.Heard, curve[first + f].Status);
                        Assert.Equal(ear.Value[f], curve[first + f].dBLevel);
                    }
                }
            });
        }

        [Fact]
        public void MaskingGoesOnAtItsLevelAndOffAgain()
        {
            _program.Run(() =>
            {
                NewAudiogram();
                SelectTab("tabPTA");
                PTAControlPanel pta = Right.PureToneControlPanel;
                pta.KeyPress_Right("R");
                // With two presses from 0 the masking level ends at 10 dB, as asserted below.
                pta.Keypress_MaskingdBlevelUp();                  // K, K: 0 -> 10 dB
                pta.Keypress_MaskingdBlevelUp();
                pta.Keypress_MaskingOnOff();                      // M
                USBForm device = USBForm.GetInstance;
                // The condition is never true, so the full 600 ms pass and at least two status
                // reports arrive before the bit is checked.
                ResultProgram.Pump(() => false, 600);            // the device's status reports (every 250 ms) come in
                Assert.True(device.Bit_MaskingOn, "masking not on at the device");
                AudioPoint point = SessionManager.GetInstance.A1.GetPureToneAudiogram(SignalOutput.AirConductorRight, CurveType.HL_UnAided)[pta.freqIndex];
                Assert.True(point.MaskingEnabled);
                Assert.Equal(10, point.MaskingLevel);

                // The same point object is checked after the second press, so it must update in
                // place.
                pta.Keypress_MaskingOnOff();                      // M again
                ResultProgram.Pump(() => false, 600);
                Assert.False(device.Bit_MaskingOn, "masking not off at the device");
                Assert.False(point.MaskingEnabled);
            });
        }

        [Fact]
        public void TympanogramAndReflexesComeFromTheDeviceAndAreStored()
        {
            _program.Run(() =>
            {
                _program.Plug("tympanometer.sim");
                _program.WaitReady();
                ChoosePatient();
                MainForm.GetInstance.LeftControl.HandleStartTest(MeasureTypes.ImpedanceSession);
                SelectTab("tabImpedance");

                // The probe goes into the right ear (the panel's probe button), stimulus ipsi.
                Quadetor.Common.USB200_class usb200 = USBForm.GetInstance.USB200;
                // Probe ear 1 is the right ear; Execute sends the command to the device.
                usb200.M100.G0.ProbeEar.Value = 1;
                usb200.M100.G0.Execute();
                Tympanogram t = SessionManager.GetInstance.T1;
                // Waits up to 15 s for the right ipsi 2000 Hz result and the device's ready flag
                // together.
                Assert.True(ResultProgram.Pump(() => t.RightIpsi2000Hz.ReflexResult == 1 && usb200.M100.G100.Ready.Value, 15000), "no measurement");

                // Tymp.Right=Pressure:-160,Volume:0.95,Compliance:0.35,Width:140
                Assert.Equal(-160, t.RightCompl.Pressure);
                Assert.Equal(0.95, t.RightCompl.EarVolume, 2);
                Assert.Equal(0.35, t.RightCompl.Compliance, 2);
                Assert.Equal(140, t.RightCompl.TympWidth);
                // The curve peaks at the middle-ear pressure (its steps are 1/64 ml, flat near the top).
                ComplCurvePoint peak = null;
                foreach (ComplCurvePoint p in t.RightCompl.ComplCurve.CurvePoints)
                    if (p.HasData() && (peak == null || p.Compliance.Real > peak.Compliance.Real)) peak = p;
                // A range of -180 to -140 is allowed because the curve is flat near its top.
                Assert.InRange(peak.Pressure, -180, -140);
                // Reflex.IpsiRight=500:95,1000:90,2000:100: the first level at or above the threshold; none at 4 kHz up to 105 dB
                Assert.Equal(900, t.RightIpsi1000Hz.ReflexLevel);
                Assert.Equal(0, t.RightIpsi4000Hz.ReflexResult);
                // With no reflex up to 105 dB the result is 0 and the level holds the top of the
                // range, 1050.
                Assert.Equal(1050, t.RightIpsi4000Hz.ReflexLevel);

                // Stopping the test stores the tympanogram, which is then read back and mapped
                // into an object.
                MainForm.GetInstance.LeftControl.StopTest();
                DataTable stored = PersistenceManager.GetInstance.GetTympanogramDBGateway().GetPatientTympanograms(_program.Patient.RecID);
                Tympanogram back = PersistenceManager.GetInstance.GetTympanogramDBGateway().MapDataRowToTympanogramObject(stored.Rows[0]);
                Assert.Equal(-160, back.RightCompl.Pressure);
                // Serial number and calibration date are joined with a space so one assert checks
                // both.
                Assert.Equal("T-2503-NRD " + USBForm.GetInstance.CalibrationDate, back.InstrumentSerialNumber + " " + back.InstrumentCalibrationDate);
            });
        }

        /// <summary>
        /// A contra reflex with the probe in the left ear: the device reports the stimulated (right) ear, and the
        /// curve goes with that ear's level and result (Reflex.ContraLeft=500:90,...).
        /// </summary>
        [Fact]
        public void ContraReflexCurveGoesWithItsEarsResult()
        {
            _program.Run(() =>
            {
                NewTympanogram();
                Quadetor.Common.USB200_class usb200 = USBForm.GetInstance.USB200;
                // Stimulus 2 with probe ear 0 sends a contra measurement with the probe in the
                // left ear.
                usb200.M100.G0.Stimulus.Value = 2;
                usb200.M100.G0.ProbeEar.Value = 0;
                usb200.M100.G0.Execute();
                Tympanogram t = SessionManager.GetInstance.T1;
                Assert.True(ResultProgram.Pump(() => t.RightContra2000Hz.ReflexResult == 1 && usb200.M100.G100.Ready.Value, 15000), "no measurement");
                // The 500 Hz contra level lands on the right ear's entry, the stimulated ear named
                // in the summary.
                Assert.Equal(900, t.RightContra500Hz.ReflexLevel);
                Assert.NotEqual("", t.RightContra500Hz.ReflexCurve.HexString);
                Assert.Equal("", t.LeftContra500Hz.ReflexCurve.HexString);
                MainForm.GetInstance.LeftControl.StopTest();
            });
        }

        /// <summary>A new tympanogram on the simulated T840, its panel shown.</summary>
        private TSM200ControlPanel NewTympanogram()
        {
            // Plugging the tympanometer deletes the audiometer file first, so the next
            // NewAudiogram plugs the audiometer back.
            _program.Plug("tympanometer.sim");
            _program.WaitReady();
            ChoosePatient();
            MainForm.GetInstance.LeftControl.HandleStartTest(MeasureTypes.ImpedanceSession);
            SelectTab("tabImpedance");
            return Right.OperationControlContainer.GetTympControlpanel;
        }

        [Fact]
        public void TympanometerSettingsModeEnds()
        {
            _program.Run(() =>
            {
                TSM200ControlPanel panel = NewTympanogram();
                // panel_mode is visible while the settings mode lasts; its hiding marks the mode's
                // end.
                Control mode = Find<Control>(panel, "panel_mode");
                Find<Button>(panel, "button_setup").PerformClick();
                Assert.True(mode.Visible, "settings mode not entered");
                // Mode.Settings=1500: the device reports the mode complete, the panel ends it
                Assert.True(ResultProgram.Pump(() => !mode.Visible, 5000), "still in settings mode");
                Assert.True(ResultProgram.Pump(() => USBForm.GetInstance.USB200.M100.G100.Ready.Value, 2000), "device not ready again");
                MainForm.GetInstance.LeftControl.StopTest();
            });
        }

        [Fact]
        public void StoredMeasurementImportedFromTheTympanometerIsStored()
        {
            _program.Run(() =>
            {
                TSM200ControlPanel panel = NewTympanogram();
                // The panel's transmit key (disabled for a lone T840: its features read D2's firmware).
                EventHandler choose = (o, e) =>
                {
                    // A copy of the open forms is iterated so that closing the dialog through its
                    // accept button does not change the collection being enumerated.
                    foreach (Form f in Application.OpenForms.Cast<Form>().ToList())
                    {
                        ListBox list = f is ImportMeasurementsFromDevice ? f.Controls.OfType<ListBox>().First() : null;
                        // Lists with fewer than two items are skipped, and one with a selection
                        // already made is left alone, so the choice and click happen only once.
                        if (list == null || list.Items.Count < 2 || list.SelectedIndex >= 0) continue;
                        list.SelectedIndex = 1; // Stored.8: the right ear, -180 daPa
                        ((Button)f.AcceptButton).PerformClick();
                    }
                };
                // Attached before the call because the import dialog is answered while
                // btnTransmit_Click is still running.
                Application.Idle += choose;
                // The handler is called through reflection because the disabled button would not
                // raise Click from PerformClick.
                typeof(TSM200ControlPanel).GetMethod("btnTransmit_Click", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance)
                    .Invoke(panel, new object[] { panel, EventArgs.Empty });
                Application.Idle -= choose;

                DataTable stored = PersistenceManager.GetInstance.GetTympanogramDBGateway().GetPatientTympanograms(_program.Patient.RecID);
                Tympanogram back = PersistenceManager.GetInstance.GetTympanogramDBGateway().MapDataRowToTympanogramObject(stored.Rows[0]);
                Assert.Equal(-180, back.RightCompl.Pressure);
                Assert.Equal(1, back.RightIpsi1000Hz.ReflexResult);
                // The stored tympanogram's ID, as a string, must also appear in the session's list
                // for the patient.
                Assert.True(SessionManager.GetInstance.PatientTympanograms.Contains(back.ID.ToString()), "not in the patient's list");
            });
        }

        [Fact]
        public void LarmFormFillsFromTheAudiogram()
        {
            _program.Run(() =>
            {
                // Left 1 kHz is index 4 (20 dB) and 4 kHz index 8 (40); right 4 kHz is 55 and 6
                // kHz, index 9, is 60, as asserted below.
                NewAudiogram(new[] { 10, 10, 10, 15, 20, 25, 30, 35, 40, 45, 50 }, new[] { 5, 5, 10, 10, 15, 20, 25, 40, 55, 60, 50 });
                Larm1 larm = Right.LarmControl;
                larm.LS.SelectedLarm = 1;
                // The form reads its clinic header from Application.StartupPath, here the test host's
                // folder, which has none: the message box that says so is closed.
                EventHandler closeMessage = (o, e) =>
                {
                    foreach (Form f in Application.OpenForms.Cast<Form>().ToList())
                        if (f.GetType().Name.Contains("MessageBox")) f.Close();
                };
                // Attached only around the tab change, which fills the form and may raise the
                // message box.
                Application.Idle += closeMessage;
                SelectTab("tabLarm");
                Application.Idle -= closeMessage;

                Assert.Equal("20", Find<TextBox>(larm, "L1_textBox_Air_Left_1K").Text);
                Assert.Equal("40", Find<TextBox>(larm, "L1_textBox_Air_Left_4K").Text);
                Assert.Equal("55", Find<TextBox>(larm, "L1_textBox_Air_Right_4K").Text);
                Assert.Equal("60", Find<TextBox>(larm, "L1_textBox_Air_Right_6K").Text);
                Panel main = Find<Panel>(larm, "panel_main");
                // The panel must show a vertical scroll bar and its right edge must lie within the
                // control's client width.
                Assert.True(main.VerticalScroll.Visible && main.Right <= larm.ClientSize.Width, "the values' panel scrolls, its scroll bar in view");
            });
        }

        /// <summary>Lärm II with bone thresholds on the left ear only: each ear's bone boxes show its own.</summary>
        [Fact]
        public void LarmIIShowsEachEarsOwnBoneThresholds()
        {
            _program.Run(() =>
            {
                NewAudiogram(new[] { 10, 10, 10, 15, 20, 25, 30, 35, 40, 45, 50 }, new[] { 5, 5, 10, 10, 15, 20, 25, 40, 55, 60, 50 });
                // Only the left ear gets a bone curve, 15 dB at each of the 11 frequencies.
                PureToneAudiogram bone = SessionManager.GetInstance.A1.CreatePureToneAudiogram(SignalOutput.BoneConductorLeft, CurveType.HL_UnAided);
                for (int i = 0; i < 11; i++)
                    bone.InsertAudioPoint(new AudioPoint(bone, 15, false, 0, 0, 0) { Freq1 = AbstractAudiogram._freqs[i], Status = AudioPointStatus.Heard }, i);
                Larm1 larm = Right.LarmControl;
                // Selection 2 shows the Lärm II form, with L2_ box names.
                larm.LS.SelectedLarm = 2;
                EventHandler closeMessage = (o, e) =>
                {
                    foreach (Form f in Application.OpenForms.Cast<Form>().ToList())
                        if (f.GetType().Name.Contains("MessageBox")) f.Close();
                };
                Application.Idle += closeMessage;
                // Refreshes the form for the chosen selection without changing tabs.
                larm.ShowCurrentLarm();
                Application.Idle -= closeMessage;

                Assert.Equal("15", Find<TextBox>(larm, "L2_textBox_Bone_Left_1K").Text);
                // The right bone box stays blank because the right ear has no bone curve.
                Assert.Equal("", Find<TextBox>(larm, "L2_textBox_Bone_Right_1K").Text);
            });
        }

        [Fact]
        public void CategoriesAreComputedForTheAudiogram()
        {
            _program.Run(() =>
            {
                // Mid frequencies at or below 20 dB, 3 kHz at 35 and 4 kHz at 60 dB in both ears.
                int[] ear = { 10, 15, 15, 15, 20, 20, 20, 35, 60, 20, 20 };
                NewAudiogram(ear, ear);
                SelectTab("tabCalculations");
                ComboBox categories = Find<ComboBox>(Right, "cmbSelectedCategory");
                // The list is replaced with three known entries so that indexes 0, 1 and 2 pick
                // fixed categories.
                categories.Items.Clear();
                categories.Items.Add(new AudioConsole.BusinessLogic.Categories.Cat("KUU", "Kuuloluokka"));
                categories.Items.Add(new AudioConsole.BusinessLogic.Categories.Cat("NR07", "NR07"));
                categories.Items.Add(new AudioConsole.BusinessLogic.Categories.Cat("CAL", "Calculations"));

                // Setting SelectedIndex computes the category, and the label shows the result at
                // once.
                categories.SelectedIndex = 0;
                Assert.Equal("Kuuloluokka = 2", Find<Label>(Right.TabCategories, "lblCategory").Text);
                categories.SelectedIndex = 1;
                // This category reports each ear on its own line, joined with Environment.NewLine.
                Assert.Equal("Left: 2" + Environment.NewLine + "Right: 2", Find<Label>(Right.TabCategories, "lblCategory").Text);
                // The French calculations are WPF panels: where WPF does not run the place stays empty.
                categories.SelectedIndex = 2;
            });
        }
    }
}
