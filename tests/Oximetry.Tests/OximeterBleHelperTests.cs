/*
 * Checks the BLE oximeter helper against simulated radio traffic chosen with Wait.Radio. One test
 * requires Connect to fail without leaving the device marked connected. The Elratro driver must
 * decode SpO2 and pulse, not show a frame whose sequence counter repeats, and report DEVICE_LOST
 * after a silence. The Berry driver must decode pleth, pulse and SpO2. Device tests start the
 * driver, poll Data or Status with Wait.For under a millisecond timeout, and call Stop in a
 * finally block.
 */
using System;
using System.Diagnostics;
using System.Linq;
using OximeterBleHelper;
using OximeterBleHelper.Berry;
using OximeterBleHelper.Elratro;
using Windows.Devices.Bluetooth.GenericAttributeProfile;
using Windows.Devices.Enumeration;
using Xunit;

namespace Oximetry.Tests
{
    public class OximeterBleHelperTests
    {
        /// <summary>The oximeter is switched off between finding its service and opening it.</summary>
        private class SwitchedOffWhileOpening : WinBluetoothLEDevice
        {
            public SwitchedOffWhileOpening(DeviceInformation info) : base(info)
            {
            }

            /// <summary>
            /// Gets the base service first, then calls Wait.Radio with another simulation file
            /// before returning it. Connect thus finds the service under one radio state and opens
            /// it under another.
            /// </summary>
            public override GattDeviceService Service
            {
                get
                {
                    var service = base.Service;
                    Wait.Radio("data/berry.sim");
                    return service;
                }
            }
        }

        [Fact]
        public void A_service_that_does_not_open_leaves_the_device_not_connected()
        {
            Wait.Radio("data/elratro.sim");
            // Takes the first device the simulation lists and wraps its DeviceInformation in the
            // subclass, so the swap happens inside Connect.
            var found = (WinBluetoothLEDevice)WinBluetoothLEDevice.GetDevices().First();
            var device = new SwitchedOffWhileOpening(found.Info);
            Assert.ThrowsAny<Exception>(() => device.Connect());
            // Even after Connect throws, Connected must remain false.
            Assert.False(device.Connected);
        }

        [Fact]
        public void Elratro_reads_spo2_and_pulse_and_skips_a_repeated_sequence_counter()
        {
            Wait.Radio("data/elratro.sim");
            var device = new Elratro3150LE();
            device.Start();
            try
            {
                Assert.True(Wait.For(() => device.Data?.SpO2Value == 97 && device.Data?.HRValue == 72, 10000), "no 97/72");
                bool repeatShown = false;
                Assert.True(Wait.For(() =>
                {
                    IOximeterData data = device.Data;
                    // Each poll ORs into repeatShown whether SpO2 was ever 80 before 95 arrived;
                    // the test requires that it never was.
                    repeatShown |= data?.SpO2Value == 80;
                    return data?.SpO2Value == 95;
                }, 5000), "no 95");
                Assert.False(repeatShown);
                // The frame carrying 95 also carries a pulse of 300, which must be reported as is.
                Assert.Equal(300, device.Data.HRValue);
                Assert.Equal(EDeviceStatus.DEVICE_READY, device.Status);
            }
            finally
            {
                device.Stop();
            }
        }

        [Fact]
        public void Berry_reads_pleth_pulse_and_spo2()
        {
            Wait.Radio("data/berry.sim");
            var device = new BerryDevice();
            device.Start();
            try
            {
                Assert.True(Wait.For(() => device.Data?.Pleth == 45, 10000), "no pleth");
                Assert.Equal(70, device.Data.HRValue);
                Assert.Equal(96, device.Data.SpO2Value);
                Assert.Equal(EDeviceStatus.DEVICE_READY, device.Status);
            }
            finally
            {
                device.Stop();
            }
        }

        [Fact]
        public void Elratro_reports_the_device_lost_5_s_after_the_last_frame()
        {
            Wait.Radio("data/falls-silent.sim");
            var device = new Elratro3150LE();
            device.Start();
            try
            {
                Assert.True(Wait.For(() => device.Status == EDeviceStatus.DEVICE_READY, 10000), "not ready");
                // Timing starts at the first READY. Loss must follow 4.5 to 8 s later, a window
                // around the 5 s in the test name that leaves room for polling.
                var sinceReady = Stopwatch.StartNew();
                Assert.True(Wait.For(() => device.Status == EDeviceStatus.DEVICE_LOST, 10000), "not lost");
                Assert.InRange(sinceReady.ElapsedMilliseconds, 4500, 8000);
                // After reporting the loss, the driver must stop running by itself within 2 s.
                Assert.True(Wait.For(() => !device.Running, 2000));
            }
            finally
            {
                device.Stop();
            }
        }
    }
}
