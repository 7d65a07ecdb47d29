using System;
using System.Drawing;
using System.Windows.Forms;

namespace AudioConsole.Presentation.Forms
{
    /// <summary>
    /// The program's own message box: a header, a message, an icon and one (OK) or two (YESNO)
    /// buttons. Button one closes with DialogResult.OK and raises BtnOneClicked, button two
    /// closes with DialogResult.Cancel and raises BtnTwoClicked; the sender of both events is
    /// the message box.
    /// </summary>
    public partial class FlexibleMessageBox : Form
    {
        public delegate void BtnOneClickedHandler(object sender, EventArgs e);
        public delegate void BtnTwoClickedHandler(object sender, EventArgs e);

        public event BtnOneClickedHandler BtnOneClicked;
        public event BtnTwoClickedHandler BtnTwoClicked;

        /// <summary>Raised once the box has closed, whichever way.</summary>
        public event EventHandler MessageBoxClosed;

        /// <summary>Icon numbers as the older callers name them.</summary>
        public static class MESSAGEBOX_ICONS
        {
            public const int MESSAGEBOX_ICON_NONE = FlexibleMessageBoxIcon.None;
            public const int MESSAGEBOX_ICON_QUESTION = FlexibleMessageBoxIcon.Question;
            public const int MESSAGEBOX_ICON_ERROR = FlexibleMessageBoxIcon.Stop;
            public const int MESSAGEBOX_ICON_WARNING = FlexibleMessageBoxIcon.Warning;
            public const int MESSAGEBOX_ICON_INFORMATION = FlexibleMessageBoxIcon.Information;
        }

        private readonly MessageBoxDisplayTypes _displayType;
        private int _icon;

        public FlexibleMessageBox(MessageBoxDisplayTypes displayType)
        {
            InitializeComponent();
            _displayType = displayType;
            btnTwo.Visible = displayType == MessageBoxDisplayTypes.YESNO;
            Icon = FlexibleMessageBoxIcon.None;
        }

        public FlexibleMessageBox(string headerText, string messageText, int icon, MessageBoxDisplayTypes displayType)
            : this(displayType)
        {
            HeaderText = headerText;
            MessageText = messageText;
            Icon = icon;
        }

        /// <summary>The buttons follow the display type; the MessageBoxButtons argument adds none.</summary>
        public FlexibleMessageBox(string headerText, string messageText, MessageBoxButtons buttons, MessageBoxDisplayTypes displayType)
            : this(headerText, messageText, FlexibleMessageBoxIcon.None, displayType)
        {
        }

        public MessageBoxDisplayTypes DisplayType
        {
            get { return _displayType; }
        }

        public string HeaderText
        {
            get { return lblHeader.Text; }
            set { lblHeader.Text = value; Text = value; }
        }

        public string MessageText
        {
            get { return lblMessage.Text; }
            set { lblMessage.Text = value; }
        }

        public string BtnOneText
        {
            get { return btnOne.Text; }
            set { btnOne.Text = value; }
        }

        public string BtnTwoText
        {
            get { return btnTwo.Text; }
            set { btnTwo.Text = value; }
        }

        /// <summary>One of the FlexibleMessageBoxIcon numbers.</summary>
        public new int Icon
        {
            get { return _icon; }
            set
            {
                _icon = value;
                Icon shown = null;
                switch (value)
                {
                    case FlexibleMessageBoxIcon.Question: shown = SystemIcons.Question; break;
                    case FlexibleMessageBoxIcon.Stop: shown = SystemIcons.Error; break;
                    case FlexibleMessageBoxIcon.Warning: shown = SystemIcons.Warning; break;
                    case FlexibleMessageBoxIcon.Information: shown = SystemIcons.Information; break;
                }
                picIcon.Image = shown == null ? null : shown.ToBitmap();
                picIcon.Visible = shown != null;
            }
        }

        /// <summary>Button one takes the focus, so Enter answers with it.</summary>
        public void Set_btnone_focus()
        {
            ActiveControl = btnOne;
        }

        protected override void OnFormClosed(FormClosedEventArgs e)
        {
            base.OnFormClosed(e);
            if (MessageBoxClosed != null)
                MessageBoxClosed(this, EventArgs.Empty);
        }

        private void btnOne_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.OK;
            if (BtnOneClicked != null)
                BtnOneClicked(this, e);
            Close();
        }

        private void btnTwo_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.Cancel;
            if (BtnTwoClicked != null)
                BtnTwoClicked(this, e);
            Close();
        }
    }

    /// <summary>The icon numbers of FlexibleMessageBox.Icon.</summary>
    public static class FlexibleMessageBoxIcon
    {
        public const int None = 0;
        public const int Question = 1;
        public const int Stop = 2;
        public const int Warning = 3;
        public const int Exclamation = Warning;
        public const int Information = 4;
    }

    /// <summary>The same icon numbers under the names the main window uses.</summary>
    public static class MessageBoxIcons
    {
        public const int QUESTION = FlexibleMessageBoxIcon.Question;
        public const int INFORMATION = FlexibleMessageBoxIcon.Information;
        public const int WARNING = FlexibleMessageBoxIcon.Warning;
        public const int Warning = FlexibleMessageBoxIcon.Warning;
    }
}
