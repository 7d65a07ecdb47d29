/*
 * A WinForms user control for choosing one entry of the shared SymbolManager CustomLetters list
 * from a drop-down and editing its text. Init fills the drop-down from that list, selects the
 * first entry and applies localized captions. Choosing an entry copies its text into the text box.
 * Update writes the text back to the list, rebuilds the drop-down, reloads symbols through
 * SessionManager and repaints the parent form.
 */
using AudioConsole.BusinessLogic;
using AudioConsole.Interfaces;
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace AudioConsole.Presentation.UserControls.Modules
{
    public class CustomLettersControl : UserControl, IMultiLanguage
    {
        private GroupBox gbCustomLetters;
        private Label lblIndex;
        private Label lblLetter;
        private ComboBox cbIndex;
        private TextBox txtLetters;
        private Button btnUpdate;
        private IContainer components = null;

        public CustomLettersControl()
        {
            InitializeComponent();
        }

		public void Init()
    	{
			cbIndex.Items.Clear();
        	txtLetters.Text = "";

        	for (int i = 0; i < SymbolManager.GetInstance.CustomLetters.Count; i++)
        	{
				// Labels are one-based, such as "1:  X" for position 0, but SelectedIndex stays
				// zero-based, so it indexes CustomLetters directly.
				cbIndex.Items.Add((i + 1) + ":  " + SymbolManager.GetInstance.CustomLetters[i]);
				txtLetters.Text = SymbolManager.GetInstance.CustomLetters[i];
        	}

        	// After Clear the selection is -1, so setting it to 0 raises SelectedIndexChanged,
        	// which replaces the loop's last value with the first entry. An empty list leaves the
        	// text box empty.
        	if (cbIndex.Items.Count > 0)
        	    cbIndex.SelectedIndex = 0;

        	SetLanguage();
    	}

        private void CustomLetters_Load(object sender, EventArgs e)
        {
            Init();
        }

        private void cbIndex_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (cbIndex.SelectedIndex < 0)
                return;

            txtLetters.Text = SymbolManager.GetInstance.CustomLetters[cbIndex.SelectedIndex];
        }

        private void btnUpdate_Click(object sender, EventArgs e)
        {
            if (cbIndex.SelectedIndex < 0)
                return;

            SymbolManager.GetInstance.CustomLetters[cbIndex.SelectedIndex] = txtLetters.Text;
            // Rebuilding the drop-down shows the edited label but moves the selection back to the
            // first entry.
            Init();
			SessionManager.GetInstance.LoadSymbols();
            ParentForm.Refresh();
        }

        public void SetLanguage()
        {
            gbCustomLetters.Text = LanguageManager.GetInstance.GetItem(824);
            lblIndex.Text = LanguageManager.GetInstance.GetItem(821) + ":";
            lblLetter.Text = LanguageManager.GetInstance.GetItem(822) + ":";
            btnUpdate.Text = LanguageManager.GetInstance.GetItem(823);
        }

        private void gbCustomLetters_Enter(object sender, EventArgs e)
        {

        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// The text box's MaxLength of 3 caps how long an entry typed here can be.
        /// </summary>
        private void InitializeComponent()
        {
            gbCustomLetters = new GroupBox();
            btnUpdate = new Button();
            txtLetters = new TextBox();
            lblIndex = new Label();
            lblLetter = new Label();
            cbIndex = new ComboBox();
            gbCustomLetters.SuspendLayout();
            SuspendLayout();
            // 
            // gbCustomLetters
            // 
            gbCustomLetters.Controls.Add(btnUpdate);
            gbCustomLetters.Controls.Add(txtLetters);
            gbCustomLetters.Controls.Add(lblIndex);
            gbCustomLetters.Controls.Add(lblLetter);
            gbCustomLetters.Controls.Add(cbIndex);
            gbCustomLetters.Location = new Point(3, 2);
            gbCustomLetters.Name = "gbCustomLetters";
            gbCustomLetters.Size = new Size(133, 169);
            gbCustomLetters.TabIndex = 0;
            gbCustomLetters.TabStop = false;
            gbCustomLetters.Text = "Custom Letters";
            gbCustomLetters.Enter += new EventHandler(gbCustomLetters_Enter);
            // 
            // btnUpdate
            // 
            btnUpdate.Location = new Point(29, 136);
            btnUpdate.Name = "btnUpdate";
            btnUpdate.Size = new Size(75, 23);
            btnUpdate.TabIndex = 5;
            btnUpdate.Text = "Update";
            btnUpdate.UseVisualStyleBackColor = true;
            btnUpdate.Click += new EventHandler(btnUpdate_Click);
            // 
            // txtLetters
            // 
            txtLetters.Location = new Point(21, 87);
            txtLetters.MaxLength = 3;
            txtLetters.Name = "txtLetters";
            txtLetters.Size = new Size(91, 20);
            txtLetters.TabIndex = 4;
            // 
            // lblIndex
            // 
            lblIndex.AutoSize = true;
            lblIndex.Location = new Point(18, 23);
            lblIndex.Name = "lblIndex";
            lblIndex.Size = new Size(21, 13);
            lblIndex.TabIndex = 3;
            lblIndex.Text = "ID:";
            // 
            // lblLetter
            // 
            lblLetter.AutoSize = true;
            lblLetter.Location = new Point(18, 71);
            lblLetter.Name = "lblLetter";
            lblLetter.Size = new Size(37, 13);
            lblLetter.TabIndex = 2;
            lblLetter.Text = "Value:";
            // 
            // cbIndex
            // 
            cbIndex.DropDownStyle = ComboBoxStyle.DropDownList;
            cbIndex.FormattingEnabled = true;
            cbIndex.Location = new Point(21, 40);
            cbIndex.Name = "cbIndex";
            cbIndex.Size = new Size(91, 21);
            cbIndex.TabIndex = 1;
            cbIndex.SelectedIndexChanged += new EventHandler(cbIndex_SelectedIndexChanged);
            // 
            // CustomLettersControl
            // 
            AutoScaleDimensions = new SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.Font;
            Controls.Add(gbCustomLetters);
            Name = "CustomLettersControl";
            Size = new Size(141, 174);
            Load += new EventHandler(CustomLetters_Load);
            gbCustomLetters.ResumeLayout(false);
            gbCustomLetters.PerformLayout();
            ResumeLayout(false);
        }
    }
}
