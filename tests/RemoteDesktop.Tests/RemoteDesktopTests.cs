/*
 * Tests the remote desktop add-in through a shared AddinFixture. Each test shows the window, sends
 * workstations through the service, and polls with AddinFixture.Until until the form's tabs and
 * RDP controls reach the expected state. The tabs and controls are read on the UI thread via OnUi.
 * Connections sums up each tab as its text, the control's Connected value, its server and its RDP
 * port. A second class runs the add-in program under mono with its own .config, connects to the
 * endpoint configured there, and expects exit code 0 once the SDK side is closed.
 */
using System.Configuration;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using AxMSTSCLib;
using MSTSCLib;
using Raltania.Addins.RemoteDesktop;
using Xunit;

namespace RemoteDesktop.Tests
{
    public class RemoteDesktopTests : IClassFixture<AddinFixture>
    {
        /// <summary>
        /// IClassFixture gives one instance to all tests of this class, so each test calls Show and
        /// sends its own workstations.
        /// </summary>
        readonly AddinFixture addin;

        public RemoteDesktopTests(AddinFixture addin)
        {
            this.addin = addin;
        }

        static RemoteDesktopSetup Workstation(int number, int port, bool selected = false, bool disabled = false)
        {
            return new RemoteDesktopSetup { Protocol = RemoteDesktopProtocol.Rdp, Computer = "127.0.0.1", UserName = "ecg" + number,
                Port = port, Number = number, Selected = selected, Disabled = disabled };
        }

        string[] Connections()
        {
            // Runs on the UI thread, which owns the tabs and ActiveX controls. Each tab must hold
            // exactly one RDP control, or Single throws.
            return addin.OnUi(f => addin.Tabs(f).TabPages.Cast<TabPage>().Select(p =>
            {
                var rdp = p.Controls.OfType<AxMsTscAxNotSafeForScripting>().Single();
                // Connected shows as 0 or 1, which the tests match as "] 1 ". An unconnected tab
                // shows no server, as in "0 :3389".
                return string.Format("{0} {1} {2}:{3}", p.Text, rdp.Connected, rdp.Server, ((IMsRdpClientAdvancedSettings7)rdp.AdvancedSettings).RDPPort);
            }).ToArray());
        }

        [Fact]
        public void SetWorkstationsRebuildsTabsAndTheTimerConnectsTheSelectedOne()
        {
            addin.Show();
            addin.Service.SetWorkstations(new[] { Workstation(0, 3389), Workstation(1, 3390, selected: true), Workstation(2, 3391, disabled: true) });

            // The disabled workstation gets no tab, so two remain. Polling continues until the
            // selected second one is connected.
            Assert.True(AddinFixture.Until(() => Connections().Length == 2 && Connections()[1].Contains("] 1 ")), string.Join("; ", Connections()));
            // Only the selected tab is connected. The other keeps its port but has no server.
            Assert.Equal(new[] { "Computer 1 - [127.0.0.1] 0 :3389", "Computer 2 - [127.0.0.1] 1 127.0.0.1:3390" }, Connections());
        }

        [Fact]
        public void TheSelectedWorkstationIsConnectedWhenADisabledOneComesBeforeIt()
        {
            addin.Show();
            addin.Service.SetWorkstations(new[] { Workstation(0, 3389, disabled: true), Workstation(1, 3390, selected: true), Workstation(2, 3391) });

            // A disabled entry ahead of the selected one shifts the indices: workstation 1 becomes
            // tab 0.
            Assert.True(AddinFixture.Until(() => Connections().Length == 2 && Connections()[0].Contains("] 1 ")), string.Join("; ", Connections()));
            Assert.Equal("Computer 2 - [127.0.0.1] 1 127.0.0.1:3390", Connections()[0]);
            // Only the caption and the unconnected state of the third workstation are fixed.
            Assert.StartsWith("Computer 3 - [127.0.0.1] 0 ", Connections()[1]);
        }

        [Fact]
        public void ShowWindowPlacesTheWindow()
        {
            // The form must end at exactly this left, top, width and height, with the Workstations
            // caption.
            addin.Show(120, 90, 520, 410);

            Assert.True(AddinFixture.Until(() => addin.OnUi(f => f.Visible)));
            Assert.Equal("120,90 520x410 Workstations", addin.OnUi(f => string.Format("{0},{1} {2}x{3} {4}", f.Left, f.Top, f.Width, f.Height, f.Text)));
        }

        [Fact]
        public void HideWindowHidesIt()
        {
            addin.Show();
            Assert.True(AddinFixture.Until(() => addin.OnUi(f => f.Visible)));

            addin.Service.HideWindow();

            Assert.True(AddinFixture.Until(() => !addin.OnUi(f => f.Visible)));
        }

        [Fact]
        public void ATabChosenInTheWindowReachesTheHost()
        {
            addin.Show();
            addin.Service.SetWorkstations(new[] { Workstation(0, 3389, selected: true), Workstation(1, 3390) });
            Assert.True(AddinFixture.Until(() => Connections().Length == 2 && Connections()[0].Contains("] 1 ")));
            // Empties the selections queued while the first tab connected, so only the change
            // below can satisfy the wait.
            while (addin.Callback.Selections.TryDequeue(out _)) { }

            // A tab change made on the UI thread must reach the host's callback as index 1.
            addin.OnUi(f => addin.Tabs(f).SelectedTabPageIndex = 1);

            Assert.True(AddinFixture.Until(() => addin.Callback.Selections.Contains(1)));
        }

        [Fact]
        public void TheHostsSelectionChoosesTheTab()
        {
            addin.Show();
            addin.Service.SetWorkstations(new[] { Workstation(0, 3389, selected: true), Workstation(1, 3390) });
            Assert.True(AddinFixture.Until(() => Connections().Length == 2 && Connections()[0].Contains("] 1 ")));

            // The host's choice of index 1 must switch the tab and connect that workstation.
            addin.Service.SelectionChanged(1);

            Assert.True(AddinFixture.Until(() => Connections()[1].Contains("] 1 ")), string.Join("; ", Connections()));
            Assert.Equal(1, addin.OnUi(f => addin.Tabs(f).SelectedTabPageIndex));
        }
    }

    /// <summary>The add-in program as the ECG system starts it, with its own .config.</summary>
    public class AddinProgramTests
    {
        [Fact]
        public void TheProgramEndsOnceTheSdkIsGoneAndItsTestWorkstationComesFromTheSetting()
        {
            // Opens the exe's own .config so that the test uses the same handshake and endpoint
            // settings as the program.
            var exe = Path.Combine(System.AppDomain.CurrentDomain.BaseDirectory, "Raltania.Addins.RemoteDesktop.exe");
            var config = ConfigurationManager.OpenExeConfiguration(exe);
            // HostSdk opens the host side named by the handshake setting; closing it later must
            // end the program.
            var sdk = AddinFixture.HostSdk(config.AppSettings.Settings["Raltania.SDK.Handshake"].Value);
            var process = Process.Start(new ProcessStartInfo("mono", "\"" + exe + "\"") { UseShellExecute = false, RedirectStandardOutput = true });
            try
            {
                // Connects to the first endpoint address configured for the service, with a fresh
                // callback.
                var service = AddinFixture.Connect(System.ServiceModel.Configuration.ServiceModelSectionGroup.GetSectionGroup(config)
                    .Services.Services["Raltania.Addins.RemoteDesktop.RemoteDesktopService"].Endpoints[0].Address.ToString(), new Callback());
                service.ShowWindow(new RemoteWindowSetup { Width = 300, Height = 200 });
                // The program must still be running two seconds after ShowWindow while the SDK
                // stays open.
                Assert.False(process.WaitForExit(2000));

                sdk.Close();

                // After sdk.Close the program must exit within 15 s with code 0.
                Assert.True(process.WaitForExit(15000));
                Assert.Equal(0, process.ExitCode);
                // Shown before SetWorkstations: the built-in test workstation, from the setting.
                var output = process.StandardOutput.ReadToEnd();
                Assert.Contains("connected to 127.0.0.1:3389 as Test", output);
                // No 192.168 address may appear anywhere in the output.
                Assert.DoesNotContain("192.168", output);
            }
            finally
            {
                if (!process.HasExited) process.Kill();
            }
        }
    }
}
