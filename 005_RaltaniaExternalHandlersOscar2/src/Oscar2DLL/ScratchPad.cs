/*
 * Converts between the 256-byte scratchpad block and the ID, name, birth date, gender and start
 * time properties. The byte-array constructor first classifies the block from its first 64 bytes.
 * V4 blocks are read as code-page text with no checksum. Both V5 variants must match a 32-bit byte
 * sum stored at offset 64, and then UTF-16 text fields and packed dates are decoded at fixed
 * offsets. ToByteArray always emits the V5 layout with Header and a freshly computed checksum, so
 * a V4 block that is read and written back becomes V5.
 */
using System;
using System.Text;
using Raltania.ExternalHandlers.Oscar2.Oscar2Utils;

namespace Raltania.ExternalHandlers.Oscar2.Oscar2DLL
{
    /// <summary>
    /// RaltaniaV4 means a nonzero block without the header, RaltaniaV5Legacy an all-zero header,
    /// and RaltaniaV5 a header that matches exactly.
    /// </summary>
    [Serializable]
    enum ScratchPadFormat
    {
        RaltaniaV4,
        RaltaniaV5Legacy,
        RaltaniaV5
    }

    [Serializable]
    class ScratchPad
    {
        /// <summary>
        /// Each text field holds 40 bytes, which is 20 UTF-16 characters in the V5 layout.
        /// </summary>
        [NonSerialized]
        const int StrFieldLength = 40;

        /// <summary>
        /// Bytes 0 to 63 hold the header and bytes 64 to 67 the checksum, so data starts at 68. The
        /// checksum covers from here to the end.
        /// </summary>
        [NonSerialized]
        const int IDOffset = StrFieldLength + 28;     // 68

        [NonSerialized]
        const int FirstOffset = StrFieldLength + 70;  // 110

        [NonSerialized]
        const int LastOffset = StrFieldLength + 112;  // 152

        [NonSerialized]
        const int DateOffset = StrFieldLength + 154;  // 194

        [NonSerialized]
        const int GenderOffset = StrFieldLength + 158;  // 198

        /// <summary>
        /// The start time takes bytes 199 to 204: a 16-bit year, then month, day, hour and minute.
        /// Bytes up to 255 stay zero.
        /// </summary>
        [NonSerialized]
        const int StartDateOffset = StrFieldLength + 159;  // 199

        public string FirstName { get; set; }

        public string LastName { get; set; }

        public string ID { get; set; }

        public DateTime BirthDate { get; set; }

        public int Gender { get; set; }

        public DateTime StartTime { get; set; }

        public ScratchPadFormat Format { get; private set; }

        public ScratchPad() { }

        public ScratchPad(string firstName, string lastName, string id, DateTime birthDate, int gender)
        {
            FirstName = firstName;
            LastName = lastName;
            ID = id;
            BirthDate = birthDate;
            Gender = gender;
            StartTime = DateTime.Now;
        }

        public static string AppName { get { return string.Format("{0} {1}", Program.COMPANY_NAME, Program.APPLICATION_NAME); } }

        public string Header { get { return string.Format("\x00\x00\x00Evvalin Ltd. Raltania?", AppName); } }

        public ScratchPad(byte[] src)
        {
            // At least 256 bytes are needed because fields reach offset 204. Any extra bytes are
            // still included in the checksum loop, which runs to src.Length.
            if (src.Length < 256)
                throw new ArgumentException("Source length must be at least 128 bytes");

            // The first 64 bytes are decoded as ASCII with trailing NULs trimmed, so they can be
            // compared with Header as written by ToByteArray.
            string header = Encoding.ASCII.GetString(src, 0, 64).TrimEnd('\x00');

            // This work around is used to deal with scratchpad formats that don't use the new header. 
            // Header bytes are all zero for older demo recorder versions.

            Format = ScratchPadFormat.RaltaniaV5Legacy;

            // Any nonzero byte among the first 64 means V4, and an all-zero header stays V5Legacy.
            for (int i = 0; i < 64; i++)
                if (src[i] != 0x00)
                {
                    Format = ScratchPadFormat.RaltaniaV4;
                    break;
                }

            // This check must come after the loop: a matching header contains nonzero bytes, so
            // the loop will already have set V4.
            if (header == Header)
                Format = ScratchPadFormat.RaltaniaV5;

            switch (Format)
            {
                case ScratchPadFormat.RaltaniaV4:

                    // In the V4 layout, first name and last name are two 20-byte fields in the
                    // system default code page, and the ID is at 40. BirthDate becomes now and
                    // StartTime is left at its default.
                    FirstName = Encoding.Default.GetString(src, 0, 20).TrimEnd('\x00');
                    LastName = Encoding.Default.GetString(src, 20, 20).TrimEnd('\x00');
                    ID = Encoding.Default.GetString(src, StrFieldLength, 20).TrimEnd('\x00');
                    BirthDate = DateTime.Now;
                    Gender = 0;

                    break;

                case ScratchPadFormat.RaltaniaV5Legacy:
                case ScratchPadFormat.RaltaniaV5:

                    // The checksum is an unsigned 32-bit sum of every byte from offset 68 to the
                    // end. For example, if only the gender byte at 198 is 1, bytes 64 to 67 must
                    // read back as 1.
                    UInt32 sum = 0;
                    for (int i = IDOffset; i < src.Length; i++)
                        sum += src[i];

                    if (sum != BitConverter.ToUInt32(src, 64))
                        throw new ArgumentException("Checksum mismatch");

                    // Encoding.Unicode is UTF-16 little-endian, and trailing NUL characters pad
                    // names shorter than 20 characters.
                    ID = Encoding.Unicode.GetString(src, IDOffset, StrFieldLength).TrimEnd('\0');
                    FirstName = Encoding.Unicode.GetString(src, FirstOffset, StrFieldLength).TrimEnd('\0');
                    LastName = Encoding.Unicode.GetString(src, LastOffset, StrFieldLength).TrimEnd('\0');

                    int year = BitConverter.ToInt16(src, DateOffset);
                    int month = src[DateOffset + 2];
                    int day = src[DateOffset + 3];

                    // Year, month and day must form a valid date, or the DateTime constructor
                    // throws ArgumentOutOfRangeException.
                    BirthDate = new DateTime(year, month, day);

                    Gender = src[GenderOffset];

                    // The start time is read for both the legacy and the current V5 format.
                    if (Format == ScratchPadFormat.RaltaniaV5Legacy || Format == ScratchPadFormat.RaltaniaV5)
                    {
                        year = BitConverter.ToInt16(src, StartDateOffset);
                        month = src[StartDateOffset + 2];
                        day = src[StartDateOffset + 3];
                        int hour = src[StartDateOffset + 4];
                        int min = src[StartDateOffset + 5];

                        // A year of 0 means no start time was stored. Any nonzero year needs valid
                        // month, day, hour and minute values.
                        if (year > 0)
                            StartTime = new DateTime(year, month, day, hour, min, 0);
                        else
                            // We can allow launching if the recorder was
                            // started during the previous day
                            StartTime = DateTime.Now.AddDays(-1);
                    }

                    break;
            }
        }

        /// <summary>
        /// Starts from 256 zero bytes, so unwritten fields and padding read back as NUL. ID,
        /// FirstName and LastName must be non-null, because Encoding.GetBytes throws on null.
        /// </summary>
        public byte[] ToByteArray()
        {
            byte[] result = new byte[256];


            byte[] header = Encoding.ASCII.GetBytes(Header);
            byte[] id = Encoding.Unicode.GetBytes(ID);
            byte[] fname = Encoding.Unicode.GetBytes(FirstName);
            byte[] lname = Encoding.Unicode.GetBytes(LastName);

            // The header copy is capped at 68 bytes. Bytes 64 to 67 are then overwritten by the
            // checksum written last.
            Array.Copy(header, 0, result, 0, Math.Min(IDOffset, header.Length));
            // Each string is cut to 40 bytes, so text longer than 20 characters is truncated.
            Array.Copy(id, 0, result, IDOffset, Math.Min(StrFieldLength, id.Length));
            Array.Copy(fname, 0, result, FirstOffset, Math.Min(StrFieldLength, fname.Length));
            Array.Copy(lname, 0, result, LastOffset, Math.Min(StrFieldLength, lname.Length));
            // The 16-bit year is written with BitConverter, the same byte order that ToInt16 uses
            // when the block is read back.
            Array.Copy(BitConverter.GetBytes((UInt16)BirthDate.Year), 0, result, DateOffset, 2);

            result[DateOffset + 2] = (byte)BirthDate.Month;
            result[DateOffset + 3] = (byte)BirthDate.Day;
            result[GenderOffset] = (byte)Gender;

            Array.Copy(BitConverter.GetBytes((UInt16)StartTime.Year), 0, result, StartDateOffset, 2);

            result[StartDateOffset + 2] = (byte)StartTime.Month;
            result[StartDateOffset + 3] = (byte)StartTime.Day;
            result[StartDateOffset + 4] = (byte)StartTime.Hour;
            result[StartDateOffset + 5] = (byte)StartTime.Minute;

            // Checksum
            UInt32 sum = 0;
            // The sum is taken only after all fields are written, over offsets 68 to 255, which is
            // exactly the range the constructor verifies.
            for (int i = IDOffset; i < result.Length; i++)
                sum += result[i];

            Array.Copy(BitConverter.GetBytes(sum), 0, result, 64, 4);

            return result;
        }
    }
}
