namespace AudioConsole.Presentation.UserControls
{
    partial class AutoTest_dropdown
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
            this.button_autotest = new System.Windows.Forms.Button();
            this.cb_autotest = new ComboBoxEx();
            this.SuspendLayout();
            // 
            // button_autotest
            // 
            this.button_autotest.Dock = System.Windows.Forms.DockStyle.Fill;
            this.button_autotest.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.button_autotest.Location = new System.Drawing.Point(0, 0);
            this.button_autotest.Name = "button_autotest";
            this.button_autotest.Size = new System.Drawing.Size(81, 28);
            this.button_autotest.TabIndex = 0;
            this.button_autotest.UseVisualStyleBackColor = true;
            this.button_autotest.Click += new System.EventHandler(this.button_autotest_Click);
            // 
            // cb_autotest
            // 
            this.cb_autotest.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawVariable;
            this.cb_autotest.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cb_autotest.DropDownWidth = 100;
            this.cb_autotest.FormattingEnabled = true;
            this.cb_autotest.ImageList = null;
            this.cb_autotest.ItemHeight = 24;
            this.cb_autotest.Location = new System.Drawing.Point(0, 0);
            this.cb_autotest.Name = "cb_autotest";
            this.cb_autotest.Size = new System.Drawing.Size(81, 30);
            this.cb_autotest.TabIndex = 1;
            this.cb_autotest.X_offset = 0;
            this.cb_autotest.X_pic_offset = 0;
            this.cb_autotest.Y_offset = 0;
            this.cb_autotest.Y_pic_offset = 0;
            this.cb_autotest.SelectedIndexChanged += new System.EventHandler(this.cb_autotest_SelectedIndexChanged);
            // 
            // AutoTest_dropdown
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.button_autotest);
            this.Controls.Add(this.cb_autotest);
            this.DoubleBuffered = true;
            this.Name = "AutoTest_dropdown";
            this.Size = new System.Drawing.Size(81, 28);
            this.Load += new System.EventHandler(this.AutoTest_dropdown_Load);
            this.Resize += new System.EventHandler(this.AutoTest_dropdown_Resize);
            this.ResumeLayout(false);
        }

        private ComboBoxEx cb_autotest;
        private System.Windows.Forms.Button button_autotest;
    }
}
