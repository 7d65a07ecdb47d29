using System;
using System.Globalization;
using System.Windows.Forms;

namespace AudioConsole.Presentation.UserControls
{
    /// <summary>
    /// A text box that takes digits only (and spaces when <see cref="AllowSpace"/> is set).
    /// </summary>
    public class NumericTextBox : TextBox
    {
        public bool AllowSpace { get; set; }

        /// <summary>The text as a whole number; empty or unreadable text gives 0.</summary>
        public int IntValue
        {
            get
            {
                int value;
                int.TryParse(Text.Replace(" ", ""), NumberStyles.Integer, CultureInfo.InvariantCulture, out value);
                return value;
            }
        }

        protected override void OnKeyPress(KeyPressEventArgs e)
        {
            base.OnKeyPress(e);
            if (char.IsDigit(e.KeyChar) || char.IsControl(e.KeyChar))
                return;
            if (AllowSpace && e.KeyChar == ' ')
                return;
            e.Handled = true;
        }

        protected override void OnTextChanged(EventArgs e)
        {
            // Pasted text is filtered here, since it never passes through KeyPress.
            string text = Text;
            System.Text.StringBuilder sb = new System.Text.StringBuilder(text.Length);
            foreach (char c in text)
                if (char.IsDigit(c) || (AllowSpace && c == ' '))
                    sb.Append(c);
            if (sb.Length != text.Length)
            {
                int caret = Math.Max(0, SelectionStart - (text.Length - sb.Length));
                Text = sb.ToString();
                SelectionStart = Math.Min(caret, Text.Length);
                return;
            }
            base.OnTextChanged(e);
        }
    }
}
