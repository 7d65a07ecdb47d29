/*
 * A date-time picker that paints itself, so its background uses BackColor when enabled and a
 * separate BackDisabledColor when disabled. Its OnPaint fills the client area, writes Text in
 * black, and draws a combo-style drop-down button at the right edge.
 */
using System.Drawing;
using System.Windows.Forms;
using Quadetor.Common;

namespace AudioConsole.Presentation.UserControls
{
    public class BCDateTimePicker : DateTimePicker
    {
        private Color _backDisabledColor;

        public BCDateTimePicker()
            :
            base()
        {
            // UserPaint routes all drawing to OnPaint. BackDisabledColor defaults to the system
            // Control colour.
            this.SetStyle(ControlStyles.UserPaint, true);
            _backDisabledColor = Color.FromKnownColor(KnownColor.Control);
        }

        /// <summary>
        /// Browsable(true) shows this property in the designer's property grid; get and set pass
        /// straight through to the base property.
        /// </summary>
        [System.ComponentModel.Browsable(true)]
        public override Color BackColor
        {
            get
            {
                return base.BackColor;
            }
            set
            {
                base.BackColor = value;
            }
        }

        [System.ComponentModel.Browsable(true)]
        [System.ComponentModel.Category("Appearance")]
        [System.ComponentModel.Description("The background color of the component when disabled")]
        public Color BackDisabledColor
        {
            get
            {
                return _backDisabledColor;
            }
            set
            {
                _backDisabledColor = value;
            }
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            Graphics g = CreateGraphics();
            // The drop-down button is 17 wide and 16 high after GetDPICorrectedVal and sits at the
            // top right. On a 120-wide client with the values unchanged, it starts at x = 103.
            Rectangle r = new Rectangle(this.ClientRectangle.Width - GeneralHelper.GetInstance.GetDPICorrectedVal(17), 0, GeneralHelper.GetInstance.GetDPICorrectedVal(17), GeneralHelper.GetInstance.GetDPICorrectedVal(16));

            Brush backGroundBrush;
            System.Windows.Forms.VisualStyles.ComboBoxState cbState;

            if (this.Enabled)
            {
                backGroundBrush = new SolidBrush(this.BackColor);
                cbState = System.Windows.Forms.VisualStyles.ComboBoxState.Normal;
            }
            else
            {
                backGroundBrush = new SolidBrush(_backDisabledColor);
                cbState = System.Windows.Forms.VisualStyles.ComboBoxState.Disabled;
            }

            g.FillRectangle(backGroundBrush, 0, 0, this.ClientRectangle.Width, this.ClientRectangle.Height);
            g.DrawString(this.Text, this.Font, Brushes.Black, 0, GeneralHelper.GetInstance.GetDPICorrectedVal(2));
            
            // Uses the visual-style renderer when it is supported; otherwise it draws the classic
            // button, shown Inactive when the control is disabled.
            if (ComboBoxRenderer.IsSupported)
                ComboBoxRenderer.DrawDropDownButton(g, r, cbState);
            else
                ControlPaint.DrawComboButton(g, r, this.Enabled ? ButtonState.Normal : ButtonState.Inactive);
            // Disposes the Graphics from CreateGraphics and the brush created in this call;
            // Brushes.Black is shared and is not disposed.
            g.Dispose();
            backGroundBrush.Dispose();
        }
    }
}
