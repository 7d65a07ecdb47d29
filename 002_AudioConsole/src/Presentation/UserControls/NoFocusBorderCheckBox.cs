using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
namespace AudioConsole.Presentation.UserControls
{
    public class NoFocusBorderCheckBox : CheckBox
    {
        private System.ComponentModel.Container components = null;

        public NoFocusBorderCheckBox()
        {
            // This call is required by the Windows.Forms Designer.
            InitializeComponent();
        }

        // Clean up any resources being used.
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            // With ButtonBorderStyle.None, DrawBorder draws nothing, so focus leaves no visible
            // mark; ShowFocusCues returning false keeps the base class from drawing its own focus
            // rectangle.
            if (this.Focused)
            {
                Rectangle rectangle = e.ClipRectangle;
                ControlPaint.DrawBorder(e.Graphics,
                    rectangle, Color.White, ButtonBorderStyle.None);
            }
        }

        /// <summary>
        /// Always false, so a focus rectangle is never requested, even under keyboard navigation.
        /// </summary>
        protected override bool ShowFocusCues
        {
            get { return false; }
        }

        #region Component Designer generated code
        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
        }
        #endregion
    }
}
