/*
 * Entry point. With the single argument -silent, it starts the device singleton and writes that
 * singleton's state to standard output every 500 ms while the process with the hard-coded name
 * found at startup is still running. With any other arguments, it runs the normal Windows Forms
 * UI.
 */
using System;
using System.Diagnostics;
using System.Threading;
using System.Windows.Forms;

namespace SynoDex
{
    class Program
    {
        public static Process Owner = null;

        /// <summary>
        /// The main entry point for the application.
        /// </summary>
        [STAThread]
        static void Main(string[] args)
        {
            // Only the first matching process is kept. If none is running, Owner stays null, the
            // silent loop below never runs, and Main returns right after Start.
            foreach (Process proc in Process.GetProcesses())
            {
                if (proc.ProcessName.Equals("Raltania"))
                {
                    Owner = proc;
                    break;
                }
            }

            if (args.Length == 1 && args[0] == "-silent")
            {
                Elratro3150LE.Instance.Start();
                while (Owner != null && Owner.HasExited == false)
                {
                    string txt = "";

                    // States are tested in the order Lost, Ready, Connected, Found, so each line
                    // begins with exactly one state digit and the SpO2 value follows it. For
                    // example, Ready with an SpO2 value of 97 prints 397.
                    if (Elratro3150LE.Instance.DeviceLost)
                    {
                        txt += (byte)EDeviceState.Lost;
                    }
                    else if (Elratro3150LE.Instance.DeviceReady)
                    {
                        txt += (byte)EDeviceState.Ready;
                    }
                    else if (Elratro3150LE.Instance.DeviceConnected)
                    {
                        txt += (byte)EDeviceState.Connected;
                    }
                    else if (Elratro3150LE.Instance.DeviceFound)
                    {
                        txt += (byte)EDeviceState.Found;
                    }
                    else
                    {
                        txt += (byte)EDeviceState.Not_connected;
                    }

                    if (Elratro3150LE.Instance.Data != null)
                    {
                        txt += Elratro3150LE.Instance.Data.SPO2Value;
                    }

                    Console.WriteLine(txt);

                    Thread.Sleep(500);
                }
            }
            else
            {
                Application.EnableVisualStyles();
                Application.SetCompatibleTextRenderingDefault(false);
                Application.Run(new MainForm());
            }
        }
    }

    enum EDeviceState
    {
        Not_connected = 0
        , Found = 1
        , Connected = 2
        , Ready = 3
        , Lost = 4
    }
}
