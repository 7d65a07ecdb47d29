namespace Raltania.Integration.Remoting.Handshake
{
    /// <summary>
    /// Handshake interface for remoting
    /// </summary>
    public interface IHandshakeService
    {
        /// <summary>
        /// objUri is the ObjectUri that each service passes from ServiceBase.OnStart.
        /// </summary>
        void RegisterService(string objUri);
        void UnregisterService(string objUri);
        void Ping();
    }
}
