/*
 * Runs the three recorder commands Program dispatches, plus two marshaling helpers. Each command
 * selects the COM port, wakes the recorder, and returns newline-separated text in which binary
 * blocks are Base64-encoded. Reading the scratchpad and options goes through ScratchPad and
 * TOscar2Params.ToByteArray. Writing decodes Base64 back into those types and uploads them.
 * Stopping a recording is a download-modify-upload of the parameter block.
 */
using System;
using System.Text;
using System.Runtime.InteropServices;
using Raltania.ExternalHandlers.Oscar2.Oscar2DLL;

namespace Raltania.ExternalHandlers.Oscar2.Oscar2Utils
{
    internal static class Utils
    {
        /// <summary>
        /// Output is the DLL version line followed by RECORDER, the serial and the reading count.
        /// If SetComPort fails, only "NOT FOUND" is returned and the version line is dropped.
        /// </summary>
        internal static string GetStatus(UInt16 portNumber)
        {
            StringBuilder sb = new StringBuilder();

            sb.AppendLine(Oscar2Wrapper.GetDLLVersion().ToString());

            UInt16 result = Oscar2Wrapper.SetComPort(portNumber);

            if (result != Oscar2Wrapper.SUCCESS_RESULT)
                return "NOT FOUND";

            // WakeUp returns -1 when its status is not success, and that also leads to "NOT
            // FOUND".
            int bpCount = Oscar2Wrapper.WakeUp();
            string serial = Oscar2Wrapper.GetSerialNumber();

            if (result != Oscar2Wrapper.SUCCESS_RESULT || bpCount == -1)
            {
                sb.AppendLine("NOT FOUND");
            }
            else
            {
                sb.AppendLine("RECORDER");
                sb.AppendLine(serial.ToString());
                sb.AppendLine(bpCount.ToString());
            }

            return sb.ToString();
        }

        /// <summary>
        /// Output lines are the scratchpad Base64, the options Base64, the serial and the count,
        /// then one Base64 13-byte record per reading. The port status is not checked, and a count
        /// of -1 skips the loop.
        /// </summary>
        internal static string ReadAndStopRecord(UInt16 portNumber)
        {
            StringBuilder sb = new StringBuilder();

            Oscar2Wrapper.SetComPort(portNumber);
            int bpCount = Oscar2Wrapper.WakeUp();

            sb.AppendLine(GetSratchpad());
            sb.AppendLine(GetOptions());
            sb.AppendLine(Oscar2Wrapper.GetSerialNumber().ToString());
            sb.AppendLine(bpCount.ToString());

            for (ushort i = 0; i < bpCount; i++)
            {
                TOscar2BPRecEx bpInfo = Oscar2Wrapper.GetBp(i);
                sb.AppendLine(Convert.ToBase64String(StructureToBytes(bpInfo)));
            }

            // Stopping happens only after everything has been read. Passing 0 leaves the stored
            // bp_count unchanged, and the returned bool is ignored.
            StopRecording(0);

            return sb.ToString();
        }

        /// <summary>
        /// Apart from an early "NOT FOUND", four "True"/"False" lines report, in order, the clock
        /// set to local now, the scratchpad write, the dither flag (1 or 0) and the options upload.
        /// </summary>
        internal static string ProgramRecorderAndStartRecord(UInt16 portNumber, string scratchPadBase64, string optionsBase64, bool dither)
        {
            StringBuilder sb = new StringBuilder();
            
            UInt16 recorder = Oscar2Wrapper.SetComPort(portNumber);

            if (recorder != Oscar2Wrapper.SUCCESS_RESULT)
                return "NOT FOUND";

            Oscar2Wrapper.WakeUp();

            bool skewResult = Oscar2Wrapper.SetClock();

            sb.AppendLine(skewResult.ToString());

            // The Base64 block is parsed before it is written, so it must pass ScratchPad's format
            // and checksum checks. It is rewritten in the V5 layout.
            bool scratchPadResult = SetScratchPad(scratchPadBase64);

            sb.AppendLine(scratchPadResult.ToString());

            bool ditherResult = Oscar2Wrapper.SetTimeDitherParam((byte)(dither ? 1 : 0)) == Oscar2Wrapper.SUCCESS_RESULT; 

            sb.AppendLine(ditherResult.ToString());

            bool optionsResult = SetOptions(optionsBase64);

            sb.AppendLine(optionsResult.ToString());

            return sb.ToString();
        }

        internal static string GetOptions()
        {
            return Convert.ToBase64String(Oscar2Wrapper.ReadOptions().ToByteArray());
        }

        internal static string GetSratchpad()
        {
            // A failed read makes ReadScratchpad return null, so ToByteArray throws, and Program
            // reports that as EXCEPTION.
            return Convert.ToBase64String(Oscar2Wrapper.ReadScratchpad().ToByteArray());
        }

        internal static bool SetScratchPad(string base64String)
        {
            byte[] buffer = Convert.FromBase64String(base64String);
            ScratchPad pad = new ScratchPad(buffer);

            return Oscar2Wrapper.WriteScratchpad(pad);
        }

        internal static bool SetOptions(string base64String)
        {
            // The decoded bytes must be at least Marshal.SizeOf, 211 bytes. Any extra bytes are
            // ignored.
            TOscar2Params opts = BytesToStructure<TOscar2Params>(Convert.FromBase64String(base64String));

            return Oscar2Wrapper.WriteOptions(opts);
        }

        /// <summary>
        /// Read-modify-write: clears scheduler_on, and sets bp_count only when the recorder reports
        /// 0. It returns true only if both Download and Upload succeed.
        /// </summary>
        internal static bool StopRecording(UInt16 bpCount)
        {
            TOscar2Params opts = new TOscar2Params();

            // Download options
            if (Oscar2Wrapper.Download(ref opts) == Oscar2Wrapper.SUCCESS_RESULT)
            {
                if (opts.bp_count == 0)
                {
                    opts.bp_count = bpCount;
                }

                opts.scheduler_on = 0x00;

                // Upload options
                if (Oscar2Wrapper.Upload(ref opts) == Oscar2Wrapper.SUCCESS_RESULT)
                    return true;
            }

            return false;

        }

        #region Helper Methods
        /// <summary>
        /// Copies the first SizeOf(T) bytes into unmanaged memory and marshals them into T. The
        /// buffer is freed in finally, even when PtrToStructure throws.
        /// </summary>
        internal static T BytesToStructure<T>(byte[] bytes)
        {
            int size = Marshal.SizeOf(typeof(T));

            if (bytes.Length < size)
                throw new Exception("Invalid parameter");

            IntPtr ptr = Marshal.AllocHGlobal(size);

            try
            {
                Marshal.Copy(bytes, 0, ptr, size);
                return (T)Marshal.PtrToStructure(ptr, typeof(T));
            }
            finally
            {
                Marshal.FreeHGlobal(ptr);
            }
        }

        /// <summary>
        /// Pins the boxed value and copies its raw bytes. This works only for blittable types such
        /// as the packed records here, because pinning a non-blittable object throws
        /// ArgumentException.
        /// </summary>
        internal static byte[] StructureToBytes<T>(T structure)
        {
            byte[] bytes = new byte[Marshal.SizeOf(typeof(T))];
            GCHandle handle = GCHandle.Alloc(structure, GCHandleType.Pinned);

            try
            {
                Marshal.Copy(handle.AddrOfPinnedObject(), bytes, 0, bytes.Length);
                return bytes;
            }
            finally
            {
                handle.Free();
            }
        }
        #endregion
    }
}
