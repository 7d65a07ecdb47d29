/*
 * Remote contract for a virtual router client. Connect and ValidateFields take an SSID and
 * password and return only a bool, next to a LastErrorMessage string property, plus start, stop
 * and state queries.
 */
namespace Raltania.Integration.Remoting.VirtualRouter
{
    /// <summary>
    /// Virtual router client interface for remoting
    /// </summary>
    public interface IVirtualRouterClientService
    {
        bool Connect(string ssid, string password);
        
        string LastErrorMessage { get; }
        
        bool ValidateFields(string ssid, string password);
        
        bool IsStarted { get; }
        
        bool ServiceConnected { get; }
        
        string GetSSID();
        
        string GetPassword();

        void StartService();
        
        void StopService();
    }
}
