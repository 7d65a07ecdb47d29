/*
 * Modal dialog that edits one value, the ZENREFEN start level in dB, kept in UserSettingsManager.
 * The constructor loads the stored level into the spin box. OK writes the level back, lets the
 * settings manager update and save its config file, and closes with DialogResult.OK. Cancel closes
 * without touching the settings.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

using AudioConsole.BusinessLogic;

namespace AudioConsole.Presentation.Forms
{
    /// <summary>
    /// Setup of the ZENREFEN test: the start level of every new screen, saved in the user
    /// settings on OK.
    /// </summary>
    public class ZenrefenSetup : Form
    {
        private Label lblStartLevel;
        private NumericUpDown nudStartLevel;
        private Button btnOK;
        private Button btnCancel;

        public ZenrefenSetup()
        {
            lblStartLevel = new Label();
            nudStartLevel = new NumericUpDown();
            btnOK = new Button();
            btnCancel = new Button();
            SuspendLayout();
            lblStartLevel.Location = new Point(12, 16);
            lblStartLevel.Size = new Size(120, 20);
            lblStartLevel.Text = "Start level (dB)";
            nudStartLevel.Location = new Point(140, 14);
            nudStartLevel.Size = new Size(70, 20);
            nudStartLevel.Minimum = -10;
            nudStartLevel.Maximum = 120;
            nudStartLevel.Increment = 5;
            // Minimum and Maximum are set before Value, and the stored level is clamped, because
            // NumericUpDown throws on a value outside its range. A stored 130 shows as 120.
            nudStartLevel.Value = Math.Max(-10, Math.Min(120, UserSettingsManager.GetInstance.ZenrefenSettings.ZenrefenStartLevel));
            btnOK.Location = new Point(54, 52);
            btnOK.Size = new Size(75, 25);
            btnOK.Text = "OK";
            btnOK.Click += new EventHandler(btnOK_Click);
            // Cancel needs no handler: its DialogResult closes the modal dialog and leaves the
            // settings untouched.
            btnCancel.DialogResult = DialogResult.Cancel;
            btnCancel.Location = new Point(135, 52);
            btnCancel.Size = new Size(75, 25);
            btnCancel.Text = "Cancel";
            AcceptButton = btnOK;
            CancelButton = btnCancel;
            ClientSize = new Size(224, 90);
            Controls.Add(lblStartLevel);
            Controls.Add(nudStartLevel);
            Controls.Add(btnOK);
            Controls.Add(btnCancel);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "ZenrefenSetup";
            StartPosition = FormStartPosition.CenterParent;
            Text = "ZENREFEN";
            ResumeLayout(false);
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            // The new level goes into the settings object before UpdateZenrefenSettings and
            // SaveConfigFile run, so both calls see it.
            UserSettingsManager.GetInstance.ZenrefenSettings.ZenrefenStartLevel = (int)nudStartLevel.Value;
            UserSettingsManager.GetInstance.UpdateZenrefenSettings();
            UserSettingsManager.GetInstance.SaveConfigFile();
            DialogResult = DialogResult.OK;
            Close();
        }
    }
}
