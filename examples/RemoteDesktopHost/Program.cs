// The ECG system's part for the RemoteDesktop add-in: it makes the SDK available (hosts the SDK handshake
// service where the add-in's setting Raltania.SDK.Handshake points SdkUtils.IsSdkAvailable), starts the
// add-in, drives its service, prints the callbacks and withdraws the SDK.
// Usage: mono RemoteDesktopHost.exe PATH/Raltania.Addins.RemoteDesktop.exe
// (HOST_SHOW_SECONDS: how long the window stays shown for choosing a tab, default 3.)
using System;
using System.Configuration;
using System.Diagnostics;
using System.ServiceModel;
using System.ServiceModel.Configuration;
using System.Threading;
using System.Windows.Forms;
using Raltania.Addins.RemoteDesktop;
using Raltania.Integration.Proxies.HandshakeService.v1308;

/// <summary>
/// Fixed answers. Any call that succeeds makes SdkUtils.IsSdkAvailable true in the add-in, and
/// closing this host makes it false.
/// </summary>
class Handshake : IHandshakeService
{
    public string GetSoftwareVersion() { return "example host"; }
    public string GetHighestApiVersion() { return "13.10"; }
    public string[] GetAllApiVersions() { return new[] { "13.08", "13.10" }; }
}

/// <summary>
/// ConcurrencyMode.Multiple lets callbacks be dispatched while one of this client's own calls is
/// still in progress, and UseSynchronizationContext false keeps them off any UI thread.
/// </summary>
[CallbackBehavior(ConcurrencyMode = ConcurrencyMode.Multiple, UseSynchronizationContext = false)]
class Callback : IRemoteDesktopServiceCallback
{
    public void NotifySelectionChanged(int selected)
    {
        Console.WriteLine("host: NotifySelectionChanged({0})", selected);
    }
}

static class Program
{
    /// <summary>
    /// The SDK must be up before the add-in starts, since the add-in runs only while
    /// SdkUtils.IsSdkAvailable holds. Closing it at the end is what makes the add-in stop.
    /// </summary>
    static int Main(string[] args)
    {
        var addin = args[0];
        // Reads the add-in's own .config file, which is the add-in path with ".config" appended.
        var config = ConfigurationManager.OpenExeConfiguration(addin);
        var sdk = new ServiceHost(typeof(Handshake));
        // The same setting the add-in's SdkUtils reads. The NetTcpBinding needs a net.tcp address,
        // and a missing setting throws NullReferenceException at .Value.
        sdk.AddServiceEndpoint(typeof(IHandshakeService), new NetTcpBinding(SecurityMode.None),
            config.AppSettings.Settings["Raltania.SDK.Handshake"].Value);
        sdk.Open();
        Console.WriteLine("host: SDK available");

        // The path is quoted so that spaces in it survive as one argument to mono.
        var process = Process.Start(new ProcessStartInfo("mono", "\"" + addin + "\"") { UseShellExecute = false });
        // Connect retries while the add-in is still starting its service.
        var service = Connect(AddinAddress(config));

        service.SetWorkstations(new[] {
            new RemoteDesktopSetup { Protocol = RemoteDesktopProtocol.Rdp, Computer = "127.0.0.1", UserName = "ecg1", Port = 3389, Number = 0 },
            new RemoteDesktopSetup { Protocol = RemoteDesktopProtocol.Rdp, Computer = "127.0.0.1", UserName = "ecg2", Port = 3390, Number = 1, Selected = true },
            new RemoteDesktopSetup { Protocol = RemoteDesktopProtocol.Rdp, Computer = "127.0.0.1", UserName = "off", Port = 3391, Number = 2, Disabled = true },
        });
        Console.WriteLine("host: SetWorkstations sent");
        Thread.Sleep(1000);

        service.ShowWindow(new RemoteWindowSetup { PositionX = 100, PositionY = 80, Width = 640, Height = 480,
            State = FormWindowState.Normal, StartPostion = FormStartPosition.Manual, Title = "Remote workstations",
            BorderStyle = FormBorderStyle.Sizable });
        Console.WriteLine("host: ShowWindow sent");
        service.SelectionChanged(0);
        // Defaults to 3 seconds, so HOST_SHOW_SECONDS=10 gives 10000 ms. A non-numeric value
        // throws.
        Thread.Sleep(int.Parse(Environment.GetEnvironmentVariable("HOST_SHOW_SECONDS") ?? "3") * 1000);

        service.HideWindow();
        Console.WriteLine("host: HideWindow sent");
        Thread.Sleep(1500);

        sdk.Close();
        Console.WriteLine("host: SDK withdrawn");
        // Waits up to 15 s for the add-in to notice that the SDK is gone. The exit code is 0 if it
        // ended and 1 if not.
        var ended = process.WaitForExit(15000);
        Console.WriteLine(ended ? "host: add-in ended, exit code " + process.ExitCode : "host: add-in still running");
        return ended ? 0 : 1;
    }

    // The add-in's endpoint as its own .config names it.
    static string AddinAddress(Configuration config)
    {
        // The service is found under its full type name, and its first configured endpoint gives
        // the address.
        var services = ServiceModelSectionGroup.GetSectionGroup(config).Services.Services;
        return services["Raltania.Addins.RemoteDesktop.RemoteDesktopService"].Endpoints[0].Address.ToString();
    }

    static IRemoteDesktopService Connect(string address)
    {
        // There are at most 41 attempts, each with a new factory and callback. The first 40
        // failures each wait 0.5 s, about 20 s in all, and the exception from the 41st leaves
        // Connect because the filter no longer matches.
        for (var i = 0; ; i++)
        {
            try
            {
                var factory = new DuplexChannelFactory<IRemoteDesktopService>(new InstanceContext(new Callback()),
                    new NetTcpBinding(SecurityMode.None), address);
                var service = factory.CreateChannel();
                ((IClientChannel)service).Open();
                return service;
            }
            catch (Exception) when (i < 40)
            {
                Thread.Sleep(500);
            }
        }
    }
}
