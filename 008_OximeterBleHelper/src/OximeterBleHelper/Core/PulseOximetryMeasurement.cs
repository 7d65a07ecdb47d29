/*
 * Holds one reading raised through ValueChangeCompletedHandler; Pleth starts at zero, PulseRate
 * and SpO2Value at default.
 */
using System;

namespace OximeterBleHelper.Core
{
    public delegate void ValueChangeCompletedHandler(PulseOximetryMeasurement measurement);

    public class PulseOximetryMeasurement
    {
        public UInt16 Pleth { get; set; } = 0;
        public PulseOximetryMeasurement()
        {

        }

        public ushort PulseRate { get; set; }
        public ushort SpO2Value { get; set; }
    }
}
