/*
 * Runs the add-in. ToolMain keeps a pipe host open while the viewer form's message loop runs, and
 * it starts both again after a failure for as long as the SDK is available.
 */
using System;
using System.Windows.Forms;
using Raltania.Integration.Utilities;

namespace Raltania.Addins.RemoteDesktop
{
    internal class RemoteDesktopAddin : Addin
    {
        protected override int ToolMain()
        {
            while (SdkUtils.IsSdkAvailable)
            {
                try
                {
                    using (new Host()) {
                        Application.EnableVisualStyles();
                        Application.SetCompatibleTextRenderingDefault(false);
                        Application.Run(new RemoteDesktopViewer());
                    }
                } catch(Exception e) {
                    Console.WriteLine(e.Message);
                    // The message is printed and the loop waits one second before retrying, so a
                    // repeating failure does not loop at full speed.
                    System.Threading.Thread.Sleep(1000);
                }
            }
            return 0;
        }
    }

    static class Program
    {
        [STAThread]
        static void Main()
        {
            ((ToolsMain)new RemoteDesktopAddin()).Main(null);
        }
    }
}
