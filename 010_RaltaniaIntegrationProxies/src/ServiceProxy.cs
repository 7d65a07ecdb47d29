/*
 * Wraps a WCF client of type T, which the abstract CreateClient factory creates on first use and
 * replaces when it has faulted or closed. Every read of Client runs OpenClient. That opens a
 * freshly created client, hooks its channel's Closed event to raise OnDisconnected, and then
 * raises OnConnected. A client found in any other non-open state is closed and rebuilt, with a
 * limited number of retries. The binding and address are fixed at construction and shared by every
 * client a subclass creates. After Dispose, reading Client throws.
 */
using System;
using System.ServiceModel;
using System.ServiceModel.Channels;

namespace Raltania.Integration.Proxies
{
    public abstract class ServiceProxy<T, I> : IDisposable
        where T : ClientBase<I>
        where I : class
    {
        /// <summary>
        /// Null until the first Client read and again after each Close; a client that leaves the
        /// Opening or Opened states is replaced, not reused.
        /// </summary>
        private T client;
        private readonly Binding binding;
        private readonly EndpointAddress address;
        private bool isDisposed;

        public event EventHandler OnConnected;
        public event EventHandler OnDisconnected;

        /// <summary>
        /// GetBinding picks the binding once, and an unsupported protocol throws ArgumentException
        /// before the address is parsed.
        /// </summary>
        protected ServiceProxy(TransportProtocol protocol, string address)
        {
            binding = GetBinding(protocol);
            this.address = new EndpointAddress(address);
        }

        ~ServiceProxy()
        {
            Dispose(false);
        }

        protected abstract T CreateClient();

        public T Client
        {
            get
            {
                // Each read may open or replace the client, or throw: ObjectDisposedException
                // after Dispose, or CommunicationException when the retries run out.
                OpenClient(3);
                return client;
            }
        }

        public Binding Binding
        {
            get { return binding; }
        }

        public EndpointAddress EndpointAddress
        {
            get { return address; }
        }

        public bool Disposed
        {
            get { return isDisposed; }
        }

        public void Close()
        {
            if (client == null)
            {
                return;
            }

            try
            {
                // Close on a faulted channel throws, so failures abort the channel. An Abort that
                // throws as well is swallowed, and the reference is always cleared.
                if (client.State != CommunicationState.Closed && client.State != CommunicationState.Closing)
                {
                    try
                    {
                        client.Close();
                    }
                    catch
                    {
                        try
                        {
                            client.Abort();
                        }
                        catch
                        {
                        }
                    }
                }
            }
            finally
            {
                client = null;
            }
        }

        protected virtual void Connected()
        {
            if (OnConnected != null)
            {
                OnConnected(this, new EventArgs());
            }
        }

        /// <summary>
        /// Also raised when this class closes the client itself, because the Closed handler
        /// attached in OpenClient fires on both close and abort.
        /// </summary>
        protected virtual void Disonnected()
        {
            if (OnDisconnected != null)
            {
                OnDisconnected(this, new EventArgs());
            }
        }

        /// <summary>
        /// tryCount is spent on each recursive pass, and creating a client uses one pass too. For
        /// example, with 3 and a faulted client, the default branch closes it and recurses with 2.
        /// The null check creates a client and recurses with 1, and the Created branch opens it. An
        /// exception thrown by Open itself is not retried and reaches the caller.
        /// </summary>
        private void OpenClient(int tryCount = 3)
        {
            if (isDisposed)
            {
                throw new ObjectDisposedException("Already disposed!");
            }

            if (client == null)
            {
                client = CreateClient();
                // Recursing sends the new client through the state switch below, so it gets
                // opened.
                OpenClient(tryCount - 1);
                return;
            }

            switch (client.State)
            {
                case CommunicationState.Opening:
                case CommunicationState.Opened:
                    // A client still opening counts as usable and is returned without waiting.
                    return;

                case CommunicationState.Created:
                    client.Open();
                    if (client.InnerChannel != null)
                    {
                        // The handler is attached when the client is opened, so each new client
                        // reports its own disconnect.
                        client.InnerChannel.Closed += (sender, args) => Disonnected();
                    }
                    // Raised after Open succeeds, so an override can already read Client; that
                    // call re-enters here and returns at the Opened case.
                    Connected();
                    return;

                default:
                    // Close clears the field, so the recursive call builds a fresh client.
                    Close();
                    if (tryCount > 0)
                    {
                        OpenClient(tryCount - 1);
                        return;
                    }
                    // Reached only when tryCount has dropped to zero or below while the client is
                    // still in a non-open state.
                    throw new CommunicationException("Could not open proxy");
            }
        }

        private Binding GetBinding(TransportProtocol protocol)
        {
            switch (protocol)
            {
                case TransportProtocol.NamedPipe:
                    var pipeBinding = new NetNamedPipeBinding(NetNamedPipeSecurityMode.None);
                    // All three limits share one value; in buffered transfer mode WCF requires
                    // MaxBufferSize to match MaxReceivedMessageSize.
                    pipeBinding.MaxBufferSize = 104857600;
                    pipeBinding.MaxReceivedMessageSize = 104857600L;
                    pipeBinding.MaxBufferPoolSize = 104857600L;
                    return pipeBinding;

                case TransportProtocol.Tcp:
                    return new NetTcpBinding(SecurityMode.None);

                case TransportProtocol.Http:
                    // The dual HTTP binding carries callbacks, which the duplex clients built by
                    // subclasses need.
                    return new WSDualHttpBinding(WSDualHttpSecurityMode.None);

                default:
                    throw new ArgumentException("Unsupported protocol");
            }
        }

        public void Dispose()
        {
            Dispose(true);
            // Once Close has run through Dispose, the finalizer has nothing left to do.
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// Repeat calls return at once, and the finalizer and Dispose both close the client the
        /// same way.
        /// </summary>
        protected void Dispose(bool disposing)
        {
            if (isDisposed)
            {
                return;
            }

            try
            {
                Close();
            }
            finally
            {
                // Set in finally so the object counts as disposed even if Close throws.
                isDisposed = true;
            }
        }
    }
}
