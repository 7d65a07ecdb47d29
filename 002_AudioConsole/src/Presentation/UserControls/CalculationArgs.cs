/*
 * Event data carrying one integer index, set in the constructor and read-only through Index.
 */
using System;

namespace AudioConsole.Presentation.UserControls
{
    public class CalculationArgs : EventArgs
    {
        private int _index = 0;

        public CalculationArgs(int index)
        {
            _index = index;
        }

        public int Index
        {
            get
            {
                return _index;
            }
        }

    }
}
