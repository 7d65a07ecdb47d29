// Left out of the test build (see the csproj). FenvodorSetup copies its logo from
// Application.StartupPath + "\\Backup\\data\\rfs02.da7" into Application.StartupPath + "\\Customization"
// before it unpacks the package. Under the test runner StartupPath is the SDK's TestHostNetFramework
// folder (/usr/share/dotnet/...), which holds no Backup/data and is not the project's to write to, so
// the job throws DirectoryNotFoundException there. It also reaches MainForm.RightControl, so it must
// run on the UI thread (_start.Run). Try it in the running program (AudioConsole.exe's own folder).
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
    public class CustomisationJobTests
    {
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
