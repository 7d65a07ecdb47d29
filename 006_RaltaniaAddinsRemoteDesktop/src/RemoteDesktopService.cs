/*
 * Hosts a duplex WCF service that passes workstation setup to RemoteDesktopManager and drives the
 * RemoteDesktopViewer form by posting actions to its synchronization context. ShowWindow captures
 * the calling client's callback channel, and SelectionChanged sends selection changes back to that
 * client. HideWindow and Dispose clear the callback.
 */
using System;
using System.ServiceModel;
using Raltania.Integration.Utilities;

namespace Raltania.Addins.RemoteDesktop
{
    /// <summary>
    /// Single instance means one object serves every client, so the callback field is shared and
    /// overwritten by whichever client last called ShowWindow.
    /// </summary>
    [ServiceBehavior(InstanceContextMode = InstanceContextMode.Single, ConcurrencyMode = ConcurrencyMode.Reentrant)]
    public class RemoteDesktopService : IRemoteDesktopService, IDisposable
    {
        public RemoteDesktopService()
        {
            // Registers this instance with the manager as soon as it is constructed.
            RemoteDesktopManager.Ref.Service = this;
        }

        public void SetWorkstations(RemoteDesktopSetup[] options)
        {
            RemoteDesktopManager.Ref.Setup(options);
        }

        public void SelectionChanged(int selected)
        {
            var form = RemoteDesktopViewer.CurrentInstance;
            // Post queues the work on the form's thread and returns without waiting for it.
            form.SyncContext.Post(_ =>
                {
                    form.OnRemoteDesktopSelected(selected);
                }, null);
            // Callback is null before ShowWindow or after HideWindow, so no client is notified
            // then.
            if (callback != null) {
                callback.NotifySelectionChanged(selected);
            }
        }

        IRemoteDesktopServiceCallback callback;

        public void ShowWindow(RemoteWindowSetup winsetup)
        {
            callback = OperationContext.Current.GetCallbackChannel<IRemoteDesktopServiceCallback>();
            var form = RemoteDesktopViewer.CurrentInstance;
            form.SyncContext.Post(_ =>
                {
                    form.Show(winsetup);
                }, null);
        }

        public void HideWindow()
        {
            callback = null;
            var form = RemoteDesktopViewer.CurrentInstance;
            form.SyncContext.Post(_ =>
                {
                    form.Hide();
                }, null);
        }

        bool disposed;

        protected virtual void Dispose(bool disposing)
        {
            // Repeat calls do nothing after the first.
            if (disposed) return;
            callback = null;
            disposed = true;
        }

        public void Dispose()
        {
            Dispose(true);
            System.GC.SuppressFinalize(this);            
        }

        ~RemoteDesktopService()
        {
            Dispose(false);
        }

    }
}
