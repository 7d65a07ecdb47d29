namespace AudioConsole.Presentation.UserControls
{
    partial class AutoTestDisplay
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.SuspendLayout();
            // 
            // AutoTestDisplay
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(11F, 24F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.DimGray;
            this.DoubleBuffered = true;
            this.Margin = new System.Windows.Forms.Padding(6, 6, 6, 6);
            this.Name = "AutoTestDisplay";
            this.Size = new System.Drawing.Size(981, 89);
            this.Load += new System.EventHandler(this.AutoTestDisplay_Load);
            this.MouseDown += new System.Windows.Forms.MouseEventHandler(this.AutoTestDisplay_MouseDown);
            this.ResumeLayout(false);
        }
    }
}
