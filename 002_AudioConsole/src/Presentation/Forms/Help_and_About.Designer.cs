using System.Windows.Forms;

namespace AudioConsole.Presentation.Forms
{
    partial class Help_and_About
    {
        private System.ComponentModel.IContainer components = null;

        private Label lblManuals;
        private ListBox lstManuals;
        private Button btnWhatsNew;
        private Button btnAbout;
        private Button btnClose;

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
            this.lblManuals = new System.Windows.Forms.Label();
            this.lstManuals = new System.Windows.Forms.ListBox();
            this.btnWhatsNew = new System.Windows.Forms.Button();
            this.btnAbout = new System.Windows.Forms.Button();
            this.btnClose = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // lblManuals
            // 
            this.lblManuals.AutoSize = true;
            this.lblManuals.Location = new System.Drawing.Point(12, 12);
            this.lblManuals.Name = "lblManuals";
            this.lblManuals.Text = "Manuals:";
            // 
            // lstManuals
            // 
            this.lstManuals.Location = new System.Drawing.Point(12, 32);
            this.lstManuals.Name = "lstManuals";
            this.lstManuals.Size = new System.Drawing.Size(300, 160);
            this.lstManuals.TabIndex = 0;
            this.lstManuals.DoubleClick += new System.EventHandler(this.lstManuals_DoubleClick);
            // 
            // btnWhatsNew
            // 
            this.btnWhatsNew.Location = new System.Drawing.Point(324, 32);
            this.btnWhatsNew.Name = "btnWhatsNew";
            this.btnWhatsNew.Size = new System.Drawing.Size(120, 28);
            this.btnWhatsNew.TabIndex = 1;
            this.btnWhatsNew.Text = "What's new";
            this.btnWhatsNew.Click += new System.EventHandler(this.btnWhatsNew_Click);
            // 
            // btnAbout
            // 
            this.btnAbout.Location = new System.Drawing.Point(324, 66);
            this.btnAbout.Name = "btnAbout";
            this.btnAbout.Size = new System.Drawing.Size(120, 28);
            this.btnAbout.TabIndex = 2;
            this.btnAbout.Text = "About";
            this.btnAbout.Click += new System.EventHandler(this.btnAbout_Click);
            // 
            // btnClose
            // 
            this.btnClose.Location = new System.Drawing.Point(324, 164);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(120, 28);
            this.btnClose.TabIndex = 3;
            this.btnClose.Text = "OK";
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // Help_and_About
            // 
            this.CancelButton = this.btnClose;
            this.ClientSize = new System.Drawing.Size(456, 206);
            this.Controls.Add(this.lblManuals);
            this.Controls.Add(this.lstManuals);
            this.Controls.Add(this.btnWhatsNew);
            this.Controls.Add(this.btnAbout);
            this.Controls.Add(this.btnClose);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "Help_and_About";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
