/*
 * Lets the user tick which rows the audiogram value table shows, starting from the current
 * AudiogramLayout flags. The check boxes are kept in a fixed order, and Ok_Click reads them back
 * by index into the same flags, so adding or moving a box means changing both places together. OK
 * writes the flags, saves the user settings and rebuilds the main window's table. Cancel has no
 * handler of its own and only closes the dialog.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using AudioConsole.BusinessLogic;
using AudioConsole.BusinessLogic.Concepts;

namespace AudioConsole.Presentation.Forms
{
    /// <summary>
    /// The audiogram table's layout dialog (opened from the settings picture under the
    /// audiogram): which rows the value table shows. OK stores the choice in the user settings
    /// and fits the main window's table to it; Cancel leaves everything as it was.
    /// </summary>
    public class Aud_Layout_Form : Form
    {
        /// <summary>
        /// Index order: air, bone, insert phone, free field, SISI, Weber, then ear protection 1 and
        /// 2 air, then ear protection 1 and 2 free field. Ok_Click relies on this order.
        /// </summary>
        private readonly CheckBox[] _boxes;
        private readonly Button _ok;
        private readonly Button _cancel;

        public Aud_Layout_Form()
        {
            AudiogramLayout layout = UserSettingsManager.GetInstance.AudiogramLayout;
            string protection = LanguageManager.GetInstance.GetItem(1010);
            string air = LanguageManager.GetInstance.GetItem(267);
            _boxes = new[]
            {
                Box(LanguageManager.GetInstance.GetItem(151), layout.ShowAirData),
                Box(LanguageManager.GetInstance.GetItem(152), layout.ShowBoneData),
                Box(LanguageManager.GetInstance.GetItem(986), layout.ShowInsertPhoneData),
                Box(LanguageManager.GetInstance.GetItem(987), layout.ShowFreeFieldData),
                Box(LanguageManager.GetInstance.GetItem(154), layout.ShowSisiData),
                Box(LanguageManager.GetInstance.GetItem(988), layout.ShowWeberData),
                Box(protection + " #1 " + air, layout.ShowEarProtection1AirData),
                Box(protection + " #2 " + air, layout.ShowEarProtection2AirData),
                Box(protection + " #1 FF", layout.ShowEarProtection1FFData),
                Box(protection + " #2 FF", layout.ShowEarProtection2FFData)
            };

            FlowLayoutPanel list = new FlowLayoutPanel();
            list.FlowDirection = FlowDirection.TopDown;
            list.Dock = DockStyle.Fill;
            list.Padding = new Padding(8);
            // A top-down flow stacks the boxes in array order.
            list.Controls.AddRange(_boxes);

            // Both buttons carry a DialogResult, so in a modal showing either click closes the
            // form. OK's Click handler still runs and stores the choice.
            _ok = new Button { Text = "OK", DialogResult = DialogResult.OK };
            _cancel = new Button { Text = "Cancel", DialogResult = DialogResult.Cancel };
            FlowLayoutPanel buttons = new FlowLayoutPanel();
            buttons.FlowDirection = FlowDirection.RightToLeft;
            buttons.Dock = DockStyle.Bottom;
            buttons.Height = 36;
            // In a right-to-left flow the first control added sits rightmost, so Cancel ends up to
            // the right of OK.
            buttons.Controls.Add(_cancel);
            buttons.Controls.Add(_ok);

            Controls.Add(list);
            // The bottom-docked strip is added last, so docking places it first and the filled
            // list takes only the space above it.
            Controls.Add(buttons);
            AcceptButton = _ok;
            CancelButton = _cancel;
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterParent;
            // 36 pixels for the button strip, 16 for the list padding and 24 per box; with ten
            // boxes the client area is 320 by 292.
            ClientSize = new Size(320, 36 + 16 + _boxes.Length * 24);
            _ok.Click += Ok_Click;
        }

        private static CheckBox Box(string text, bool isChecked)
        {
            return new CheckBox { Text = text, Checked = isChecked, AutoSize = true };
        }

        private void Ok_Click(object sender, EventArgs e)
        {
            AudiogramLayout layout = UserSettingsManager.GetInstance.AudiogramLayout;
            layout.ShowAirData = _boxes[0].Checked;
            layout.ShowBoneData = _boxes[1].Checked;
            layout.ShowInsertPhoneData = _boxes[2].Checked;
            layout.ShowFreeFieldData = _boxes[3].Checked;
            layout.ShowSisiData = _boxes[4].Checked;
            layout.ShowWeberData = _boxes[5].Checked;
            layout.ShowEarProtection1AirData = _boxes[6].Checked;
            layout.ShowEarProtection2AirData = _boxes[7].Checked;
            layout.ShowEarProtection1FFData = _boxes[8].Checked;
            layout.ShowEarProtection2FFData = _boxes[9].Checked;
            // The flags are written before the table is rebuilt, because the table's Initialize,
            // in its non-WPF path, takes its rows from this layout.
            UserSettingsManager.GetInstance.UpdateAudiogramLayout();
            UserSettingsManager.GetInstance.SaveConfigFile();
            // Initialize picks up the new rows and RefreshTable redraws the values. The right
            // control's size is then updated, since the number of rows may have changed.
            MainForm.GetInstance.RightControl.AudiogramTableControl.Initialize();
            MainForm.GetInstance.RightControl.AudiogramTableControl.RefreshTable();
            MainForm.GetInstance.RightControl.UpdateControlSize();
        }
    }
}
