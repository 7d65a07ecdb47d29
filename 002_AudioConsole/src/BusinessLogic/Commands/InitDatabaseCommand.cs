/*
 * Creates the test SQL Server database by running the sqlcmd tool on a script in the given folder.
 */
using System;
using AudioConsole.BusinessLogic.Concepts;
using System.Windows.Forms;
using System.IO;
using AudioConsole.Interfaces;

namespace AudioConsole.BusinessLogic.Commands
{
    public class InitDatabaseCommand : AudioConsole.Interfaces.ICommand
    {
        private string _path = "";

        public InitDatabaseCommand(string path)
        {
            _path = path;
        }

        #region ICommand Members

        /// <summary>
        /// Runs sqlcmd against the local audioconsole instance with the creation script in _path.
        /// The script's output goes to result.txt and the process's stdout is appended to
        /// output.txt. The password goes to sqlcmd in SQLCMDPASSWORD, not on the command line.
        /// </summary>
        public void Execute()
        {
            try
            {
                using (System.Diagnostics.Process p = new System.Diagnostics.Process())
                {
                    // _path is prefixed directly, so it must end with a separator. The script,
                    // result and output files all live in that folder.
                    string StringFile = _path + "create_test_db.sql";
                    string ResultFile = _path + "result.txt";
                    // The sqlcmd location is fixed, so the command works only where the tools are
                    // installed at exactly this path.
                    p.StartInfo.FileName = @"C:\Programmer\Microsoft SQL Server\90\Tools\Binn\sqlcmd.exe";
                    p.StartInfo.Arguments = "-Usa -S (local)\\audioconsole -i\"" + StringFile + "\" -o\"" + ResultFile + "\"";
                    p.StartInfo.EnvironmentVariables["SQLCMDPASSWORD"] = "<password>";
                    // The dialog is modal, so sqlcmd starts only after the user closes it.
                    System.Windows.Forms.MessageBox.Show(p.StartInfo.Arguments);

                    p.StartInfo.UseShellExecute = false;
                    p.StartInfo.RedirectStandardOutput = true;
                    p.StartInfo.RedirectStandardError = true;
                    p.StartInfo.CreateNoWindow = true;
                    p.Start();
                    // Output is read to the end before waiting. This way the process cannot stall
                    // on a full output pipe while this thread waits for it to exit.
                    File.AppendAllText(_path + "output.txt", p.StandardOutput.ReadToEnd());
                    p.WaitForExit();
                    File.AppendAllText(_path + "output.txt", p.StandardOutput.ReadToEnd());
                    p.Close();
                }
            }
            catch (Exception ex)
            {
                // Any failure, including a missing sqlcmd, is shown in a dialog rather than thrown
                // to the caller.
                System.Windows.Forms.MessageBox.Show(ex.ToString());
            }
        }

        #endregion

        public override string ToString()
        {
            return "InitDatabaseCommand Object";
        }
    }
}
