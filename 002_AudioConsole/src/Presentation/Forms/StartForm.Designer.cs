using System.Windows.Forms;

namespace AudioConsole.Presentation.Forms
{
    partial class StartForm
    {
        private System.ComponentModel.IContainer components = null;

        private Label lblSelectOperator;
        private ListBox lstOperators;
        private Button btnOK;
        private Button btnCreateOperator;
        private Button btnManageOperators;
        private Button btnCancel;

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
            this.lblSelectOperator = new System.Windows.Forms.Label();
            this.lstOperators = new System.Windows.Forms.ListBox();
            this.btnOK = new System.Windows.Forms.Button();
            this.btnCreateOperator = new System.Windows.Forms.Button();
            this.btnManageOperators = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // lblSelectOperator
            // 
            this.lblSelectOperator.AutoSize = true;
            this.lblSelectOperator.Location = new System.Drawing.Point(12, 12);
            this.lblSelectOperator.Name = "lblSelectOperator";
            this.lblSelectOperator.Text = "Operator:";
            // 
            // lstOperators
            // 
            this.lstOperators.Location = new System.Drawing.Point(12, 32);
            this.lstOperators.Name = "lstOperators";
            this.lstOperators.Size = new System.Drawing.Size(300, 200);
            this.lstOperators.TabIndex = 0;
            this.lstOperators.SelectedIndexChanged += new System.EventHandler(this.lstOperators_SelectedIndexChanged);
            this.lstOperators.DoubleClick += new System.EventHandler(this.lstOperators_DoubleClick);
            // 
            // btnCreateOperator
            // 
            this.btnCreateOperator.Location = new System.Drawing.Point(324, 32);
            this.btnCreateOperator.Name = "btnCreateOperator";
            this.btnCreateOperator.Size = new System.Drawing.Size(140, 28);
            this.btnCreateOperator.TabIndex = 1;
            this.btnCreateOperator.Text = "Create new operator";
            this.btnCreateOperator.Click += new System.EventHandler(this.btnCreateOperator_Click);
            // 
            // btnManageOperators
            // 
            this.btnManageOperators.Location = new System.Drawing.Point(324, 66);
            this.btnManageOperators.Name = "btnManageOperators";
            this.btnManageOperators.Size = new System.Drawing.Size(140, 28);
            this.btnManageOperators.TabIndex = 2;
            this.btnManageOperators.Text = "Manage operators";
            this.btnManageOperators.Click += new System.EventHandler(this.btnManageOperators_Click);
            // 
            // btnOK
            // 
            this.btnOK.Location = new System.Drawing.Point(324, 170);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(140, 28);
            this.btnOK.TabIndex = 3;
            this.btnOK.Text = "OK";
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.Location = new System.Drawing.Point(324, 204);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(140, 28);
            this.btnCancel.TabIndex = 4;
            this.btnCancel.Text = "Cancel";
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // StartForm
            // 
            this.AcceptButton = this.btnOK;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(476, 246);
            this.Controls.Add(this.lblSelectOperator);
            this.Controls.Add(this.lstOperators);
            this.Controls.Add(this.btnCreateOperator);
            this.Controls.Add(this.btnManageOperators);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.btnCancel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "StartForm";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
