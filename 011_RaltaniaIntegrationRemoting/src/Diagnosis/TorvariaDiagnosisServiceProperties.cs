namespace Raltania.Integration.Remoting.Diagnosis
{
    /// <summary>
    /// Mortara Cardiorythmia EX service properties
    /// </summary>
    public class TorvariaDiagnosisServiceProperties
    {
        /// <summary>
        /// Service url.
        /// </summary>
        public static string IPChannelName { get { return "CSPY.IPC_CRXDIAGNOSIS"; } }

        /// <summary>
        /// Must equal the URI the diagnosis server publishes.
        /// </summary>
        public static string ObjectUri { get { return "CSPY.TorvariaDiagnosis"; } }

        public static string Url
        {
            get { return string.Format(@"ipc://{0}/{1}", IPChannelName, ObjectUri); }
        }
    }
}
