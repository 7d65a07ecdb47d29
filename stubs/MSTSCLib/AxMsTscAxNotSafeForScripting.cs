// Stand-in for AxMSTSCLib.AxMsTscAxNotSafeForScripting, the WinForms wrapper of the Windows remote-desktop
// ActiveX (mstscax.dll). It keeps the server, port, user and connected state it is given and opens no
// connection; each connect and disconnect is written to the console.
using System;
using System.Windows.Forms;
using MSTSCLib;

namespace AxMSTSCLib
{
    public class AxMsTscAxNotSafeForScripting : Control
    {
        class Ocx : IMsRdpClientAdvancedSettings7, IMsTscNonScriptable
        {
            public bool SmartSizing { get; set; }
            public int RDPPort { get; set; } = 3389;
            public string Password;
            public string ClearTextPassword { set { Password = value; } }
        }

        readonly Ocx ocx = new Ocx();
        short connected;

        public string Server { get; set; }
        public string UserName { get; set; }
        public int DesktopWidth { get; set; }
        public int DesktopHeight { get; set; }

        public object AdvancedSettings
        {
            get { return ocx; }
        }

        public object GetOcx()
        {
            return ocx;
        }

        public virtual short Connected
        {
            get { return connected; }
        }

        public void Connect()
        {
            if (string.IsNullOrEmpty(Server))
                throw new InvalidOperationException("No server set");
            connected = 1;
            Console.WriteLine("RDP stand-in: connected to {0}:{1} as {2}", Server, ocx.RDPPort, UserName);
        }

        public virtual void Disconnect()
        {
            if (connected == 0) return;
            connected = 0;
            Console.WriteLine("RDP stand-in: disconnected from {0}:{1}", Server, ocx.RDPPort);
        }
    }
}
