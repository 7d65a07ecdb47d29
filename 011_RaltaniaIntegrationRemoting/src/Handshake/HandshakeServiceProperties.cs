/*
 * Address constants for the handshake service, which HandshakeClient uses to find it.
 */
namespace Raltania.Integration.Remoting.Handshake
{
    /// <summary>
    /// Handshake service properties
    /// </summary>
    public class HandshakeServiceProperties
    {
        /// <summary>
        /// Service url.
        /// </summary>
        public static string IPChannelName { get { return "CSPY.IPC_HANDSHAKE"; } }

        public static string ObjectUri { get { return "CSPY.HandshakeService"; } }

        public static string Url
        {
            get { return string.Format(@"ipc://{0}/{1}", IPChannelName, ObjectUri); }
        }
    }
}
