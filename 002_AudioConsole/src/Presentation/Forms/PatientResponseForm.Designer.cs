using System;
using System.Windows.Forms;
using System.Drawing;

namespace AudioConsole.Presentation.Forms
{
    partial class PatientResponseForm : Form
    {
        private System.ComponentModel.IContainer components = null;

        private Button PatientResponseButton;
        private Label PatientLabel;
        private Button InstructionButton;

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

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.PatientResponseButton = new System.Windows.Forms.Button();
            this.PatientLabel = new System.Windows.Forms.Label();
            this.InstructionButton = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // PatientResponseButton
            // 
            this.PatientResponseButton.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.PatientResponseButton.FlatAppearance.BorderColor = System.Drawing.Color.Black;
            this.PatientResponseButton.FlatAppearance.MouseDownBackColor = System.Drawing.Color.LawnGreen;
            this.PatientResponseButton.FlatAppearance.MouseOverBackColor = System.Drawing.Color.White;
            this.PatientResponseButton.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.PatientResponseButton.Font = new System.Drawing.Font("Microsoft Sans Serif", 20.15F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.PatientResponseButton.ForeColor = System.Drawing.Color.Black;
            this.PatientResponseButton.Image = global::AudioConsole.Properties.Resources.TjekTime;
            this.PatientResponseButton.Location = new System.Drawing.Point(286, 271);
            this.PatientResponseButton.Name = "PatientResponseButton";
            this.PatientResponseButton.Size = new System.Drawing.Size(453, 226);
            this.PatientResponseButton.TabIndex = 2;
            this.PatientResponseButton.TabStop = false;
            this.PatientResponseButton.Text = "\r\nPlease touch here\r\nwhen you hear a tone";
            this.PatientResponseButton.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            this.PatientResponseButton.TextImageRelation = System.Windows.Forms.TextImageRelation.TextAboveImage;
            this.PatientResponseButton.UseMnemonic = false;
            this.PatientResponseButton.UseVisualStyleBackColor = false;
            this.PatientResponseButton.MouseDown += new System.Windows.Forms.MouseEventHandler(this.PatientResponseButton_MouseDown);
            this.PatientResponseButton.MouseUp += new System.Windows.Forms.MouseEventHandler(this.PatientResponseButton_MouseUp);
            // 
            // PatientLabel
            // 
            this.PatientLabel.AutoSize = true;
            this.PatientLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 24F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.PatientLabel.Location = new System.Drawing.Point(12, 9);
            this.PatientLabel.Name = "PatientLabel";
            this.PatientLabel.Size = new System.Drawing.Size(206, 37);
            this.PatientLabel.TabIndex = 3;
            this.PatientLabel.Text = "PatientLabel";
            this.PatientLabel.MouseDown += new System.Windows.Forms.MouseEventHandler(this.PatientLabel_MouseDown);
            this.PatientLabel.MouseUp += new System.Windows.Forms.MouseEventHandler(this.PatientLabel_MouseUp);
            // 
            // InstructionButton
            // 
            this.InstructionButton.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.InstructionButton.Dock = System.Windows.Forms.DockStyle.Fill;
            this.InstructionButton.FlatAppearance.BorderColor = System.Drawing.Color.White;
            this.InstructionButton.FlatAppearance.BorderSize = 0;
            this.InstructionButton.FlatAppearance.MouseDownBackColor = System.Drawing.Color.White;
            this.InstructionButton.FlatAppearance.MouseOverBackColor = System.Drawing.Color.White;
            this.InstructionButton.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.InstructionButton.Font = new System.Drawing.Font("Microsoft Sans Serif", 20.15F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.InstructionButton.ForeColor = System.Drawing.Color.Black;
            this.InstructionButton.Image = global::AudioConsole.Properties.Resources.humanFace;
            this.InstructionButton.Location = new System.Drawing.Point(0, 0);
            this.InstructionButton.Name = "InstructionButton";
            this.InstructionButton.Size = new System.Drawing.Size(1024, 768);
            this.InstructionButton.TabIndex = 7;
            this.InstructionButton.TabStop = false;
            this.InstructionButton.Text = "\r\n\r\n\r\nPlease put on the headset as shown below\r\nand touch the screen when ready" +
    "";
            this.InstructionButton.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            this.InstructionButton.UseMnemonic = false;
            this.InstructionButton.UseVisualStyleBackColor = false;
            this.InstructionButton.Visible = false;
            this.InstructionButton.Click += new System.EventHandler(this.InstructionButton_Click);
            // 
            // PatientResponseForm
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.White;
            this.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.ClientSize = new System.Drawing.Size(1024, 768);
            this.ControlBox = false;
            this.Controls.Add(this.InstructionButton);
            this.Controls.Add(this.PatientLabel);
            this.Controls.Add(this.PatientResponseButton);
            this.Cursor = System.Windows.Forms.Cursors.Default;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "PatientResponseForm";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "PatientResponseForm";
            this.TopMost = true;
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            this.Load += new System.EventHandler(this.PatientResponseForm_Load);
            this.MouseUp += new System.Windows.Forms.MouseEventHandler(this.PatientResponseForm_MouseUp);
            this.Shown += new System.EventHandler(this.PatientResponseForm_Shown);
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.PatientResponseForm_FormClosed);
            this.MouseDown += new System.Windows.Forms.MouseEventHandler(this.PatientResponseForm_MouseDown);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
    }
}
