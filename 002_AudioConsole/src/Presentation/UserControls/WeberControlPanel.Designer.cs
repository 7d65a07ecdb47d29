using Quadetor.Presentation;
using AudioConsole.Presentation;

namespace AudioConsole.Presentation.UserControls
{
    partial class WeberControlPanel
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

        #region Component Designer generated code

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.btnTone = new System.Windows.Forms.Button();
            this.btnFreqDown = new System.Windows.Forms.Button();
            this.btnFreqUp = new System.Windows.Forms.Button();
            this.btnDBlevelDown = new System.Windows.Forms.Button();
            this.btnDBlevelUp = new System.Windows.Forms.Button();
            this.weberSideToolTip = new System.Windows.Forms.ToolTip(this.components);
            this.DisplayHL = new GlossyDisplay();
            this.DisplayFrequency = new GlossyDisplay();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.lblAS = new System.Windows.Forms.Label();
            this.btnLeft = new System.Windows.Forms.Button();
            this.lblAD = new System.Windows.Forms.Label();
            this.btnMiddle = new System.Windows.Forms.Button();
            this.btnRight = new System.Windows.Forms.Button();
            this.lblMid = new System.Windows.Forms.Label();
            this.picBoxWeberAssistant = new System.Windows.Forms.PictureBox();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.pictureBox2 = new System.Windows.Forms.PictureBox();
            this.tableLayoutPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picBoxWeberAssistant)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).BeginInit();
            this.SuspendLayout();
            // 
            // btnTone
            // 
            this.btnTone.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnTone.Image = global::AudioConsole.Properties.Resources.Icon_Speaker;
            this.btnTone.Location = new System.Drawing.Point(66, 103);
            this.btnTone.Name = "btnTone";
            this.btnTone.Size = new System.Drawing.Size(54, 54);
            this.btnTone.TabIndex = 1;
            this.btnTone.UseVisualStyleBackColor = true;
            this.btnTone.MouseDown += new System.Windows.Forms.MouseEventHandler(this.btnTone_MouseDown);
            this.btnTone.MouseUp += new System.Windows.Forms.MouseEventHandler(this.btnTone_MouseUp);
            // 
            // btnFreqDown
            // 
            this.btnFreqDown.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnFreqDown.Image = global::AudioConsole.Properties.Resources.Icon_arrow_Left;
            this.btnFreqDown.Location = new System.Drawing.Point(593, 103);
            this.btnFreqDown.Name = "btnFreqDown";
            this.btnFreqDown.Size = new System.Drawing.Size(73, 54);
            this.btnFreqDown.TabIndex = 6;
            this.btnFreqDown.UseVisualStyleBackColor = true;
            this.btnFreqDown.Click += new System.EventHandler(this.btnFreqDown_Click);
            // 
            // btnFreqUp
            // 
            this.btnFreqUp.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnFreqUp.Image = global::AudioConsole.Properties.Resources.Icon_arrow_Right;
            this.btnFreqUp.Location = new System.Drawing.Point(665, 103);
            this.btnFreqUp.Name = "btnFreqUp";
            this.btnFreqUp.Size = new System.Drawing.Size(73, 54);
            this.btnFreqUp.TabIndex = 7;
            this.btnFreqUp.UseVisualStyleBackColor = true;
            this.btnFreqUp.Click += new System.EventHandler(this.btnFreqUp_Click);
            // 
            // btnDBlevelDown
            // 
            this.btnDBlevelDown.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnDBlevelDown.Image = global::AudioConsole.Properties.Resources.Icon_arrow_up;
            this.btnDBlevelDown.Location = new System.Drawing.Point(119, 103);
            this.btnDBlevelDown.Name = "btnDBlevelDown";
            this.btnDBlevelDown.Size = new System.Drawing.Size(54, 54);
            this.btnDBlevelDown.TabIndex = 10;
            this.btnDBlevelDown.UseVisualStyleBackColor = true;
            this.btnDBlevelDown.Click += new System.EventHandler(this.btnDBlevelDown_Click);
            // 
            // btnDBlevelUp
            // 
            this.btnDBlevelUp.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnDBlevelUp.Image = global::AudioConsole.Properties.Resources.Icon_arrow_down;
            this.btnDBlevelUp.Location = new System.Drawing.Point(13, 103);
            this.btnDBlevelUp.Name = "btnDBlevelUp";
            this.btnDBlevelUp.Size = new System.Drawing.Size(54, 54);
            this.btnDBlevelUp.TabIndex = 9;
            this.btnDBlevelUp.UseVisualStyleBackColor = true;
            this.btnDBlevelUp.Click += new System.EventHandler(this.btnDBlevelUp_Click);
            // 
            // DisplayHL
            // 
            this.DisplayHL.BackColor = System.Drawing.Color.Black;
            this.DisplayHL.DisplayMode = 0;
            this.DisplayHL.Font = new System.Drawing.Font("Microsoft Sans Serif", 20.15F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.DisplayHL.FontGlossy = new System.Drawing.Font("Oswald", 28F, System.Drawing.FontStyle.Bold);
            this.DisplayHL.ForeColor = System.Drawing.Color.White;
            this.DisplayHL.Location = new System.Drawing.Point(13, 34);
            this.DisplayHL.Margin = new System.Windows.Forms.Padding(7, 6, 7, 6);
            this.DisplayHL.Name = "DisplayHL";
            this.DisplayHL.PenColor = System.Drawing.Color.Aqua;
            this.DisplayHL.ShowWarning = false;
            this.DisplayHL.Size = new System.Drawing.Size(160, 69);
            this.DisplayHL.TabIndex = 8;
            this.DisplayHL.Text_HL_SPL = "";
            this.DisplayHL.Text_RightAnswer = "66";
            this.DisplayHL.Text_Top_Samll_Color = System.Drawing.Color.Orange;
            this.DisplayHL.Text_Top_SMALL = "";
            this.DisplayHL.Text_WrongAnswer = "88";
            this.DisplayHL.TextString = "120";
            this.DisplayHL.TextString_Unit = "dB";
            this.DisplayHL.UseRoundedCorners = false;
            // 
            // DisplayFrequency
            // 
            this.DisplayFrequency.BackColor = System.Drawing.Color.Black;
            this.DisplayFrequency.DisplayMode = 0;
            this.DisplayFrequency.Font = new System.Drawing.Font("Microsoft Sans Serif", 20.15F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.DisplayFrequency.FontGlossy = new System.Drawing.Font("Oswald", 28F, System.Drawing.FontStyle.Bold);
            this.DisplayFrequency.ForeColor = System.Drawing.Color.White;
            this.DisplayFrequency.Location = new System.Drawing.Point(593, 34);
            this.DisplayFrequency.Margin = new System.Windows.Forms.Padding(7, 6, 7, 6);
            this.DisplayFrequency.Name = "DisplayFrequency";
            this.DisplayFrequency.PenColor = System.Drawing.Color.Aqua;
            this.DisplayFrequency.ShowWarning = false;
            this.DisplayFrequency.Size = new System.Drawing.Size(145, 69);
            this.DisplayFrequency.TabIndex = 5;
            this.DisplayFrequency.Text_HL_SPL = "";
            this.DisplayFrequency.Text_RightAnswer = "66";
            this.DisplayFrequency.Text_Top_Samll_Color = System.Drawing.Color.Orange;
            this.DisplayFrequency.Text_Top_SMALL = "";
            this.DisplayFrequency.Text_WrongAnswer = "88";
            this.DisplayFrequency.TextString = "1,5k";
            this.DisplayFrequency.TextString_Unit = "Hz";
            this.DisplayFrequency.UseRoundedCorners = false;
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.ColumnCount = 3;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 33.33333F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 33.33334F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 33.33334F));
            this.tableLayoutPanel1.Controls.Add(this.lblAS, 0, 1);
            this.tableLayoutPanel1.Controls.Add(this.btnLeft, 0, 2);
            this.tableLayoutPanel1.Controls.Add(this.lblAD, 2, 1);
            this.tableLayoutPanel1.Controls.Add(this.btnMiddle, 1, 2);
            this.tableLayoutPanel1.Controls.Add(this.btnRight, 2, 2);
            this.tableLayoutPanel1.Controls.Add(this.lblMid, 1, 1);
            this.tableLayoutPanel1.Controls.Add(this.picBoxWeberAssistant, 1, 0);
            this.tableLayoutPanel1.Location = new System.Drawing.Point(179, 12);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 3;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 59.05368F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 16.24854F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 24.69778F));
            this.tableLayoutPanel1.Size = new System.Drawing.Size(401, 145);
            this.tableLayoutPanel1.TabIndex = 14;
            // 
            // lblAS
            // 
            this.lblAS.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblAS.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblAS.Location = new System.Drawing.Point(3, 85);
            this.lblAS.Name = "lblAS";
            this.lblAS.Size = new System.Drawing.Size(127, 23);
            this.lblAS.TabIndex = 11;
            this.lblAS.Text = "AS";
            this.lblAS.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // btnLeft
            // 
            this.btnLeft.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.btnLeft.BackColor = System.Drawing.Color.White;
            this.btnLeft.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnLeft.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnLeft.Location = new System.Drawing.Point(51, 111);
            this.btnLeft.Name = "btnLeft";
            this.btnLeft.Size = new System.Drawing.Size(30, 30);
            this.btnLeft.TabIndex = 4;
            this.btnLeft.UseVisualStyleBackColor = false;
            this.btnLeft.EnabledChanged += new System.EventHandler(this.buttons_EnabledChanged);
            this.btnLeft.Click += new System.EventHandler(this.btnLeft_Click);
            this.btnLeft.MouseDown += new System.Windows.Forms.MouseEventHandler(this.buttons_MouseDown);
            this.btnLeft.MouseLeave += new System.EventHandler(this.btnLeft_MouseLeave);
            this.btnLeft.MouseHover += new System.EventHandler(this.btnLeft_MouseHover);
            this.btnLeft.MouseUp += new System.Windows.Forms.MouseEventHandler(this.buttons_MouseUp);
            // 
            // lblAD
            // 
            this.lblAD.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblAD.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblAD.Location = new System.Drawing.Point(269, 85);
            this.lblAD.Name = "lblAD";
            this.lblAD.Size = new System.Drawing.Size(129, 23);
            this.lblAD.TabIndex = 12;
            this.lblAD.Text = "AD";
            this.lblAD.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // btnMiddle
            // 
            this.btnMiddle.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.btnMiddle.BackColor = System.Drawing.Color.White;
            this.btnMiddle.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnMiddle.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnMiddle.Location = new System.Drawing.Point(184, 111);
            this.btnMiddle.Name = "btnMiddle";
            this.btnMiddle.Size = new System.Drawing.Size(30, 30);
            this.btnMiddle.TabIndex = 2;
            this.btnMiddle.UseVisualStyleBackColor = false;
            this.btnMiddle.EnabledChanged += new System.EventHandler(this.buttons_EnabledChanged);
            this.btnMiddle.Click += new System.EventHandler(this.btnMiddle_Click);
            this.btnMiddle.MouseDown += new System.Windows.Forms.MouseEventHandler(this.buttons_MouseDown);
            this.btnMiddle.MouseLeave += new System.EventHandler(this.btnMiddle_MouseLeave);
            this.btnMiddle.MouseHover += new System.EventHandler(this.btnMiddle_MouseHover);
            this.btnMiddle.MouseUp += new System.Windows.Forms.MouseEventHandler(this.buttons_MouseUp);
            // 
            // btnRight
            // 
            this.btnRight.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.btnRight.BackColor = System.Drawing.Color.White;
            this.btnRight.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnRight.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnRight.Location = new System.Drawing.Point(318, 111);
            this.btnRight.Name = "btnRight";
            this.btnRight.Size = new System.Drawing.Size(30, 30);
            this.btnRight.TabIndex = 3;
            this.btnRight.UseVisualStyleBackColor = false;
            this.btnRight.EnabledChanged += new System.EventHandler(this.buttons_EnabledChanged);
            this.btnRight.Click += new System.EventHandler(this.btnRight_Click);
            this.btnRight.MouseDown += new System.Windows.Forms.MouseEventHandler(this.buttons_MouseDown);
            this.btnRight.MouseLeave += new System.EventHandler(this.btnRight_MouseLeave);
            this.btnRight.MouseHover += new System.EventHandler(this.btnRight_MouseHover);
            this.btnRight.MouseUp += new System.Windows.Forms.MouseEventHandler(this.buttons_MouseUp);
            // 
            // lblMid
            // 
            this.lblMid.BackColor = System.Drawing.Color.Transparent;
            this.lblMid.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblMid.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblMid.Location = new System.Drawing.Point(136, 85);
            this.lblMid.Name = "lblMid";
            this.lblMid.Size = new System.Drawing.Size(127, 23);
            this.lblMid.TabIndex = 13;
            this.lblMid.Text = "˄";
            this.lblMid.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // picBoxWeberAssistant
            // 
            this.picBoxWeberAssistant.Dock = System.Windows.Forms.DockStyle.Fill;
            this.picBoxWeberAssistant.Image = global::AudioConsole.Properties.Resources.Icon_Weber_with_Bone;
            this.picBoxWeberAssistant.Location = new System.Drawing.Point(133, 0);
            this.picBoxWeberAssistant.Margin = new System.Windows.Forms.Padding(0);
            this.picBoxWeberAssistant.Name = "picBoxWeberAssistant";
            this.picBoxWeberAssistant.Size = new System.Drawing.Size(133, 85);
            this.picBoxWeberAssistant.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this.picBoxWeberAssistant.TabIndex = 14;
            this.picBoxWeberAssistant.TabStop = false;
            this.picBoxWeberAssistant.Visible = false;
            // 
            // pictureBox1
            // 
            this.pictureBox1.BackColor = System.Drawing.Color.Black;
            this.pictureBox1.Location = new System.Drawing.Point(13, 12);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(160, 25);
            this.pictureBox1.TabIndex = 15;
            this.pictureBox1.TabStop = false;
            // 
            // pictureBox2
            // 
            this.pictureBox2.BackColor = System.Drawing.Color.Black;
            this.pictureBox2.Location = new System.Drawing.Point(593, 12);
            this.pictureBox2.Name = "pictureBox2";
            this.pictureBox2.Size = new System.Drawing.Size(145, 25);
            this.pictureBox2.TabIndex = 16;
            this.pictureBox2.TabStop = false;
            // 
            // WeberControlPanel
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.DisplayFrequency);
            this.Controls.Add(this.pictureBox2);
            this.Controls.Add(this.DisplayHL);
            this.Controls.Add(this.pictureBox1);
            this.Controls.Add(this.tableLayoutPanel1);
            this.Controls.Add(this.btnDBlevelDown);
            this.Controls.Add(this.btnDBlevelUp);
            this.Controls.Add(this.btnFreqDown);
            this.Controls.Add(this.btnFreqUp);
            this.Controls.Add(this.btnTone);
            this.Name = "WeberControlPanel";
            this.Size = new System.Drawing.Size(751, 165);
            this.Load += new System.EventHandler(this.WeberControlPanel_Load);
            this.tableLayoutPanel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.picBoxWeberAssistant)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Button btnTone;
        private GlossyDisplay DisplayFrequency;
        private System.Windows.Forms.Button btnFreqDown;
        private System.Windows.Forms.Button btnFreqUp;
        private GlossyDisplay DisplayHL;
        private System.Windows.Forms.Button btnDBlevelDown;
        private System.Windows.Forms.Button btnDBlevelUp;
        private System.Windows.Forms.ToolTip weberSideToolTip;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private System.Windows.Forms.Label lblAS;
        private System.Windows.Forms.Button btnLeft;
        private System.Windows.Forms.Label lblAD;
        private System.Windows.Forms.Button btnMiddle;
        private System.Windows.Forms.Button btnRight;
        private System.Windows.Forms.Label lblMid;
        private System.Windows.Forms.PictureBox picBoxWeberAssistant;
        private System.Windows.Forms.PictureBox pictureBox1;
        private System.Windows.Forms.PictureBox pictureBox2;
    }
}
