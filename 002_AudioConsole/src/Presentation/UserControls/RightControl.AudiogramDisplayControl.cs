using AudioConsole.Interfaces;
using System.Windows.Forms;

namespace AudioConsole.Presentation.UserControls
{
    public partial class RightControl : UserControl, IMultiLanguage
    {
        /// <summary>
        /// Get audiogram Display control
        /// </summary>
        public AudioGraphicsEngine AudiogramDisplayControl1 { get { return _audiogramDisplayControl; } set { _audiogramDisplayControl = value; } }
    }

}
