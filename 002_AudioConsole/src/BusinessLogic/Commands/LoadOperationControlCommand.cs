/*
 * Command that keeps the main form passed to its constructor; Execute runs no steps when called,
 * and ToString returns a fixed label naming the command.
 */
using System;
using AudioConsole.Presentation.Forms;
using AudioConsole.Interfaces;

namespace AudioConsole.BusinessLogic.Commands
{
    public class LoadOperationControlCommand : ICommand
    {
        private MainForm _mainForm = null;

        public LoadOperationControlCommand(MainForm mainForm)
        {
            this._mainForm = mainForm;
        }

        #region ICommand Members

        public void Execute()
        {
        }

        public override string ToString()
        {
            return "LoadOperationControlCommand Object";
        }

        #endregion
    }
}
