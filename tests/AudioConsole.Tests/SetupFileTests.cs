/*
 * Tests saving and loading the shared SetupManager singleton against a throwaway file. Each test
 * points SetupFilename at a random temporary path, loads it, changes values, saves, and loads
 * again. A new file loads as the DEFAULT interface. Because the singleton is shared, each finally
 * block deletes the file and reloads the original filename so no state leaks into other tests.
 */
using System.IO;
using AudioConsole.BusinessLogic;
using AudioConsole.BusinessLogic.Concepts;
using Xunit;

namespace AudioConsole.Tests
{
    public class SetupFileTests
    {
        [Fact]
        public void SetupFileIsWrittenAndReadBackWithChangedValues()
        {
            SetupManager setup = SetupManager.GetInstance;
            string original = setup.SetupFilename;
            // A random name keeps runs from reading a setup file left behind by an earlier run.
            string file = Path.Combine(Path.GetTempPath(), "ac_setup_" + Path.GetRandomFileName() + ".xml");
            try
            {
                setup.SetupFilename = file;
                setup.LoadSetup();
                Assert.Equal(ProgramInterfaces.DEFAULT, setup.ProgramInterface);

                setup.ProgramInterface = ProgramInterfaces.GDT;
                setup.AdvancedSettings.PatientDatabaseRowHeight = 42;
                setup.CustomFields.AddCustomField(new CustomField(3, "Employer", "ACME", true));
                setup.SaveConfigFile();

                // The in-memory values are reset before reloading, so the asserts below pass only
                // if LoadSetup really reads them back from the file.
                setup.ProgramInterface = ProgramInterfaces.DEFAULT;
                setup.AdvancedSettings.PatientDatabaseRowHeight = 25;
                setup.LoadSetup();

                Assert.Equal(ProgramInterfaces.GDT, setup.ProgramInterface);
                Assert.Equal(42, setup.AdvancedSettings.PatientDatabaseRowHeight);
                Assert.Equal("Employer", setup.CustomFields.GetCustomField(3).Key);
            }
            finally
            {
                File.Delete(file);
                // The filename is restored and reloaded so the singleton again holds the real
                // setup.
                setup.SetupFilename = original;
                setup.LoadSetup();
            }
        }

        /// <summary>A WEBAPI start (the URI argument) is saved at exit without replacing the stored interface.</summary>
        [Fact]
        public void WebApiStartKeepsTheStoredInterface()
        {
            SetupManager setup = SetupManager.GetInstance;
            string original = setup.SetupFilename;
            string file = Path.Combine(Path.GetTempPath(), "ac_setup_" + Path.GetRandomFileName() + ".xml");
            try
            {
                setup.SetupFilename = file;
                setup.LoadSetup();
                setup.ProgramInterface = ProgramInterfaces.WEBAPI;
                setup.SaveConfigFile();
                setup.LoadSetup();
                // The file was new, so DEFAULT is the interface still stored there after saving
                // with WEBAPI set.
                Assert.Equal(ProgramInterfaces.DEFAULT, setup.ProgramInterface);
            }
            finally
            {
                File.Delete(file);
                setup.SetupFilename = original;
                setup.LoadSetup();
            }
        }
    }
}
