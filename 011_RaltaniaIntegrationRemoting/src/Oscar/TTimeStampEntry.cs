using System;
using System.Runtime.InteropServices;

namespace Raltania.Integration.Remoting.Oscar
{
    /// <summary>
    /// Timestamp entry
    /// </summary>
    [Serializable]
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct TTimeStampEntry
    {
        /// <summary>
        /// Index
        /// </summary>
        public byte index;

        /// <summary>
        /// Hour
        /// </summary>
        public ushort hour;

        /// <summary>
        /// Minutes
        /// </summary>
        public ushort minutes;

        /// <summary>
        /// Seconds
        /// </summary>
        public ushort secs;

        /// <summary>
        /// Month
        /// </summary>
        public ushort month;

        /// <summary>
        /// Day
        /// </summary>
        public ushort day;

        /// <summary>
        /// Year
        /// </summary>
        public ushort year;

        /// <summary>
        /// Is valid
        /// </summary>
        public byte good;

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="now">Sets date values from this</param>
        public TTimeStampEntry(DateTime now)
        {
            // Year is stored as a full ushort, so four-digit years such as 2024 fit without loss.
            year = (ushort)now.Year;
            // The other fields are narrowed to byte before widening to ushort, so any value fits
            // in 0-255.
            month = (byte)now.Month;
            day = (byte)now.Day;
            hour = (byte)now.Hour;
            minutes = (byte)now.Minute;
            secs = (byte)now.Second;

            // Index and validity flag start at zero, so a freshly built entry reads as not good.
            index = 0;
            good = 0;
        }

        /// <summary>
        /// Get DateTime
        /// </summary>
        /// <returns></returns>
        public DateTime ToDateTime()
        {
            // Throws ArgumentOutOfRangeException if the fields do not form a real date, for
            // example month 0 or day 31 in April.
            return new DateTime(year, month, day, hour, minutes, secs);
        }
    }
}
