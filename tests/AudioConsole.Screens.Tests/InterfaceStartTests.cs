// Each interface start runs the program's own start (Program.Main) in a child mono process (as
// SpeechJobTests does: a one-line runner emitted into a copy of this test's output folder) with
// the shipped audiometer (USB-350B, usbdevices/audiometer.sim) and a Setup.xml naming the start.
// Once the operator panel is up, the child finds two thresholds with the panel's keys (left ear,
// 1 and 2 kHz: 20 and 25 dB in the data file; 30 and 35 on the right ear), stores and exits as
// the operator does; the test reads them back from the start's output.
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net;
using System.Reflection;
using System.Text;
using System.Threading.Tasks;
using System.Windows.Forms;
using System.Xml.Linq;
using AudioConsole.BusinessLogic;
using AudioConsole.BusinessLogic.Concepts;
using AudioConsole.BusinessLogic.Noah;
using AudioConsole.Persistence.Gateways.Interface;
using AudioConsole.Presentation.Forms;
using AudioConsole.Presentation.UserControls;
using Quadetor.Presentation;
using static Enterprise.Tests.UiThreadFixture;
using Xunit;

namespace AudioConsole.Screens.Tests
{
    public class InterfaceStartTests : IDisposable
    {
        private readonly string _root = Path.Combine(Path.GetTempPath(), "ifstart-" + Guid.NewGuid().ToString("N"));

        /// <summary>Removes the test's copy of the program and its interface files.</summary>
        public void Dispose()
        {
            if (Directory.Exists(_root)) Directory.Delete(_root, true);
        }

        private string Io(string name) { return Path.Combine(_root, name); }

        /// <summary>Runs the start named in Setup.xml in a child, which must end with 0.</summary>
        private void RunStart(string program, string interfaceEntry, string job, string devices = null, string env = null, string argument = null, string settings = "")
        {
            string dir = Path.Combine(_root, "app");
            if (!Directory.Exists(dir))
            {
                CopyFolder(AppDomain.CurrentDomain.BaseDirectory, dir);
                WriteRunner(dir, typeof(InterfaceStartTests).GetMethod("RunInChild"));
            }
            File.WriteAllText(Path.Combine(dir, "Setup.xml"), "<Setup><Startup ProgramInterface=\"" + program + "\" Language=\"English.xml\" ShowOperatorScreen=\"0\" />" +
                "<Database Type=\"SQLite\" Location=\"AudioConsole.db\" />" + settings + "<Interfaces>" + interfaceEntry + "</Interfaces></Setup>");
            ProcessStartInfo psi = new ProcessStartInfo("mono", "--debug \"" + Path.Combine(dir, "runner.exe") + "\" " + job + (argument == null ? "" : " \"" + argument + "\""))
            {
                WorkingDirectory = dir
            };
            psi.EnvironmentVariables["USBLIBRARY_DEVICES"] = devices ?? Path.Combine(dir, "usbdevices");
            if (env != null) psi.EnvironmentVariables[env.Split('=')[0]] = env.Split('=')[1];
            Assert.Equal("", RunChild(psi, 120000));
        }

        private string Entry(string name, string input, string output)
        {
            return "<Interface Name=\"" + name + "\" InputFilename=\"" + Io(input) + "\" OutputFilename=\"" + Io(output) + "\" StoreDataInLocalDB=\"True\" />";
        }

        private string WriteInput(string name, string text)
        {
            Directory.CreateDirectory(_root);
            File.WriteAllText(Io(name), text);
            return Io(name);
        }

        /// <summary>
        /// The child's work: the job is set to run once the operator panel is up (job "None": only the
        /// program's message or key box is closed as the operator does), then the program's start.
        /// </summary>
        public static void RunInChild(string[] args)
        {
            Timer poll = new Timer { Interval = 300 };
            int steady = 0;
            poll.Tick += (s, e) =>
            {
                // The plain start shows the patient database: the operator makes the patient and picks it.
                PatientDatabaseForm database = Application.OpenForms.OfType<PatientDatabaseForm>().FirstOrDefault(f => f.Visible);
                if (database != null)
                {
                    PersistenceManager.GetInstance.GetPatientDBGateway().CreatePatient(new Patient("P-300") { Name = new Name("", "Pia", "", "Strand"), Address = new Address("", "", "", ""), BirthDate = new DateTime(1970, 5, 6) });
                    database.SetDataSource();
                    database.GetDataGrid.Rows[0].Selected = true;
                    ((Button)database.Controls.Find("btnReturn", true)[0]).PerformClick();
                    return;
                }
                // The program's message or key box (a speech material's module key box: "Later") is closed.
                foreach (Form f in Application.OpenForms.Cast<Form>().Where(f => f.Modal).ToList()) f.Close();
                if (args[0] == "None") return;
                // MainForm is touched only once the start has made it.
                bool operatorStarts = SetupManager.GetInstance.ProgramInterface == ProgramInterfaces.NOAH || SetupManager.GetInstance.ProgramInterface == ProgramInterfaces.DEFAULT;
                // The panel is up (NOAH and the plain start: the operator starts the test), steadily:
                // not while the device's set-up still runs, nor inside the device link's waits (which pump
                // messages while the start's own code is still under way). A start that shows a stored test (job "Shown...") has no panel.
                if (!Application.OpenForms.OfType<MainForm>().Any() || !USBForm.GetInstance.QuadetorDeviceArrivedAndReady ||
                    new StackTrace().GetFrames().Any(f => f.GetMethod().Name == "DoEvents") ||
                    (!args[0].StartsWith("Shown") && (!MainForm.GetInstance.RightControl.OperationControlContainer.Visible ||
                    (!operatorStarts && (!MainForm.GetInstance.RightControl.PureToneControlPanel.Visible || SessionManager.GetInstance.ProgramState == ProgramState.FinishedMode)))))
                    steady = 0;
                else if (++steady == 5)
                    poll.Stop();
                if (poll.Enabled) return;
                PTAControlPanel pta = MainForm.GetInstance.RightControl.PureToneControlPanel;
                try
                {
                    typeof(InterfaceStartTests).GetMethod(args[0], BindingFlags.NonPublic | BindingFlags.Static).Invoke(null, new object[] { pta });
                }
                catch (Exception ex)
                {
                    Console.Error.WriteLine(ex);
                    Environment.Exit(1);
                }
            };
            poll.Start();
            Program.Main(args.Skip(1).ToArray());
        }

        /// <summary>
        /// The operator's ascending search from 0 dB at 1 and 2 kHz on the ear in use: tone key
        /// pressed and released, the level up where the patient does not answer.
        /// </summary>
        private static void Measure(PTAControlPanel pta)
        {
            foreach (int frequency in new[] { 4, 6 })
            {
                while (pta.freqIndex > frequency) pta.Keypress_FreqDown();
                while (pta.freqIndex < frequency) pta.Keypress_FreqUp();
                while (pta.dBlevel > 0) pta.Keypress_dBlevelDown();
                for (int i = 0; i < 20; i++)
                {
                    pta.KeyDown_Interupter_1();
                    bool answered = Pump(() => pta.PatientResponse, 600);
                    pta.KeyUp_Interupter_1();
                    Pump(() => !pta.PatientResponse, 600);
                    if (answered) break;
                    pta.Keypress_dBlevelUp();
                }
            }
        }

        private static void MeasureAndExit(PTAControlPanel pta)
        {
            Measure(pta);
            Exit();
        }

        /// <summary>The window is closed as by its close box: once the job's tick is over.</summary>
        private static void Exit()
        {
            MainForm.GetInstance.BeginInvoke(new Action(MainForm.GetInstance.Close));
        }

        private static void MeasureStoreAndExit(PTAControlPanel pta)
        {
            Measure(pta);
            MainForm.GetInstance.LeftControl.btnSave_Click(null, EventArgs.Empty);
            Exit();
        }

        /// <summary>XML3: the partner's live command "right" takes the right ear, then the search.</summary>
        private static void RightByLiveCommandAndExit(PTAControlPanel pta)
        {
            string commands = Path.Combine(Path.GetDirectoryName(SetupManager.GetInstance.GetInterfaceInputFilename()), "command.xml");
            File.WriteAllText(commands, "<LiveCommands><UUID>" + Guid.NewGuid() + "</UUID><Commands><right /></Commands></LiveCommands>");
            Assert.True(Pump(() => pta.leftrightIndex == 1, 10000), "live command not taken");
            MeasureAndExit(pta);
        }

        private static void AssertCurve(AudioSession session, SignalOutput ear, int at1k, int at2k)
        {
            PureToneAudiogram curve = session.GetPureToneAudiogram(ear, CurveType.HL_UnAided);
            Assert.Equal(new[] { at1k, at2k }, new[] { (int)curve[4].dBLevel, curve[6].dBLevel });
            Assert.Equal(AudioPointStatus.Heard, curve[6].Status);
        }

        private static string GdtLine(string id, string value)
        {
            return (9 + value.Length).ToString("000") + id + value + "\r\n";
        }

        [Fact]
        public void GdtStartHandsBackTheThresholds()
        {
            WriteInput("request.gdt", GdtLine("8000", "6302") + GdtLine("3000", "G-700") + GdtLine("3101", "Schmidt") + GdtLine("3102", "Karl") + GdtLine("3103", "24121965"));
            RunStart("GDT", Entry("GDT", "request.gdt", "result.gdt"), nameof(MeasureStoreAndExit));
            Assert.Contains("0288438(1000,20),(2000,25)", File.ReadAllText(Io("result.gdt"), Encoding.Default));
        }

        /// <summary>
        /// A GDT 6311 request ("show a stored test") for an audiogram a 6302 start stored, the audiometer
        /// present: the stored audiogram is selected and shown, and no test runs over it.
        /// </summary>
        [Fact]
        public void GdtShowRequestShowsTheStoredAudiogram()
        {
            string patient = GdtLine("3000", "G-711") + GdtLine("3101", "Schmidt") + GdtLine("3102", "Karl") + GdtLine("3103", "24121965");
            WriteInput("request.gdt", GdtLine("8000", "6302") + patient);
            RunStart("GDT", Entry("GDT", "request.gdt", "result.gdt"), nameof(MeasureStoreAndExit));
            object[] stored;
            using (var db = new System.Data.SQLite.SQLiteConnection("Data Source=" + Path.Combine(_root, "app", "AudioConsole.db")))
            {
                var reader = new System.Data.SQLite.SQLiteCommand("select dateDay, dateMonth, dateYear, timeHour, timeMinute, timeSecond from Audiogram", db.OpenAndReturn()).ExecuteReader();
                reader.Read();
                stored = Enumerable.Range(0, 6).Select(i => reader[i]).ToArray();
            }
            WriteInput("request.gdt", GdtLine("8000", "6311") + patient + GdtLine("6200", string.Format("{0:00}{1:00}{2}", stored)) + GdtLine("6201", string.Format("{3:00}{4:00}{5:00}", stored)));
            RunStart("GDT", Entry("GDT", "request.gdt", "result.gdt"), nameof(ShownStoredAudiogramAndExit));
        }

        private static void ShownStoredAudiogramAndExit(PTAControlPanel pta)
        {
            Assert.Equal(ProgramState.FinishedMode, SessionManager.GetInstance.ProgramState);
            Assert.Equal(MeasureTypes.AudioSession, MainForm.GetInstance.LeftControl.PreviousMeasure.Type);
            AssertCurve(SessionManager.GetInstance.A1, SignalOutput.AirConductorLeft, 20, 25);
            Exit();
        }

        /// <summary>Its input missing, the GDT start says so and ends (its message answered).</summary>
        [Fact]
        public void GdtStartWithoutItsInputEnds()
        {
            RunStart("GDT", Entry("GDT", "missing.gdt", "result.gdt"), "None");
            Assert.False(File.Exists(Io("result.gdt")));
        }

        [Fact]
        public void XmlStartHandsBackTheThresholds()
        {
            WriteInput("patient.xml", "<Patient><Cpr_id>X-1</Cpr_id><Name>Ulla</Name><Lastname>Berg</Lastname><Date_of_birth>01-02-1960</Date_of_birth></Patient>");
            RunStart("XML", Entry("XML", "patient.xml", "result.xml"), nameof(MeasureAndExit));
            XDocument result = XDocument.Load(Io("result.xml"));
            Assert.Equal(new[] { "20", "25" }, new[] { "AIR_L_1000", "AIR_L_2000" }.Select(t => result.Descendants(t).First().Value));
        }

        [Fact]
        public void Xml2StartHandsBackTheThresholds()
        {
            WriteInput("xml2.xml", "<XML2><Action>CREATE</Action><Type>AUDIOGRAM</Type><Patient><ID>X2-1</ID><FirstName>Ida</FirstName><LastName>Holm</LastName><BirthDate>1975-06-07</BirthDate></Patient></XML2>");
            RunStart("XML2", Entry("XML2/XML3", "xml2.xml", "result2.xml"), nameof(MeasureAndExit));
            Assert.True(XML2InterfaceGateway.GetInstance.GetData(Io("result2.xml")));
            AssertCurve((AudioSession)SessionManager.GetInstance.XML2InterfaceData[3], SignalOutput.AirConductorLeft, 20, 25);
        }

        [Fact]
        public void Xml3StartTakesALiveCommandAndHandsBackTheThresholds()
        {
            WriteInput("xml3.xml", "<Data><Action>CREATE</Action><TestType>AUD</TestType><LiveCommands>ON</LiveCommands>" +
                "<Patient><ID>X3-1</ID><FirstName>Xena</FirstName><LastName>Dahl</LastName><BirthDate>1971-03-04</BirthDate></Patient></Data>");
            RunStart("XML3", Entry("XML2/XML3", "xml3.xml", "result3.xml"), nameof(RightByLiveCommandAndExit));
            Assert.True(XML3InterfaceGateway.GetInstance.GetData(Io("result3.xml")));
            AssertCurve((AudioSession)((List<Measure>)SessionManager.GetInstance.XML3InterfaceData[2])[0], SignalOutput.AirConductorRight, 30, 35);
        }

        /// <summary>
        /// XML3 with the speech audiometer: a first start stores a speech result for its patient; the
        /// next start (the patient stored, the device there at the start) runs and lists it.
        /// </summary>
        [Fact]
        public void Xml3StartListsTheStoredPatientsSpeechResult()
        {
            WriteInput("xml3.xml", "<Data><Action>CREATE</Action><TestType>AUD</TestType><Patient><ID>X3-37</ID><FirstName>Gro</FirstName><LastName>Lind</LastName><BirthDate>1971-03-04</BirthDate></Patient></Data>");
            string speechAudiometer = Path.Combine(_root, "app", "usbdevices-speech");
            RunStart("XML3", Entry("XML2/XML3", "xml3.xml", "result3.xml"), nameof(StoreSpeechResultAndExit), speechAudiometer);
            RunStart("XML3", Entry("XML2/XML3", "xml3.xml", "result3.xml"), nameof(SpeechResultListedAndExit), speechAudiometer);
        }

        private static void StoreSpeechResultAndExit(PTAControlPanel pta)
        {
            SpeechJobTests.StoreSpeechResult(SessionManager.GetInstance.CurrentPatient.ID);
            Exit();
        }

        private static void SpeechResultListedAndExit(PTAControlPanel pta)
        {
            Assert.Contains(MainForm.GetInstance.LeftControl.PatientMeasures.Nodes, audiogram => audiogram.HasChildren);
            Exit();
        }

        /// <summary>Its input missing, the XML3 start says so and ends (its message answered).</summary>
        [Fact]
        public void Xml3StartWithoutItsInputEnds()
        {
            RunStart("XML3", Entry("XML2/XML3", "missing.xml", "result3.xml"), "None");
            Assert.False(File.Exists(Io("result3.xml")));
        }

        [Fact]
        public void ValIdsAndTxtStartsHandBackTheThresholds()
        {
            foreach (string name in new[] { "VAL", "IDS", "TXT" })
            {
                WriteInput(name + ".txt", "ID=" + name + "-1\r\nFirstName=Tor\r\nLastName=Lie\r\nBirthDate=19650405\r\n");
                RunStart(name, Entry(name, name + ".txt", name + ".out"), nameof(MeasureAndExit));
                string[] result = File.ReadAllLines(Io(name + ".out"));
                Assert.Contains("AC_L_1000=20", result);
                Assert.Contains("AC_L_2000=25", result);
            }
        }

        /// <summary>WEBAPI: the results go back as a POST with the caller's header.</summary>
        [Fact]
        public void WebApiStartPostsTheThresholds()
        {
            string prefix = "http://127.0.0.1:" + (53000 + new Random().Next(1000)) + "/results/";
            using (HttpListener listener = new HttpListener())
            {
                listener.Prefixes.Add(prefix);
                listener.Start();
                Task<string> received = Task.Run(() =>
                {
                    HttpListenerContext ctx = listener.GetContext();
                    string body = new StreamReader(ctx.Request.InputStream).ReadToEnd();
                    ctx.Response.Close();
                    return ctx.Request.Headers["X-Token"] + " " + Uri.UnescapeDataString(body);
                });
                RunStart("DEFAULT", Entry("WEBAPI", "webapi.in", "webapi.xml"), nameof(MeasureAndExit),
                    argument: "audioconsole:0|" + prefix + "|X-Token|abc|REC1|W-800|Eva|Lund|Clinic|19800101|F|Dr Web|Provider");
                // The record id, the test time, then left air from 125 Hz to 8 kHz ("--" untested).
                Assert.Contains("|--|--|--|--|20|--|25|--|--|--|--|", received.Result);
                Assert.StartsWith("abc REC1|", received.Result);
            }
        }

        /// <summary>A WEBAPI birth date that is no date: the start says the patient data is incomplete and ends (its message answered).</summary>
        [Fact]
        public void WebApiStartWithAnUnreadableBirthDateEnds()
        {
            RunStart("DEFAULT", Entry("WEBAPI", "webapi.in", "webapi.xml"), "None",
                argument: "audioconsole:0|http://127.0.0.1:9/results/|X-Token|abc|REC1|W-801|Eva|Lund|Clinic|19801301|F|Dr Web|Provider");
            // The same with the earlier audiogram to be shown as the live one.
            RunStart("DEFAULT", Entry("WEBAPI", "webapi.in", "webapi.xml"), "None",
                argument: "audioconsole:0|http://127.0.0.1:9/results/|X-Token|abc|REC1|W-803|Eva|Lund|Clinic|19801301|F|1|20100101_120000|"
                    + string.Join("|", Enumerable.Repeat("20", 22)) + "|Dr Web|Provider");
        }

        /// <summary>A WEBAPI call that ends with the operator's name, without the provider: the start runs on, its operator unnamed, and posts.</summary>
        [Fact]
        public void WebApiStartWithoutTheProviderRuns()
        {
            string prefix = "http://127.0.0.1:" + (54000 + new Random().Next(1000)) + "/results/";
            using (HttpListener listener = new HttpListener())
            {
                listener.Prefixes.Add(prefix);
                listener.Start();
                Task<string> received = Task.Run(() =>
                {
                    HttpListenerContext ctx = listener.GetContext();
                    ctx.Response.Close();
                    return ctx.Request.Headers["X-Token"];
                });
                RunStart("DEFAULT", Entry("WEBAPI", "webapi.in", "webapi.xml"), nameof(UnnamedOperatorAndExit),
                    argument: "audioconsole:0|" + prefix + "|X-Token|abc|REC1|W-802|Eva|Lund|Clinic|19800101|F|Dr Web");
                Assert.Equal("abc", received.Result);
            }
        }

        private static void UnnamedOperatorAndExit(PTAControlPanel pta)
        {
            Assert.Equal("", SessionManager.GetInstance.CurrentOperator.Name.FirstName);
            Exit();
        }

        [Fact]
        public void NoahStartStoresTheThresholdsInTheNoahAction()
        {
            string noah = Path.Combine(_root, "noah");
            Directory.CreateDirectory(noah);
            File.WriteAllText(Path.Combine(noah, "patient.xml"), "<Patient UserInitials=\"AB\" Id=\"17\" FirstName=\"Nora\" LastName=\"Ahl\" BirthDate=\"1970-05-06\" Gender=\"2\"/>");
            RunStart("NOAH", "", nameof(NewAudiogramMeasureStoreAndExit), env: "NOAH_STUB_DIR=" + noah);
            byte[] data = Convert.FromBase64String(XDocument.Load(Path.Combine(noah, "actions", "000001.xml")).Root.Attribute("PublicData").Value);
            AudioSession200 stored;
            using (BlobReader br = new BlobReader(new MemoryStream(data)))
                stored = new AudioSession200(br);
            var points = stored.AudiogramTests.Where(t => t != null && t.Curve != null).SelectMany(t => t.Curve).Where(p => p != null).Select(p => p.Freq1 + ":" + p.Intensity1).ToList();
            Assert.Contains("1000:200", points);
            Assert.Contains("2000:250", points);
        }

        /// <summary>The NOAH start shows the patient (the plain start once chosen); the operator starts a new audiogram.</summary>
        private static void NewAudiogramMeasureStoreAndExit(PTAControlPanel pta)
        {
            MainForm.GetInstance.LeftControl.Call_btnNewAudioSession();
            MeasureStoreAndExit(pta);
        }

        /// <summary>The plain start with the automatic PDF on (Settings > Advanced): the stored audiogram's report is written.</summary>
        [Fact]
        public void PlainStartWritesTheAutomaticPdfOnSave()
        {
            string pdf = Path.Combine(_root, "pdf") + Path.DirectorySeparatorChar;
            RunStart("DEFAULT", "", nameof(NewAudiogramMeasureStoreAndExit), settings: "<AdvancedSettings GeneratePDFFile=\"True\" PDFOutput=\"" + pdf + "\" />");
            string report = File.ReadAllText(Directory.GetFiles(pdf, "P-300_*_Audiogram_Standard.pdf").Single());
            Assert.Contains("Pia Strand", report);
            Assert.Contains("1000:20 1500: 2000:25", report);
        }

        /// <summary>
        /// An SM930 (its key checked at start) whose key is refused: the operator closes the key
        /// box, and the program ends without storing anything.
        /// </summary>
        [Fact]
        public void RefusedLicenceKeyEndsTheProgram()
        {
            string devices = Path.Combine(_root, "sm930");
            Directory.CreateDirectory(devices);
            string sim = File.ReadAllText(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "usbdevices", "audiometer.sim"));
            File.WriteAllText(Path.Combine(devices, "sm930.sim"), sim.Replace("DeviceTypeIndex=10", "DeviceTypeIndex=16").Replace("Model=USB-350B", "Model=SM930").Replace("Serial=A-2411-NRD", "Serial=S-2502-KLM"));
            RunStart("TEST", "", "None", devices);
            using (var db = new System.Data.SQLite.SQLiteConnection("Data Source=" + Path.Combine(_root, "app", "AudioConsole.db")))
            {
                db.Open();
                Assert.Equal(0L, new System.Data.SQLite.SQLiteCommand("select count(*) from Audiogram", db).ExecuteScalar());
            }
        }

        /// <summary>
        /// The speech audiometer as an SM930 plugged in after the plain start, once the operator has
        /// picked the patient: its key is refused, the operator closes the key box, the program ends.
        /// </summary>
        [Fact]
        public void RefusedLicenceKeyOfALaterDeviceEndsTheProgram()
        {
            string devices = Path.Combine(_root, "later");
            Directory.CreateDirectory(devices);
            string sim = File.ReadAllText(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "usbdevices-speech", "speech-audiometer.sim"));
            string db = Path.Combine(_root, "app", "AudioConsole.db");
            Func<bool> picked = () =>
            {
                try
                {
                    using (var connection = new System.Data.SQLite.SQLiteConnection("Data Source=" + db))
                        return File.Exists(db) && 1L.Equals(new System.Data.SQLite.SQLiteCommand("select count(*) from Patient", connection.OpenAndReturn()).ExecuteScalar());
                }
                catch (System.Data.SQLite.SQLiteException) { return false; }
            };
            Task.Run(() =>
            {
                for (int i = 0; i < 300 && !picked(); i++) System.Threading.Thread.Sleep(300);
                File.WriteAllText(Path.Combine(devices, "sm930.sim"), sim.Replace("DeviceTypeIndex=12", "DeviceTypeIndex=16"));
            });
            RunStart("DEFAULT", "", "None", devices);
        }
    }
}
