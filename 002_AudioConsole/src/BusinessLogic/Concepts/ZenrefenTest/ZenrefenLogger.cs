/*
 * Provides one shared logger that appends timestamped messages to the file named by LogFilePath.
 * Logging stays off until that path is set to a non-empty string. Each Log call opens the file in
 * append mode, writes, and closes it again. Exceptions raised inside the write block are
 * swallowed, so a failed write does not reach the caller.
 */
using System;
using System.IO;

namespace AudioConsole.BusinessLogic.Concepts.ZenrefenTest
{
    /// <summary>
    /// Logging class for testing purposes only.
    /// </summary>
    public class ZenrefenLogger
    {
        /// <summary>
        /// Created eagerly along with the type and paired with a private constructor, so
        /// GetInstance returns the same object every time.
        /// </summary>
        private static ZenrefenLogger _instance = new ZenrefenLogger();

        private string _logFilePath;

        private ZenrefenLogger()
        {
            _logFilePath = "";
        }

        public static ZenrefenLogger GetInstance
        {
            get
            {
                return _instance;
            }
        }

        public string LogFilePath
        {
            get { return _logFilePath; }
            set { _logFilePath = value; }
        }

        public void Log(string message)
        {
            StreamWriter sw = null;
            try
            {
                // An empty path turns logging off, and empty is the value the constructor sets.
                if (_logFilePath != String.Empty)
                {
                    // The desktop ZenrefenLogs folder is created whatever LogFilePath points to, so
                    // a path elsewhere still causes this folder to be made.
                    if (!System.IO.Directory.Exists(System.Environment.GetFolderPath(System.Environment.SpecialFolder.Desktop) + "\\ZenrefenLogs\\"))
                        System.IO.Directory.CreateDirectory(System.Environment.GetFolderPath(System.Environment.SpecialFolder.Desktop) + "\\ZenrefenLogs\\");

                    sw = new StreamWriter(_logFilePath, true);

                    // An empty message still opens the file, and may create it, but writes
                    // nothing.
                    if (message != String.Empty)
                    {
                        // Each entry is the local time in brackets followed by the message, then a
                        // blank line that separates it from the next entry.
                        string msg = String.Format("[{0}] {1}", DateTime.Now.ToString(), message);
                        sw.WriteLine(msg);
                        sw.WriteLine();
                    }
                }
            }
            catch (Exception)
            {
            }
            finally
            {
                // Closing in finally releases the file even when a write fails, so the next call
                // can open it again.
                if(sw != null) sw.Close();
            }
        }
    }
}
