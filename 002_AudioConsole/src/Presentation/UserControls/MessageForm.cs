/*
 * Builds a small fixed-size, always-on-top dialog showing a header, a message and one button, and
 * reports its closing to listeners. The constructor creates and places the three controls by hand;
 * clicking the button closes the form, and OnFormClosed then raises MessageBoxClosed, so closing
 * by the title bar reaches listeners too.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace AudioConsole.Presentation.Forms
{
    /// <summary>
    /// A modeless message box: a header, a message and one button. Closing it, by the button or
    /// otherwise, raises MessageBoxClosed with the form as sender, which the automatic test waits
    /// for.
    /// </summary>
    public class MessageForm : Form
    {
        public event EventHandler MessageBoxClosed;

        private Label lblHeader;
        private Label lblMessage;
        private Button btnOK;

        public MessageForm(string headerText, string messageText, string buttonText)
        {
            lblHeader = new Label();
            lblMessage = new Label();
            btnOK = new Button();
            SuspendLayout();
            lblHeader.Font = new Font("Microsoft Sans Serif", 11F, FontStyle.Bold);
            lblHeader.Location = new Point(12, 12);
            lblHeader.Size = new Size(356, 24);
            lblHeader.Text = headerText;
            lblMessage.Location = new Point(12, 44);
            lblMessage.Size = new Size(356, 70);
            lblMessage.Text = messageText;
            btnOK.Location = new Point(148, 122);
            btnOK.Size = new Size(84, 28);
            btnOK.Text = buttonText;
            btnOK.Click += new EventHandler(btnOK_Click);
            // Pressing Enter clicks the button and so closes the form.
            AcceptButton = btnOK;
            ClientSize = new Size(380, 162);
            Controls.Add(lblHeader);
            Controls.Add(lblMessage);
            Controls.Add(btnOK);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "MessageForm";
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterParent;
            // The header text doubles as the window caption.
            Text = headerText;
            TopMost = true;
            ResumeLayout(false);
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            Close();
        }

        protected override void OnFormClosed(FormClosedEventArgs e)
        {
            // The base call comes first, so FormClosed handlers run before MessageBoxClosed
            // handlers.
            base.OnFormClosed(e);
            // The event is null while nothing has subscribed, so it is checked before raising.
            if (MessageBoxClosed != null) MessageBoxClosed(this, EventArgs.Empty);
        }
    }
}
