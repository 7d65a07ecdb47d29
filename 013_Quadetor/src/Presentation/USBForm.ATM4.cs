using System.Windows.Forms;
using Quadetor.Common;

namespace Quadetor.Presentation
{
    /// <summary>
    /// The members AudioConsole calls for the D1 device check and the second-generation (ATM4/AT64) device.
    /// </summary>
    public partial class USBForm : Form
    {
        /// <summary>
        /// Model of the ATM4 (AT64) device; see AT64_class.
        /// </summary>
        public AT64_class AT64_D1 = new AT64_class();

        /// <summary>
        /// Equaliser switch of the ATM4; kept here, as there is no ATM4 link to send it to.
        /// </summary>
        public bool eq_enable_ATM4 = false;

        /// <summary>
        /// True when the connected device is an ATM4. Devices are identified through
        /// QuadetorDeviceType, which names no ATM4, so no device of this layer is one.
        /// </summary>
        public bool Device_is_ATM4
        {
            get { return false; }
        }

        /// <summary>
        /// True once device D1 has been identified and is ready.
        /// </summary>
        public bool USB_D1_ArrivedAndReady
        {
            get { return QuadetorDeviceArrivedAndReady; }
        }

        /// <summary>
        /// Looks for device D1 again; an arrival runs the normal start-up and raises OnQuadetorDeviceArrivedAndReady.
        /// </summary>
        public void CheckIfDevice_D1_IsPresent()
        {
            UsbQuadetor.CheckDevicePresent();
        }
    }
}
