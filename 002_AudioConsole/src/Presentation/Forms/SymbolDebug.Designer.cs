using System.Windows.Forms;

namespace AudioConsole.Presentation.Forms
{
    partial class SymbolDebug
    {
        private System.ComponentModel.IContainer components = null;

        private Label lblSize;
        private NumericUpDown nudSize;
        private Label lblVariant;
        private NumericUpDown nudVariant;
        private Panel pnlSymbols;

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
            this.lblSize = new System.Windows.Forms.Label();
            this.nudSize = new System.Windows.Forms.NumericUpDown();
            this.lblVariant = new System.Windows.Forms.Label();
            this.nudVariant = new System.Windows.Forms.NumericUpDown();
            this.pnlSymbols = new System.Windows.Forms.Panel();
            ((System.ComponentModel.ISupportInitialize)(this.nudSize)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudVariant)).BeginInit();
            this.SuspendLayout();
            // 
            // lblSize
            // 
            this.lblSize.AutoSize = true;
            this.lblSize.Location = new System.Drawing.Point(12, 14);
            this.lblSize.Name = "lblSize";
            this.lblSize.Text = "Size";
            // 
            // nudSize
            // 
            this.nudSize.Location = new System.Drawing.Point(60, 12);
            this.nudSize.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
            this.nudSize.Maximum = new decimal(new int[] { 4, 0, 0, 0 });
            this.nudSize.Value = new decimal(new int[] { 2, 0, 0, 0 });
            this.nudSize.Name = "nudSize";
            this.nudSize.Size = new System.Drawing.Size(50, 20);
            this.nudSize.ValueChanged += new System.EventHandler(this.Settings_ValueChanged);
            // 
            // lblVariant
            // 
            this.lblVariant.AutoSize = true;
            this.lblVariant.Location = new System.Drawing.Point(130, 14);
            this.lblVariant.Name = "lblVariant";
            this.lblVariant.Text = "Letter variant";
            // 
            // nudVariant
            // 
            this.nudVariant.Location = new System.Drawing.Point(220, 12);
            this.nudVariant.Name = "nudVariant";
            this.nudVariant.Size = new System.Drawing.Size(50, 20);
            this.nudVariant.ValueChanged += new System.EventHandler(this.Settings_ValueChanged);
            // 
            // pnlSymbols
            // 
            this.pnlSymbols.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.pnlSymbols.AutoScroll = true;
            this.pnlSymbols.BackColor = System.Drawing.Color.White;
            this.pnlSymbols.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pnlSymbols.Location = new System.Drawing.Point(12, 42);
            this.pnlSymbols.Name = "pnlSymbols";
            this.pnlSymbols.Size = new System.Drawing.Size(760, 506);
            this.pnlSymbols.Paint += new System.Windows.Forms.PaintEventHandler(this.pnlSymbols_Paint);
            this.pnlSymbols.Resize += new System.EventHandler(this.pnlSymbols_Resize);
            // 
            // SymbolDebug
            // 
            this.ClientSize = new System.Drawing.Size(784, 560);
            this.Controls.Add(this.lblSize);
            this.Controls.Add(this.nudSize);
            this.Controls.Add(this.lblVariant);
            this.Controls.Add(this.nudVariant);
            this.Controls.Add(this.pnlSymbols);
            this.Name = "SymbolDebug";
            this.Text = "Symbol console";
            ((System.ComponentModel.ISupportInitialize)(this.nudSize)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudVariant)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
