/*
 * Names two int-valued run modes; AUDIOCONSOLE, being zero, is the enum's default.
 */
using System.Windows.Forms;
using UsbLibrary;

namespace Quadetor.Presentation
{
    public enum RunMode : int
    {
        AUDIOCONSOLE = 0,
        USB_CALIB = 1,
    }

}
