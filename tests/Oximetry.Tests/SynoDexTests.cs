/*
 * Tests the SynoDex oximeter front end both in-process and as a child run under mono. The window
 * test sets SynoDex.Program.Owner by reflection, shows MainForm and waits for its status and value
 * labels. The silent-mode test starts a host process named Raltania and reads lines until 397. It
 * then kills the host and expects SynoDex to exit. The last test expects SynoDex to end promptly
 * when no such host runs.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using SynoDex;
using Windows.Devices.Bluetooth.GenericAttributeProfile;
using Windows.Devices.Enumeration;
using Xunit;

namespace Oximetry.Tests
{
    public class SynoDexTests
    {
        /// <summary>The oximeter is switched off between finding its service and opening it.</summary>
        private class SwitchedOffWhileOpening : WinBluetoothLEDevice
        {
            public SwitchedOffWhileOpening(DeviceInformation info) : base(info)
            {
            }

            /// <summary>
            /// Returns the base service only after Wait.Radio has switched to another simulation
            /// file, between lookup and open.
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
            Wait.Radio("oximeters.sim");
            var found = (WinBluetoothLEDevice)WinBluetoothLEDevice.GetDevices().First();
            var device = new SwitchedOffWhileOpening(found.Info);
            Assert.ThrowsAny<Exception>(() => device.Connect());
            Assert.False(device.Connected);
        }

        /// <summary>
        /// The test output folder, where SynoDex.exe is looked for and which is its working
        /// directory.
        /// </summary>
        private static string Dir
        {
            get { return AppDomain.CurrentDomain.BaseDirectory; }
        }

        /// <summary>A native process named Raltania (a copy of sleep), as SynoDex looks for its host by name.</summary>
        private static Process StartHost()
        {
            // A fresh GUID-named temp folder keeps runs apart. The file must be named Raltania
            // because the host is found by process name.
            string host = Path.Combine(Path.GetTempPath(), "oximetry-tests-" + Guid.NewGuid().ToString("N"), "Raltania");
            Directory.CreateDirectory(Path.GetDirectoryName(host));
            File.Copy("/bin/sleep", host);
            // chmod is awaited so the copy is executable before Process.Start launches it.
            Process.Start("chmod", "+x \"" + host + "\"").WaitForExit();
            // The argument 60 keeps the copied sleep alive for up to a minute, longer than the
            // test needs.
            return Process.Start(host, "60");
        }

        private static Process StartSynoDex(string args)
        {
            // The exe path is quoted for base directories with spaces. Stdout is redirected so the
            // tests can read what SynoDex prints.
            var start = new ProcessStartInfo("mono", "\"" + Path.Combine(Dir, "SynoDex.exe") + "\" " + args)
            {
                UseShellExecute = false,
                RedirectStandardOutput = true,
                WorkingDirectory = Dir
            };
            return Process.Start(start);
        }

        [Fact]
        public void Window_shows_the_ready_state_and_the_spo2_of_the_oximeter()
        {
            Wait.Radio("oximeters.sim");
            // Program is reached through reflection, and its static Owner field is set to this
            // test process before MainForm is built.
            typeof(MainForm).Assembly.GetType("SynoDex.Program").GetField("Owner").SetValue(null, Process.GetCurrentProcess());
            using (var form = new MainForm())
            {
                try
                {
                    form.Show();
                    var status = form.Controls["lbStatus"];
                    var value = form.Controls["lbValue"];
                    Assert.True(Wait.For(() => status.Text == "DEVICE_READY" && value.Text == "97%", 15000),
                        status.Text + " " + value.Text);
                }
                finally
                {
                    // Stops the static Elratro3150LE instance so no driver from this test keeps
                    // running.
                    Elratro3150LE.Instance.Stop();
                    form.Close();
                }
            }
        }

        [Fact]
        public void Silent_mode_prints_state_and_spo2_lines_while_the_host_lives()
        {
            Process host = StartHost();
            Process synoDex = null;
            try
            {
                synoDex = StartSynoDex("-silent");
                string line;
                do
                {
                    line = synoDex.StandardOutput.ReadLine();
                    // A null line means SynoDex closed its output before 397 appeared, which fails
                    // the test.
                    Assert.NotNull(line);
                    // Each line must be a digit 0 to 4, optionally followed by more digits.
                    Assert.Matches("^[0-4]([0-9]+)?$", line);
                } while (line != "397");

                host.Kill();
                host.WaitForExit();
                // Draining stdout first keeps a full pipe from blocking SynoDex's exit.
                synoDex.StandardOutput.ReadToEnd();
                Assert.True(synoDex.WaitForExit(5000), "still running without its host");
            }
            finally
            {
                if (!host.HasExited) host.Kill();
                host.WaitForExit();
                // StartInfo.FileName is the copied host path, so this removes the temp folder
                // StartHost made.
                Directory.Delete(Path.GetDirectoryName(host.StartInfo.FileName), true);
                if (synoDex != null && !synoDex.HasExited) synoDex.Kill();
            }
        }

        [Fact]
        public void Ends_at_once_without_its_host()
        {
            // Precondition: no process by that name may already run, or SynoDex would find a host.
            Assert.Empty(Process.GetProcessesByName("Raltania"));
            foreach (string args in new[] { "-silent", "" })
            {
                using (var synoDex = StartSynoDex(args))
                {
                    string output = synoDex.StandardOutput.ReadToEnd();
                    Assert.True(synoDex.WaitForExit(10000), "still running: " + args);
                    // In silent mode nothing may be printed. With an empty argument only the exit
                    // is checked.
                    if (args == "-silent") Assert.Equal("", output);
                }
            }
        }
    }
}
