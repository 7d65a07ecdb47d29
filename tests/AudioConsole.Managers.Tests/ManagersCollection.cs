using System;
using System.Collections.Concurrent;
using System.IO;
using System.Threading;
using System.Windows.Forms;
using Quadetor.Presentation;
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
    public sealed class ProgramStart : IDisposable
    {
        public readonly string DeviceFolder = Path.Combine(Path.GetTempPath(), "managers-devices-" + Guid.NewGuid().ToString("N"));
        readonly BlockingCollection<Action> _work = new BlockingCollection<Action>();
        readonly Thread _ui;

        public ProgramStart()
        {
            Directory.CreateDirectory(DeviceFolder);
            Environment.SetEnvironmentVariable("USBLIBRARY_DEVICES", DeviceFolder);
            Plug("USB-350B", 10, "104", DateTime.Today.AddMonths(-2));
            _ui = new Thread(() => { foreach (Action a in _work.GetConsumingEnumerable()) a(); }) { IsBackground = true };
            _ui.SetApartmentState(ApartmentState.STA);
            _ui.Start();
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

        /// <summary>Runs a test body on the UI thread and rethrows its failure.</summary>
        public void Run(Action body)
        {
            Exception error = null;
            using (ManualResetEventSlim done = new ManualResetEventSlim())
            {
                _work.Add(() => { try { body(); } catch (Exception e) { error = e; } finally { done.Set(); } });
                done.Wait();
            }
            if (error != null) throw new Exception(error.Message, error);
        }

        /// <summary>Pumps window messages until the condition holds or the time is up.</summary>
        public static bool Pump(Func<bool> condition, int ms)
        {
            DateTime end = DateTime.UtcNow.AddMilliseconds(ms);
            while (!condition())
            {
                if (DateTime.UtcNow > end) return false;
                Application.DoEvents();
                Thread.Sleep(5);
            }
            return true;
        }

        public void Dispose()
        {
            _work.CompleteAdding();
            try { Directory.Delete(DeviceFolder, true); } catch (IOException) { }
        }
    }
}
