namespace AudioConsole.Presentation.UserControls
{
    partial class QuickSINControlPanel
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
            this._quickSINStartControl = new AudioConsole.Presentation.UserControls.QuickSINStartControl();
            this._quickSINTestControl = new AudioConsole.Presentation.UserControls.QuickSINTestControl();
            this.SuspendLayout();
            // 
            // _quickSINStartControl
            // 
            this._quickSINStartControl.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)));
            this._quickSINStartControl.AutoSize = true;
            this._quickSINStartControl.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this._quickSINStartControl.BackColor = System.Drawing.SystemColors.Control;
            this._quickSINStartControl.Location = new System.Drawing.Point(209, 0);
            this._quickSINStartControl.Margin = new System.Windows.Forms.Padding(4);
            this._quickSINStartControl.Name = "_quickSINStartControl";
            this._quickSINStartControl.QSMaterial = null;
            this._quickSINStartControl.Size = new System.Drawing.Size(486, 368);
            this._quickSINStartControl.TabIndex = 0;
            // 
            // _quickSINTestControl
            // 
            this._quickSINTestControl.ActiveSentenceNumber = 0;
            this._quickSINTestControl.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)));
            this._quickSINTestControl.AutoSize = true;
            this._quickSINTestControl.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this._quickSINTestControl.CurrentQSList = null;
            this._quickSINTestControl.CurrentQSTest = null;
            this._quickSINTestControl.Location = new System.Drawing.Point(0, 0);
            this._quickSINTestControl.Margin = new System.Windows.Forms.Padding(4);
            this._quickSINTestControl.Name = "_quickSINTestControl";
            this._quickSINTestControl.QSMaterial = null;
            this._quickSINTestControl.QuickSINTestRunning = false;
            this._quickSINTestControl.Size = new System.Drawing.Size(903, 279);
            this._quickSINTestControl.TabIndex = 1;
            this._quickSINTestControl.Visible = false;
            // 
            // QuickSINControlPanel
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.Control;
            this.Controls.Add(this._quickSINStartControl);
            this.Controls.Add(this._quickSINTestControl);
            this.Name = "QuickSINControlPanel";
            this.Size = new System.Drawing.Size(998, 363);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
    }
}
