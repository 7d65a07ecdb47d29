/*
 * Wraps one ZenrefenScreenControl, docked to fill this control, and forwards its SelectWord event
 * as SelectedWord, so outer code can subscribe here. The inner control is also exposed read-only.
 */
namespace AudioConsole.Presentation.UserControls
{
    using AudioConsole.BusinessLogic.Concepts.ZenrefenTest;
    using System;
    using System.ComponentModel;
    using System.Drawing;
    using System.Windows.Forms;

    public class ZenrefenHostControl : UserControl
    {
        private IContainer components = null;
        private ZenrefenScreenControl zenrefenScreenControl;

        public event SelectionHandler SelectedWord;

        public ZenrefenHostControl()
        {
            this.InitializeComponent();
            // This must run after InitializeComponent, because the inner control is created there
            // and the field is null until then.
            this.zenrefenScreenControl.SelectWord += new ZenrefenScreenControl.SelectionHandler(this.RaiseWordSelected);
        }

        public void RaiseWordSelected(ZenrefenScreen s, EventArgs e)
        {
            // Nothing is raised when no handler has subscribed.
            this.SelectedWord?.Invoke(s, e);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.zenrefenScreenControl = new ZenrefenScreenControl();
            base.SuspendLayout();
            this.zenrefenScreenControl.BackColor = SystemColors.Window;
            this.zenrefenScreenControl.Dock = DockStyle.Fill;
            this.zenrefenScreenControl.Location = new System.Drawing.Point(0, 0);
            this.zenrefenScreenControl.Name = "zenrefenScreenControl";
            this.zenrefenScreenControl.ZenrefenScreen = null;
            this.zenrefenScreenControl.Size = new System.Drawing.Size(0x3f0, 0x2d9);
            this.zenrefenScreenControl.TabIndex = 0;
            base.AutoScaleDimensions = new System.Drawing.SizeF(6f, 13f);
            base.AutoScaleMode = AutoScaleMode.Font;
            this.BackColor = SystemColors.Window;
            base.Controls.Add(this.zenrefenScreenControl);
            base.Name = "ZenrefenHostControl";
            base.Size = new System.Drawing.Size(0x3f0, 0x2d9);
            base.ResumeLayout(false);
        }

        public ZenrefenScreenControl ZenrefenScreenControl =>
            this.zenrefenScreenControl;

        public delegate void SelectionHandler(ZenrefenScreen screen, EventArgs e);
    }
}
