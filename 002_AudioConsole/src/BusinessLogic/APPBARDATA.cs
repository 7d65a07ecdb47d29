/*
 * Mirrors the shell's APPBARDATA, passed by reference to SHAppBarMessage; cbSize must hold the
 * struct's byte size.
 */
using System;
using System.Runtime.InteropServices;

namespace AudioConsole.BusinessLogic
{
    [StructLayout(LayoutKind.Sequential)]
    public struct APPBARDATA
    {
        public UInt32 cbSize;
        public IntPtr hWnd;
        public UInt32 uCallbackMessage;
        public ABE uEdge;
        public RECT rc;
        public Int32 lParam;
    }


}
