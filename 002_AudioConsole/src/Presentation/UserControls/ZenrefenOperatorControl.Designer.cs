namespace AudioConsole.Presentation.UserControls
{
    partial class ZenrefenOperatorControl
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.panelMain = new System.Windows.Forms.Panel();
            this.zenrefenAnalysisControl = new ZenrefenAnalysisControl();
            this.zenrefenResultControl = new ZenrefenResultControl();
            this.panelMain.SuspendLayout();
            this.SuspendLayout();
            // 
            // panelMain
            // 
            this.panelMain.AutoScroll = true;
            this.panelMain.AutoSize = true;
            this.panelMain.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.panelMain.BackColor = System.Drawing.SystemColors.Window;
            this.panelMain.Controls.Add(this.zenrefenAnalysisControl);
            this.panelMain.Controls.Add(this.zenrefenResultControl);
            this.panelMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelMain.Location = new System.Drawing.Point(0, 0);
            this.panelMain.MinimumSize = new System.Drawing.Size(991, 308);
            this.panelMain.Name = "panelMain";
            this.panelMain.Size = new System.Drawing.Size(991, 600);
            this.panelMain.TabIndex = 2;
            // 
            // zenrefenAnalysisControl
            // 
            this.zenrefenAnalysisControl.BackColor = System.Drawing.SystemColors.Window;
            this.zenrefenAnalysisControl.Location = new System.Drawing.Point(240, 268);
            this.zenrefenAnalysisControl.Name = "zenrefenAnalysisControl";
            this.zenrefenAnalysisControl.Size = new System.Drawing.Size(524, 278);
            this.zenrefenAnalysisControl.TabIndex = 4;
            this.zenrefenAnalysisControl.Visible = false;
            // 
            // zenrefenResultControl
            // 
            this.zenrefenResultControl.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.zenrefenResultControl.AutoSize = true;
            this.zenrefenResultControl.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.zenrefenResultControl.BackColor = System.Drawing.SystemColors.Window;
            this.zenrefenResultControl.Location = new System.Drawing.Point(97, 0);
            this.zenrefenResultControl.Name = "zenrefenResultControl";
            this.zenrefenResultControl.Size = new System.Drawing.Size(798, 112);
            this.zenrefenResultControl.TabIndex = 3;
            // 
            // ZenrefenOperatorControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.Window;
            this.Controls.Add(this.panelMain);
            this.Name = "ZenrefenOperatorControl";
            this.Size = new System.Drawing.Size(991, 600);
            this.SizeChanged += new System.EventHandler(this.ZenrefenOperatorControl_SizeChanged);
            this.panelMain.ResumeLayout(false);
            this.panelMain.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Panel panelMain;
        private ZenrefenResultControl zenrefenResultControl;
        private ZenrefenAnalysisControl zenrefenAnalysisControl;
    }
}
