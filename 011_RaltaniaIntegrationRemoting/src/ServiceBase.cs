/*
 * Base for remoting-hosted services that announce themselves to the handshake service. The
 * constructor opens a HandshakeClient. OnStart registers ObjectUri before calling StartService,
 * and OnStop calls StopService before unregistering. IsAlive reports whether a ping completes
 * within the client's timeout, and Dispose releases the client.
 */
using Raltania.Integration.Remoting.Handshake;
using System;

namespace Raltania.Integration.Remoting
{
    public abstract class ServiceBase : IDisposable
    {
        private HandshakeClient handshakeClient = null;

        protected abstract string ObjectUri { get; }

        protected abstract void StartService(string[] args);
        protected abstract void StopService();

        public ServiceBase()
        {
            this.handshakeClient = new HandshakeClient();
        }

        ~ServiceBase()
        {
            Disposing(false);
        }

        /// <summary>
        /// Only an explicit Dispose disposes the client. The finalizer path just drops the
        /// reference and leaves the HandshakeClient's own finalizer to unregister its channel.
        /// </summary>
        protected virtual void Disposing(bool disposing)
        {
            if (disposing)
            {
                this.handshakeClient.Dispose();
            }
            this.handshakeClient = null;
        }
        public void Dispose()
        {
            Disposing(true);
        }

        public void OnStart(string[] args)
        {
            // If Register throws or times out, StartService is never reached.
            this.handshakeClient.Register(ObjectUri);
            StartService(args);
        }

        public void OnStop()
        {
            // The service is stopped before unregistering, so an Unregister timeout is thrown only
            // after StopService has run.
            StopService();
            this.handshakeClient.Unregister(ObjectUri);
        }

        public bool IsAlive
        {
            get
            {
                try
                {
                    // Any exception, including TimeoutException after 3000 ms, falls through to
                    // return false.
                    this.handshakeClient.Ping();
                    return true;
                }
                catch { }
                return false;
            }
        }
    }
}
