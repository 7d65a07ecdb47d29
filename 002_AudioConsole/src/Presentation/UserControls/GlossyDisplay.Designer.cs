using System.Drawing;

namespace AudioConsole.Presentation.UserControls
{
    partial class GlossyDisplay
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
            this.TimerIcon = new System.Windows.Forms.PictureBox();
            ((System.ComponentModel.ISupportInitialize)(this.TimerIcon)).BeginInit();
            this.SuspendLayout();
            // 
            // TimerIcon
            // 
            this.TimerIcon.Image = global::AudioConsole.Properties.Resources.progress_black_small15;
            this.TimerIcon.Location = new System.Drawing.Point(35, 24);
            this.TimerIcon.Name = "TimerIcon";
            this.TimerIcon.Size = new System.Drawing.Size(22, 20);
            this.TimerIcon.TabIndex = 0;
            this.TimerIcon.TabStop = false;
            this.TimerIcon.Visible = false;
            // 
            // GlossyDisplay
            // 
            this.AutoScaleDimensions = new SizeF(17F, 31F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = Color.Black;
            this.Controls.Add(this.TimerIcon);
            this.DoubleBuffered = true;
            this.Font = new Font("Microsoft Sans Serif", 20.15F, FontStyle.Bold, GraphicsUnit.Point, 0);
            this.ForeColor = Color.White;
            this.Margin = new System.Windows.Forms.Padding(7, 6, 7, 6);
            this.Name = "GlossyDisplay";
            this.Size = new Size(185, 72);
            this.Load += new System.EventHandler(this.GlossyDisplay_Load);
            this.EnabledChanged += new System.EventHandler(this.GlossyDisplay_EnabledChanged);
            ((System.ComponentModel.ISupportInitialize)(this.TimerIcon)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion
    }
}
