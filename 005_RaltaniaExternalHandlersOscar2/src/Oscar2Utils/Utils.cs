/*
 * Runs the three recorder commands on top of Oscar2Wrapper: a status probe, a read-out that ends
 * recording, and programming a new recording. Each command sets the COM port and wakes the
 * recorder before any other device call. Results go back as newline-separated text, and binary
 * structures such as the scratchpad, options and blood pressure records are carried as base64.
 * BytesToStructure and StructureToBytes convert between packed sequential structs and raw bytes by
 * marshaling.
 */
using Raltania.ExternalHandlers.Oscar2.Oscar2DLL;
using System;
using System.Runtime.InteropServices;
using System.Text;

namespace Raltania.ExternalHandlers.Oscar2.Oscar2Utils
{
    internal static class Utils
    {
        /// <summary>
        /// If the port cannot be set, only "NOT FOUND" is returned and the DLL version line is
        /// dropped. Otherwise the output is the version line, then either "NOT FOUND" or the lines
        /// "RECORDER", serial number and stored reading count.
        /// </summary>
        internal static string GetStatus(ushort portNumber)
        {
            StringBuilder output = new StringBuilder();

            output.AppendLine(Oscar2Wrapper.GetDLLVersion().ToString());  // will be 0 if DLL load fails

            var setPortResult = Oscar2Wrapper.SetComPort(portNumber);
            if (setPortResult != Oscar2Wrapper.SUCCESS_RESULT) return "NOT FOUND";

            // Returns the recorder's stored reading count, or -1 when the wake-up call fails.
            var wakeupCount = Oscar2Wrapper.WakeUp();
            string serialNum = Oscar2Wrapper.GetSerialNumber();

            if ((setPortResult != Oscar2Wrapper.SUCCESS_RESULT) || (wakeupCount == -1))
            {
                output.AppendLine("NOT FOUND");
            }
            else
            {
                output.AppendLine("RECORDER");
                output.AppendLine(serialNum.ToString());
                output.AppendLine(wakeupCount.ToString());
            }

            return output.ToString();
        }

        /// <summary>
        /// Output lines in order: scratchpad base64, options base64, serial number, reading count,
        /// then one base64 line per reading. The port result is not checked here. If WakeUp fails,
        /// bpCount is -1, the count line reads -1 and the loop runs zero times.
        /// </summary>
        internal static string ReadAndStopRecord(ushort portNumber)
        {
            StringBuilder result = new StringBuilder();

            Oscar2Wrapper.SetComPort(portNumber);

            var bpCount = Oscar2Wrapper.WakeUp();
            result.AppendLine(GetSratchpad());      // scratchpad
            result.AppendLine(GetOptions());        // options
            result.AppendLine(Oscar2Wrapper.GetSerialNumber().ToString());  // serial number
            result.AppendLine(bpCount.ToString());  // num BPs stored in recorder

            //Read all BPs, one per line, base64 encoded
            for (ushort x = 0; x < bpCount; ++x)
            {
                var bp = Oscar2Wrapper.GetBp(x);
                // TOscar2BPRecEx packs to 4 shorts plus 5 bytes, which is 13 bytes, so each line
                // is 20 base64 characters.
                result.AppendLine(Convert.ToBase64String(StructureToBytes<TOscar2BPRecEx>(bp)));
            }

            //Always call stopRecord, however that may fail if GetStatus detects a change in program or scratchpad ID
            StopRecording(0);

            return result.ToString();
        }

        /// <summary>
        /// Returns "NOT FOUND" if the port cannot be set. Otherwise it returns four True/False
        /// lines for clock, scratchpad, dither and options, and every step runs even if an earlier
        /// one failed.
        /// </summary>
        internal static string ProgramRecorderAndStartRecord(ushort portNumber, string scratchPadBase64, string optionsBase64, bool dither)
        {
            StringBuilder result = new StringBuilder();

            var setPortResult = Oscar2Wrapper.SetComPort(portNumber);
            if (setPortResult != 1)
            {
                return "NOT FOUND";
            }

            Oscar2Wrapper.WakeUp();

            // With no argument, the recorder clock is set to the local DateTime.Now.
            var success = Oscar2Wrapper.SetClock();
            result.AppendLine(success.ToString());  // set clock

            // Throws, and stops the remaining steps, if the base64 is malformed or the scratchpad
            // cannot be parsed.
            success = SetScratchPad(scratchPadBase64);
            result.AppendLine(success.ToString());  // set scratchpad

            success = Oscar2Wrapper.SetTimeDitherParam((byte)(dither ? 1 : 0)) == Oscar2Wrapper.SUCCESS_RESULT;
            result.AppendLine(success.ToString());  // set dither parameter

            success = SetOptions(optionsBase64);
            result.AppendLine(success.ToString());  // set options

            return result.ToString();
        }

        /// <summary>
        /// The hand-built layout is 0x40+7+4+2+0x30+0x46+0x0E+2 = 211 bytes, which is 284 base64
        /// characters. This matches Marshal.SizeOf for the packed struct, so SetOptions can read it
        /// back.
        /// </summary>
        internal static string GetOptions() => Convert.ToBase64String(Oscar2Wrapper.ReadOptions().ToByteArray());

        /// <summary>
        /// On a failed read, ReadScratchpad returns null, so ToByteArray throws and Main reports
        /// the exception. Any parsed pad is re-emitted in the V5 layout with a fresh checksum.
        /// </summary>
        internal static string GetSratchpad() => Convert.ToBase64String(Oscar2Wrapper.ReadScratchpad().ToByteArray());

        internal static bool SetScratchPad(string base64String)
        {
            // FromBase64String throws FormatException on text that is not valid base64.
            var scratchpadBytes = Convert.FromBase64String(base64String);
            var data = new ScratchPad(scratchpadBytes);

            return Oscar2Wrapper.WriteScratchpad(data);
        }

        internal static bool SetOptions(string base64String)
        {
            var structBytes = Convert.FromBase64String(base64String);
            // Needs at least 211 bytes, and any trailing bytes are ignored.
            return Oscar2Wrapper.WriteOptions(BytesToStructure<TOscar2Params>(structBytes));
        }

        /// <summary>
        /// Downloads the current parameters, clears scheduler_on and uploads them again. A stored
        /// bp_count of zero is replaced by the argument, so the 0 passed by ReadAndStopRecord
        /// leaves it unchanged. Returns true only if both transfers succeed.
        /// </summary>
        internal static bool StopRecording(ushort bpCount)
        {
            var options = new TOscar2Params();

            if (Oscar2Wrapper.Download(ref options) == Oscar2Wrapper.SUCCESS_RESULT)
            {
                if (options.bp_count == 0)
                {
                    options.bp_count = bpCount;
                }

                options.scheduler_on = 0;

                if (Oscar2Wrapper.Upload(ref options) == Oscar2Wrapper.SUCCESS_RESULT)
                {
                    return true;
                }
            }

            return false;
        }

        /// <summary>
        /// Copies only the first SizeOf(T) bytes into an unmanaged block and marshals them into T.
        /// Shorter input throws before anything is allocated, and the finally block frees the block
        /// even if marshaling throws.
        /// </summary>
        internal static T BytesToStructure<T>(byte[] bytes)
        {
            int size = System.Runtime.InteropServices.Marshal.SizeOf(typeof(T));
            if (bytes.Length < size)
                throw new Exception("Invalid parameter");

            // Allocate an unmanaged block of memory to store the binary data
            IntPtr ptr = System.Runtime.InteropServices.Marshal.AllocHGlobal(size);

            try
            {
                // Copy the binary data to the unmanaged memory so it can be processed by the Marshal class
                Marshal.Copy(bytes, 0, ptr, size);

                // Cast the unmanaged memory block to the .Net structure type and return it
                return (T)System.Runtime.InteropServices.Marshal.PtrToStructure(ptr, typeof(T));
            }
            finally
            {
                // Free the unmanaged memory block
                System.Runtime.InteropServices.Marshal.FreeHGlobal(ptr);
            }
        }

        /// <summary>
        /// Pins a boxed copy of the struct and copies its SizeOf(T) bytes out. Pinning needs a
        /// blittable T, which holds for the entry and record structs passed here.
        /// </summary>
        internal static byte[] StructureToBytes<T>(T structure)
        {
            byte[] bytes = new byte[System.Runtime.InteropServices.Marshal.SizeOf(typeof(T))];
            GCHandle handle = GCHandle.Alloc(structure, GCHandleType.Pinned);
            try
            {
                System.Runtime.InteropServices.Marshal.Copy(handle.AddrOfPinnedObject(), bytes, 0, bytes.Length);
                return bytes;
            }
            finally
            {
                handle.Free();
            }
        }

    }

}
