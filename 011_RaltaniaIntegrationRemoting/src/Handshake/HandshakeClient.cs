/*
 * Client for the remote IHandshakeService over .NET Remoting IPC. The constructor registers a
 * client IpcChannel with ChannelServices, and Dispose or the finalizer unregisters it. Each public
 * call gets a fresh proxy from HandshakeServiceProperties.Url, runs the remote call on a
 * thread-pool task and waits up to 3000 ms. If the call has not finished by then it throws
 * TimeoutException, and the task keeps running. A faulted task surfaces from Wait as
 * AggregateException.
 */
using System;
using System.Threading.Tasks;
using System.Runtime.Remoting.Channels;
using System.Runtime.Remoting.Channels.Ipc;

using Raltania.Integration.Remoting.Handshake;

namespace Raltania.Integration.Remoting.Handshake
{
    public class HandshakeClient : IDisposable
    {
        private IpcChannel ipcc;

        public HandshakeClient()
        {
            this.RegisterChannel();
        }

        /// <summary>
        /// Unregisters the channel even if the owner never calls Dispose; after Dispose this
        /// finalizer is suppressed.
        /// </summary>
        ~HandshakeClient()
        {
            Dispose();
        }

        public void Dispose()
        {
            this.UnregisterChannel();
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// Activator.GetObject only builds a proxy and connects to nothing, so an unreachable
        /// service fails inside the task when a method is called.
        /// </summary>
        private IHandshakeService Client {
            get
            {
                return (IHandshakeService)Activator.GetObject(
                    typeof(IHandshakeService), HandshakeServiceProperties.Url
                );
            }
        }

        private void RegisterChannel()
        {
            var channel = new IpcChannel();
            ChannelServices.RegisterChannel(channel, false);
            ipcc = channel;
        }

        private void UnregisterChannel()
        {
            // Makes a second Dispose a no-op.
            if (ipcc == null) {
                return;
            }
            ChannelServices.UnregisterChannel(ipcc);
            ipcc = null;
        }

        public void Ping() 
        { 
            var task = Task.Factory.StartNew(() => 
            {
                Client.Ping();
            });
            // Example: a remote Ping that takes 3500 ms throws TimeoutException here at 3000 ms,
            // while the call itself still finishes in the background.
            if (!task.Wait(3000)) {
                throw new TimeoutException();
            }
        }

        public void Register(string objUri) 
        {
            var task = Task.Factory.StartNew(() => 
            {
                Client.RegisterService(objUri);
            });
            if (!task.Wait(3000)) {
                throw new TimeoutException();
            }
        }

        public void Unregister(string objUri) 
        {
            var task = Task.Factory.StartNew(() => 
            {
                Client.UnregisterService(objUri);
            });
            if (!task.Wait(3000)) {
                throw new TimeoutException();
            }
        }


    }
}
