/*
 * Command that clears the main form's contents and opens a modal patient database window sized and
 * placed from the main form. It then returns focus to the patient measures control once that
 * window closes.
 */
using System;
using AudioConsole.Presentation.Forms;
using AudioConsole.Interfaces;


namespace AudioConsole.BusinessLogic.Commands
{
    public class StartPatientDatabaseCommand : ICommand
    {
        private MainForm _mainForm = null;

        public StartPatientDatabaseCommand(MainForm mainForm)
        {
            this._mainForm = mainForm;
        }

        #region ICommand Members

        public void Execute()
        {
            _mainForm.ClearControls();
            PatientDatabaseForm PatientDatabaseForm = new PatientDatabaseForm();
            PatientDatabaseForm.Size = _mainForm.Size;
            PatientDatabaseForm.WindowState = _mainForm.WindowState;

            PatientDatabaseForm.MinimumSize = _mainForm.Size;
            // Offsets the dialog 10 pixels right and down from the main form, so a main form at
            // (100, 50) places the dialog at (110, 60).
            PatientDatabaseForm.Location = new System.Drawing.Point(_mainForm.Location.X + 10, _mainForm.Location.Y + 10);
            PatientDatabaseForm.ShowDialog();
            // ShowDialog blocks, so this runs only after the dialog closes. It reaches the form
            // through the static instance, not through _mainForm.
            MainForm.GetInstance.LeftControl.PatientMeasures.Focus();
        }

        public override string ToString()
        {
            return "StartPatientDatabaseCommand Object";
        }

        #endregion
    }
}
