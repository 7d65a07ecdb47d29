/*
 * Proxies for the database service over a duplex channel, whose callbacks go to the supplied
 * handler or to a do-nothing default.
 */
using System.ServiceModel;
using Raltania.Integration.Proxies.DatabaseService.v1308;

namespace Raltania.Integration.Proxies.v1308
{
    public class DatabaseServiceProxy : ServiceProxy<DatabaseServiceClient, IDatabaseService>
    {
        public static readonly string DefaultPipeAddress = "net.pipe://localhost/Raltania.SDK/Database/13.08";

        private readonly IDatabaseServiceCallback callback;

        public DatabaseServiceProxy(IDatabaseServiceCallback callback = null, TransportProtocol protocol = TransportProtocol.NamedPipe, string address = null)
            : base(protocol, address ?? DefaultPipeAddress)
        {
            // Every client built by CreateClient shares this one callback object, so a reconnected
            // client keeps delivering to the same handler.
            this.callback = callback ?? new DummyDatabaseCallback();
        }

        protected override DatabaseServiceClient CreateClient()
        {
            return new DatabaseServiceClient(new InstanceContext(callback), Binding, EndpointAddress);
        }
    }

    public class PersistentDatabaseServiceProxy : DatabaseServiceProxy
    {
        public PersistentDatabaseServiceProxy(IDatabaseServiceCallback callback = null)
            : base(callback, TransportProtocol.NamedPipe, null)
        {
            // Reading Client opens the channel, which runs Connected (login and subscribe) before
            // this login call.
            Client.AnonymousLogin();
        }

        /// <summary>
        /// Runs on every successful open, including a reopen after a fault, so each new channel
        /// gets its login and subscription again.
        /// </summary>
        protected override void Connected()
        {
            Client.AnonymousLogin();
            Client.Subscribe();
            base.Connected();
        }
    }
}
