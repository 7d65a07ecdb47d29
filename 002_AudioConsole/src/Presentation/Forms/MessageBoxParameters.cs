/*
 * Two button-set enums; in both, OK is 0 and yes/no is 1.
 */
using System.Windows.Forms;

namespace AudioConsole.Presentation.Forms
{
    public enum MessageBoxDisplayTypes { OK, YESNO }

    public enum ZenrefenMessageBoxType { OK, YES_NO }
}
