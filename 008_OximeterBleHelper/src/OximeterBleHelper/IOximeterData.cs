/*
 * Read-only view of the newest pleth, heart-rate and SpO2 readings.
 */
using System;

namespace OximeterBleHelper
{
    public interface IOximeterData
    {
        UInt16 Pleth { get; }
        UInt16 HRValue { get; }

        UInt16 SpO2Value { get; }
    }

}
