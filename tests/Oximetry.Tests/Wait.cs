/*
 * Helpers for the oximetry tests: one polls a condition while pumping Windows Forms messages, and
 * one loads simulated radio data from a file next to the test assembly. The assembly attribute
 * turns off parallel test runs.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Threading;
using System.Windows.Forms;
using WindowsBluetooth.Simulation;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Oximetry.Tests
{
    static class Wait
    {
        /// <summary>Polls the condition every 10 ms (pumping window messages) until it holds or time is up.</summary>
        public static bool For(Func<bool> condition, int timeoutMs)
        {
            var watch = Stopwatch.StartNew();
            while (watch.ElapsedMilliseconds < timeoutMs)
            {
                Application.DoEvents();
                if (condition()) return true;
                Thread.Sleep(10);
            }
            // A last check after the deadline still counts a condition that became true during the
            // final sleep.
            return condition();
        }

        public static void Radio(string dataFile)
        {
            // The data file is looked up relative to the test assembly's base directory, not the
            // working directory.
            SimulatedRadio.Load(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, dataFile));
        }
    }
}
