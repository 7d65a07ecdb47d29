/*
 * Nested value type that groups a key's short name, an enabled flag and a full name, with no
 * behaviour of its own.
 */
using System.Windows.Forms;
using AudioConsole.BusinessLogic;

namespace AudioConsole.Presentation.Forms
{
    public partial class UsbSetup200PTA : System.Windows.Forms.Form
    {
        public struct ControlKeyObj
        {
            public string KeyName;
            public bool Keyenable;
            public string FullKeyName;
        }
    }
}
