using System;

namespace AudioConsole.BusinessLogic.Concepts.ZenrefenTest
{
    /// <summary>
    /// Configuration settings for the Zenrefen test.
    /// </summary>
    public class ZenrefenSettings
    {
        public Int32 ZenrefenStartLevel { get { return _zenrefenStartLevel; } set { _zenrefenStartLevel = value; } }
        /// <summary>
        /// Default presentation level for every new ZenrefenScreen.
        /// </summary>
        private Int32 _zenrefenStartLevel = 65;
    }
}
