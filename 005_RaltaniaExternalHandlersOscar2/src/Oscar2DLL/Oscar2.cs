using System;
using System.Runtime.InteropServices;

namespace Raltania.ExternalHandlers.Oscar2.Oscar2DLL
{
    #region Important Notes

    /**************************************************

    storage structures converted to .net C# types.
    all entries must be filled before upload,
    also need to CRC check scratchpad on download.

    ***************************************************/

    /*
    Scheduler Entry (8 max)

    Index (0-7)  =>    corresponds to DB_recorder_schedule_

    scheduler_on = 0 (disable)
                   0xff (enable)

    */
    [Serializable]
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct ScheduleTableEntry
    {
        /// <summary>
        /// With Pack = 1 each entry is 6 bytes, so the 8-entry schedule array takes 0x30 bytes.
        /// </summary>
        public byte index;
        public byte hour;
        public byte minutes;
        public byte interval;
        public byte flags;
        public byte good;
    };

    /* 
    TimeStamp Entry
    Index (0-7)

    index corresponds to physical location in recorder

    *valid* (not null) date time value corresponds to DB_recorder_clock_ 
    even if index < 5 && hour = min = sec = 0xff

    */
    [Serializable]
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct TTimeStampEntry
    {
        /// <summary>
        /// The packed size is 14 bytes: two single bytes plus six ushorts.
        /// </summary>
        public byte index;
        public ushort hour;
        public ushort minutes;
        public ushort secs;
        public ushort month;
        public ushort day;
        public ushort year;
        public byte good;

        /// <summary>
        /// Every part except the year passes through byte before widening to ushort, and each of
        /// those fits a byte. The year keeps its full ushort value.
        /// </summary>
        public TTimeStampEntry(DateTime now)
        {
            this.year = (ushort)now.Year;
            this.month = (byte)now.Month;
            this.day = (byte)now.Day;
            this.hour = (byte)now.Hour;
            this.minutes = (byte)now.Minute;
            this.secs = (byte)now.Second;
            this.index = 0;
            this.good = 0x00;
        }

        /// <summary>
        /// Throws ArgumentOutOfRangeException when any field is outside DateTime's range, such as a
        /// zero month or an hour of 0xff.
        /// </summary>
        public DateTime ToDateTime() => new DateTime(this.year, this.month, this.day, this.hour, this.minutes, this.secs);
    }

    /// <summary>
    /// Holds a byte array of length 64 as well as 7-byte version info appended.
    /// </summary>
    /// <remarks>
    /// <para>To write to scratchpad, use <c>Oscar2Wrapper.WriteScratchpad</c>.</para> 
    /// </remarks>
    [Serializable]
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct TOscar2Params
    {
        /// <summary>
        /// Array fields are marshalled inline at their SizeConst lengths. The packed total is 211
        /// bytes: 0x40 + 7 + 4 + 2 + 0x30 + 0x46 + 0x0E + 2.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 0x40)]
        public byte[] scratchpad;

        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 7)]
        public byte[] version;

        public byte start_key_enable;
        public byte display_enable;
        public byte scheduler_on;
        public byte config_byte;
        public ushort max_pressure;

        // one array instance is used in Oscar2Params structure to control
        // automated schedule configuration plus immediate record run (timestamp[0])
        // invalid entries must be filled with 0xff
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 8)]
        public ScheduleTableEntry[] schedule;

        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 5)]
        public TTimeStampEntry[] timestamp;
        public TTimeStampEntry clock;
        public ushort bp_count;
    }

    #endregion

    #region Variable block

    /// <summary>
    /// Determines if Old (4.x and earlier) or new (5.x) scratchpad contents.
    /// </summary>
    [Serializable]
    enum ScratchPadFormat
    {
        RaltaniaV4 = 0,
        RaltaniaV5Legacy = 1,
        RaltaniaV5 = 2,
    }



    /// <summary>
    /// Used to communicate scratchpad info with external program and DLL.
    /// </summary>
    /// <remarks>
    /// New format: a 0x40-byte header, then a 4-byte unsigned checksum covering bytes from 0x44 until the end of the table,
    /// followed by ID, first name and last name, each a 40-byte field in 2-byte unicode,
    /// then birth date, gender and start time.
    /// 
    /// Old format, used up to Raltania 4, holds first name, last name and ID as 20-byte fields from the start.
    /// 
    /// The 10-byte string at 0xD2 is a protection pattern
    /// </remarks>
    [Serializable]
    class ScratchPad
    {
        [field: NonSerialized]
        const int StrFieldLength = 40;
        /// <summary>
        /// ID is at 0x44, first name at 0x6E and last name at 0x98. Each name field is 40 bytes (20
        /// UTF-16 characters) and is followed by a 2-byte gap. Birth year is at 0xC2-0xC3, month at
        /// 0xC4, day at 0xC5 and gender at 0xC6. Start year is at 0xC7-0xC8, then month, day, hour
        /// and minute at 0xC9-0xCC.
        /// </summary>
        [field: NonSerialized]
        const int IDOffset = 0x044;
        [field: NonSerialized]
        const int FirstOffset = 0x06e;
        [field: NonSerialized]
        const int LastOffset = 0x098;
        [field: NonSerialized]
        const int DateOffset = 0x0c2;
        [field: NonSerialized]
        const int GenderOffset = 0x0c6;
        [field: NonSerialized]
        const int StartDateOffset = 0x0c7;

        public string FirstName { get; set; }
        public string LastName { get; set; }
        public string ID { get; set; }
        public DateTime BirthDate { get; set; }
        public int Gender { get; set; }
        public DateTime StartTime { get; set; }
        public ScratchPadFormat Format { get; private set; }

        public string Protection { get; set; }

        public ScratchPad() {}

        public ScratchPad(string firstName, string lastName, string id, DateTime birthDate, int gender)
        {
            FirstName = firstName;
            LastName = lastName;
            ID = id;
            BirthDate = birthDate;
            Gender = gender;
            StartTime = DateTime.Now;
        }

        public static string AppName => $"{Program.COMPANY_NAME} {Program.APPLICATION_NAME}";
        /// <summary>
        /// ToByteArray writes this at offset 0. It is 27 ASCII characters, counting the three
        /// leading NULs.
        /// </summary>
        public string Header => "\0\0\0Evvalin Ltd. Raltania?";

        /// <summary>
        /// Constructs from byte array, determining format info from contents.
        /// </summary>
        /// <param name="src">Byte array of length at least 256 to construct from.</param>
        public ScratchPad(byte[] src)
        {
            if (src.Length < 256)
                throw new ArgumentException("Source length must be at least 128 bytes");

            // Only trailing NULs are trimmed. The leading NULs therefore remain, so an exact match
            // against Header is possible.
            string header = System.Text.Encoding.ASCII.GetString(src, 0x00, 0x40).TrimEnd('\0');

            // determine format from contents
            Format = ScratchPadFormat.RaltaniaV5Legacy;

            // If the first 0x40 bytes are all zero, the format is RaltaniaV5Legacy. Any nonzero
            // byte means RaltaniaV4 unless the header check overrides it. A V5 header is itself
            // nonzero, so that check must run after this loop.
            for (int i = 0x00; i < 0x40; ++i)
            {
                if (src[i] != 0x00)
                {
                    Format = ScratchPadFormat.RaltaniaV4;
                    break;
                }
            }

            if (header == Header)
            {
                Format = ScratchPadFormat.RaltaniaV5;
            }

            switch (Format)
            {
                default: return;

                case ScratchPadFormat.RaltaniaV4:
                    // The old layout has three 20-byte fields in the system ANSI code page, at
                    // 0x00, 0x14 and 0x28. No birth date is read, so BirthDate is set to now.
                    FirstName = System.Text.Encoding.Default.GetString(src, 0x000, 0x14).TrimEnd('\0');
                    LastName = System.Text.Encoding.Default.GetString(src, 0x014, 0x14).TrimEnd('\0');
                    ID = System.Text.Encoding.Default.GetString(src, 0x28, 0x14).TrimEnd('\0');
                    BirthDate = DateTime.Now;
                    Gender = 0x00;
                    break;

                case ScratchPadFormat.RaltaniaV5:
                case ScratchPadFormat.RaltaniaV5Legacy:

                    // The sum covers the 188 bytes from 0x44 to the end of a 256-byte pad. Its
                    // maximum is 188 × 255 = 47,940, so the uint never wraps. Longer sources add
                    // their extra bytes to the sum. Example: if only 0x44 = 0x41 and 0x46 = 0x42
                    // are nonzero, the sum is 0x83.
                    uint checksum = 0;
                    for (int x = IDOffset; x < src.Length; x++)
                    {
                        checksum += (uint)src[x];
                    }

                    if (checksum != BitConverter.ToUInt32(src, 0x040))
                        throw new ArgumentException("Checksum mismatch");

                    ID = System.Text.Encoding.Unicode.GetString(src, IDOffset, StrFieldLength).TrimEnd('\0');
                    FirstName = System.Text.Encoding.Unicode.GetString(src, FirstOffset, StrFieldLength).TrimEnd('\0');
                    LastName = System.Text.Encoding.Unicode.GetString(src, LastOffset, StrFieldLength).TrimEnd('\0');

                    // The year is 16 bits at 0xC2 in machine byte order. A zero year (a new or
                    // cleaned pad) gives now, as for V4.
                    int year = BitConverter.ToInt16(src, DateOffset);
                    int month = src[0xc4];
                    int day = src[0xc5];

                    BirthDate = year > 0 ? new DateTime(year, month, day) : DateTime.Now;

                    Gender = src[GenderOffset];

                    // The ten bytes at 0xD2-0xDB are kept verbatim, NULs included.
                    Protection = System.Text.Encoding.ASCII.GetString(src, 0x0d2, 0x0a);

                    // Both V5 formats read StartTime from the pad. A zero year there gives
                    // one day before now instead.
                    if (Format == ScratchPadFormat.RaltaniaV5Legacy || Format == ScratchPadFormat.RaltaniaV5)
                    {
                        year = BitConverter.ToInt16(src, StartDateOffset);
                        month = src[0x0c9];
                        day = src[0x0ca];
                        int hour = src[0x0cb];
                        int min = src[0x0cc];

                        StartTime = year > 0 ? new DateTime(year, month, day, hour, min, 0) : DateTime.Now.AddDays(-1);
                    }
                    break;

            } // end switch


        }
        /// <summary>
        /// Always emits the RaltaniaV5 layout in 256 bytes, and unused bytes stay zero. ID,
        /// FirstName, LastName and Protection must be non-null, because Encoding.GetBytes throws on
        /// null.
        /// </summary>
        public byte[] ToByteArray()
        {
            byte[] result = new byte[256];

            byte[] header = System.Text.Encoding.ASCII.GetBytes(this.Header);

            byte[] id = System.Text.Encoding.Unicode.GetBytes(ID);
            byte[] first = System.Text.Encoding.Unicode.GetBytes(FirstName);
            byte[] last = System.Text.Encoding.Unicode.GetBytes(LastName);

            byte[] protection = System.Text.Encoding.ASCII.GetBytes(Protection);

            Array.Copy(header, 0, result, 0, Math.Min(IDOffset, header.Length));
            // A string longer than 20 characters is cut to its first 40 bytes. A shorter string is
            // padded by the zeroed buffer, and the parser trims that padding.
            Array.Copy(id, 0, result, IDOffset, Math.Min(StrFieldLength, id.Length));
            Array.Copy(first, 0, result, FirstOffset, Math.Min(StrFieldLength, first.Length));
            Array.Copy(last, 0, result, LastOffset, Math.Min(StrFieldLength, last.Length));

            // The year is stored as a ushort in machine byte order, mirroring the parse at
            // DateOffset.
            Array.Copy(BitConverter.GetBytes((ushort)BirthDate.Year), 0, result, DateOffset, 2);
            result[DateOffset + 2] = (byte)BirthDate.Month;
            result[DateOffset + 3] = (byte)BirthDate.Day;

            result[GenderOffset] = (byte)Gender;

            Array.Copy(BitConverter.GetBytes((ushort)StartTime.Year), 0, result, StartDateOffset, 2);
            result[0x0c9] = (byte)StartTime.Month;
            result[0x0ca] = (byte)StartTime.Day;
            result[0x0cb] = (byte)StartTime.Hour;
            result[0x0cc] = (byte)StartTime.Minute;

            // Protection must fit in the 46 bytes from 0xD2 to the end, or Array.Copy throws.
            Array.Copy(protection, 0, result, 0x0d2, protection.Length);

            // This must stay the last write, because the sum covers every field from 0x44 onward.
            // Its own slot, 0x40-0x43, lies outside the sum, so storing it does not change it.
            uint checksum = 0;
            for (int x = IDOffset; x < result.Length; x++)
            {
                checksum += result[x];
            }

            Array.Copy(BitConverter.GetBytes(checksum), 0, result, 0x040, 4);

            return result;
        }
    }

    /// <summary>
    /// Track mean blood pressure readings over time.
    /// </summary>
    [Serializable]
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct TOscar2BPRecEx
    {
        /// <summary>
        /// With Pack = 1 the record is 13 bytes: four shorts and five bytes.
        /// </summary>
        public short sys;
        public short dia;
        public short mean;
        public short hrt;
        public byte hour;
        public byte min;
        public byte err_code;
        public byte event_flags;            // 0xff = cuff misplacement, 0xfd = Low SNR, 0xb0 = Low SNR Cuff misplacement
        public byte crc_good;
    }
    #endregion

    internal static class Oscar2Wrapper
    {
        const string oscarDll = "o2dllprj_evvalin.dll";
        /// <summary>
        /// Driver entry points return 1 on success.
        /// </summary>
        public const int SUCCESS_RESULT = 1;

        [DllImport(oscarDll, CallingConvention = CallingConvention.Cdecl)]
        public static extern UInt16 Init(IntPtr handle, UInt16 message);

        [DllImport(oscarDll, CallingConvention = CallingConvention.Cdecl)]
        public static extern UInt16 Cleanup();

        [DllImport(oscarDll, CallingConvention = CallingConvention.Cdecl)]
        public static extern UInt16 GetDLLVersion(ref UInt16 version);

        [DllImport(oscarDll, CallingConvention = CallingConvention.Cdecl)]
        public static extern UInt16 SetComPort(UInt16 port);

        [DllImport(oscarDll, CallingConvention = CallingConvention.Cdecl)]
        public static extern UInt16 GetComPort();

        #region Communication methods

        [DllImport(oscarDll, CallingConvention = CallingConvention.Cdecl)]
        public static extern UInt16 WakeUp(ref UInt16 bp_count);

        [DllImport(oscarDll, CallingConvention = CallingConvention.Cdecl)]
        public static extern UInt16 GetABPVersion(ref UInt16 version);

        [DllImport(oscarDll, CallingConvention = CallingConvention.Cdecl)]
        public static extern UInt16 SetTimeDitherParam(Byte value);

        [DllImport(oscarDll, CallingConvention = CallingConvention.Cdecl)]
        public static extern UInt16 GetTimeDitherPatam(ref Byte value);

        [DllImport(oscarDll, CallingConvention = CallingConvention.Cdecl)]
        public static extern UInt16 GetMaxPressure(ref UInt16 pressure);

        [DllImport(oscarDll, CallingConvention = CallingConvention.Cdecl)]
        public static extern UInt16 SetTargetPressureParam(UInt16 pressure);

        [DllImport(oscarDll, CallingConvention = CallingConvention.Cdecl)]
        public static extern UInt16 GetTargetPressureParam(ref UInt16 pressure);

        [DllImport(oscarDll, CallingConvention = CallingConvention.Cdecl)]
        public static extern UInt16 Upload(ref TOscar2Params args);

        [DllImport(oscarDll, CallingConvention = CallingConvention.Cdecl)]
        public static extern UInt16 Download(ref TOscar2Params args);

        [DllImport(oscarDll, CallingConvention = CallingConvention.Cdecl)]
        public static extern UInt16 GetBPEx(UInt16 index, ref TOscar2BPRecEx bp_rec);

        [DllImport(oscarDll, CallingConvention = CallingConvention.Cdecl)]
        public static extern UInt16 GetBPCount(ref UInt16 bp_count);

        [DllImport(oscarDll, CallingConvention = CallingConvention.Cdecl)]
        public static extern UInt16 Debug(UInt16 debug_mode);

        [DllImport(oscarDll, CallingConvention = CallingConvention.Cdecl)]
        public static extern UInt16 SetClock(ref TTimeStampEntry ts);

        [DllImport(oscarDll, CallingConvention = CallingConvention.Cdecl)]
        public static extern UInt16 GetClock(ref TTimeStampEntry ts);

        [DllImport(oscarDll, CallingConvention = CallingConvention.Cdecl, CharSet = CharSet.Ansi)]
        public static extern UInt16 SendCommand(byte[] command, UInt16 length);

        //note: the buffer length is *at least* 12 bytes
        [DllImport(oscarDll, CallingConvention = CallingConvention.Cdecl, CharSet = CharSet.Ansi)]
        public static extern UInt16 GetSerialNumber(byte[] serial);

        [DllImport(oscarDll, CallingConvention = CallingConvention.Cdecl)]
        public static extern UInt16 GetBattVoltage(ref UInt16 v);

        [DllImport(oscarDll, CallingConvention = CallingConvention.Cdecl)]
        public static extern UInt16 AutoSleep(byte onoff);

        [DllImport(oscarDll, CallingConvention = CallingConvention.Cdecl)]
        public static extern UInt16 TurnOff();

        [DllImport(oscarDll, CallingConvention = CallingConvention.Cdecl)]
        public static extern UInt16 ReadScratchpad(byte[] data);

        [DllImport(oscarDll, CallingConvention = CallingConvention.Cdecl)]
        public static extern UInt16 WriteScratchpad(byte[] data);

        [DllImport(oscarDll, CallingConvention = CallingConvention.Cdecl)]
        public static extern UInt16 ReadScratchpadEx(UInt16 start_page, UInt16 end_page, byte[] data);

        [DllImport(oscarDll, CallingConvention = CallingConvention.Cdecl)]
        public static extern UInt16 WriteScratchpadEx(UInt16 start_page, UInt16 end_page, byte[] data);
        #endregion


        static public DateTime GetClock()
        {
            // The driver's return code is ignored. If the entry still holds zeros, ToDateTime
            // throws.
            TTimeStampEntry now = new TTimeStampEntry() ;
            GetClock(ref now);
            return now.ToDateTime();
        }

        static public bool SetClock(DateTime? time = null)
        {
            // A null argument means local time now.
            DateTime now = time ?? DateTime.Now;
            TTimeStampEntry ts = new TTimeStampEntry(now);

            return SetClock(ref ts) == SUCCESS_RESULT;
        }

        static public bool WriteOptions(TOscar2Params args) => Upload(ref args) == SUCCESS_RESULT;

        /// <summary>
        /// A failed download returns a default struct whose array fields are null.
        /// </summary>
        static public TOscar2Params ReadOptions()
        {
            var options = new TOscar2Params();

            if (Download(ref options) == SUCCESS_RESULT)
            {
                return options;
            }

            return new TOscar2Params();
        }

        static public UInt16 GetDLLVersion()
        {
            UInt16 version = 0;
            GetDLLVersion(ref version);
            return version;
        }

        /// <summary>
        /// Returns the stored reading count (0-65535), or -1 when the wake-up call does not return
        /// 1. Any count fits an int, so -1 stays distinct.
        /// </summary>
        static public int WakeUp()
        {
            UInt16 result = 0;
            if (WakeUp(ref result) != 1)
                return -1;
            return result;
        }

        static public string GetSerialNumber()
        {
            //docs say buffer has to be at least 12 bytes
            byte[] buffer = new byte[16];

            GetSerialNumber(buffer);
            // Trailing NULs are removed first, then surrounding whitespace.
            return System.Text.Encoding.ASCII.GetString(buffer).TrimEnd('\0').Trim();
        }

        static public ScratchPad ReadScratchpad()
        {
            // Pages 0 to 31 fill exactly 256 bytes, which is 8 bytes per page.
            byte[] buffer = new byte[256];

            if (ReadScratchpadEx(0, 31, buffer) != SUCCESS_RESULT)
                return null;

            // Throws ArgumentException on a checksum mismatch in either V5 format.
            return new ScratchPad(buffer);
        }

        static public bool WriteScratchpad(ScratchPad pad) => WriteScratchpadEx(0, 31, pad.ToByteArray()) == SUCCESS_RESULT;

        /// <summary>
        /// An all-zero pad parses as RaltaniaV5Legacy with a checksum of 0.
        /// </summary>
        static public bool CleanScratchpad() => WriteScratchpadEx(0, 31, new byte[256]) == SUCCESS_RESULT;

        static public TOscar2BPRecEx GetBp(UInt16 index)
        {
            var bp = new TOscar2BPRecEx();
            GetBPEx(index, ref bp);
            return bp;
        }
    }

    static class TOscar2ParamsExtensions
    {
        public static string GetVersionString(this TOscar2Params oscar)
        {
            return System.Text.Encoding.ASCII.GetString(oscar.version).TrimEnd('\0');
        }

        /// <summary>
        /// Takes the text after the first space and splits it at the first dot, so "X 5.12" gives
        /// major 5 and minor 12. With no space, the whole string is used. With no dot, Remove(-1)
        /// throws ArgumentOutOfRangeException. A second dot makes int.Parse throw FormatException.
        /// </summary>
        public static Version GetVersion(this TOscar2Params oscar)
        {
            var versionStr = GetVersionString(oscar);
            var majorMinorSubsetStr = versionStr.Remove(0, versionStr.IndexOf(' ') + 1);
            int major = int.Parse(majorMinorSubsetStr.Remove(majorMinorSubsetStr.IndexOf('.')));
            int minor = int.Parse(majorMinorSubsetStr.Remove(0, majorMinorSubsetStr.IndexOf('.') + 1));

            return new Version(major, minor);
        }

        /// <summary>
        /// This is a hand-built copy of the 211-byte marshalled layout of TOscar2Params, in the
        /// same field order. GetOptions output is fed back through SetOptions, which relies on the
        /// two layouts matching. A null scratchpad is left as zeros. schedule and timestamp must
        /// hold at least 8 and 5 entries.
        /// </summary>
        public static byte[] ToByteArray(this TOscar2Params oscar)
        {
            // 0x30 is 8 × 6 and 0x46 is 5 × 14, the packed entry sizes.
            var bytes = new byte
                [
                    0x40 +  //scratchpad
                    0x07 +  //version
                    0x01 +  //start_key_enable
                    0x01 +  //display_enable
                    0x01 +  //scheduler_on
                    0x01 +  //config_byte
                    0x002 +  //max_pressure
                    0x30 +  //schedule, x8
                    0x46 +  //timestamp, x 5
                    0x0E +  //clock
                    0x002  //bp_count
                ];

            int index = 0;

            if (oscar.scratchpad != null)
            {
                Array.Copy(oscar.scratchpad, 0, bytes, index, 0x40);
            }
            index += 0x40;

            if (oscar.scratchpad != null)
            {
                Array.Copy(oscar.version, 0, bytes, index, 7);
            }
            index += 0x07;

            bytes[index] = oscar.start_key_enable;
            index += 1;
            bytes[index] = oscar.display_enable;
            index += 1;
            bytes[index] = oscar.scheduler_on;
            index += 1;
            bytes[index] = oscar.config_byte;
            index += 1;

            // Multi-byte values use BitConverter's machine byte order, the same order the
            // marshaller writes.
            Array.Copy(BitConverter.GetBytes(oscar.max_pressure), 0, bytes, index, 2);
            index += 2;

            for (int x = 0; x < 8; ++x)
            {
                Array.Copy(Oscar2Utils.Utils.StructureToBytes(oscar.schedule[x]), 0, bytes, index, 6);
                index += 6;
            }

            for (int x = 0; x < 5; ++x)
            {
                Array.Copy(Oscar2Utils.Utils.StructureToBytes(oscar.timestamp[x]), 0, bytes, index, 14);
                index += 14;
            }

            Array.Copy(Oscar2Utils.Utils.StructureToBytes(oscar.clock), 0, bytes, index, 14);
            index += 14;

            Array.Copy(BitConverter.GetBytes(oscar.bp_count), 0, bytes, index, 2);
            index += 2;

            return bytes;
        }
    }
}
