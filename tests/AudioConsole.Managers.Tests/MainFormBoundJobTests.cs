/*
 * Tests that run on the shared ProgramStart fixture's UI thread and check how the instrument
 * manager reads the simulated audiometer. They cover its features and dB limits, the
 * calibration-date warning after re-plugging with an old and then a recent date, and an SM
 * identity fed to a COM port control one character at a time. Each test first calls
 * WireInstrumentDisplay, because the manager gets its status labels and icons only once the
 * instrument control has been shown.
 */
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
    /// <summary>
    /// Joining the "managers" collection gives these tests the same ProgramStart as the other
    /// manager tests, and they run one at a time because the singletons they touch are shared.
    /// </summary>
    [Collection("managers")]
    public class MainFormBoundJobTests
    {
        private readonly ProgramStart _start;

        public MainFormBoundJobTests(ProgramStart start)
        {
            _start = start;
        }

        /// <summary>
        /// Static, so the host form is made once in the test process and later tests reuse the
        /// control it already wired.
        /// </summary>
        private static Form _instrumentHost;

        /// <summary>As on the program's left side: the instrument control is shown, and its Load hands
        /// the manager its status labels and icons.</summary>
        private static void WireInstrumentDisplay()
        {
            // Later calls return here, so the singleton control is never moved into a second form
            // and its Load does not run again.
            if (_instrumentHost != null) return;
            _instrumentHost = new Form();
            _instrumentHost.Controls.Add(AudioConsole.Presentation.UserControls.InstrumentManagerControl.GetInstance);
            // Show has to run on the fixture's UI thread, which is why every caller is inside
            // _start.Run.
            _instrumentHost.Show();
        }

        [Fact]
        public void InstrumentManagerGivesTheStandInModelsFeaturesAndLimits()
        {
            _start.Run(() =>
            {
                WireInstrumentDisplay();
                // This relies on the fixture's device; the calibration test ends by plugging the
                // same model back in.
                Assert.Equal("USB-350B", USBManager.GetInstance.ConnectedDevice.UsbDeviceType);
                Instrumentfeature feature = new Instrumentfeature();
                InstrumentManager.GetInstance.SetupInstrumentFeatures("D1", feature);

                // USB-350B, firmware 104
                Assert.True(feature.PureToneAudiometri && feature.Bone && feature.Masking_NB && feature.SISITest && feature.WeberTest);
                Assert.True(feature.Warble && feature.Binaural && feature.MCLUCL && feature.Aided);
                Assert.False(feature.SpeechAudiometri || feature.FreeField || feature.LicensekeyNeeded);
                // Eleven limits are checked for air conduction and eleven for bone conduction.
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
                // Unplug waits until the USB window reports the device gone, so the next Plug is a
                // fresh arrival.
                _start.Unplug();
                _start.Plug("USB-350B", 10, "104", new DateTime(2015, 3, 1));
                _start.WaitReady();
                // USBCalibWarning is read only after this refresh.
                InstrumentManager.GetInstance.UpdateInstrumentDisplayInformation();
                Assert.True(InstrumentManager.GetInstance.USBCalibWarning);

                _start.Unplug();
                // Two months back, as the fixture plugs it, so later tests find the device as they
                // expect.
                _start.Plug("USB-350B", 10, "104", DateTime.Today.AddMonths(-2));
                _start.WaitReady();
                InstrumentManager.GetInstance.UpdateInstrumentDisplayInformation();
                Assert.False(InstrumentManager.GetInstance.USBCalibWarning);
            });
        }

        [Fact]
        public void AnSMIdentityOnTheComPortGivesItsModelAndLimitsAndItsKeyIsChecked()
        {
            _start.Run(() =>
            {
                WireInstrumentDisplay();
                InstrumentManager.GetInstance.SetAudiogram0(new AudioSession());
                // Gives the manager a stored key that differs from the one in the identity, so the
                // check has something to refuse.
                SetupManager.GetInstance.LicenseKeys.Add("stored");
                // Byte by byte, as the port hands them over: "ID S" and 90 characters, the key at 74.
                AudioConsole.Presentation.UserControls.ComPortControl port = new AudioConsole.Presentation.UserControls.ComPortControl();
                // Trace: 74 characters of identity plus 20 of key make 94, which is "ID S"
                // followed by 90 more; each character is handed over as DataByte and parsed before
                // the next one.
                foreach (char c in "ID SM960-CLINICAL".PadRight(74) + "KEY1234".PadRight(20))
                {
                    port.DataByte = c;
                    InstrumentManager.GetInstance.ParseCOMData(port);
                }
                // The key is removed before the asserts, so the list is restored even when an
                // assert fails.
                SetupManager.GetInstance.LicenseKeys.Remove("stored");
                Assert.Equal("SM960-CLINICAL", InstrumentManager.GetInstance.SMxxxDeviceType);
                Assert.Equal(new[] { 80, 100, 120, 120, 120, 120, 120, 120, 120, 100, 90 }, InstrumentManager.GetInstance.MaxdBLevelAir);
                Assert.Equal("1234", InstrumentManager.GetInstance.ReceivedKey);
                // "1234" is not among the stored keys, so the licence is refused.
                Assert.False(InstrumentManager.GetInstance.SMxxxLicenseOk);
            });
        }
    }
}
