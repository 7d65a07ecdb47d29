namespace AudioConsole.Presentation.UserControls
{
    partial class ZenrefenControlPanel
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

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ZenrefenControlPanel));
            this.gbMain = new System.Windows.Forms.GroupBox();
            this.btnZenrefenSetup = new System.Windows.Forms.Button();
            this.lblCurrentWord = new System.Windows.Forms.Label();
            this.picBoxCurrentWord = new System.Windows.Forms.PictureBox();
            this.buttondBlevelDown = new System.Windows.Forms.Button();
            this.buttondBlevelUp = new System.Windows.Forms.Button();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.btnStop = new System.Windows.Forms.Button();
            this.btnPause = new System.Windows.Forms.Button();
            this.btnStart = new System.Windows.Forms.Button();
            this.btnRepeat = new System.Windows.Forms.Button();
            this.DisplayScore = new GlossyDisplay();
            this.DisplayHL_CH1 = new GlossyDisplay();
            this.signalOutputDropDown = new GlossyDrobDown();
            this.btnSkip = new System.Windows.Forms.Button();
            this.gbMain.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picBoxCurrentWord)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.SuspendLayout();
            // 
            // gbMain
            // 
            this.gbMain.Controls.Add(this.btnSkip);
            this.gbMain.Controls.Add(this.btnRepeat);
            this.gbMain.Controls.Add(this.btnZenrefenSetup);
            this.gbMain.Controls.Add(this.lblCurrentWord);
            this.gbMain.Controls.Add(this.picBoxCurrentWord);
            this.gbMain.Controls.Add(this.buttondBlevelDown);
            this.gbMain.Controls.Add(this.buttondBlevelUp);
            this.gbMain.Controls.Add(this.pictureBox1);
            this.gbMain.Controls.Add(this.DisplayScore);
            this.gbMain.Controls.Add(this.DisplayHL_CH1);
            this.gbMain.Controls.Add(this.btnStop);
            this.gbMain.Controls.Add(this.signalOutputDropDown);
            this.gbMain.Controls.Add(this.btnPause);
            this.gbMain.Controls.Add(this.btnStart);
            this.gbMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gbMain.Location = new System.Drawing.Point(0, 0);
            this.gbMain.Name = "gbMain";
            this.gbMain.Size = new System.Drawing.Size(663, 194);
            this.gbMain.TabIndex = 0;
            this.gbMain.TabStop = false;
            // 
            // btnZenrefenSetup
            // 
            this.btnZenrefenSetup.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.btnZenrefenSetup.Image = global::AudioConsole.Properties.Resources.audiosetup2;
            this.btnZenrefenSetup.Location = new System.Drawing.Point(598, 123);
            this.btnZenrefenSetup.Name = "btnZenrefenSetup";
            this.btnZenrefenSetup.Size = new System.Drawing.Size(52, 54);
            this.btnZenrefenSetup.TabIndex = 60;
            this.btnZenrefenSetup.UseVisualStyleBackColor = true;
            this.btnZenrefenSetup.Click += new System.EventHandler(this.btnZenrefenSetup_Click);
            // 
            // lblCurrentWord
            // 
            this.lblCurrentWord.BackColor = System.Drawing.SystemColors.Control;
            this.lblCurrentWord.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblCurrentWord.Location = new System.Drawing.Point(307, 67);
            this.lblCurrentWord.Name = "lblCurrentWord";
            this.lblCurrentWord.Size = new System.Drawing.Size(114, 52);
            this.lblCurrentWord.TabIndex = 58;
            this.lblCurrentWord.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // picBoxCurrentWord
            // 
            this.picBoxCurrentWord.BackColor = System.Drawing.SystemColors.Window;
            this.picBoxCurrentWord.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.picBoxCurrentWord.Location = new System.Drawing.Point(428, 67);
            this.picBoxCurrentWord.Name = "picBoxCurrentWord";
            this.picBoxCurrentWord.Size = new System.Drawing.Size(52, 52);
            this.picBoxCurrentWord.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.picBoxCurrentWord.TabIndex = 57;
            this.picBoxCurrentWord.TabStop = false;
            // 
            // buttondBlevelDown
            // 
            this.buttondBlevelDown.Image = ((System.Drawing.Image)(resources.GetObject("buttondBlevelDown.Image")));
            this.buttondBlevelDown.Location = new System.Drawing.Point(224, 123);
            this.buttondBlevelDown.Name = "buttondBlevelDown";
            this.buttondBlevelDown.Size = new System.Drawing.Size(72, 54);
            this.buttondBlevelDown.TabIndex = 56;
            this.buttondBlevelDown.UseVisualStyleBackColor = true;
            this.buttondBlevelDown.Click += new System.EventHandler(this.buttondBlevelDown_Click);
            // 
            // buttondBlevelUp
            // 
            this.buttondBlevelUp.Image = ((System.Drawing.Image)(resources.GetObject("buttondBlevelUp.Image")));
            this.buttondBlevelUp.Location = new System.Drawing.Point(138, 123);
            this.buttondBlevelUp.Name = "buttondBlevelUp";
            this.buttondBlevelUp.Size = new System.Drawing.Size(72, 54);
            this.buttondBlevelUp.TabIndex = 55;
            this.buttondBlevelUp.UseVisualStyleBackColor = true;
            this.buttondBlevelUp.Click += new System.EventHandler(this.buttondBlevelUp_Click);
            // 
            // pictureBox1
            // 
            this.pictureBox1.Image = global::AudioConsole.Properties.Resources.superkidWithText;
            this.pictureBox1.Location = new System.Drawing.Point(6, 12);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(126, 176);
            this.pictureBox1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pictureBox1.TabIndex = 54;
            this.pictureBox1.TabStop = false;
            // 
            // btnStop
            // 
            this.btnStop.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.btnStop.Enabled = false;
            this.btnStop.Image = global::AudioConsole.Properties.Resources.Stop_48x48;
            this.btnStop.Location = new System.Drawing.Point(427, 123);
            this.btnStop.Name = "btnStop";
            this.btnStop.Size = new System.Drawing.Size(54, 54);
            this.btnStop.TabIndex = 8;
            this.btnStop.UseVisualStyleBackColor = true;
            this.btnStop.Click += new System.EventHandler(this.btnStop_Click);
            // 
            // btnPause
            // 
            this.btnPause.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.btnPause.Enabled = false;
            this.btnPause.Image = global::AudioConsole.Properties.Resources.Pause_48x48;
            this.btnPause.Location = new System.Drawing.Point(367, 123);
            this.btnPause.Name = "btnPause";
            this.btnPause.Size = new System.Drawing.Size(54, 54);
            this.btnPause.TabIndex = 7;
            this.btnPause.UseVisualStyleBackColor = true;
            this.btnPause.Click += new System.EventHandler(this.btnPause_Click);
            // 
            // btnStart
            // 
            this.btnStart.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.btnStart.Enabled = false;
            this.btnStart.Image = global::AudioConsole.Properties.Resources.play_48x48;
            this.btnStart.Location = new System.Drawing.Point(307, 123);
            this.btnStart.Name = "btnStart";
            this.btnStart.Size = new System.Drawing.Size(54, 54);
            this.btnStart.TabIndex = 9;
            this.btnStart.UseVisualStyleBackColor = true;
            this.btnStart.Click += new System.EventHandler(this.btnStart_Click);
            // 
            // btnRepeat
            // 
            this.btnRepeat.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.btnRepeat.Enabled = false;
            this.btnRepeat.Image = global::AudioConsole.Properties.Resources.repeat;
            this.btnRepeat.Location = new System.Drawing.Point(492, 123);
            this.btnRepeat.Name = "btnRepeat";
            this.btnRepeat.Size = new System.Drawing.Size(52, 54);
            this.btnRepeat.TabIndex = 61;
            this.btnRepeat.UseVisualStyleBackColor = true;
            this.btnRepeat.Click += new System.EventHandler(this.btnRepeat_Click);
            // 
            // DisplayScore
            // 
            this.DisplayScore.BackColor = System.Drawing.Color.Black;
            this.DisplayScore.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.DisplayScore.DisplayMode = 0;
            this.DisplayScore.Font = new System.Drawing.Font("Microsoft Sans Serif", 20.15F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.DisplayScore.FontGlossy = new System.Drawing.Font("Microsoft Sans Serif", 20.15F, System.Drawing.FontStyle.Bold);
            this.DisplayScore.ForeColor = System.Drawing.Color.White;
            this.DisplayScore.Location = new System.Drawing.Point(492, 23);
            this.DisplayScore.Margin = new System.Windows.Forms.Padding(7, 6, 7, 6);
            this.DisplayScore.Name = "DisplayScore";
            this.DisplayScore.PenColor = System.Drawing.Color.Aqua;
            this.DisplayScore.Size = new System.Drawing.Size(158, 91);
            this.DisplayScore.TabIndex = 53;
            this.DisplayScore.Text_HL_SPL = "";
            this.DisplayScore.Text_RightAnswer = "66";
            this.DisplayScore.Text_WrongAnswer = "88";
            this.DisplayScore.TextString = "0%";
            this.DisplayScore.UseRoundedCorners = true;
            // 
            // DisplayHL_CH1
            // 
            this.DisplayHL_CH1.BackColor = System.Drawing.Color.Black;
            this.DisplayHL_CH1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.DisplayHL_CH1.DisplayMode = 0;
            this.DisplayHL_CH1.Font = new System.Drawing.Font("Microsoft Sans Serif", 20.15F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.DisplayHL_CH1.FontGlossy = new System.Drawing.Font("Microsoft Sans Serif", 20.15F, System.Drawing.FontStyle.Bold);
            this.DisplayHL_CH1.ForeColor = System.Drawing.Color.White;
            this.DisplayHL_CH1.Location = new System.Drawing.Point(138, 23);
            this.DisplayHL_CH1.Margin = new System.Windows.Forms.Padding(7, 6, 7, 6);
            this.DisplayHL_CH1.Name = "DisplayHL_CH1";
            this.DisplayHL_CH1.PenColor = System.Drawing.Color.Aqua;
            this.DisplayHL_CH1.Size = new System.Drawing.Size(158, 91);
            this.DisplayHL_CH1.TabIndex = 52;
            this.DisplayHL_CH1.Text_HL_SPL = "";
            this.DisplayHL_CH1.Text_RightAnswer = "66";
            this.DisplayHL_CH1.Text_WrongAnswer = "88";
            this.DisplayHL_CH1.TextString = "65 dB";
            this.DisplayHL_CH1.UseRoundedCorners = true;
            // 
            // signalOutputDropDown
            // 
            this.signalOutputDropDown.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
            this.signalOutputDropDown.Location = new System.Drawing.Point(307, 23);
            this.signalOutputDropDown.Margin = new System.Windows.Forms.Padding(4);
            this.signalOutputDropDown.MouseClickEnabled = true;
            this.signalOutputDropDown.Name = "signalOutputDropDown";
            this.signalOutputDropDown.SelectedIndex = -1;
            this.signalOutputDropDown.Size = new System.Drawing.Size(174, 41);
            this.signalOutputDropDown.TabIndex = 48;
            this.signalOutputDropDown.OnSelectedIndexChanged += new System.EventHandler(this.signalOutputDropDown_OnSelectedIndexChanged);
            // 
            // btnSkip
            // 
            this.btnSkip.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.btnSkip.Enabled = false;
            this.btnSkip.Image = global::AudioConsole.Properties.Resources.TransparentArrowLeft;
            this.btnSkip.Location = new System.Drawing.Point(545, 123);
            this.btnSkip.Name = "btnSkip";
            this.btnSkip.Size = new System.Drawing.Size(52, 54);
            this.btnSkip.TabIndex = 62;
            this.btnSkip.UseVisualStyleBackColor = true;
            this.btnSkip.Click += new System.EventHandler(this.btnSkip_Click);
            // 
            // ZenrefenControlPanel
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.gbMain);
            this.Name = "ZenrefenControlPanel";
            this.Size = new System.Drawing.Size(663, 194);
            this.Load += new System.EventHandler(this.ZenrefenControlPanel_Load);
            this.gbMain.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.picBoxCurrentWord)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.GroupBox gbMain;
        private System.Windows.Forms.Button btnStart;
        private System.Windows.Forms.Button btnStop;
        private System.Windows.Forms.Button btnPause;
        private GlossyDrobDown signalOutputDropDown;
        private GlossyDisplay DisplayHL_CH1;
        private GlossyDisplay DisplayScore;
        private System.Windows.Forms.PictureBox pictureBox1;
        private System.Windows.Forms.Button buttondBlevelUp;
        private System.Windows.Forms.Button buttondBlevelDown;
        private System.Windows.Forms.Label lblCurrentWord;
        private System.Windows.Forms.PictureBox picBoxCurrentWord;
        private System.Windows.Forms.Button btnZenrefenSetup;
        private System.Windows.Forms.Button btnRepeat;
        private System.Windows.Forms.Button btnSkip;
    }
}
