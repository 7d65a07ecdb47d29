/*
 * Declares SHAppBarMessage from shell32.dll, which sends an app bar message with its APPBARDATA by
 * reference.
 */
using System;
using System.Runtime.InteropServices;

namespace AudioConsole.BusinessLogic
{
    public static class Shell32
    {
        [DllImport("shell32.dll", SetLastError = true)]
        public static extern IntPtr SHAppBarMessage(ABM dwMessage, [In] ref APPBARDATA pData);

    }
}
