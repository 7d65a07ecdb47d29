/*
 * Defines a duplex, session-bound contract. The client pushes the workstation list, the window
 * layout and selection changes to the add-in, and the add-in reports selection changes back
 * through the callback interface.
 */
using System.ServiceModel;

namespace Raltania.Addins.RemoteDesktop
{
    public enum RemoteDesktopProtocol
    {
        Unknown = 0, Rdp = 1, Vnc = 2
    }

    [ServiceContract(Namespace = "www.evvalin.hu/services/raltania/addins/13.10/RemoteDesktop",
                     SessionMode = SessionMode.Required,
                     CallbackContract = typeof(IRemoteDesktopServiceCallback))]
    public interface IRemoteDesktopService
    {
        [OperationContract]
        void SetWorkstations(RemoteDesktopSetup[] options);

        [OperationContract]
        void ShowWindow(RemoteWindowSetup winsetup);

        [OperationContract]
        void HideWindow();

        /// <summary>
        /// This is one-way, so the client gets neither a reply nor a fault back.
        /// </summary>
        [OperationContract(IsOneWay = true)]
        void SelectionChanged(int selected);
    }

    public interface IRemoteDesktopServiceCallback
    {
        [OperationContract(IsOneWay = true)]
        void NotifySelectionChanged(int selected);
    }
}
