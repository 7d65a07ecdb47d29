// Stand-in for the Raltania ECG system's service side (the main program is not here):
//   RaltaniaHost.exe [basePort] [user:password ...]
// hosts Handshake, Database, StressRemote and Diagnostics on net.tcp://127.0.0.1:basePort..basePort+3
// and the remoting handshake on ipc://CSPY.IPC_HANDSHAKE/CSPY.HandshakeService, until ExitProgram,
// Ctrl+C or a line "exit" on the console.
using System;
using System.Collections.Generic;
using System.Reflection;
using System.Threading;

[assembly: AssemblyVersion("1.0.0.0")]

namespace RaltaniaHost
{
    internal static class Program
    {
        private static int Main(string[] args)
        {
            int basePort = args.Length > 0 ? int.Parse(args[0]) : 8730;
            var users = new Dictionary<string, string>();
            for (int i = 1; i < args.Length; i++)
            {
                var pair = args[i].Split(new[] { ':' }, 2);
                users[pair[0]] = pair.Length > 1 ? pair[1] : "";
            }

            var exit = new ManualResetEvent(false);
            using (var host = new SdkHost(basePort, basePort + 1, basePort + 2, basePort + 3, users))
            using (var remoting = new RemotingHandshakeService())
            {
                remoting.Log += message => Console.WriteLine("handshake (ipc): " + message);
                remoting.Start();
                host.Database.ExitRequested += (s, e) => exit.Set();
                Console.CancelKeyPress += (s, e) => { e.Cancel = true; exit.Set(); };
                new Thread(() => { string line; while ((line = Console.ReadLine()) != null) if (line.Trim() == "exit") exit.Set(); }) { IsBackground = true }.Start();

                Console.WriteLine(host.HandshakeAddress);
                Console.WriteLine(host.DatabaseAddress);
                Console.WriteLine(host.StressRemoteAddress);
                Console.WriteLine(host.DiagnosticsAddress);
                Console.WriteLine("ipc://CSPY.IPC_HANDSHAKE/CSPY.HandshakeService");
                Console.WriteLine("ready");
                exit.WaitOne();
            }
            return 0;
        }
    }
}
