namespace AudioConsole.Presentation.UserControls
{
    partial class GlossyDrobDown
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
            this.button1 = new System.Windows.Forms.Button();
            this.comboBoxEx1 = new ComboBoxEx();
            this.SuspendLayout();
            // 
            // button1
            // 
            this.button1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.button1.FlatAppearance.BorderColor = System.Drawing.SystemColors.ControlDark;
            this.button1.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.button1.Location = new System.Drawing.Point(0, 0);
            this.button1.Name = "button1";
            this.button1.Size = new System.Drawing.Size(81, 28);
            this.button1.TabIndex = 0;
            this.button1.UseVisualStyleBackColor = true;
            this.button1.Click += new System.EventHandler(this.button1_Click);
            // 
            // comboBoxEx1
            // 
            this.comboBoxEx1.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawVariable;
            this.comboBoxEx1.DropDownWidth = 100;
            this.comboBoxEx1.FormattingEnabled = true;
            this.comboBoxEx1.ImageList = null;
            this.comboBoxEx1.ItemHeight = 24;
            this.comboBoxEx1.Location = new System.Drawing.Point(0, 0);
            this.comboBoxEx1.Name = "comboBoxEx1";
            this.comboBoxEx1.Size = new System.Drawing.Size(81, 30);
            this.comboBoxEx1.TabIndex = 1;
            this.comboBoxEx1.X_offset = 0;
            this.comboBoxEx1.X_pic_offset = 0;
            this.comboBoxEx1.Y_offset = 0;
            this.comboBoxEx1.Y_pic_offset = 0;
            this.comboBoxEx1.SelectedValueChanged += new System.EventHandler(this.comboBoxEx1_SelectedValueChanged);
            // 
            // GlossyDrobDown
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.button1);
            this.Controls.Add(this.comboBoxEx1);
            this.DoubleBuffered = true;
            this.Name = "GlossyDrobDown";
            this.Size = new System.Drawing.Size(81, 28);
            this.Load += new System.EventHandler(this.GlossyDrobDown_Load);
            this.Resize += new System.EventHandler(this.GlossyDrobDown_Resize);
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.Button button1;
        private ComboBoxEx comboBoxEx1;
    }
}
