/*
 * Message codes for SHAppBarMessage, numbered as the shell's ABM values, plus app bar state flags.
 */
using System;

namespace AudioConsole.BusinessLogic
{
    public enum ABM:uint
    {
        New=0,
        Remove=1,
        QueryPos=2,
        SetPos=3,
        GetState=4,
        GetTaskbarPos=5,
        Activate=6,
        GetAutoHideBar=7,
        SetAutoHideBar=8,
        WindowPosChanged=9,
        SetState=10

    }
    /// <summary>
    /// Bit flags for the app bar state; they can be OR-ed together.
    /// </summary>
    public static class ABS
    {
        public const Int32 Autohide = 0x0000001;
        public const Int32 AlwaysOnTop = 0x0000002;
    }
}
