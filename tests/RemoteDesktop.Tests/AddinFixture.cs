/*
 * Plays the ECG system's side for the remote desktop add-in tests. The fixture hosts a handshake
 * service at the address from the app settings, starts the add-in's entry point on its own STA
 * thread, and connects a duplex client, retrying while the add-in's service is still starting. It
 * then finds the viewer form by reflection and gives the add-in a local workstation. OnUi runs
 * code on the viewer's own synchronization context. The assembly attribute makes every test in the
 * assembly run one at a time.
 */
using System;
using System.Configuration;
using System.Linq;
using System.ServiceModel;
using System.ServiceModel.Configuration;
using System.Threading;
using System.Windows.Forms;
using DevExpress.XtraTab;
using Raltania.Addins.RemoteDesktop;
using Raltania.Integration.Proxies.HandshakeService.v1308;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace RemoteDesktop.Tests
{
    public class Handshake : IHandshakeService
    {
        /// <summary>
        /// Fixed answers that report 13.10 as the only API version.
        /// </summary>
        public string GetSoftwareVersion() { return "test"; }
        public string GetHighestApiVersion() { return "13.10"; }
        public string[] GetAllApiVersions() { return new[] { "13.10" }; }
    }

    /// <summary>
    /// Callbacks run on WCF's threads rather than being posted to a synchronization context, and
    /// may overlap, so the selections go into a concurrent queue.
    /// </summary>
    [CallbackBehavior(ConcurrencyMode = ConcurrencyMode.Multiple, UseSynchronizationContext = false)]
    public class Callback : IRemoteDesktopServiceCallback
    {
        public readonly System.Collections.Concurrent.ConcurrentQueue<int> Selections = new System.Collections.Concurrent.ConcurrentQueue<int>();
        public void NotifySelectionChanged(int selected) { Selections.Enqueue(selected); }
    }

    /// <summary>
    /// The ECG system's side: the SDK handshake where the setting points, the add-in's own Main on a UI
    /// thread of this process, and a duplex client of its service.
    /// </summary>
    public class AddinFixture : IDisposable
    {
        public static ServiceHost HostSdk(string address)
        {
            var sdk = new ServiceHost(typeof(Handshake));
            sdk.AddServiceEndpoint(typeof(IHandshakeService), new NetTcpBinding(SecurityMode.None), address);
            sdk.Open();
            return sdk;
        }

        public static IRemoteDesktopService Connect(string address, Callback callback)
        {
            // Attempts 0 to 39 that fail sleep 500 ms and retry, about 20 s in all; the exception
            // filter is false at attempt 40, so that failure propagates.
            for (var i = 0; ; i++)
            {
                try
                {
                    // Each attempt builds a new factory and channel, so no faulted channel is
                    // reused.
                    var service = new DuplexChannelFactory<IRemoteDesktopService>(new InstanceContext(callback),
                        new NetTcpBinding(SecurityMode.None), address).CreateChannel();
                    ((IClientChannel)service).Open();
                    return service;
                }
                catch (Exception) when (i < 40)
                {
                    Thread.Sleep(500);
                }
            }
        }

        public static bool Until(Func<bool> condition, int ms = 8000)
        {
            // Polls every 100 ms; with the default 8000 ms it returns false once waited reaches
            // 8100, i.e. after 81 failed checks.
            for (var waited = 0; !condition(); waited += 100)
            {
                if (waited > ms) return false;
                Thread.Sleep(100);
            }
            return true;
        }

        readonly ServiceHost sdk;
        public readonly Thread Ui;
        public readonly Callback Callback = new Callback();
        public readonly IRemoteDesktopService Service;

        public AddinFixture()
        {
            // The handshake goes up first, at the address the add-in is configured to contact.
            sdk = HostSdk(ConfigurationManager.AppSettings["Raltania.SDK.Handshake"]);
            Ui = new Thread(() => typeof(IRemoteDesktopService).Assembly.EntryPoint.Invoke(null, null));
            // The apartment state must be set before Start; WinForms needs an STA thread.
            Ui.SetApartmentState(ApartmentState.STA);
            Ui.Start();
            // Reads the add-in service's address from the first endpoint in the exe config's
            // service model section.
            var services = ServiceModelSectionGroup.GetSectionGroup(ConfigurationManager.OpenExeConfiguration(ConfigurationUserLevel.None)).Services.Services;
            Service = Connect(services["Raltania.Addins.RemoteDesktop.RemoteDesktopService"].Endpoints[0].Address.ToString(), Callback);
            // The result of Until is ignored: after about 8 s the constructor goes on even if the
            // viewer never appeared.
            Until(() => ViewerType.GetField("CurrentInstance").GetValue(null) != null);
            // Workstations on this machine before any window is shown, so the built-in test ones are never used.
            Service.SetWorkstations(new[] { new RemoteDesktopSetup { Protocol = RemoteDesktopProtocol.Rdp, Computer = "127.0.0.1", Port = 3389 } });
        }

        static readonly Type ViewerType = typeof(IRemoteDesktopService).Assembly.GetType("Raltania.Addins.RemoteDesktop.RemoteDesktopViewer");

        // The viewer's own UI context (RemoteDesktopViewer.SyncContext), usable before its window exists.
        public T OnUi<T>(Func<Form, T> func)
        {
            var type = ViewerType;
            var form = (Form)type.GetField("CurrentInstance").GetValue(null);
            var result = default(T);
            ((SynchronizationContext)type.GetField("SyncContext").GetValue(form)).Send(_ => result = func(form), null);
            return result;
        }

        public XtraTabControl Tabs(Form form)
        {
            // Single requires exactly one tab control among the form's direct child controls.
            return form.Controls.OfType<XtraTabControl>().Single();
        }

        public void Show(int x = 100, int y = 80, int width = 500, int height = 400)
        {
            Service.ShowWindow(new RemoteWindowSetup { PositionX = x, PositionY = y, Width = width, Height = height,
                State = FormWindowState.Normal, StartPostion = FormStartPosition.Manual, Title = "Workstations",
                BorderStyle = FormBorderStyle.Sizable });
        }

        public void Dispose()
        {
            sdk.Close();
            // The handshake host is closed first; then the test waits at most 15 s for the
            // add-in's thread to end.
            Ui.Join(15000);
        }
    }
}
