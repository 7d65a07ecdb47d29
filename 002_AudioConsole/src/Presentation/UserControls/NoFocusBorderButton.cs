using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
namespace AudioConsole.Presentation.UserControls
{
    public class NoFocusBorderButton : Button
    {
        private System.ComponentModel.Container components = null;

        public NoFocusBorderButton()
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
            // ButtonBorderStyle.None makes this DrawBorder call paint nothing; hiding the focus
            // rectangle relies on ShowFocusCues.
            if (this.Focused)
            {
                Rectangle rectangle = e.ClipRectangle;
                ControlPaint.DrawBorder(e.Graphics,
                    rectangle, Color.White, ButtonBorderStyle.None);
            }
        }

        /// <summary>
        /// Always false, so the base Button never draws its dotted focus rectangle.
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
