/*
 * Declares the native recorder library's cdecl entry points and adds managed wrappers over them.
 * Each native call returns a ushort status, and only SUCCESS_RESULT counts as success. The
 * wrappers turn that status into a bool, a null, or -1, or they discard it and return whatever the
 * native side wrote into a zeroed struct or buffer. In Utils, each sequence first selects the port
 * with SetComPort and then calls WakeUp before it reads or writes anything.
 */
using System;
using System.Runtime.InteropServices;
using System.Text;

namespace Raltania.ExternalHandlers.Oscar2.Oscar2DLL
{
    /// <summary>
    /// Managed class implementing extern method calls for the unmanaged Oscar2 DLL
    /// </summary>
    internal static class Oscar2Wrapper
    {
        const string oscarDll = "o2dllprj_evvalin.dll";
        /// <summary>
        /// Every managed wrapper below compares the native status with this value, and any other
        /// status is treated as failure.
        /// </summary>
        public const int SUCCESS_RESULT = 0x0001;

        [DllImport(oscarDll, CallingConvention = CallingConvention.Cdecl)]
        public static extern ushort Init(IntPtr handle, UInt16 message);

        [DllImport(oscarDll, CallingConvention = CallingConvention.Cdecl)]
        public static extern ushort Cleanup();

        [DllImport(oscarDll, CallingConvention = CallingConvention.Cdecl)]
        public static extern ushort GetDLLVersion(ref ushort version);

        [DllImport(oscarDll, CallingConvention = CallingConvention.Cdecl)]
        public static extern ushort SetComPort(ushort port);

        [DllImport(oscarDll, CallingConvention = CallingConvention.Cdecl)]
        public static extern ushort GetComPort();

        [DllImport(oscarDll, CallingConvention = CallingConvention.Cdecl)]
        public static extern ushort WakeUp(ref ushort bp_count);

        [DllImport(oscarDll, CallingConvention = CallingConvention.Cdecl)]
        public static extern ushort GetABPVersion(ref ushort version);

        [DllImport(oscarDll, CallingConvention = CallingConvention.Cdecl)]
        public static extern ushort SetTimeDitherParam(byte value);

        [DllImport(oscarDll, CallingConvention = CallingConvention.Cdecl)]
        public static extern ushort GetTimeDitherPatam(ref byte value);

        [DllImport(oscarDll, CallingConvention = CallingConvention.Cdecl)]
        public static extern ushort GetMaxPressure(ref ushort pressure);


        [DllImport(oscarDll, CallingConvention = CallingConvention.Cdecl)]
        public static extern ushort SetTargetPressureParam(ushort pressure);

        [DllImport(oscarDll, CallingConvention = CallingConvention.Cdecl)]
        public static extern ushort GetTargetPressureParam(ref ushort pressure);

        [DllImport(oscarDll, CallingConvention = CallingConvention.Cdecl)]
        public static extern ushort Upload(ref TOscar2Params args);

        [DllImport(oscarDll, CallingConvention = CallingConvention.Cdecl)]
        public static extern ushort Download(ref TOscar2Params args);

        [DllImport(oscarDll, CallingConvention = CallingConvention.Cdecl)]
        public static extern ushort GetBPEx(UInt16 index, ref TOscar2BPRecEx bp_rec);

        [DllImport(oscarDll, CallingConvention = CallingConvention.Cdecl)]
        public static extern ushort GetBPCount(ref ushort bp_count);


        [DllImport(oscarDll, CallingConvention = CallingConvention.Cdecl)]
        public static extern ushort Debug(ushort debug_mode);

        [DllImport(oscarDll, CallingConvention = CallingConvention.Cdecl)]
        public static extern ushort SetClock(ref TTimeStampEntry ts);

        [DllImport(oscarDll, CallingConvention = CallingConvention.Cdecl)]
        public static extern ushort GetClock(ref TTimeStampEntry ts);

        /// <summary>
        /// The byte array is marshaled as a pointer to its first element, so length tells the
        /// native side how many bytes to read.
        /// </summary>
        [DllImport(oscarDll, CharSet = CharSet.Ansi, CallingConvention = CallingConvention.Cdecl)]
        public static extern ushort SendCommand(byte[] command, UInt16 length);

        /// <summary>
        /// The native side writes into the caller's buffer, and the managed overload below supplies
        /// one of 16 bytes.
        /// </summary>
        [DllImport(oscarDll, CharSet = CharSet.Ansi, CallingConvention = CallingConvention.Cdecl)]
        public static extern ushort GetSerialNumber(byte[] serial);

        [DllImport(oscarDll, CallingConvention = CallingConvention.Cdecl)]
        public static extern ushort GetBattVoltage(ref ushort v);	// Battery Voltage

        [DllImport(oscarDll, CallingConvention = CallingConvention.Cdecl)]
        public static extern ushort AutoSleep(byte onoff);		// Set Autosleep ON/OFF

        [DllImport(oscarDll, CallingConvention = CallingConvention.Cdecl)]
        public static extern ushort TurnOff();

        [DllImport(oscarDll, CallingConvention = CallingConvention.Cdecl)]
        public static extern ushort ReadScratchpad(byte[] data);

        [DllImport(oscarDll, CallingConvention = CallingConvention.Cdecl)]
        public static extern ushort WriteScratchpad(byte[] data);

        /// <summary>
        /// The managed wrappers always pass the page range 0 to 31 together with a 256-byte buffer.
        /// </summary>
        [DllImport(oscarDll, CallingConvention = CallingConvention.Cdecl)]
        public static extern ushort ReadScratchpadEx(UInt16 start_page, UInt16 end_page, byte[] data);

        [DllImport(oscarDll, CallingConvention = CallingConvention.Cdecl)]
        public static extern ushort WriteScratchpadEx(UInt16 start_page, UInt16 end_page, byte[] data);

        #region Managed wrappers
        /// <summary>
        /// The status is discarded. If the native side leaves the struct zeroed, month and day of 0
        /// make ToDateTime throw ArgumentOutOfRangeException.
        /// </summary>
        public static DateTime GetClock()
        {
            TTimeStampEntry ts = new TTimeStampEntry();
            GetClock(ref ts);
            return ts.ToDateTime();
        }

        /// <summary>
        /// With no argument the local DateTime.Now is used, at one-second precision, since
        /// TTimeStampEntry keeps no milliseconds.
        /// </summary>
        public static bool SetClock(DateTime? time = null)
        {
            DateTime now = time ?? DateTime.Now;
            TTimeStampEntry ts = new TTimeStampEntry(now);
            return SetClock(ref ts) == SUCCESS_RESULT;
        }

        /// <summary>
        /// args is a by-value copy of the struct, so anything the native Upload writes back into it
        /// is not seen by the caller.
        /// </summary>
        public static bool WriteOptions(TOscar2Params args)
        {
            return Upload(ref args) == SUCCESS_RESULT;
        }

        /// <summary>
        /// On a failed status a fresh default struct is returned, and its array fields are null
        /// rather than sized buffers.
        /// </summary>
        public static TOscar2Params ReadOptions()
        {
            TOscar2Params opts = new TOscar2Params();

            if (Download(ref opts) == SUCCESS_RESULT)
            {
                return opts;
            }

            return new TOscar2Params();
        }

        /// <summary>
        /// The status is ignored, so 0 comes back if the native side does not write the version.
        /// </summary>
        public static UInt16 GetDLLVersion()
        {
            UInt16 version = 0;
            GetDLLVersion(ref version);
            return version;
        }

        /// <summary>
        /// On success this returns the reading count the recorder reports, and on any other status
        /// -1. For example, status 1 with count 12 gives 12.
        /// </summary>
        public static int WakeUp()
        {
            UInt16 count = 0;
            UInt16 status = WakeUp(ref count);
            return status == SUCCESS_RESULT ? count : -1;
        }

        /// <summary>
        /// The 16 bytes are decoded as ASCII, then trailing NULs and then surrounding whitespace
        /// are trimmed. For example, "AB123" followed by NULs becomes "AB123".
        /// </summary>
        public static string GetSerialNumber()
        {
            byte[] serialNumber = new byte[16];
            GetSerialNumber(serialNumber);
            return Encoding.ASCII.GetString(serialNumber).TrimEnd('\x00').Trim();
        }
        
        /// <summary>
        /// The 256 bytes go through ScratchPad(byte[]), which can throw on a checksum mismatch or
        /// an invalid date. A failed native status gives null instead.
        /// </summary>
        public static ScratchPad ReadScratchpad()
        {
            byte[] data = new byte[256];

            return ReadScratchpadEx(0, 31, data) == SUCCESS_RESULT ? new ScratchPad(data) : null;
        }

        /// <summary>
        /// ToByteArray always produces 256 bytes in the V5 layout, which are written to the same
        /// page range that ReadScratchpad reads.
        /// </summary>
        public static bool WriteScratchpad(ScratchPad pad)
        {
            return Oscar2Wrapper.WriteScratchpadEx(0, 31, pad.ToByteArray()) == SUCCESS_RESULT;
        }

        public static bool CleanScratchpad()
        {
            // Writes 256 zero bytes, which a later read detects as RaltaniaV5Legacy with a zero
            // checksum.
            return Oscar2Wrapper.WriteScratchpadEx(0, 31, new byte[256]) == SUCCESS_RESULT;
        }

        /// <summary>
        /// The status is ignored, so an index the recorder rejects yields a zeroed record.
        /// </summary>
        public static TOscar2BPRecEx GetBp(UInt16 index)
        {
            TOscar2BPRecEx bp = new TOscar2BPRecEx();
            GetBPEx(index, ref bp);
            return bp;
        }
        #endregion
    }
}
