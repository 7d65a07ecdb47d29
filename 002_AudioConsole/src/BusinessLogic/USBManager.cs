/*
 * Singleton that keeps one shared USB form reference, taken from USBForm.GetInstance when the
 * manager's static instance is created. ConnectedDevice reads or replaces it.
 */
using Quadetor.Presentation;

namespace AudioConsole.BusinessLogic
{
    /// <summary>
    /// Holds the shared USB device form
    /// </summary>
    class USBManager
    {
        /// <summary>
        /// Created during static initialisation, and the private constructor stops other instances,
        /// so every GetInstance caller sees the same manager.
        /// </summary>
        private readonly static USBManager _instance = new USBManager();

        private Quadetor.Presentation.USBForm _usbForm = Quadetor.Presentation.USBForm.GetInstance;

        private USBManager()
        {
        }

        public static USBManager GetInstance
        {
            get
            {
                return _instance;
            }
        }

        /// <summary>
        /// Gets and sets the ConnectedDevice
        /// </summary>
        public Quadetor.Presentation.USBForm ConnectedDevice
        {
            get
            {
                return _usbForm;
            }
            set
            {
                _usbForm = value;
            }
        }
    }
}
