namespace AudioConsole.Presentation.UserControls
{
    partial class TopIndicator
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
            this.button1 = new System.Windows.Forms.Button();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.pictureBox2 = new System.Windows.Forms.PictureBox();
            this.pictureBox3 = new System.Windows.Forms.PictureBox();
            this.pictureBox4 = new System.Windows.Forms.PictureBox();
            this.lrB_TOP2 = new AudioConsole.Presentation.UserControls.LRB_TOP();
            this.lrB_TOP1 = new AudioConsole.Presentation.UserControls.LRB_TOP();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox4)).BeginInit();
            this.SuspendLayout();
            // 
            // button1
            // 
            this.button1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)));
            this.button1.FlatAppearance.BorderSize = 0;
            this.button1.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.button1.Image = global::AudioConsole.Properties.Resources.Icon_swap_LR;
            this.button1.Location = new System.Drawing.Point(319, 0);
            this.button1.Name = "button1";
            this.button1.Size = new System.Drawing.Size(50, 22);
            this.button1.TabIndex = 2;
            this.button1.UseVisualStyleBackColor = true;
            this.button1.Click += new System.EventHandler(this.button1_Click);
            // 
            // pictureBox1
            // 
            this.pictureBox1.Location = new System.Drawing.Point(63, 2);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(110, 17);
            this.pictureBox1.TabIndex = 3;
            this.pictureBox1.TabStop = false;
            this.pictureBox1.Visible = false;
            // 
            // pictureBox2
            // 
            this.pictureBox2.Location = new System.Drawing.Point(176, 2);
            this.pictureBox2.Name = "pictureBox2";
            this.pictureBox2.Size = new System.Drawing.Size(110, 17);
            this.pictureBox2.TabIndex = 4;
            this.pictureBox2.TabStop = false;
            this.pictureBox2.Visible = false;
            // 
            // pictureBox3
            // 
            this.pictureBox3.Location = new System.Drawing.Point(368, 2);
            this.pictureBox3.Name = "pictureBox3";
            this.pictureBox3.Size = new System.Drawing.Size(110, 17);
            this.pictureBox3.TabIndex = 5;
            this.pictureBox3.TabStop = false;
            this.pictureBox3.Visible = false;
            // 
            // pictureBox4
            // 
            this.pictureBox4.Location = new System.Drawing.Point(469, 2);
            this.pictureBox4.Name = "pictureBox4";
            this.pictureBox4.Size = new System.Drawing.Size(110, 17);
            this.pictureBox4.TabIndex = 6;
            this.pictureBox4.TabStop = false;
            this.pictureBox4.Visible = false;
            // 
            // lrB_TOP2
            // 
            this.lrB_TOP2.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.lrB_TOP2.EarIndex = 1;
            this.lrB_TOP2.Location = new System.Drawing.Point(330, 0);
            this.lrB_TOP2.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.lrB_TOP2.MaximumSize = new System.Drawing.Size(3000, 30);
            this.lrB_TOP2.Name = "lrB_TOP2";
            this.lrB_TOP2.PatientResponseIndicator = false;
            this.lrB_TOP2.ResponseTxtStr = "Response";
            this.lrB_TOP2.Size = new System.Drawing.Size(293, 22);
            this.lrB_TOP2.TabIndex = 1;
            this.lrB_TOP2.TextLoaction = AudioConsole.Presentation.UserControls.LRB_TOP.TextAlign.Rightside;
            this.lrB_TOP2.TextString = "Right";
            this.lrB_TOP2.ToneIndicator = false;
            this.lrB_TOP2.ToneTxtStr = "Tone";
            // 
            // lrB_TOP1
            // 
            this.lrB_TOP1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.lrB_TOP1.EarIndex = 0;
            this.lrB_TOP1.Location = new System.Drawing.Point(0, 0);
            this.lrB_TOP1.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.lrB_TOP1.MaximumSize = new System.Drawing.Size(4000, 30);
            this.lrB_TOP1.Name = "lrB_TOP1";
            this.lrB_TOP1.PatientResponseIndicator = false;
            this.lrB_TOP1.ResponseTxtStr = "Response";
            this.lrB_TOP1.Size = new System.Drawing.Size(322, 22);
            this.lrB_TOP1.TabIndex = 0;
            this.lrB_TOP1.TextLoaction = AudioConsole.Presentation.UserControls.LRB_TOP.TextAlign.Leftside;
            this.lrB_TOP1.TextString = "Left";
            this.lrB_TOP1.ToneIndicator = false;
            this.lrB_TOP1.ToneTxtStr = "Tone";
            // 
            // TopIndicator
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.pictureBox4);
            this.Controls.Add(this.pictureBox3);
            this.Controls.Add(this.pictureBox2);
            this.Controls.Add(this.pictureBox1);
            this.Controls.Add(this.button1);
            this.Controls.Add(this.lrB_TOP2);
            this.Controls.Add(this.lrB_TOP1);
            this.DoubleBuffered = true;
            this.MaximumSize = new System.Drawing.Size(5000, 30);
            this.Name = "TopIndicator";
            this.Size = new System.Drawing.Size(669, 22);
            this.Load += new System.EventHandler(this.TopIndicator_Load);
            this.Resize += new System.EventHandler(this.TopIndicator_Resize);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox4)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion

        private LRB_TOP lrB_TOP1;
        private LRB_TOP lrB_TOP2;
        private System.Windows.Forms.Button button1;
        private System.Windows.Forms.PictureBox pictureBox1;
        private System.Windows.Forms.PictureBox pictureBox2;
        private System.Windows.Forms.PictureBox pictureBox3;
        private System.Windows.Forms.PictureBox pictureBox4;
    }
}
