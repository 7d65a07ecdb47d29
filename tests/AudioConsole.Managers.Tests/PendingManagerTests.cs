// Jobs of issue 10 whose managers are not in the build yet (they wait for AudioSession/Tympanogram
// of the model, SessionManager, MainForm, SettingsForm, InstrumentManagerControl, ComPortControl,
// GroupAudiogramForm, MainSpeechGraphics, AudioGraphicsEngine, PatientResponseForm,
// OperationControlContainer). Kept out of the test build (see the csproj) until they join.
using System;
using System.Data;
using System.Drawing;
using System.IO;
using System.Reflection;
using System.Text;
using System.Windows.Forms;
using AudioConsole.BusinessLogic;
using AudioConsole.BusinessLogic.Concepts;
using AudioConsole.Presentation.Forms;
using Xunit;

namespace AudioConsole.Managers.Tests
{
    [Collection("managers")]
    public class PendingManagerTests
    {
        private readonly ProgramStart _start;

        public PendingManagerTests(ProgramStart start)
        {
            _start = start;
        }

        /// <summary>The status labels and pictures InstrumentManagerControl hands the manager.</summary>
        private static void WireInstrumentDisplay()
        {
            InstrumentManager im = InstrumentManager.GetInstance;
            im.USBxxxLabel1 = new Label(); im.USBxxxLabel2 = new Label();
            im.SMxxxLabel1 = new Label(); im.SMxxxLabel2 = new Label();
            im.TSMxxxLabel1 = new Label(); im.TSMxxxLabel2 = new Label();
            im.PictureBox1 = new PictureBox { Image = new Bitmap(16, 16) };
            im.PictureBox2 = new PictureBox { Image = new Bitmap(16, 16) };
            im.PictureBox3 = new PictureBox { Image = new Bitmap(16, 16) };
        }

        [Fact]
        public void InstrumentManagerGivesTheStandInModelsFeaturesAndLimits()
        {
            _start.Run(() =>
            {
                WireInstrumentDisplay();
                Instrumentfeature feature = new Instrumentfeature();
                InstrumentManager.GetInstance.SetupInstrumentFeatures("D1", feature);

                // USB-350B, firmware 104
                Assert.True(feature.PureToneAudiometri && feature.Bone && feature.Masking_NB && feature.SISITest && feature.WeberTest);
                Assert.True(feature.Warble && feature.Binaural && feature.MCLUCL && feature.Aided);
                Assert.False(feature.SpeechAudiometri || feature.FreeField || feature.LicensekeyNeeded);
                Assert.Equal(new[] { 70, 90, 110, 110, 110, 110, 110, 110, 110, 100, 90 }, InstrumentManager.GetInstance.CurrentMaxdBLevelPuretone(SignalOutput.AirConductorLeft));
                Assert.Equal(new[] { 5, 35, 60, 60, 60, 60, 60, 60, 60, 35, 35 }, InstrumentManager.GetInstance.CurrentMaxdBLevelPuretone(SignalOutput.BoneConductorRight));
            });
        }

        [Fact]
        public void AnOldCalibrationDateGivesTheWarning()
        {
            _start.Run(() =>
            {
                WireInstrumentDisplay();
                _start.Unplug();
                _start.Plug("USB-350B", 10, "104", new DateTime(2015, 3, 1));
                _start.WaitReady();
                InstrumentManager.GetInstance.UpdateInstrumentDisplayInformation();
                Assert.True(InstrumentManager.GetInstance.USBCalibWarning);

                _start.Unplug();
                _start.Plug("USB-350B", 10, "104", DateTime.Today.AddMonths(-2));
                _start.WaitReady();
                InstrumentManager.GetInstance.UpdateInstrumentDisplayInformation();
                Assert.False(InstrumentManager.GetInstance.USBCalibWarning);
            });
        }
        [Fact]
        public void LogLineReachesTheLogFile()
        {
            // The log goes to log.txt beside the running exe, which under the test runner is the
            // runner's own folder; the test points it at a temporary file instead.
            string logFile = Path.Combine(Path.GetTempPath(), "log-" + Guid.NewGuid().ToString("N") + ".txt");
            typeof(LogManager).GetField("_filename", BindingFlags.NonPublic | BindingFlags.Instance).SetValue(LogManager.GetInstance, logFile);
            LogManager.GetInstance.LoggingEnabled = true;
            LogManager.GetInstance.AppendLineToLog(LogType.WARNING, "probe line 4711");

            string log;
            using (FileStream fs = new FileStream(logFile, FileMode.Open, FileAccess.Read, FileShare.ReadWrite))
            using (StreamReader reader = new StreamReader(fs))
                log = reader.ReadToEnd();
            Assert.Contains("Logging started.", log);
            Assert.Contains("WARNING;", log);
            Assert.Contains("];\tprobe line 4711", log);
        }

        /// <summary>The operator's settings from a copy of the shipped UserSettings.xml.</summary>
        private static UserSettingsManager LoadOperatorSettings()
        {
            UserSettingsManager settings = UserSettingsManager.GetInstance;
            string file = Path.Combine(Path.GetTempPath(), "UserSettings-" + Guid.NewGuid().ToString("N") + ".xml");
            File.Copy(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "UserSettings.xml"), file);
            settings.SetupFile = file;
            Assert.Equal("", settings.LoadSetup());
            return settings;
        }

        [Fact]
        public void OperatorSettingsAreSavedAndReadBack()
        {
            UserSettingsManager settings = LoadOperatorSettings();

            settings.GeneralSettings.SwapLeftRight = true;
            settings.GeneralSettings.DefaultAudReportIndex = 3;
            settings.SisiTest.SisiLevelFromTreshold = 25;
            settings.UpdateGeneralSettings();
            settings.UpdateSisiTest();
            settings.SaveConfigFile();

            settings.GeneralSettings.SwapLeftRight = false;
            settings.GeneralSettings.DefaultAudReportIndex = 0;
            settings.SisiTest.SisiLevelFromTreshold = 0;
            Assert.Equal("", settings.LoadSetup());

            Assert.True(settings.GeneralSettings.SwapLeftRight);
            Assert.Equal(3, settings.GeneralSettings.DefaultAudReportIndex);
            Assert.Equal(25, settings.SisiTest.SisiLevelFromTreshold);
        }

        [Fact]
        public void SpeechMaterialListIsLoadedFromItsFile()
        {
            string file = Path.Combine(Path.GetTempPath(), "Numbers-" + Guid.NewGuid().ToString("N") + ".xml");
            File.WriteAllText(file,
                "<SpeechMaterials><Card Id=\"01\"/>" +
                "<SpeechMaterial ID=\"3\" Name=\"Numbers\" CalWav=\"cal.wav\" CalStartPos=\"0\" CalLenght=\"1000\" Cal_SPL=\"65\" cal_offset_ph1=\"0\"" +
                " Speech_RETSPL=\"20\" WN_RETSPL=\"20\" SPN_RETSPL=\"20\" Speech_0_RETSPL=\"15\" Speech_45_RETSPL=\"13\" Speech_90_RETSPL=\"12\"" +
                " cal_offset_ff=\"0\" cal_offset_ph2=\"0\" TrackSide_for_MonoTest=\"1\" TrackSide_for_BinauralTest=\"3\" Channels=\"1\">" +
                "<Type Name=\"Words\"><Group Name=\"List 1\" description=\"first list\">" +
                "<Word Word=\"one\" StartPos=\"100\" Lenght=\"800\" FileName=\"list1.wav\"/>" +
                "<Word Word=\"two\" StartPos=\"1200\" Lenght=\"700\" FileName=\"list1.wav\"/>" +
                "</Group></Type></SpeechMaterial></SpeechMaterials>");

            SpeechMaterialManager manager = SpeechMaterialManager.GetInstance;
            // entitlement record: id;card;description;wav offset;language;customer;module key;key message;enabled
            manager.SetTagString("3;01;Numbers;0;*;*;0;0;1#", "01");
            manager.LoadSpeechMaterial("01", "10");
            SpeechMaterialObject material = manager.LoadSpeechMaterialFile(file, "eng", "NRD", true);

            Assert.Same(manager.GetSpeechMaterial(3), material);
            Assert.True(material.Loaded);
            Assert.Equal("Numbers", material.SpeechMaterialFriendlyName);
            Assert.Equal(2, material.Types[0].Groups[0].SpeechWords.Count);
            Assert.Equal("two", material.Types[0].Groups[0].SpeechWords[1].word);
        }

        [Fact]
        public void AudiogramReportIsExportedToPdfWithThePatientsData()
        {
            LoadOperatorSettings();
            Patient patient = new Patient("P-17");
            patient.Name.FirstName = "Ingrid";
            patient.Name.LastName = "Halvorsen";
            SessionManager.GetInstance.A1.Patient = patient;
            string template = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Audio_Report", "01_Standard.frx");
            string pdf = Path.Combine(Path.GetTempPath(), "report-" + Guid.NewGuid().ToString("N") + ".pdf");
            ReportManager.GetInstance.ExportFilename = pdf;

            ReportManager.GetInstance.HandleReport(new AudioConsole.Presentation.UserControls.ComboBoxExItem("Standard", -1, template, MeasureTypes.AudioSession), ReportAction.Export);

            string text = Encoding.GetEncoding(1252).GetString(File.ReadAllBytes(pdf));
            Assert.StartsWith("%PDF", text);
            Assert.Contains("Ingrid", text);
            Assert.Contains("Halvorsen", text);
        }

        [Fact]
        public void CustomisationPackageIsUnpacked()
        {
            // FenvodorSetup unpacks Backup/data/blntbrF.bin (a zip, with the password the code
            // holds) into Audio_Report, both relative to the current directory. The package is
            // not shipped; the test makes one holding a report template.
            string dir = Path.Combine(Path.GetTempPath(), "customize-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(Path.Combine(dir, "Backup", "data"));
            Directory.CreateDirectory(Path.Combine(dir, "Audio_Report"));
            string template = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Audio_Report", "01_Standard.frx");
            using (ICSharpCode.SharpZipLib.Zip.ZipOutputStream zip = new ICSharpCode.SharpZipLib.Zip.ZipOutputStream(File.Create(Path.Combine(dir, "Backup", "data", "blntbrF.bin"))))
            {
                zip.Password = "<zip-password>";
                zip.PutNextEntry(new ICSharpCode.SharpZipLib.Zip.ZipEntry("20_Fenvodor.frx"));
                byte[] content = File.ReadAllBytes(template);
                zip.Write(content, 0, content.Length);
            }
            string cwd = Environment.CurrentDirectory;
            Environment.CurrentDirectory = dir;
            try
            {
                SetupManager.GetInstance.AdvancedSettings.SpecialConfig = 0;
                CustomizeManager.GetInstance.FenvodorSetup();
            }
            finally
            {
                Environment.CurrentDirectory = cwd;
            }
            Assert.Equal(File.ReadAllText(template), File.ReadAllText(Path.Combine(dir, "Audio_Report", "20_Fenvodor.frx")));
            Assert.Equal(50, SetupManager.GetInstance.AdvancedSettings.SpecialConfig);
        }
    }
}
