namespace AudioConsole.Presentation.UserControls
{
    partial class Cat_FR_Calculations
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
            this.lblReportReminder = new System.Windows.Forms.Label();
            this.elementHost6 = new System.Windows.Forms.Integration.ElementHost();
            this.calculationEditControlWPF1 = new AudioConsole.Presentation.UserControls.WPF.CalculationEditControlWPF();
            this.elementHost5 = new System.Windows.Forms.Integration.ElementHost();
            this.calculationControlWPF5 = new AudioConsole.Presentation.UserControls.WPF.CalculationControlWPF();
            this.elementHost4 = new System.Windows.Forms.Integration.ElementHost();
            this.calculationControlWPF4 = new AudioConsole.Presentation.UserControls.WPF.CalculationControlWPF();
            this.elementHost3 = new System.Windows.Forms.Integration.ElementHost();
            this.calculationControlWPF3 = new AudioConsole.Presentation.UserControls.WPF.CalculationControlWPF();
            this.elementHost2 = new System.Windows.Forms.Integration.ElementHost();
            this.calculationControlWPF2 = new AudioConsole.Presentation.UserControls.WPF.CalculationControlWPF();
            this.elementHost1 = new System.Windows.Forms.Integration.ElementHost();
            this.calculationControlWPF1 = new AudioConsole.Presentation.UserControls.WPF.CalculationControlWPF();
            this.SuspendLayout();
            // 
            // lblReportReminder
            // 
            this.lblReportReminder.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.lblReportReminder.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblReportReminder.Location = new System.Drawing.Point(-3, 1012);
            this.lblReportReminder.Name = "lblReportReminder";
            this.lblReportReminder.Size = new System.Drawing.Size(837, 35);
            this.lblReportReminder.TabIndex = 6;
            this.lblReportReminder.Text = "Note: If you want the calculations on the print, please select Print Report: \"02_Calculations";
            this.lblReportReminder.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // elementHost6
            // 
            this.elementHost6.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.elementHost6.Location = new System.Drawing.Point(0, 1050);
            this.elementHost6.Name = "elementHost6";
            this.elementHost6.Size = new System.Drawing.Size(834, 197);
            this.elementHost6.TabIndex = 5;
            this.elementHost6.Text = "elementHost6";
            this.elementHost6.Visible = false;
            this.elementHost6.Child = this.calculationEditControlWPF1;
            // 
            // elementHost5
            // 
            this.elementHost5.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.elementHost5.Location = new System.Drawing.Point(0, 812);
            this.elementHost5.Name = "elementHost5";
            this.elementHost5.Size = new System.Drawing.Size(834, 197);
            this.elementHost5.TabIndex = 4;
            this.elementHost5.Text = "elementHost5";
            this.elementHost5.Child = this.calculationControlWPF5;
            // 
            // elementHost4
            // 
            this.elementHost4.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.elementHost4.Location = new System.Drawing.Point(0, 609);
            this.elementHost4.Name = "elementHost4";
            this.elementHost4.Size = new System.Drawing.Size(834, 197);
            this.elementHost4.TabIndex = 3;
            this.elementHost4.Text = "elementHost4";
            this.elementHost4.Child = this.calculationControlWPF4;
            // 
            // elementHost3
            // 
            this.elementHost3.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.elementHost3.Location = new System.Drawing.Point(0, 406);
            this.elementHost3.Name = "elementHost3";
            this.elementHost3.Size = new System.Drawing.Size(834, 197);
            this.elementHost3.TabIndex = 2;
            this.elementHost3.Text = "elementHost3";
            this.elementHost3.Child = this.calculationControlWPF3;
            // 
            // elementHost2
            // 
            this.elementHost2.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.elementHost2.Location = new System.Drawing.Point(0, 203);
            this.elementHost2.Name = "elementHost2";
            this.elementHost2.Size = new System.Drawing.Size(834, 197);
            this.elementHost2.TabIndex = 1;
            this.elementHost2.Text = "elementHost2";
            this.elementHost2.Child = this.calculationControlWPF2;
            // 
            // elementHost1
            // 
            this.elementHost1.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.elementHost1.Location = new System.Drawing.Point(0, 0);
            this.elementHost1.Name = "elementHost1";
            this.elementHost1.Size = new System.Drawing.Size(834, 197);
            this.elementHost1.TabIndex = 0;
            this.elementHost1.Text = "elementHost1";
            this.elementHost1.Child = this.calculationControlWPF1;
            // 
            // Cat_FR_Calculations
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoScroll = true;
            this.BackColor = System.Drawing.SystemColors.ControlLightLight;
            this.Controls.Add(this.lblReportReminder);
            this.Controls.Add(this.elementHost6);
            this.Controls.Add(this.elementHost5);
            this.Controls.Add(this.elementHost4);
            this.Controls.Add(this.elementHost3);
            this.Controls.Add(this.elementHost2);
            this.Controls.Add(this.elementHost1);
            this.Name = "Cat_FR_Calculations";
            this.Size = new System.Drawing.Size(834, 1247);
            this.Load += new System.EventHandler(this.Cat_Calculations_Load);
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.Integration.ElementHost elementHost1;
        private AudioConsole.Presentation.UserControls.WPF.CalculationControlWPF calculationControlWPF1;
        private System.Windows.Forms.Integration.ElementHost elementHost2;
        private AudioConsole.Presentation.UserControls.WPF.CalculationControlWPF calculationControlWPF2;
        private System.Windows.Forms.Integration.ElementHost elementHost3;
        private AudioConsole.Presentation.UserControls.WPF.CalculationControlWPF calculationControlWPF3;
        private System.Windows.Forms.Integration.ElementHost elementHost4;
        private AudioConsole.Presentation.UserControls.WPF.CalculationControlWPF calculationControlWPF4;
        private System.Windows.Forms.Integration.ElementHost elementHost5;
        private AudioConsole.Presentation.UserControls.WPF.CalculationControlWPF calculationControlWPF5;
        private System.Windows.Forms.Integration.ElementHost elementHost6;
        private AudioConsole.Presentation.UserControls.WPF.CalculationEditControlWPF calculationEditControlWPF1;
        private System.Windows.Forms.Label lblReportReminder;
    }
}
