/*
 * Remote contract for an OSCAR 2 device service. Nearly every method returns a ushort status code
 * and passes outputs back through ref parameters. GetSerialNumber and ReadScratchpadEx instead
 * return a ByteStreamResult that holds both the code and the bytes. The structs used as ref
 * arguments are serializable, so they can cross the remoting channel.
 */
namespace Raltania.Integration.Remoting.Oscar
{
    /// <summary>
    /// OSCAR 2 service communication interface
    /// </summary>
    public interface IOscarService
    {
        ushort Init(System.IntPtr handle, ushort message);
        ushort Cleanup();

        ushort GetDLLVersion(ref ushort version);
        
        ushort SetComPort(ushort port);
        ushort GetComPort();

        ushort WakeUp(ref ushort bp_count);
        
        ushort GetABPVersion(ref ushort version);
        
        ushort SetTimeDitherParam(byte value);
        ushort GetTimeDitherPatam(ref byte value);
        
        ushort GetMaxPressure(ref ushort pressure);
        
        ushort SetTargetPressureParam(ushort pressure);
        ushort GetTargetPressureParam(ref ushort pressure);
        
        /// <summary>
        /// TOscar2Params declares fixed marshalled array sizes: 64 scratchpad bytes, 7 version
        /// bytes, 8 schedule entries and 5 timestamp entries.
        /// </summary>
        ushort Upload(ref TOscar2Params args);
        ushort Download(ref TOscar2Params args);

        ushort GetBPEx(ushort index, ref TOscar2BPRecEx bp_rec);
        ushort GetBPCount(ref ushort bp_count);

        ByteStreamResult GetSerialNumber();
        ByteStreamResult ReadScratchpadEx(ushort start_page, ushort end_page);
        ushort WriteScratchpadEx(ushort start_page, ushort end_page, byte[] data);

    }
}
