/*
 * Address constants for the OSCAR 2 service, combined into one IPC URL.
 */
namespace Raltania.Integration.Remoting.Oscar
{
    /// <summary>
    /// OSCAR2 service properties
    /// </summary>
    public class OscarServiceProperties
    {
        /// <summary>
        /// Service url.
        /// </summary>
        public static string IPChannelName { get { return "CSPY.IPC_OSCAR"; } }

        public static string ObjectUri { get { return "CSPY.OscarService"; } }

        public static string Url
        {
            get { return string.Format(@"ipc://{0}/{1}", IPChannelName, ObjectUri); }
        }
    }
}
