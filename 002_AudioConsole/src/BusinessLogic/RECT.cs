/*
 * Rectangle by edge coordinates, laid out like the Win32 RECT inside APPBARDATA.
 */
using System;

namespace AudioConsole.BusinessLogic
{
    public struct RECT
    {
        public Int32 left;
        public Int32 top;
        public Int32 right;
        public Int32 bottom;
    }
}
