/*
 * Exposes the remote-desktop service over a named pipe: constructing a Host registers the service
 * and its contract, turns metadata publishing off and starts listening.
 */
using System.ServiceModel;
using System.ServiceModel.Channels;
using Raltania.Integration.Utilities;

namespace Raltania.Addins.RemoteDesktop
{
    internal class Host : ServiceHostHelper
    {
        public Host() : base(typeof(RemoteDesktopService), typeof(IRemoteDesktopService), "RemoteDesktop", null)
        {
            EnableMex = false;
            Start();
        }

        protected override Binding GetBinding()
        {
            // The buffer, pool and message size limits are all 104857600 bytes (100 MiB).
            return new NetNamedPipeBinding(NetNamedPipeSecurityMode.None)
                {
                    MaxBufferSize = 104857600,
                    MaxReceivedMessageSize = 104857600,
                    MaxBufferPoolSize = 104857600
                };
        }
    }
}
