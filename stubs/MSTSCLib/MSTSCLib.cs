// Stand-in for the MSTSCLib interop interfaces of the Windows remote-desktop ActiveX (mstscax.dll):
// only the members that 006 Viewer.cs calls.
namespace MSTSCLib
{
    public interface IMsRdpClientAdvancedSettings7
    {
        bool SmartSizing { get; set; }
        int RDPPort { get; set; }
    }

    public interface IMsTscNonScriptable
    {
        string ClearTextPassword { set; }
    }
}
