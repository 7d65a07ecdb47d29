// The instrument-manager and customisation jobs go through MainForm (InstrumentManager reads
// MainForm.NewGuiLook and its LeftControl, FenvodorSetup its RightControl). Under Mono MainForm does
// not load: RightControl holds WPF ElementHost fields and WindowsFormsIntegration is not in Mono
// (TypeLoadException, shown by the managers in a modal message box). These tests pass on the managers
// with those MainForm members stood in; they stay out of the Mono test build (see the csproj).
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
    public class MainFormBoundJobTests
    {
        private readonly ProgramStart _start;

        public MainFormBoundJobTests(ProgramStart start)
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
