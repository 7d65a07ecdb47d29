namespace AudioConsole.Presentation.Forms
{
    partial class ReportingForm
    {
        private System.ComponentModel.IContainer components = null;
        private FastReport.Design.StandardDesigner.DesignerControl designerControl;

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
            this.designerControl = new FastReport.Design.StandardDesigner.DesignerControl();
            this.SuspendLayout();
            // 
            // designerControl
            // 
            this.designerControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.designerControl.Name = "designerControl";
            // 
            // ReportingForm
            // 
            this.ClientSize = new System.Drawing.Size(800, 600);
            this.Controls.Add(this.designerControl);
            this.Name = "ReportingForm";
            this.ResumeLayout(false);
        }
    }
}
