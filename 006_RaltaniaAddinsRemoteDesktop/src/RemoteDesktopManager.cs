/*
 * Holds process-wide state shared by the service and the viewer form: the current service, the
 * workstation list and the selected workstation number. Setup stores new setups and posts Init to
 * the form's captured UI context, so the tabs are rebuilt on the UI thread rather than on the
 * caller's thread.
 */
using System.Collections.Generic;
namespace Raltania.Addins.RemoteDesktop
{
    internal class RemoteDesktopManager
    {
        public static RemoteDesktopManager Ref
        {
            get
            {
                return   instance;
            }
        }

        static RemoteDesktopManager instance = new RemoteDesktopManager();      

        public RemoteDesktopService Service
        {
            get
            {
                return service;
            }
            set
            {
                // Assigning a new service disposes the previous one first, so only one service
                // instance is kept alive at a time.
                if (service != null)
                {
                    service.Dispose();
                    service = null;
                }
                service = value;
            }
        }

        public bool KeepBackgroundRdpConnections { get; set; }

        RemoteDesktopService service;
        int selectedWorkstation;

        public int SelectedWorkstation {
            get { return selectedWorkstation; }
            set {
                // An unchanged value returns early, so setting the same number twice sends no
                // notification to the service.
                if (selectedWorkstation == value) return;
                selectedWorkstation = value;
                service.SelectionChanged(selectedWorkstation);
            }
        }

        public IEnumerable<RemoteDesktopSetup> DesktopSetups { get; set; }

        RemoteDesktopSetup[] TestDesktopSetups = {RemoteDesktopSetup.Test1, RemoteDesktopSetup.Test2, RemoteDesktopSetup.Test3};

        private RemoteDesktopManager()
        {
            // Until Setup is called, the viewer shows the three built-in test entries.
            DesktopSetups = TestDesktopSetups;
        }

        internal void Setup(RemoteDesktopSetup[] options)
        {
            DesktopSetups = options;
            var form = RemoteDesktopViewer.CurrentInstance;
            form.SyncContext.Post(_ =>
                {
                    form.Init();
                }, null);
        }
    }
}
