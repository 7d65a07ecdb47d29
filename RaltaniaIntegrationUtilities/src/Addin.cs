namespace Raltania.Integration.Utilities
{
    /// <summary>
    /// Base of the add-in programs that the ECG system's SDK starts; the add-in runs while
    /// SdkUtils.IsSdkAvailable holds.
    /// </summary>
    public abstract class Addin : ToolsMain
    {
    }
}
