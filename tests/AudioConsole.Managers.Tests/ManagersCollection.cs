using System;
using System.IO;
using System.Threading;
using System.Windows.Forms;
using Quadetor.Presentation;
using Enterprise.Tests;
using Xunit;

namespace AudioConsole.Managers.Tests
{
    /// <summary>
    /// The managers are process-wide singletons, so their tests run one after another.
    /// </summary>
    [CollectionDefinition("managers")]
    public class ManagersCollection : ICollectionFixture<ProgramStart>
    {
    }

    /// <summary>
    /// Like the program's start: MainForm is created (on a UI thread of its own), which creates
    /// the USB device window before any manager reaches it, with the UsbLibrary stand-in's audiometer plugged in from a
    /// data file in a temporary device folder.
    /// </summary>
    public sealed class ProgramStart : UiThreadFixture
    {
        public readonly string DeviceFolder = Path.Combine(Path.GetTempPath(), "managers-devices-" + Guid.NewGuid().ToString("N"));

        public ProgramStart()
        {
            Directory.CreateDirectory(DeviceFolder);
            Environment.SetEnvironmentVariable("USBLIBRARY_DEVICES", DeviceFolder);
            Plug("USB-350B", 10, "104", DateTime.Today.AddMonths(-2));
            Run(() =>
            {
                // MainForm's constructor makes the device window (setting RunMode makes a new one)
                // and shows it, as the program does.
                AudioConsole.Presentation.Forms.MainForm.GetInstance.ToString();
                // The operation panels hear of the device from their construction; on its arrival
                // they would show the main window (its operator and patient dialogs), which these
                // tests leave hidden. They are cut off as the XML2/XML3 starts do.
                AudioConsole.Presentation.Forms.MainForm.GetInstance.RightControl.OperationControlContainer.DisconnectOnDeviceArrivedEvent();
                WaitReady();
            });
        }

        /// <summary>Puts (or replaces) the audiometer's data file: the device is plugged in.</summary>
        public void Plug(string model, int typeIndex, string firmware, DateTime calibrated)
        {
            // Written aside and moved in, so the port's folder watch never reads a half-written file.
            string file = Path.Combine(DeviceFolder, "audiometer.sim"), part = file + ".part";
            File.WriteAllText(part,
                "VendorId=0C33\nProductId=1234\nDeviceTypeIndex=" + typeIndex + "\nHWPrint=3\nManufacturer=Quadetor\n" +
                "Model=" + model + "\nSerial=A-2411-NRD\nFirmware=" + firmware + "\nCalibrationDate=" + calibrated.ToString("yyyyMMdd") + "\n" +
                "Transducers=2,7,40,0,0,21,0\nReactionTimeMs=100\nThreshold.Right=1000:30\nThreshold.Left=1000:40\n");
            File.Delete(file);
            File.Move(part, file);
        }

        /// <summary>Takes the audiometer's data file away: the device is unplugged.</summary>
        public void Unplug()
        {
            File.Delete(Path.Combine(DeviceFolder, "audiometer.sim"));
            Assert.True(Pump(() => !USBForm.GetInstance.QuadetorDeviceArrivedAndReady, 10000), "device still there");
        }

        public void WaitReady()
        {
            // The ready flag alone can be stale just after an unplug; the port must hold the device too.
            Assert.True(Pump(() => USBForm.GetInstance.QuadetorDeviceArrivedAndReady && USBForm.GetInstance.UsbQuadetor.SpecifiedDevice != null, 10000), "device not ready");
        }

        public override void Dispose()
        {
            base.Dispose();
            try { Directory.Delete(DeviceFolder, true); } catch (IOException) { }
        }
    }
}
