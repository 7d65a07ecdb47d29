/*
 * These tests drive the program's process-wide singleton managers one by one: logging, operator
 * settings, speech material, report export and audiogram blob parsing. They share the ProgramStart
 * fixture, so MainForm and the simulated audiometer exist before any test touches a manager. The
 * settings tests go through LoadOperatorSettings, which points UserSettingsManager at a temporary
 * copy of the shipped UserSettings.xml, so saving never changes the shipped file. Each settings
 * test changes values, calls the group's Update method, writes or migrates the file, clears the
 * values in memory, and then reloads to check what reached the file.
 */
using System;
using System.Data;
using System.Drawing;
using System.IO;
using System.Reflection;
using System.Text;
using System.Windows.Forms;
using System.Xml;
using AudioConsole.BusinessLogic;
using AudioConsole.BusinessLogic.Concepts;
using AudioConsole.Presentation.Forms;
using Xunit;

namespace AudioConsole.Managers.Tests
{
    /// <summary>
    /// Joining this collection gives the tests one shared ProgramStart and runs them one after
    /// another, as the singletons require.
    /// </summary>
    [Collection("managers")]
    public class ManagerJobTests
    {
        private readonly ProgramStart _start;

        /// <summary>
        /// Asking xunit for the fixture in the constructor makes sure ProgramStart is built before
        /// the first test runs.
        /// </summary>
        public ManagerJobTests(ProgramStart start)
        {
            _start = start;
        }

        [Fact]
        public void LogLineReachesTheLogFile()
        {
            // The log goes to log.txt beside the running exe, which under the test runner is the
            // runner's own folder; the test points it at a temporary file instead.
            string logFile = Path.Combine(Path.GetTempPath(), "log-" + Guid.NewGuid().ToString("N") + ".txt");
            // The private field is set through reflection on the shared instance, so the redirect
            // lasts for the rest of the process.
            typeof(LogManager).GetField("_filename", BindingFlags.NonPublic | BindingFlags.Instance).SetValue(LogManager.GetInstance, logFile);
            LogManager.GetInstance.LoggingEnabled = true;
            LogManager.GetInstance.AppendLineToLog(LogType.WARNING, "probe line 4711");

            string log;
            // FileShare.ReadWrite lets the test read the log while the log manager may still hold
            // the file open for writing.
            using (FileStream fs = new FileStream(logFile, FileMode.Open, FileAccess.Read, FileShare.ReadWrite))
            using (StreamReader reader = new StreamReader(fs))
                log = reader.ReadToEnd();
            // A logged line is expected to hold its type followed by ";", then "];" and a tab
            // before the message text.
            Assert.Contains("Logging started.", log);
            Assert.Contains("WARNING;", log);
            Assert.Contains("];\tprobe line 4711", log);
        }

        /// <summary>The operator's settings from a copy of the shipped UserSettings.xml.</summary>
        private static UserSettingsManager LoadOperatorSettings()
        {
            // Setting SetupFile redirects the singleton, so later LoadSetup and save calls work on
            // this copy.
            UserSettingsManager settings = UserSettingsManager.GetInstance;
            string file = Path.Combine(Path.GetTempPath(), "UserSettings-" + Guid.NewGuid().ToString("N") + ".xml");
            File.Copy(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "UserSettings.xml"), file);
            settings.SetupFile = file;
            // The test treats an empty return from LoadSetup as success; any message fails here.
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
            // Only groups that get their Update call before SaveConfigFile are expected back after
            // the reload.
            settings.UpdateGeneralSettings();
            settings.UpdateSisiTest();
            // TalkBack also stands under ControlKeys (Y), ahead of SpeechControlKeys.
            settings.SpeechControlKeys["TalkBack"] = "N";
            settings.UpdateSpeechControlKeys();
            settings.SaveConfigFile();

            // These in-memory values are cleared so that the asserts can pass only if the values
            // were read back from the file.
            settings.GeneralSettings.SwapLeftRight = false;
            settings.GeneralSettings.DefaultAudReportIndex = 0;
            settings.SisiTest.SisiLevelFromTreshold = 0;
            Assert.Equal("", settings.LoadSetup());

            Assert.True(settings.GeneralSettings.SwapLeftRight);
            Assert.Equal(3, settings.GeneralSettings.DefaultAudReportIndex);
            Assert.Equal(25, settings.SisiTest.SisiLevelFromTreshold);
            Assert.Equal("N", settings.SpeechControlKeys["TalkBack"]);
            // TalkBack keeps "Y" under ControlKeys while it is "N" under SpeechControlKeys, so the
            // same name in two groups is stored per group.
            Assert.Equal("Y", settings.ControlKeys["TalkBack"]);
        }

        /// <summary>
        /// A newer shipped UserSettings.xml (Backup) takes the operator's values, the attributes of
        /// the symbol Set included, and the version of the backup.
        /// </summary>
        [Fact]
        public void OperatorSettingsAreMigratedToANewerShippedVersion()
        {
            UserSettingsManager settings = LoadOperatorSettings();
            settings.GeneralSettings.SwapLeftRight = true;
            settings.UpdateGeneralSettings();
            // The symbol set lives in the SymbolManager singleton, and UpdateSymbolSets carries
            // its id into the settings.
            SymbolManager.GetInstance.SymbolSets[0].Id = 7;
            settings.UpdateSymbolSets();
            settings.SpeechSettings.SpeechTestsAssociation[1].Enabled = true;
            settings.SpeechSettings.SpeechTestsAssociation[1].SpeechMaterialID = 3;
            settings.UpdateSpeechSettings();
            XmlDocument backup = new XmlDocument();
            backup.Load(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Backup", "UserSettings.xml"));
            // The shipped Set lacks an attribute the operator's has: it is added.
            backup.GetElementsByTagName("Set")[0].Attributes.RemoveNamedItem("isCurrent");

            // The private migration gets the edited backup document; the 2 passed here is the
            // configVersion the rewritten file is expected to carry.
            typeof(UserSettingsManager).GetMethod("UpdateConfigFile", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(settings, new object[] { backup, 1, 2 });

            // The value is cleared before reloading so that the assert reads what the migration
            // wrote.
            settings.GeneralSettings.SwapLeftRight = false;
            Assert.Equal("", settings.LoadSetup());
            Assert.True(settings.GeneralSettings.SwapLeftRight);
            Assert.Equal(7, SymbolManager.GetInstance.SymbolSets[0].Id);
            // The four speech associations share one element name: each keeps its own values.
            Assert.True(settings.SpeechSettings.SpeechTestsAssociation[1].Enabled);
            Assert.Equal(3, settings.SpeechSettings.SpeechTestsAssociation[1].SpeechMaterialID);
            Assert.Contains("configVersion=\"2\"", File.ReadAllText(settings.SetupFile));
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

            // Assert.Same checks that loading the file registers this very object under id 3.
            Assert.Same(manager.GetSpeechMaterial(3), material);
            Assert.True(material.Loaded);
            Assert.Equal("Numbers", material.SpeechMaterialFriendlyName);
            // The group's two Word elements keep their order: index 1 is "two".
            Assert.Equal(2, material.Types[0].Groups[0].SpeechWords.Count);
            Assert.Equal("two", material.Types[0].Groups[0].SpeechWords[1].word);
        }

        [Fact]
        public void AudiogramReportIsExportedToPdfWithThePatientsData()
        {
            // The shipped operator settings are loaded before the export, just as the settings
            // tests load them.
            LoadOperatorSettings();
            Patient patient = new Patient("P-17");
            patient.Name.FirstName = "Ingrid";
            patient.Name.LastName = "Halvorsen";
            // The report takes the patient from session A1, and the asserts below look for these
            // names in the PDF.
            SessionManager.GetInstance.A1.Patient = patient;
            string template = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Audio_Report", "01_Standard.frx");
            string pdf = Path.Combine(Path.GetTempPath(), "report-" + Guid.NewGuid().ToString("N") + ".pdf");
            ReportManager.GetInstance.ExportFilename = pdf;

            ReportManager.GetInstance.HandleReport(new AudioConsole.Presentation.UserControls.ComboBoxExItem("Standard", -1, template, MeasureTypes.AudioSession), ReportAction.Export);

            // Code page 1252 maps each byte to one character, so the PDF bytes can be searched as
            // text.
            string text = Encoding.GetEncoding(1252).GetString(File.ReadAllBytes(pdf));
            Assert.StartsWith("%PDF", text);
            Assert.Contains("Ingrid", text);
            Assert.Contains("Halvorsen", text);
        }

        [Fact]
        public void AudiogramBlobIsParsedWithItsUndefinedValues()
        {
            // One 48-byte header of an unaided HL curve without points: the warble modulation
            // frequency carries the undefined marker (signed -127), its size the value 5.
            byte[] data = new byte[48];
            // The byte 0x81 is 129 unsigned, and 129 − 256 gives −127; the parser is expected to
            // turn this into −32767.
            data[1] = 0x81;
            data[2] = 5;
            // Byte 11 carries the curve type, and every other byte stays zero.
            data[11] = (byte)CurveType.HL_UnAided;

            AudioSession session = new AudiogramBlobParser(false).ParseAudioSession(data);

            Assert.Equal(-32767, session.PureToneAudiogramTests[0].MeasCond.WarbleModFreq1);
            Assert.Equal(5, session.PureToneAudiogramTests[0].MeasCond.WarbleModSize1);
        }

    }
}
