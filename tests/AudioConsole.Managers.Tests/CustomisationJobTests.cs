// FenvodorSetup copies its logo from Application.StartupPath + "\\Backup\\data\\rfs02.da7" into
// Application.StartupPath + "\\Customization" before it unpacks the package. Under Mono StartupPath
// is the folder of the process's first command-line argument (the main assembly), process-wide, so
// in the test runner it is the SDK's test-host folder. The job therefore runs in a child mono
// process whose main assembly stands in a copy of this test's output folder (which holds
// AudioConsole.exe and its Backup/data): a one-line runner emitted there calls RunInChild, which
// starts the program's MainForm as the other tests do and runs the preset on its UI thread.
// MONO_IOMAP maps the backslashes for managed file calls, but Image.FromFile hands the path to
// libgdiplus as it is, where "app\Customization\oc_logo.png" is one file name beside "app"; a link
// of that name to the copied logo lets the preset load the logo it copied.
using System;
using System.Diagnostics;
using System.IO;
using System.Reflection;
using System.Reflection.Emit;
using System.Text;
using AudioConsole.BusinessLogic;
using Xunit;

namespace AudioConsole.Managers.Tests
{
    public class CustomisationJobTests
    {
        [Fact]
        public void CustomisationPackageIsUnpacked()
        {
            // FenvodorSetup unpacks Backup/data/blntbrF.bin (a zip, with the password the code
            // holds) into Audio_Report, both relative to the current directory. The package is
            // not shipped; the test makes one holding a report template.
            string bin = AppDomain.CurrentDomain.BaseDirectory;
            string root = Path.Combine(Path.GetTempPath(), "customize-" + Guid.NewGuid().ToString("N"));
            string dir = Path.Combine(root, "app");
            CopyFolder(bin, dir);
            Process.Start("ln", "-s app/Customization/oc_logo.png \"" + dir + "\\Customization\\oc_logo.png\"").WaitForExit();
            string template = Path.Combine(bin, "Audio_Report", "01_Standard.frx");
            using (ICSharpCode.SharpZipLib.Zip.ZipOutputStream zip = new ICSharpCode.SharpZipLib.Zip.ZipOutputStream(File.Create(Path.Combine(dir, "Backup", "data", "blntbrF.bin"))))
            {
                zip.Password = "<zip-password>";
                zip.PutNextEntry(new ICSharpCode.SharpZipLib.Zip.ZipEntry("20_Fenvodor.frx"));
                byte[] content = File.ReadAllBytes(template);
                zip.Write(content, 0, content.Length);
            }

            AssemblyBuilder runner = AppDomain.CurrentDomain.DefineDynamicAssembly(new AssemblyName("runner"), AssemblyBuilderAccess.Save, dir);
            MethodBuilder main = runner.DefineDynamicModule("runner.exe", "runner.exe").DefineType("Runner", TypeAttributes.Public)
                .DefineMethod("Main", MethodAttributes.Public | MethodAttributes.Static, typeof(void), new[] { typeof(string[]) });
            ILGenerator il = main.GetILGenerator();
            il.Emit(OpCodes.Call, typeof(CustomisationJobTests).GetMethod("RunInChild"));
            il.Emit(OpCodes.Ret);
            ((TypeBuilder)main.DeclaringType).CreateType();
            runner.SetEntryPoint(main, PEFileKinds.WindowApplication);
            runner.Save("runner.exe");

            ProcessStartInfo psi = new ProcessStartInfo("mono", "\"" + Path.Combine(dir, "runner.exe") + "\"")
            {
                WorkingDirectory = dir,
                UseShellExecute = false,
                RedirectStandardError = true,
                RedirectStandardOutput = true
            };
            using (Process child = Process.Start(psi))
            {
                StringBuilder errors = new StringBuilder();
                child.OutputDataReceived += (s, e) => { };
                child.ErrorDataReceived += (s, e) => { lock (errors) errors.AppendLine(e.Data); };
                child.BeginOutputReadLine();
                child.BeginErrorReadLine();
                if (!child.WaitForExit(120000)) { child.Kill(); Assert.True(false, "child did not end"); }
                child.WaitForExit();
                Assert.True(child.ExitCode == 0, errors.ToString());
            }
            Assert.Equal(File.ReadAllText(template), File.ReadAllText(Path.Combine(dir, "Audio_Report", "20_Fenvodor.frx")));
            Assert.Equal(File.ReadAllBytes(Path.Combine(bin, "Backup", "data", "rfs02.da7")), File.ReadAllBytes(Path.Combine(dir, "Customization", "oc_logo.png")));
            Directory.Delete(root, true);
        }

        /// <summary>The child's work: the program's start, then the preset on the UI thread.</summary>
        public static void RunInChild()
        {
            // The program's SQLite database (the gateways choose their engine once, at the start).
            DBManager.GetInstance.Type = AudioConsole.Persistence.Gateways.DB.RDBMS.SQLite;
            DBManager.GetInstance.Datasource = Path.Combine(System.Windows.Forms.Application.StartupPath, "AudioConsole.db");
            ProgramStart start = new ProgramStart();
            start.Run(() =>
            {
                // An operator's settings are loaded, as at the program's login.
                UserSettingsManager.GetInstance.SetupFile = Path.Combine(System.Windows.Forms.Application.StartupPath, "UserSettings.xml");
                Assert.Equal("", UserSettingsManager.GetInstance.LoadSetup());
                SetupManager.GetInstance.AdvancedSettings.SpecialConfig = 0;
                CustomizeManager.GetInstance.FenvodorSetup();
            });
            start.Dispose();
            Environment.Exit(0);
        }

        private static void CopyFolder(string from, string to)
        {
            Directory.CreateDirectory(to);
            foreach (string file in Directory.GetFiles(from))
                File.Copy(file, Path.Combine(to, Path.GetFileName(file)));
            foreach (string sub in Directory.GetDirectories(from))
                CopyFolder(sub, Path.Combine(to, Path.GetFileName(sub)));
        }
    }
}
