using System.Windows.Forms;

namespace AudioConsole.Presentation.Forms
{
    partial class FlexibleMessageBox
    {
        private System.ComponentModel.IContainer components = null;

        private Label lblHeader;
        private Label lblMessage;
        private PictureBox picIcon;
        private Button btnOne;
        private Button btnTwo;
        private FlowLayoutPanel pnlButtons;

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
            this.lblHeader = new System.Windows.Forms.Label();
            this.lblMessage = new System.Windows.Forms.Label();
            this.picIcon = new System.Windows.Forms.PictureBox();
            this.btnOne = new System.Windows.Forms.Button();
            this.btnTwo = new System.Windows.Forms.Button();
            this.pnlButtons = new System.Windows.Forms.FlowLayoutPanel();
            ((System.ComponentModel.ISupportInitialize)(this.picIcon)).BeginInit();
            this.pnlButtons.SuspendLayout();
            this.SuspendLayout();
            // 
            // lblHeader
            // 
            this.lblHeader.Font = new System.Drawing.Font("Microsoft Sans Serif", 11F, System.Drawing.FontStyle.Bold);
            this.lblHeader.Location = new System.Drawing.Point(60, 12);
            this.lblHeader.Name = "lblHeader";
            this.lblHeader.Size = new System.Drawing.Size(330, 24);
            // 
            // lblMessage
            // 
            this.lblMessage.Location = new System.Drawing.Point(60, 42);
            this.lblMessage.Name = "lblMessage";
            this.lblMessage.Size = new System.Drawing.Size(330, 80);
            // 
            // picIcon
            // 
            this.picIcon.Location = new System.Drawing.Point(14, 14);
            this.picIcon.Name = "picIcon";
            this.picIcon.Size = new System.Drawing.Size(32, 32);
            this.picIcon.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            // 
            // btnOne
            // 
            this.btnOne.Name = "btnOne";
            this.btnOne.Size = new System.Drawing.Size(90, 28);
            this.btnOne.Text = "OK";
            this.btnOne.Click += new System.EventHandler(this.btnOne_Click);
            // 
            // btnTwo
            // 
            this.btnTwo.Name = "btnTwo";
            this.btnTwo.Size = new System.Drawing.Size(90, 28);
            this.btnTwo.Text = "Cancel";
            this.btnTwo.Click += new System.EventHandler(this.btnTwo_Click);
            // 
            // pnlButtons
            // 
            this.pnlButtons.Controls.Add(this.btnTwo);
            this.pnlButtons.Controls.Add(this.btnOne);
            this.pnlButtons.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.pnlButtons.FlowDirection = System.Windows.Forms.FlowDirection.RightToLeft;
            this.pnlButtons.Name = "pnlButtons";
            this.pnlButtons.Size = new System.Drawing.Size(404, 40);
            // 
            // FlexibleMessageBox
            // 
            this.AcceptButton = this.btnOne;
            this.ClientSize = new System.Drawing.Size(404, 170);
            this.Controls.Add(this.lblHeader);
            this.Controls.Add(this.lblMessage);
            this.Controls.Add(this.picIcon);
            this.Controls.Add(this.pnlButtons);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FlexibleMessageBox";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            ((System.ComponentModel.ISupportInitialize)(this.picIcon)).EndInit();
            this.pnlButtons.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
