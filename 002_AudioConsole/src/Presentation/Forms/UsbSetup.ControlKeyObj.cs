/*
 * Nested value type holding a key's short name, full name and enabled flag.
 */
using System;
using System.Windows.Forms;
using System.Windows.Threading;
using Keys = System.Windows.Input.Key; 

namespace AudioConsole.Presentation.Forms
{
    public partial class UsbSetup : Form
    {
        public struct ControlKeyObj
        {
            public String KeyName;
            /// <summary>
            /// False in a default instance, where both names are null.
            /// </summary>
            public bool Keyenable;
            public String FullKeyName;
        }
    }
}
