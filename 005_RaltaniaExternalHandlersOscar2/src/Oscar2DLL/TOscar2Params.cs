/*
 * Mirrors, byte for byte, the native parameter block exchanged by Upload and Download, with
 * fixed-length inline arrays. Packing 1 gives these offsets: scratchpad 0, version 64, the four
 * flag bytes 71, max_pressure 75, schedule 77, timestamps 125, clock 195 and bp_count 209, for 211
 * bytes in total. The extensions read the version text and serialize the struct into those same
 * 211 bytes.
 */
using System;
using System.Runtime.InteropServices;
using System.Text;
using Raltania.ExternalHandlers.Oscar2.Oscar2Utils;

namespace Raltania.ExternalHandlers.Oscar2.Oscar2DLL
{
    [Serializable]
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct TOscar2Params
    {
        /// <summary>
        /// With ByValArray the marshaler copies exactly SizeConst elements inline, rather than
        /// passing a pointer.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 64)]
        public byte[] scratchpad;

        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 7)]
        public byte[] version;

        public byte start_key_enable;
        public byte display_enable;
        public byte scheduler_on;
        public byte config_byte;
        public UInt16 max_pressure;

        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 8)]
        public ScheduleTableEntry[] schedule;

        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 5)]
        public TTimeStampEntry[] timestamp;

        public TTimeStampEntry clock;
        public UInt16 bp_count;
    }

    static class TOscar2ParamsExtensions
    {
        public static string GetVersionString(this TOscar2Params oscar)
        {
            return Encoding.ASCII.GetString(oscar.version).TrimEnd('\x00');
        }

        /// <summary>
        /// Everything up to and including the first space is dropped, then the text is split at the
        /// first dot. For example, "X 2.15" gives 2.15. With no space nothing is removed. With no
        /// dot, Remove(-1) throws, and a second dot such as "2.15.3" makes Int32.Parse throw
        /// FormatException.
        /// </summary>
        public static Version GetVersion(this TOscar2Params oscar)
        {
            string versionStr = oscar.GetVersionString();

            // Remove everything before the first space because it is unreliable.
            string ver = versionStr.Remove(0, versionStr.IndexOf(' ') + 1);
            int major = Int32.Parse(ver.Remove(ver.IndexOf('.')));
            int minor = Int32.Parse(ver.Remove(0, ver.IndexOf('.') + 1));
            return new Version(major, minor);
        }

        /// <summary>
        /// offset advances in struct field order, so the result matches the 211-byte marshaled
        /// layout. schedule needs 8 entries and timestamp needs 5.
        /// </summary>
        public static byte[] ToByteArray(this TOscar2Params oscar)
        {
            byte[] result = new byte[211];
            int offset = 0;

            if (oscar.scratchpad != null)
                Array.Copy(oscar.scratchpad, 0, result, offset, 64);
            
            offset += 64;

            if (oscar.scratchpad != null)
                Array.Copy(oscar.version, 0, result, offset, 7);
            
            offset += 7;

            result[offset] = oscar.start_key_enable;
            ++offset;

            result[offset] = oscar.display_enable;
            ++offset;

            result[offset] = oscar.scheduler_on;
            ++offset;

            result[offset] = oscar.config_byte;
            ++offset;

            Array.Copy(BitConverter.GetBytes(oscar.max_pressure), 0, result, offset, 2);
            offset += 2;

            // Each entry takes 6 bytes and each timestamp 14, which are the packed sizes
            // StructureToBytes produces.
            for (int i = 0; i < 8; i++)
            {
                Array.Copy(Utils.StructureToBytes(oscar.schedule[i]), 0, result, offset, 6);
                offset += 6;
            }

            for (int i = 0; i < 5; i++)
            {
                Array.Copy(Utils.StructureToBytes(oscar.timestamp[i]), 0, result, offset, 14);
                offset += 14;
            }

            Array.Copy(Utils.StructureToBytes(oscar.clock), 0, result, offset, 14);
            offset += 14;

            Array.Copy(BitConverter.GetBytes(oscar.bp_count), 0, result, offset, 2);
            offset += 2;

            return result;
        }
    }
}
