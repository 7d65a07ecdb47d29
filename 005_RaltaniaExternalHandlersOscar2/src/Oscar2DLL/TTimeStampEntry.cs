/*
 * Packed 14-byte native timestamp: an index byte, six 16-bit fields and a good byte. The
 * constructor copies a DateTime down to whole seconds and sets index and good to zero. ToDateTime
 * rebuilds a DateTime with unspecified kind and throws if the stored fields do not form a valid
 * date and time.
 */
using System;
using System.Runtime.InteropServices;

namespace Raltania.ExternalHandlers.Oscar2.Oscar2DLL
{
    [Serializable]
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct TTimeStampEntry
    {
        public byte index;
        public UInt16 hour;
        public UInt16 minutes;
        public UInt16 secs;
        public UInt16 month;
        public UInt16 day;
        public UInt16 year;
        public byte good;

        public TTimeStampEntry(DateTime now)
        {
            year = (UInt16)now.Year;
            month = (byte)now.Month;
            day = (byte)now.Day;
            hour = (byte)now.Hour;
            minutes = (byte)now.Minute;
            secs = (byte)now.Second;
            index = 0;
            good = 0;
        }

        public DateTime ToDateTime()
        {
            return new DateTime(year, month, day, hour, minutes, secs);
        }
    }
}
