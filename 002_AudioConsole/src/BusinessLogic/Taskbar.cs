using System;
using System.Runtime.InteropServices;

namespace AudioConsole.BusinessLogic
{
    /// <summary>
    /// The state of the shell's taskbar (SHAppBarMessage, ABM.GetState). Where no Windows shell
    /// answers (no shell32), there is no taskbar and nothing is hidden.
    /// </summary>
    public class Taskbar
    {
        public Taskbar()
        {
            APPBARDATA data = new APPBARDATA();
            data.cbSize = (uint)Marshal.SizeOf(typeof(APPBARDATA));
            try
            {
                int state = Shell32.SHAppBarMessage(ABM.GetState, ref data).ToInt32();
                AutoHide = (state & ABS.Autohide) == ABS.Autohide;
                AlwaysOnTop = (state & ABS.AlwaysOnTop) == ABS.AlwaysOnTop;
            }
            catch (DllNotFoundException)
            {
            }
            catch (EntryPointNotFoundException)
            {
            }
        }

        public bool AutoHide { get; private set; }

        public bool AlwaysOnTop { get; private set; }
    }
}
