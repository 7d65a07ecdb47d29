using AudioConsole.BusinessLogic;
using AudioConsole.BusinessLogic.Concepts;
using AudioConsole.BusinessLogic.Concepts.ZenrefenTest;
using ZenrefenTest = AudioConsole.BusinessLogic.Concepts.ZenrefenTest;
using AudioConsole.Presentation.Forms;
using System;
using System.Windows.Forms;

namespace AudioConsole.Presentation.UserControls
{
    public partial class ZenrefenOperatorControl : UserControl
    {
        private ZenrefenTestForm _zenrefenTestForm;

        private int _cursor = 0;

        public ZenrefenOperatorControl()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Property to give access to the results control
        /// </summary>
        public ZenrefenResultControl ZenrefenResultControl
        {
            get { return zenrefenResultControl; }
        }

        /// <summary>
        /// Property to give access to the ZenrefenTestForm
        /// </summary>
        public ZenrefenTestForm ZenrefenTestForm
        {
            get { return _zenrefenTestForm; }
        }

        public void InitEveryTime()
        {
            zenrefenResultControl.Visible = false;

            // In FinishedMode the test already loaded in A1 is kept for display; the test and
            // speech material are reloaded only in the other states.
            if (SessionManager.GetInstance.ProgramState != ProgramState.FinishedMode)
            {
                SessionManager.GetInstance.A1.ZenrefenTest = SetupManager.GetInstance.FindZenrefenTestByLanguage(SpeechMaterialManager.GetInstance.Language.ToUpper());
                SpeechMaterialManager.GetInstance.CurrentSpeechMaterial = SpeechMaterialManager.GetInstance.GetSpeechMaterial((int)SpeechMaterial.ZenrefenWordList);

                // The patient form is only rebuilt when starting or resuming; in other states the
                // previous form, which may be null, is kept.
                if (SessionManager.GetInstance.ProgramState == ProgramState.TestMode || SessionManager.GetInstance.ProgramState == ProgramState.ResumeTestMode)
                {
                    _zenrefenTestForm = new ZenrefenTestForm();

                    // Puts the patient's word-choice window on the second display when one is
                    // registered, otherwise on the first. HandleSelection is wired in both cases.
                    if (SetupManager.GetInstance.ScreenSettings.Screen2Registered)
                    {
                        _zenrefenTestForm.Location = SetupManager.GetInstance.ScreenSettings.Screen2Point;
                        _zenrefenTestForm.ZenrefenHostControl.SelectedWord += HandleSelection;
                    }
                    else
                    {
                        _zenrefenTestForm.Location = SetupManager.GetInstance.ScreenSettings.Screen1Point;
                        _zenrefenTestForm.ZenrefenHostControl.SelectedWord += HandleSelection;
                    }
                }

                SetCursor(0);

                if (MainForm.GetInstance.RightControl.OperationControlContainer != null)
                {
                    MainForm.GetInstance.RightControl.OperationControlContainer.GetZenrefenControlPanel.FillSignalOutputDropDown();
                    MainForm.GetInstance.RightControl.OperationControlContainer.GetZenrefenControlPanel.SignalOutputDropDownSelectedIndex = 0;
                    MainForm.GetInstance.RightControl.OperationControlContainer.GetZenrefenControlPanel.RefreshLabels();
                }
            }

            // Runs in every state, so A1.ZenrefenTest must already be set, including in
            // FinishedMode.
            SessionManager.GetInstance.A1.ZenrefenTest.SetImages();

            zenrefenResultControl.LoadZenrefenTest(SessionManager.GetInstance.A1.ZenrefenTest);
            zenrefenResultControl.Visible = true;
        }

        /// <summary>
        /// Refreshes the ZenrefenTestForm and scrolls the resultControl to the right position.
        /// </summary>
        public void RefreshZenrefenScreen()
        {
            // Needs _zenrefenTestForm to exist and _cursor to be a valid index into Screens.
            _zenrefenTestForm.ZenrefenScreenControl.ZenrefenScreen = SessionManager.GetInstance.A1.ZenrefenTest.Screens[_cursor];

            zenrefenResultControl.UpdateCursor(_cursor);

            //ScrollToActiveRow
            this.ScrollToActiveRow();
        }

        /// <summary>
        /// This function switches between the behaviour of the ZenrefenResultControl and the ZenrefenAnalysisControl
        /// depending on the test state. (INIT, CANCELED, FINISHED, RUNNING)
        /// </summary>
        public void UpdateControlFromState()
        {
            if (SessionManager.GetInstance.A1.ZenrefenTest != null)
            {
                switch (SessionManager.GetInstance.A1.ZenrefenTest.State)
                {
                    case ZenrefenTest.ZenrefenTestState.INIT:
                        zenrefenAnalysisControl.Visible = false;
                        // INIT and RUNNING undo the Fill docking that FINISHED applies to the
                        // analysis control.
                        zenrefenAnalysisControl.Dock = DockStyle.None;
                        zenrefenResultControl.Visible = true;
                        zenrefenResultControl.Anchor = AnchorStyles.Top;
                        break;
                    case ZenrefenTest.ZenrefenTestState.RUNNING:
                        if (_zenrefenTestForm != null)
                            _zenrefenTestForm.Show();
                        zenrefenAnalysisControl.Visible = false;
                        zenrefenAnalysisControl.Dock = DockStyle.None;
                        zenrefenResultControl.Visible = true;
                        zenrefenResultControl.Anchor = AnchorStyles.Top;
                        if (_zenrefenTestForm != null)
                            this.RefreshZenrefenScreen();
                        break;
                    // CANCELED resets the cursor and reloads the results but leaves control
                    // visibility as it was.
                    case ZenrefenTest.ZenrefenTestState.CANCELED:
                        if (_zenrefenTestForm != null && _zenrefenTestForm.Visible)
                            _zenrefenTestForm.Hide();
                        SetCursor(0);
                        zenrefenResultControl.LoadZenrefenTest(SessionManager.GetInstance.A1.ZenrefenTest);
                        break;
                    case ZenrefenTest.ZenrefenTestState.FINISHED:
                        if (_zenrefenTestForm != null && _zenrefenTestForm.Visible)
                            _zenrefenTestForm.Hide();

                        SetCursor(0);
                        zenrefenResultControl.LoadZenrefenTest(SessionManager.GetInstance.A1.ZenrefenTest);

                        //Change behaviour
                        zenrefenResultControl.Visible = false;
                        zenrefenAnalysisControl.Dock = DockStyle.Fill;
                        zenrefenAnalysisControl.Visible = true;
                        break;
                }
            }
        }

        /// <summary>
        /// This function is called when a new word is selected.
        /// After the selection, goes to the next word on the form if the test accepts the selection.
        /// Then logs the score in test mode and updates the test state of the control panel.
        /// </summary>
        /// <param name="s">The screen on which the new selection is made.</param>
        /// <param name="e">An EventArgs with additional datas.</param>
        private void HandleSelection(ZenrefenScreen s, EventArgs e)
        {
            //Update the control
            zenrefenResultControl.HandleAnswer(_cursor);
            // The results control has already recorded the answer; the test is only asked to
            // advance while it is running.
            if (SessionManager.GetInstance.A1.ZenrefenTest.State == ZenrefenTest.ZenrefenTestState.RUNNING)
            {
                //Try to go to the next
                if (SessionManager.GetInstance.A1.ZenrefenTest.HandleSelection(_cursor))
                {
                    // The cursor only moves when the test accepts the selection.
                    SetCursor(_cursor + 1);
                }
                else
                {
                    // When the test refuses to advance on a pretest screen, the cursor stays and
                    // only the row is refreshed.
                    if (SessionManager.GetInstance.A1.ZenrefenTest.Screens[_cursor].Pretest)
                        zenrefenResultControl.UpdateCurrentRowPretest(_cursor);
                }

                //Because we handle the logging here, and we don't want to log in xml files when another test is taking place
                if (SessionManager.GetInstance.A1.ZenrefenTest.TestMode)
                    ZenrefenLogger.GetInstance.Log(string.Format("Discrimination score: {0}%", SessionManager.GetInstance.A1.ZenrefenTest.Score));

                //Update control
                MainForm.GetInstance.RightControl.OperationControlContainer.GetZenrefenControlPanel.SetTestState(SessionManager.GetInstance.A1.ZenrefenTest.State);
            }
        }

        /// <summary>
        /// Function to refresh the screen.
        /// </summary>
        private void RefreshAndPlay()
        {
            this.RefreshZenrefenScreen();
        }

        /// <summary>
        /// Modify here the value of the cursor which indicates the active word.
        /// </summary>
        /// <param name="value"> Value to be set.</param>
        public void SetCursor(int value)
        {
            _cursor = value;
            // Keeps the control panel's TestCursor in step with _cursor; both change together
            // whenever the operation control container exists.
            if (MainForm.GetInstance.RightControl.OperationControlContainer != null)
                MainForm.GetInstance.RightControl.OperationControlContainer.GetZenrefenControlPanel.TestCursor = value;
        }

        /// <summary>
        /// This function is the sole responsible of the behaviour of the scrollBar
        /// of the panel
        /// It has been chosen to let one row visible (the previous or next one)
        /// So the active row will always be at the center.
        /// Except for the first and last rows.
        /// </summary>
        private void ScrollToActiveRow()
        {
            // Matches the 112-pixel height of zenrefenResultControl in the designer, so one row
            // equals one result line.
            int rowHeight = 112;

            // Counts the rows that fit in the control. Math.Round on decimal rounds halves to
            // even. Example: Height 600 gives 600/112 = 5.36, so 5 rows, and midPos = 5*112/2 =
            // 280.
            int roundedRowCount = (int)Math.Round(((decimal)Height / rowHeight));
            int cursorPos = _cursor * rowHeight;
            int midPos = (roundedRowCount * rowHeight) / 2;

            // Integer division: with 5 rows, cursors 0 and 1 keep the list at the top, and the
            // active row is centred from cursor 2 on.
            if (_cursor >= roundedRowCount / 2)
            {
                if (cursorPos > midPos)
                {
                    // Example: cursor 3 gives cursorPos 336, so the scroll is 336 - 280 = 56,
                    // leaving one row above the active one.
                    var scrollToPos = cursorPos - midPos;
                    // Clamped because WinForms throws ArgumentOutOfRangeException when
                    // VerticalScroll.Value exceeds Maximum, which happens near the last rows.
                    if (scrollToPos < panelMain.VerticalScroll.Maximum)
                        panelMain.VerticalScroll.Value = cursorPos - midPos;
                    else
                        panelMain.VerticalScroll.Value = (panelMain.VerticalScroll.Maximum);
                }

            }
            else
            {
                panelMain.VerticalScroll.Value = 0;
            }

            // Applies the new scroll value to the panel layout at once.
            panelMain.PerformLayout();
        }

        private void ZenrefenOperatorControl_SizeChanged(object sender, EventArgs e)
        {
            try
            {
                this.ScrollToActiveRow();
            }
            catch (DivideByZeroException)
            {
                // If the scroll computation throws DivideByZeroException, the list falls back to
                // the top.
                panelMain.VerticalScroll.Value = 0;
            }
        }
    }
}
