namespace Raltania.Integration.Remoting.Diagnosis
{
    /// <summary>
    /// Service communication interface
    /// </summary>
    public interface ITorvariaDiagnosisService
    {
        /// <summary>
        /// Parameters and result are both serializable and are copied across the IPC channel.
        /// </summary>
        DiagnosticsData GetDiagnostics(TorvariaDiagnosisParams param);
    }
}
