/*
 * Draws a rounded, glossy button as a user control with a centred label, with hover and pressed
 * colours. Setting ButtonBackColor stores the base colour and derives the hover colour, the
 * pressed colour and the border pen from it. The mouse handlers on the control and on its label
 * swap BackColor between these colours and invalidate. OnPaint then clips the control to a rounded
 * region and paints a translucent highlight and a border over that colour. Clicks on the control
 * or the label are raised through OnClick with the button as sender.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Runtime.InteropServices;
using Quadetor.Common;

namespace CustomPbar {
    public partial class GlossyButton : UserControl {
        /// <summary>
        /// Backing delegate for OnClick; it is null while nobody subscribes, which is why both
        /// click handlers test it before invoking.
        /// </summary>
        private EventHandler clickHandlers;
        public event EventHandler OnClick {
            add { clickHandlers += value; }
            remove { clickHandlers -= value; }
        }
        [DllImport("Gdi32.dll", EntryPoint = "CreateRoundRectRgn")]
        private static extern IntPtr CreateRoundRectRgn
            (
            int leftRect,  // x-coordinate of upper-left corner
            int topRect,   // y-coordinate of upper-left corner
            int rightRect, // x-coordinate of lower-right corner
            int bottomRect,// y-coordinate of lower-right corner
            int wEllipse, // width of ellipse
            int hEllipse  // height of ellipse
            );
        [DllImport("Gdi32.dll", EntryPoint = "DeleteObject")]
        [return: MarshalAs(UnmanagedType.Bool)]
        private static extern bool DeleteObject(IntPtr hObject);
        /// <summary>
        /// Base colour the control returns to when the pointer leaves.
        /// </summary>
        private Color _ButtonBackColor = new Color();
        public Color ButtonBackColor {
            get {
                return this._ButtonBackColor;
            }
            // Rebuilds the hover colour, the pressed colour and the border pen from the new value
            // each time, then shows the base colour at once; the label takes the control's current
            // ForeColor.
            set {
                this._ButtonBackColor = value;
                this._ButtonBackColorOnMouseOver = GeneralHelper.GetInstance.GetDarkerColor(this._ButtonBackColor, 50);
                this._ButtonBackColorOnClick = GeneralHelper.GetInstance.GetDarkerColor(_ButtonBackColor, 50);
                p = new Pen(GeneralHelper.GetInstance.GetDarkerColor(_ButtonBackColor, 50));
                this.BackColor = _ButtonBackColor;
                this.label1.ForeColor = this.ForeColor;
            }
        }
        /// <summary>
        /// Before ButtonBackColor is set, the derived colours and pen are built from the field's
        /// default-constructed Color; setting the property replaces all of them.
        /// </summary>
        public GlossyButton() {
            InitializeComponent();
            this._ButtonBackColorOnMouseOver = GeneralHelper.GetInstance.GetDarkerColor(_ButtonBackColor, 50);
            this._ButtonBackColorOnClick = GeneralHelper.GetInstance.GetDarkerColor(_ButtonBackColor, 50);
            this.p = new Pen(GeneralHelper.GetInstance.GetDarkerColor(_ButtonBackColor, 50));
            this.BackColor = this._ButtonBackColor;
        }

        [Category("Appearance"), Description("The text associated with the control")]
        public string BtnText {
            get {
                return this.label1.Text;
            }
            // Recentres the label after the text changes its auto-sized width: with a control of
            // 86 by 32 and a label of 35 by 13, the label lands at (43 - 17, 16 - 6) = (26, 10).
            set {
                this.label1.Text = value;
                this.label1.Location = new Point((this.Width / 2) - (this.label1.Width / 2), (this.Height / 2) - (this.label1.Height / 2));
            }
        }

        /// <summary>
        /// Font is forwarded to the label rather than the control, and setting it recentres the
        /// label the same way BtnText does.
        /// </summary>
        public override Font Font {
            get {
                return this.label1.Font;
            }
            set {
                this.label1.Font = value;
                this.label1.Location = new Point((this.Width / 2) - (this.label1.Width / 2), (this.Height / 2) - (this.label1.Height / 2));
            }
        }

        Color _ButtonBackColorOnMouseOver;
        /// <summary>
        /// Both states come from the same call with the same argument, so hover and pressed show
        /// the same colour.
        /// </summary>
        Color _ButtonBackColorOnClick;
        Pen p = new Pen(Color.Black);
        protected void onMouseEnter() {
            this.BackColor = this._ButtonBackColorOnMouseOver;
            this.Invalidate();
        }
        protected void onMouseDown() {
            this.BackColor = this._ButtonBackColorOnClick;
            this.Invalidate();
        }
        protected void NormalStyle() {
            this.BackColor = this._ButtonBackColor;
            this.Invalidate();
        }
        /// <summary>
        /// Managed path for the rounded outline: four quarter arcs of size d, clockwise from the
        /// top-left corner, joined into one closed figure. d is at least 1, so a zero or negative
        /// ellipse still gives valid arcs; for 86 by 32 with d = 3 the arcs sit at (0,0), (83,0),
        /// (83,29) and (0,29).
        /// </summary>
        internal static Region RoundRectRegion(int width, int height, int ellipse) {
            System.Drawing.Drawing2D.GraphicsPath path = new System.Drawing.Drawing2D.GraphicsPath();
            int d = Math.Max(1, ellipse);
            path.AddArc(0, 0, d, d, 180, 90);
            path.AddArc(width - d, 0, d, d, 270, 90);
            path.AddArc(width - d, height - d, d, d, 0, 90);
            path.AddArc(0, height - d, d, d, 90, 90);
            path.CloseFigure();
            return new Region(path);
        }
        protected override void OnPaint(PaintEventArgs e) {
            base.OnPaint(e);
            // Rebuilt on every paint, so the rounded shape follows the current size. The extra
            // pixel on the right and bottom is there because CreateRoundRectRgn leaves out the
            // lower-right edge.
            // Where there is no gdi32 (Mono on Linux) the same rounded rectangle is a GDI+ path.
            if (Environment.OSVersion.Platform == PlatformID.Win32NT) {
                IntPtr hrgn = GlossyButton.CreateRoundRectRgn(0, 0, this.Width + GeneralHelper.GetInstance.GetDPICorrectedVal(1), this.Height + GeneralHelper.GetInstance.GetDPICorrectedVal(1), GeneralHelper.GetInstance.GetDPICorrectedVal(3), GeneralHelper.GetInstance.GetDPICorrectedVal(3));
                // The new region is installed before the old one is disposed, and the GDI handle
                // is deleted once Region.FromHrgn has built the managed region from it.
                Region oldRegion = this.Region;
                this.Region = Region.FromHrgn(hrgn);
                GlossyButton.DeleteObject(hrgn);
                if (oldRegion != null)
                    oldRegion.Dispose();
            }
            else
                this.Region = RoundRectRegion(this.Width, this.Height, GeneralHelper.GetInstance.GetDPICorrectedVal(3));
            // Gloss: a vertical gradient from white at alpha 150 to white at alpha 50, filled over
            // the top half inside a DPI-corrected margin, so the BackColor shows through it.
            System.Drawing.Drawing2D.LinearGradientBrush br = new System.Drawing.Drawing2D.LinearGradientBrush(new Rectangle(0, 0, this.Width, this.Height), Color.FromArgb(150, Color.White), Color.FromArgb(50, Color.White), System.Drawing.Drawing2D.LinearGradientMode.Vertical);
            e.Graphics.FillRectangle(br, GeneralHelper.GetInstance.GetDPICorrectedVal(2), GeneralHelper.GetInstance.GetDPICorrectedVal(2), (this.Width - GeneralHelper.GetInstance.GetDPICorrectedVal(6)), this.Height / 2);
            e.Graphics.DrawRectangle(this.p, 0, 0, this.Width - GeneralHelper.GetInstance.GetDPICorrectedVal(3), this.Height - GeneralHelper.GetInstance.GetDPICorrectedVal(3));
        }

        protected override void OnSizeChanged(EventArgs e) {
            base.OnSizeChanged(e);
            this.label1.Location = new Point((this.Width / 2) - (this.label1.Width / 2), (this.Height / 2) - (this.label1.Height / 2));
        }
        /// <summary>
        /// The control's overrides and the label handlers below apply the same styles, because the
        /// label covers the centre and receives the mouse events there itself.
        /// </summary>
        protected override void OnMouseEnter(EventArgs e) {
            base.OnMouseEnter(e);
            this.onMouseEnter();
        }
        protected override void OnMouseLeave(EventArgs e) {
            base.OnMouseLeave(e);
            this.NormalStyle();
        }
        protected override void OnMouseDown(MouseEventArgs e) {
            base.OnMouseDown(e);
            this.onMouseDown();
        }
        /// <summary>
        /// Releasing the mouse returns to the hover colour, not the base one, because the pointer
        /// is still over the control.
        /// </summary>
        protected override void OnMouseUp(MouseEventArgs e) {
            base.OnMouseUp(e);
            this.onMouseEnter();
        }

        private void label1_MouseEnter(object sender, EventArgs e) {
            this.onMouseEnter();
        }

        private void label1_MouseLeave(object sender, EventArgs e) {
            NormalStyle();
        }

        private void label1_MouseDown(object sender, MouseEventArgs e) {
            onMouseDown();
        }

        private void label1_MouseUp(object sender, MouseEventArgs e) {
            onMouseEnter();
        }
        
        /// <summary>
        /// Label clicks are re-raised with the button as sender, so subscribers see one sender
        /// wherever the click landed.
        /// </summary>
        private void label1_Click(object sender, EventArgs e) {
            if(clickHandlers != null)
                clickHandlers.Invoke(this, System.EventArgs.Empty);
        }

        private void GlossyButton_Click(object sender, EventArgs e) {
            if(clickHandlers != null)
                clickHandlers.Invoke(this, System.EventArgs.Empty);
        }  
    }
}
