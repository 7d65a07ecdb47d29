/*
 * Declares FindWindow from user32.dll, which looks up a window handle by class name and title.
 */
using System;
using System.Runtime.InteropServices;

namespace AudioConsole.BusinessLogic
{
    public static class User32
    {
        [DllImport("user32.dll", SetLastError = true)]
        public static extern IntPtr FindWindow(String lpClassName,
            String lpWindowName);
    }
}
