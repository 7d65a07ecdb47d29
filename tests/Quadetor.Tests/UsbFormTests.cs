/*
 * Runs the service window against a simulated audiometer, whose data file in a temporary folder
 * stands for a plugged-in device. The class fixture shows the window once on its UI thread and
 * waits until the device is ready. Each test then runs on that thread through Run, sets commands
 * on the shared USBForm instance, and pumps window messages until the expected status bits or
 * events arrive. Tests that switch a tone on, or unplug the device, put it back in their finally
 * blocks, because every test in the class shares the one window and device.
 */
using System;
using System.IO;
using System.Threading;
using System.Windows.Forms;
using Quadetor.Common;
using Quadetor.Presentation;
using Enterprise.Tests;
using Xunit;

namespace Quadetor.Tests
{
    /// <summary>
    /// Runs USBForm (the singleton service window) on one UI thread against the simulated audiometer
    /// of the UsbLibrary stand-in, which is plugged in by putting its data file into the device folder.
    /// </summary>
    public sealed class DeviceFixture : UiThreadFixture
    {
        public const string DeviceFile = @"# test audiometer
VendorId=0C33
ProductId=1234
DeviceTypeIndex=10
HWPrint=3
Manufacturer=Quadetor
Model=USB-350B
Serial=B-2309-TST
Firmware=105
CalibrationDate=20240917
Transducers=2,7,40,0,0,21,0
ReactionTimeMs=100
Threshold.Right=1000:30,2000:35
Threshold.Left=1000:50,2000:55
";
        /// <summary>
        /// A fresh GUID per fixture gives each run its own device folder, so files left by another
        /// run are not seen as devices.
        /// </summary>
        public readonly string Folder = Path.Combine(Path.GetTempPath(), "quadetor-tests-" + Guid.NewGuid().ToString("N"));
        public string FilePath { get { return Path.Combine(Folder, "audiometer.sim"); } }

        public DeviceFixture()
        {
            Directory.CreateDirectory(Folder);
            // Set before the form is shown, so the device search looks in this folder rather than
            // anywhere else.
            Environment.SetEnvironmentVariable("USBLIBRARY_DEVICES", Folder);
            Plug();
            Run(() =>
            {
                USBForm.RunMode = RunMode.AUDIOCONSOLE;
                USBForm.GetInstance.Show();
                // Waits up to 10 s with messages pumped; a failure here is rethrown by Run and
                // fails the fixture, and with it every test in the class.
                Assert.True(Pump(() => USBForm.GetInstance.QuadetorDeviceArrivedAndReady, 10000), "device not ready");
            });
        }

        public void Plug() { File.WriteAllText(FilePath, DeviceFile); }

        public override void Dispose()
        {
            // The base call ends the UI thread's work queue first; only an IOException from the
            // delete is swallowed, so a file still held open does not fail teardown.
            base.Dispose();
            try { Directory.Delete(Folder, true); } catch (IOException) { }
        }
    }

    public class UsbFormTests : IClassFixture<DeviceFixture>
    {
        readonly DeviceFixture _f;
        public UsbFormTests(DeviceFixture f) { _f = f; }

        /// <summary>
        /// Every access goes through GetInstance, so all tests talk to the same window the fixture
        /// showed.
        /// </summary>
        static USBForm Usb { get { return USBForm.GetInstance; } }

        /// <summary>Presents a tone through the 7-byte command 0 and returns when its status report is back.</summary>
        static void Tone(int hz, int dB, bool right, bool on)
        {
            Usb.SetFreq(hz);
            Usb.SetAirBone_Att(dB);
            Usb.ControlByteToUSB.LeftRight = right;
            Usb.SetInterrupter(on);
            Usb.Execute();
            // Only the tone and ear bits are awaited, for up to 2 s; other parts of the status
            // report are not checked here.
            Assert.True(DeviceFixture.Pump(() => Usb.Bit_ToneOn == on && Usb.Bit_LeftRight == right, 2000), "no status report");
        }

        [Fact]
        public void Device_is_found_and_identified()
        {
            _f.Run(() =>
            {
                Assert.True(Usb.QuadetorDeviceArrivedAndReady);
                Assert.Equal("USB-350B", Usb.UsbDeviceType);
                Assert.Equal("B-2309-TST", Usb.Serielnumber);
                Assert.Equal(23, Usb.Serielnumber_YY);
                Assert.Equal("105", Usb.FirmwareVersion);
                Assert.Equal("20240917", Usb.CalibrationDate);
                Assert.Equal("TDH-39", TransducerManager.GetInstance.Headphone1.Name);
            });
        }

        [Fact]
        public void Tone_reaches_the_device_and_its_status_comes_back()
        {
            _f.Run(() =>
            {
                // Sets a known start (125 Hz, left, tone off), so the next tone changes frequency,
                // ear and tone state each exactly once.
                Tone(125, 0, false, false);
                // The condition is always false, so this pumps messages for the full 300 ms and
                // lets late events from the start tone pass before the handlers attach.
                DeviceFixture.Pump(() => false, 300);
                int toneOn = 0, rightEar = 0, freqChange = 0;
                EventHandler onTone = (s, e) => toneOn++, onRight = (s, e) => rightEar++, onFreq = (s, e) => freqChange++;
                Usb.OnToneOn += onTone; Usb.OnRightEar += onRight; Usb.OnFrequencyChange += onFreq;
                try
                {
                    Tone(2000, 10, true, true);
                    // Exactly one of each is required, so a repeated event for the same change
                    // also fails the test.
                    Assert.True(DeviceFixture.Pump(() => toneOn == 1 && rightEar == 1 && freqChange == 1, 1000));
                    Assert.Equal(2000, Usb.Freq.Hz);
                    Assert.Equal(10, Usb.AirBone_Att.dB);
                    Assert.True(Usb.Bit_LeftRight);
                }
                finally
                {
                    Usb.OnToneOn -= onTone; Usb.OnRightEar -= onRight; Usb.OnFrequencyChange -= onFreq;
                    // Switches the tone off whether or not the asserts passed, so later tests
                    // start without a tone on.
                    Tone(2000, 10, true, false);
                }
            });
        }

        [Fact]
        public void Patient_answers_a_tone_at_threshold_and_not_one_below()
        {
            _f.Run(() =>
            {
                int responses = 0;
                EventHandler onResponse = (s, e) => responses++;
                Usb.OnPatientResponseOn += onResponse;
                try
                {
                    Tone(1000, 45, false, true);   // left threshold 50 dB: not heard
                    // The return value is ignored: this pumps up to 600 ms, leaving early only if
                    // a response arrives, and the assert below decides.
                    DeviceFixture.Pump(() => responses > 0, 600);
                    Assert.Equal(0, responses);
                    // The left tone is switched off before the right one is presented, so at most
                    // one ear has a tone at a time.
                    Tone(1000, 45, false, false);
                    Tone(1000, 30, true, true);    // right threshold 30 dB: heard
                    Assert.True(DeviceFixture.Pump(() => responses == 1, 2000), "no patient response");
                    Assert.True(Usb.Bit_PatientResponseOn);
                }
                finally
                {
                    Usb.OnPatientResponseOn -= onResponse;
                    Tone(1000, 30, true, false);
                }
                // Checked after the tone is off: the response bit must have cleared with it.
                Assert.False(Usb.Bit_PatientResponseOn);
            });
        }

        [Fact]
        public void Usb200_frame_round_trip()
        {
            _f.Run(() =>
            {
                USB200_class.M200_class.G4_class g4 = Usb.USB200.M200.G4;
                // Zeroing these fields lets the wait below tell a fresh answer from stale values.
                g4.DeviceID = 0;
                g4.BoneConducter = 0;
                g4.Function = 0;
                g4.Execute();
                // The frame counts as answered once DeviceID reads 10; the other fields are then
                // compared against the values read from the device.
                Assert.True(DeviceFixture.Pump(() => g4.DeviceID == 10, 2000), "no M200.G4 answer");
                Assert.Equal(3, g4.HWID);
                Assert.Equal(7, g4.BoneConducter);
                Assert.Equal(21, g4.ContralateralPhone);
            });
        }

        [Fact]
        public void Unplugging_raises_the_removal_event()
        {
            _f.Run(() =>
            {
                int removed = 0;
                EventHandler onRemoved = (s, e) => removed++;
                Usb.OnQuadetorDeviceRemoved += onRemoved;
                try
                {
                    // Deleting the data file is the unplug; the form then clears its device
                    // details, which leaves the serial number empty.
                    File.Delete(_f.FilePath);
                    Assert.True(DeviceFixture.Pump(() => removed == 1, 3000), "no removal event");
                    Assert.False(Usb.QuadetorDeviceArrivedAndReady);
                    Assert.Equal("", Usb.Serielnumber);
                }
                finally
                {
                    Usb.OnQuadetorDeviceRemoved -= onRemoved;
                    // Re-plugs in finally, so later tests in the class still find a device.
                    _f.Plug();
                }
                // Waits up to 10 s for the device to be ready again; this is reached only when the
                // try block passed.
                Assert.True(DeviceFixture.Pump(() => Usb.QuadetorDeviceArrivedAndReady, 10000), "no re-arrival");
            });
        }
    }
}
