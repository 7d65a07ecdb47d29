using System;
using System.Windows.Forms;
using AudioConsole.BusinessLogic;
using AudioConsole.BusinessLogic.Concepts;
using AudioConsole.Persistence.Gateways.Interface;
using AudioConsole.Presentation.Forms;

namespace AudioConsole
{
    /// <summary>
    /// Start of AudioConsole: loads the setup and the user settings, takes a WEBAPI call
    /// ("audioconsole:&lt;fields separated by |&gt;" as the first argument, the way the registered URI
    /// handler passes it), shows the splash (updating the database when it is older than this
    /// program expects) and runs the main window.
    /// </summary>
    public static class Program
    {
        private const string WebApiScheme = "audioconsole:";

        /// <summary>The fields of a WEBAPI call; empty for any other start.</summary>
        public static string[] WebString = new string[0];

        [STAThread]
        public static void Main(string[] args)
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);

            SetupManager.GetInstance.LoadSetup();
            LanguageManager.GetInstance.SetLanguageFile = SetupManager.GetInstance.Language;
            UserSettingsManager.GetInstance.LoadSetup();

            if (args.Length > 0 && args[0].StartsWith(WebApiScheme, StringComparison.OrdinalIgnoreCase))
            {
                string input = Uri.UnescapeDataString(args[0].Substring(WebApiScheme.Length));
                WebString = WEBAPIInterfaceGateway.CreateWebStringFromRawInput(input);
                SetupManager.GetInstance.ProgramInterface = ProgramInterfaces.WEBAPI;
            }

            bool updateDatabase = DBManager.GetInstance.GetDatabaseVersion() < SetupManager.GetInstance.DatabaseVersion;
            if (SetupManager.GetInstance.ShowSplashScreen)
            {
                // The splash closes itself once its worker is done; in the update mode the worker
                // brings the database up to date first.
                SplashForm splash = new SplashForm(updateDatabase ? SplashScreenRunModes.DisplayStartupAndUpdate : SplashScreenRunModes.DisplayStartup);
                Application.Run(splash);
                // A failed update ends the start, as it does without the splash.
                if (splash.UpdateError != null)
                    throw new InvalidOperationException("Database update failed.", splash.UpdateError);
            }
            else if (updateDatabase)
            {
                UpdateManager.GetInstance.GetDatabaseUpdateObject.UpdateDatabase();
            }

            RunMainForm();
        }

        /// <summary>
        /// Kept apart from Main: MainForm's static fields (and the gateways and settings they read)
        /// are set up only when this method runs, after the setup has been loaded.
        /// </summary>
        private static void RunMainForm()
        {
            // The program ends when the main window has closed, also when a handler still running
            // (e.g. the device's, after a refused licence closed the window) shows it again.
            MainForm.GetInstance.FormClosed += (s, e) => Application.ExitThread();
            Application.Run(MainForm.GetInstance);
        }
    }
}
