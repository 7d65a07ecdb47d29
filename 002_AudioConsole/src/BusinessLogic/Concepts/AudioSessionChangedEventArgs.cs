/*
 * Event arguments that carry one integer index, set through the only constructor and replaceable
 * later through the property.
 */
using System;
using System.Xml.Serialization;

namespace AudioConsole.BusinessLogic.Concepts
{
    /// <summary>
    /// Event für Änderungen am Measure.
    /// </summary>
    public class AudioSessionChangedEventArgs : EventArgs
    {
        public int LeftRightIndex
        {
            get { return _leftRightIndex; }
            set { _leftRightIndex = value; }
        }
        /// <summary>
        /// Starts at -1, but the only constructor always overwrites it, so -1 is never seen through
        /// this type.
        /// </summary>
        private int _leftRightIndex = -1;

        public AudioSessionChangedEventArgs(int leftRightIndex)
        {
            _leftRightIndex = leftRightIndex;
        }
    }
}
