/*
 * Address constants for the virtual router client service, combined into one IPC URL.
 */
namespace Raltania.Integration.Remoting.VirtualRouter
{
    /// <summary>
    /// Virtual router service properties
    /// </summary>
    public class VirtualRouterClientServiceProperties
    {
        /// <summary>
        /// Service url.
        /// </summary>
        public static string IPChannelName { get { return "CSPY.IPC_VIRTUALROUTERCLIENT"; } }

        public static string ObjectUri { get { return "CSPY.VirtualRouterClient"; } }

        public static string Url
        {
            get { return string.Format(@"ipc://{0}/{1}", IPChannelName, ObjectUri); }
        }
    }
}
