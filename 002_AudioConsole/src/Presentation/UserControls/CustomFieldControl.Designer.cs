namespace AudioConsole.Presentation.UserControls
{
    partial class CustomFieldControl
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
            this.txtCustomField = new System.Windows.Forms.TextBox();
            this.lblID = new System.Windows.Forms.Label();
            this.lblName = new System.Windows.Forms.Label();
            this.btnRemove = new System.Windows.Forms.Button();
            this.chkEnableDisable = new System.Windows.Forms.CheckBox();
            this.btnNew = new System.Windows.Forms.Button();
            this.cmbCustomField = new System.Windows.Forms.ComboBox();
            this.SuspendLayout();
            // 
            // txtCustomField
            // 
            this.txtCustomField.Location = new System.Drawing.Point(4, 19);
            this.txtCustomField.Name = "txtCustomField";
            this.txtCustomField.Size = new System.Drawing.Size(178, 20);
            this.txtCustomField.TabIndex = 0;
            this.txtCustomField.TextChanged += new System.EventHandler(this.txtCustomField_TextChanged);
            this.txtCustomField.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtCustomField_KeyPress);
            // 
            // lblID
            // 
            this.lblID.AutoSize = true;
            this.lblID.Location = new System.Drawing.Point(4, 3);
            this.lblID.Name = "lblID";
            this.lblID.Size = new System.Drawing.Size(26, 13);
            this.lblID.TabIndex = 1;
            this.lblID.Text = "# 1:";
            // 
            // lblName
            // 
            this.lblName.AutoSize = true;
            this.lblName.Location = new System.Drawing.Point(36, 3);
            this.lblName.Name = "lblName";
            this.lblName.Size = new System.Drawing.Size(63, 13);
            this.lblName.TabIndex = 2;
            this.lblName.Text = "Field Name:";
            // 
            // btnRemove
            // 
            this.btnRemove.FlatAppearance.BorderSize = 0;
            this.btnRemove.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnRemove.Image = global::AudioConsole.Properties.Resources.remove;
            this.btnRemove.Location = new System.Drawing.Point(190, 19);
            this.btnRemove.Margin = new System.Windows.Forms.Padding(5, 3, 3, 3);
            this.btnRemove.Name = "btnRemove";
            this.btnRemove.Size = new System.Drawing.Size(16, 16);
            this.btnRemove.TabIndex = 3;
            this.btnRemove.UseVisualStyleBackColor = true;
            this.btnRemove.Click += new System.EventHandler(this.btnRemove_Click);
            this.btnRemove.MouseLeave += new System.EventHandler(this.btnRemove_MouseLeave);
            this.btnRemove.MouseHover += new System.EventHandler(this.btnRemove_MouseHover);
            // 
            // chkEnableDisable
            // 
            this.chkEnableDisable.AutoSize = true;
            this.chkEnableDisable.Location = new System.Drawing.Point(214, 21);
            this.chkEnableDisable.Margin = new System.Windows.Forms.Padding(5, 3, 3, 3);
            this.chkEnableDisable.Name = "chkEnableDisable";
            this.chkEnableDisable.Size = new System.Drawing.Size(15, 14);
            this.chkEnableDisable.TabIndex = 4;
            this.chkEnableDisable.UseVisualStyleBackColor = true;
            this.chkEnableDisable.CheckedChanged += new System.EventHandler(this.chkEnableDisable_CheckedChanged);
            // 
            // btnNew
            // 
            this.btnNew.FlatAppearance.BorderSize = 0;
            this.btnNew.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnNew.Image = global::AudioConsole.Properties.Resources.yellowPlusSign;
            this.btnNew.Location = new System.Drawing.Point(115, -2);
            this.btnNew.Name = "btnNew";
            this.btnNew.Size = new System.Drawing.Size(16, 16);
            this.btnNew.TabIndex = 5;
            this.btnNew.UseVisualStyleBackColor = true;
            this.btnNew.MouseLeave += new System.EventHandler(this.btnNew_MouseLeave);
            this.btnNew.MouseHover += new System.EventHandler(this.btnNew_MouseHover);
            // 
            // cmbCustomField
            // 
            this.cmbCustomField.FormattingEnabled = true;
            this.cmbCustomField.Location = new System.Drawing.Point(4, 18);
            this.cmbCustomField.Name = "cmbCustomField";
            this.cmbCustomField.Size = new System.Drawing.Size(178, 21);
            this.cmbCustomField.TabIndex = 6;
            this.cmbCustomField.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.cmbCustomField_KeyPress);
            // 
            // CustomFieldControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoSize = true;
            this.BackColor = System.Drawing.Color.Transparent;
            this.Controls.Add(this.cmbCustomField);
            this.Controls.Add(this.btnNew);
            this.Controls.Add(this.chkEnableDisable);
            this.Controls.Add(this.btnRemove);
            this.Controls.Add(this.lblName);
            this.Controls.Add(this.lblID);
            this.Controls.Add(this.txtCustomField);
            this.Name = "CustomFieldControl";
            this.Size = new System.Drawing.Size(232, 42);
            this.Load += new System.EventHandler(this.CustomFieldControl_Load);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.TextBox txtCustomField;
        private System.Windows.Forms.Label lblID;
        private System.Windows.Forms.Label lblName;
        private System.Windows.Forms.Button btnRemove;
        private System.Windows.Forms.CheckBox chkEnableDisable;
        private System.Windows.Forms.Button btnNew;
        private System.Windows.Forms.ComboBox cmbCustomField;
    }
}
