using AudioConsole.Presentation.UserControls.Settings;

namespace AudioConsole.Presentation.UserControls
{
    partial class EarProtectionControl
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
            this.groupBoxEarProtection = new System.Windows.Forms.GroupBox();
            this.epPicBox = new System.Windows.Forms.PictureBox();
            this.btnManageEarProtection = new System.Windows.Forms.Button();
            this.btnInsulationValueColor = new ColorButton();
            this.cbInsulationValue = new System.Windows.Forms.CheckBox();
            this.cbCurve = new System.Windows.Forms.CheckBox();
            this.btnEarProtectionColor = new ColorButton();
            this.cmbEarProtection = new System.Windows.Forms.ComboBox();
            this.lrB_TOP3 = new LRB_TOP();
            this.groupBoxEarProtection.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.epPicBox)).BeginInit();
            this.SuspendLayout();
            // 
            // groupBoxEarProtection
            // 
            this.groupBoxEarProtection.Controls.Add(this.epPicBox);
            this.groupBoxEarProtection.Controls.Add(this.btnManageEarProtection);
            this.groupBoxEarProtection.Controls.Add(this.btnInsulationValueColor);
            this.groupBoxEarProtection.Controls.Add(this.cbInsulationValue);
            this.groupBoxEarProtection.Controls.Add(this.cbCurve);
            this.groupBoxEarProtection.Controls.Add(this.btnEarProtectionColor);
            this.groupBoxEarProtection.Controls.Add(this.cmbEarProtection);
            this.groupBoxEarProtection.Controls.Add(this.lrB_TOP3);
            this.groupBoxEarProtection.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupBoxEarProtection.Location = new System.Drawing.Point(0, 0);
            this.groupBoxEarProtection.Margin = new System.Windows.Forms.Padding(3, 3, 3, 10);
            this.groupBoxEarProtection.Name = "groupBoxEarProtection";
            this.groupBoxEarProtection.Size = new System.Drawing.Size(206, 149);
            this.groupBoxEarProtection.TabIndex = 45;
            this.groupBoxEarProtection.TabStop = false;
            // 
            // epPicBox
            // 
            this.epPicBox.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.epPicBox.BackColor = System.Drawing.SystemColors.Window;
            this.epPicBox.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.epPicBox.Location = new System.Drawing.Point(148, 30);
            this.epPicBox.Name = "epPicBox";
            this.epPicBox.Size = new System.Drawing.Size(52, 50);
            this.epPicBox.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.epPicBox.TabIndex = 44;
            this.epPicBox.TabStop = false;
            // 
            // btnManageEarProtection
            // 
            this.btnManageEarProtection.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.btnManageEarProtection.Location = new System.Drawing.Point(6, 57);
            this.btnManageEarProtection.Name = "btnManageEarProtection";
            this.btnManageEarProtection.Size = new System.Drawing.Size(134, 23);
            this.btnManageEarProtection.TabIndex = 43;
            this.btnManageEarProtection.Text = "Manage";
            this.btnManageEarProtection.UseVisualStyleBackColor = true;
            this.btnManageEarProtection.Click += new System.EventHandler(this.btnManageEarProtection_Click);
            // 
            // btnInsulationValueColor
            // 
            this.btnInsulationValueColor.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnInsulationValueColor.Automatic = "Automatic";
            this.btnInsulationValueColor.Color = System.Drawing.Color.Transparent;
            this.btnInsulationValueColor.Location = new System.Drawing.Point(159, 120);
            this.btnInsulationValueColor.MoreColors = "More Colors...";
            this.btnInsulationValueColor.Name = "btnInsulationValueColor";
            this.btnInsulationValueColor.Size = new System.Drawing.Size(41, 22);
            this.btnInsulationValueColor.TabIndex = 42;
            this.btnInsulationValueColor.UseVisualStyleBackColor = true;
            this.btnInsulationValueColor.Changed += new System.EventHandler(this.btnInsulationValueColor_Changed);
            // 
            // cbInsulationValue
            // 
            this.cbInsulationValue.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.cbInsulationValue.AutoSize = true;
            this.cbInsulationValue.Location = new System.Drawing.Point(6, 124);
            this.cbInsulationValue.Name = "cbInsulationValue";
            this.cbInsulationValue.Size = new System.Drawing.Size(100, 17);
            this.cbInsulationValue.TabIndex = 41;
            this.cbInsulationValue.Text = "Insulation value";
            this.cbInsulationValue.UseVisualStyleBackColor = true;
            this.cbInsulationValue.CheckedChanged += new System.EventHandler(this.cbInsulationValue_CheckedChanged);
            // 
            // cbCurve
            // 
            this.cbCurve.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.cbCurve.AutoSize = true;
            this.cbCurve.Location = new System.Drawing.Point(6, 93);
            this.cbCurve.Name = "cbCurve";
            this.cbCurve.Size = new System.Drawing.Size(83, 17);
            this.cbCurve.TabIndex = 40;
            this.cbCurve.Text = "Show curve";
            this.cbCurve.UseVisualStyleBackColor = true;
            this.cbCurve.CheckedChanged += new System.EventHandler(this.cbCurve_CheckedChanged);
            // 
            // btnEarProtectionColor
            // 
            this.btnEarProtectionColor.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.btnEarProtectionColor.Automatic = "Automatic";
            this.btnEarProtectionColor.Color = System.Drawing.Color.Transparent;
            this.btnEarProtectionColor.Location = new System.Drawing.Point(159, 89);
            this.btnEarProtectionColor.MoreColors = "More Colors...";
            this.btnEarProtectionColor.Name = "btnEarProtectionColor";
            this.btnEarProtectionColor.Size = new System.Drawing.Size(41, 22);
            this.btnEarProtectionColor.TabIndex = 39;
            this.btnEarProtectionColor.UseVisualStyleBackColor = true;
            this.btnEarProtectionColor.Changed += new System.EventHandler(this.btnEarProtectionColor_Changed);
            // 
            // cmbEarProtection
            // 
            this.cmbEarProtection.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.cmbEarProtection.BackColor = System.Drawing.SystemColors.Window;
            this.cmbEarProtection.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbEarProtection.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cmbEarProtection.FormattingEnabled = true;
            this.cmbEarProtection.Location = new System.Drawing.Point(7, 30);
            this.cmbEarProtection.Name = "cmbEarProtection";
            this.cmbEarProtection.Size = new System.Drawing.Size(132, 24);
            this.cmbEarProtection.TabIndex = 38;
            this.cmbEarProtection.SelectedIndexChanged += new System.EventHandler(this.cmbEarProtection_SelectedIndexChanged);
            // 
            // lrB_TOP3
            // 
            this.lrB_TOP3.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.lrB_TOP3.EarIndex = 2;
            this.lrB_TOP3.Location = new System.Drawing.Point(0, -1);
            this.lrB_TOP3.Margin = new System.Windows.Forms.Padding(4);
            this.lrB_TOP3.MaximumSize = new System.Drawing.Size(1024, 22);
            this.lrB_TOP3.Name = "lrB_TOP3";
            this.lrB_TOP3.PatientResponseIndicator = false;
            this.lrB_TOP3.ResponseTxtStr = "Response";
            this.lrB_TOP3.Size = new System.Drawing.Size(205, 22);
            this.lrB_TOP3.TabIndex = 37;
            this.lrB_TOP3.TextLoaction = LRB_TOP.TextAlign.Leftside;
            this.lrB_TOP3.TextString = "";
            this.lrB_TOP3.ToneIndicator = false;
            this.lrB_TOP3.ToneTxtStr = "Tone";
            // 
            // EarProtectionControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.groupBoxEarProtection);
            this.Name = "EarProtectionControl";
            this.Size = new System.Drawing.Size(206, 149);
            this.Load += new System.EventHandler(this.EarProtectionControl_Load);
            this.VisibleChanged += new System.EventHandler(this.EarProtectionControl_VisibleChanged);
            this.groupBoxEarProtection.ResumeLayout(false);
            this.groupBoxEarProtection.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.epPicBox)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.GroupBox groupBoxEarProtection;
        private System.Windows.Forms.PictureBox epPicBox;
        private System.Windows.Forms.Button btnManageEarProtection;
        private ColorButton btnInsulationValueColor;
        private System.Windows.Forms.CheckBox cbInsulationValue;
        private System.Windows.Forms.CheckBox cbCurve;
        private ColorButton btnEarProtectionColor;
        private System.Windows.Forms.ComboBox cmbEarProtection;
        private LRB_TOP lrB_TOP3;
    }
}
