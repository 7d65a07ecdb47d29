// FenvodorSetup works under Application.StartupPath, which under Mono is the folder of the process's
// main assembly (in the test runner, the SDK's test host folder). So the program itself runs here, in
// a child mono process, from a copy of this test's output folder (which holds AudioConsole.exe and
// its files), with an audiometer whose serial names customer "PRO": at the start, the device's
// arrival runs that customer's preset (OperationControlContainer.HandleCustomization).
using System;
using System.Diagnostics;
using System.IO;
using System.Threading;
using ICSharpCode.SharpZipLib.Zip;
using Xunit;
using static Enterprise.Tests.UiThreadFixture;

namespace AudioConsole.Managers.Tests
{
    public class CustomisationJobTests
    {
        [Fact]
        public void CustomisationPackageIsUnpacked()
        {
            // The preset unpacks Backup/data/blntbrF.bin (a zip, with the password the code holds)
            // into Audio_Report. The package is not shipped; the test makes one holding a template.
            string bin = AppDomain.CurrentDomain.BaseDirectory;
            string dir = Path.Combine(Path.GetTempPath(), "customize-" + Guid.NewGuid().ToString("N"));
            CopyFolder(bin, dir);
            string device = Path.Combine(dir, "usbdevices", "audiometer.sim");
            File.WriteAllText(device, File.ReadAllText(device).Replace("Serial=A-2411-NRD", "Serial=A-2411-PRO"));
            // The TEST start asks for no operator or patient, so the device is taken up at once.
            string setup = Path.Combine(dir, "Setup.xml");
            File.WriteAllText(setup, File.ReadAllText(setup).Replace("ProgramInterface=\"DEFAULT\"", "ProgramInterface=\"TEST\""));
            byte[] template = File.ReadAllBytes(Path.Combine(bin, "Audio_Report", "01_Standard.frx"));
            using (ZipOutputStream zip = new ZipOutputStream(File.Create(Path.Combine(dir, "Backup", "data", "blntbrF.bin"))))
            {
                zip.Password = "<zip-password>";
                zip.PutNextEntry(new ZipEntry("20_Fenvodor.frx"));
                zip.Write(template, 0, template.Length);
            }

            ProcessStartInfo psi = new ProcessStartInfo("mono", "AudioConsole.exe") { WorkingDirectory = dir, UseShellExecute = false };
            psi.EnvironmentVariables["MONO_IOMAP"] = "all";
            psi.EnvironmentVariables["FONTCONFIG_FILE"] = Path.Combine(dir, "fonts.conf");
            psi.EnvironmentVariables["HOME"] = dir;
            psi.EnvironmentVariables["USBLIBRARY_DEVICES"] = Path.GetDirectoryName(device);
            string unpacked = Path.Combine(dir, "Audio_Report", "20_Fenvodor.frx");
            using (Process program = Process.Start(psi))
            {
                bool done = false;
                for (int i = 0; i < 1200 && !done && !program.HasExited; i++)
                {
                    Thread.Sleep(100);
                    try { done = File.Exists(unpacked) && File.ReadAllText(unpacked) == System.Text.Encoding.UTF8.GetString(template); }
                    catch (IOException) { }
                }
                if (!program.HasExited) program.Kill();
                program.WaitForExit();
            }
            Assert.Equal(template, File.ReadAllBytes(unpacked));
            Assert.Equal(File.ReadAllBytes(Path.Combine(bin, "Backup", "data", "rfs02.da7")), File.ReadAllBytes(Path.Combine(dir, "Customization", "oc_logo.png")));
            Directory.Delete(dir, true);
        }
    }
}
