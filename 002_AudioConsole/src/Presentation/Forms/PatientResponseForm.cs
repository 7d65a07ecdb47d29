/*
 * Runs a full-screen, always-on-top form on which a patient presses and holds a large button while
 * a tone plays. Each press and release is passed to the PTAControlPanel given through
 * SetPTAControlPanel. The cursor is hidden on mouse down. On mouse up, focus goes back to the
 * control panel and the cursor returns to its last recorded screen-1 position. A 50 ms timer
 * started in Load keeps recording that position while the cursor is inside the screen-1 bounds.
 * FormClosed stops the timer.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using AudioConsole.Presentation.UserControls;
using AudioConsole.BusinessLogic;

namespace AudioConsole.Presentation.Forms
{
    public partial class PatientResponseForm : Form
    {
        /// <summary>
        /// Stays null until SetPTAControlPanel is called, and until then every mouse handler here
        /// does nothing.
        /// </summary>
        private PTAControlPanel _ptaControl;

        Timer _timerTrackCursorPosition = new Timer();

        public PatientResponseForm()
        {
            InitializeComponent();
        }

        public void SetPTAControlPanel(PTAControlPanel ptaControlPanel)
        {
            _ptaControl = ptaControlPanel;
        }

        public void ShowInstructionButton()
        {
            InstructionButton.Visible = true;

            // The parts are joined with single spaces, so an empty middle name leaves two spaces
            // between the first and last names.
            PatientLabel.Text = SessionManager.GetInstance.CurrentPatient.Name.FirstName + " " + SessionManager.GetInstance.CurrentPatient.Name.MiddleName + " " + SessionManager.GetInstance.CurrentPatient.Name.LastName;
        }

        public void ShowPatientResponseButton(bool visible)
        {
            PatientResponseButton.Visible = visible;
        }

        public void RestoreCursorPosition()
        {
            // A stored value of -1 on either axis places the cursor at the centre of screen 1; for
            // example, 1280 by 1024 gives (640, 512).
            if (SetupManager.GetInstance.ScreenSettings.Screen1CursorPositionX == -1 ||
                SetupManager.GetInstance.ScreenSettings.Screen1CursorPositionY == -1)
            {
                Cursor.Position = new Point(SetupManager.GetInstance.ScreenSettings.Screen1Width / 2, SetupManager.GetInstance.ScreenSettings.Screen1Height / 2);
            }
            else
            {
                Cursor.Position = new Point(SetupManager.GetInstance.ScreenSettings.Screen1CursorPositionX, SetupManager.GetInstance.ScreenSettings.Screen1CursorPositionY);
            }

            // Pairs with the Cursor.Hide calls in the mouse-down handlers.
            Cursor.Show();
        }

        private void PatientResponseForm_Shown(object sender, EventArgs e)
        {
            int locationX = 0;
            int locationY = 0;

            WindowState = FormWindowState.Maximized;

            // The button is centred using screen-2 sizes; a 1024 by 768 screen and a 453 by 226
            // button give (512-226, 384-113) = (286, 271) with integer division.
            locationX = SetupManager.GetInstance.ScreenSettings.Screen2Width / 2 - PatientResponseButton.Width / 2;
            locationY = SetupManager.GetInstance.ScreenSettings.Screen2Height / 2 - PatientResponseButton.Height / 2;
            Point screen2ResponseButtonLocation = new Point(locationX, locationY);
            PatientResponseButton.Location = screen2ResponseButtonLocation;
        }

        private void PatientResponseButton_MouseDown(object sender, MouseEventArgs e)
        {
            if (_ptaControl != null)
            {
                Cursor.Hide();
                // The cursor is hidden only when a panel is set, which matches the null check in
                // the mouse-up handler that shows it again.
                _ptaControl.USBcont_OnPatientResponseOn(sender, e);
            }
        }

        private void PatientResponseButton_MouseUp(object sender, MouseEventArgs e)
        {
            if (_ptaControl != null)
            {
                // Release is reported before focus moves, so the panel receives the Off call while
                // still in its pressed state.
                _ptaControl.USBcont_OnPatientResponseOff(sender, e);
                _ptaControl.Focus();

                RestoreCursorPosition();
            }
        }

        private void InstructionButton_Click(object sender, EventArgs e)
        {
            // The instruction button fills the form, so hiding it uncovers the response button and
            // the name label.
            InstructionButton.Visible = false;

            if (_ptaControl != null)
            {
                _ptaControl.Focus();

                RestoreCursorPosition();
            }
        }

        private void PatientResponseForm_MouseDown(object sender, MouseEventArgs e)
        {
            if (_ptaControl != null)
                Cursor.Hide();
        }

        private void PatientResponseForm_MouseUp(object sender, MouseEventArgs e) // Patient presses patient response button and accidentally moves mouse cursor outside button
        {
            if (_ptaControl != null)
            {
                _ptaControl.Focus();

                RestoreCursorPosition();
            }
        }

        private void PatientLabel_MouseDown(object sender, MouseEventArgs e)
        {
            if (_ptaControl != null)
                Cursor.Hide();
        }

        private void PatientLabel_MouseUp(object sender, MouseEventArgs e)
        {
            if (_ptaControl != null)
            {
                _ptaControl.Focus();

                RestoreCursorPosition();
            }
        }

        private void PatientResponseForm_Load(object sender, EventArgs e)
        {
            _timerTrackCursorPosition.Interval = 50;
            _timerTrackCursorPosition.Tick += new EventHandler(PatientResponseForm_TimerTrackCursorPosition_Tick);
            _timerTrackCursorPosition.Enabled = true;
        }

        void PatientResponseForm_TimerTrackCursorPosition_Tick(object sender, EventArgs e)
        {
            // A position with X beyond Screen1Width or Y beyond Screen1Height is skipped, so the
            // stored point stays the last one inside those bounds.
            if (Cursor.Position.X <= SetupManager.GetInstance.ScreenSettings.Screen1Width && Cursor.Position.Y <= SetupManager.GetInstance.ScreenSettings.Screen1Height)
            {
                SetupManager.GetInstance.ScreenSettings.Screen1CursorPositionX = Cursor.Position.X;
                SetupManager.GetInstance.ScreenSettings.Screen1CursorPositionY = Cursor.Position.Y;
            }
        }

        private void PatientResponseForm_FormClosed(object sender, FormClosedEventArgs e)
        {
            // Stopping the timer ends position recording once the form is gone.
            _timerTrackCursorPosition.Enabled = false;
        }
    }
}
