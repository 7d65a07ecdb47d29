// Starts an Elratro 3150LE and a Berry oximeter (the simulated ones of stubs/WindowsBluetooth),
// prints their Status and Data once a second for a few seconds, then stops them.
using System;
using System.Threading;
using OximeterBleHelper;
using OximeterBleHelper.Berry;
using OximeterBleHelper.Elratro;

class Program
{
    static void Main()
    {
        IOximeterDevice[] devices = { new Elratro3150LE(), new BerryDevice() };
        foreach (var device in devices) device.Start();

        for (int i = 0; i < 6; i++)
        {
            Thread.Sleep(1000);
            foreach (var device in devices)
            {
                IOximeterData data = device.Data;
                Console.WriteLine("{0,-13} {1,-22} {2}", device.GetType().Name, device.Status,
                    data == null ? "no data" : "SpO2 " + data.SpO2Value + " %, pulse " + data.HRValue + " /min, pleth " + data.Pleth);
            }
        }

        foreach (var device in devices) device.Stop();
    }
}
