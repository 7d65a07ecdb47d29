/*
 * Opens the help window modally and clicks its About button. A UI-thread timer polls the open
 * forms until the splash form is visible, records its size, closes it through its private click
 * handler and then closes the help window. The size must meet a lower bound.
 */
using System.Drawing;
using System.Windows.Forms;
using AudioConsole.Presentation.Forms;
using Xunit;

namespace AudioConsole.Forms.Tests
{
    public class MainWindowJobTests
    {
        /// <summary>The help window's About button shows the About window at the splash's size; a click closes it.</summary>
        [Fact]
        public void AboutOpensFromTheHelpWindow()
        {
            Size about = Size.Empty;
            using (Help_and_About help = new Help_and_About())
            {
                // The About window opens inside ShowDialog's message loop, so only a WinForms
                // timer ticking on that loop can see it.
                Timer timer = new Timer { Interval = 200 };
                timer.Tick += (s, e) =>
                {
                    Form f = Application.OpenForms["SplashForm"];
                    if (f == null || !f.Visible)
                        return;
                    timer.Stop();
                    about = f.Size;
                    // The private handler is called with null sender and arguments, as a click
                    // would run it.
                    f.GetType().GetMethod("SplashForm_MouseClick", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance)
                        .Invoke(f, new object[] { null, null });
                    help.Close();
                };
                help.Shown += (s, e) =>
                {
                    timer.Start();
                    ((Button)help.Controls.Find("btnAbout", true)[0]).PerformClick();
                };
                help.ShowDialog();
                timer.Dispose();
            }
            Assert.True(about.Width >= 531 && about.Height >= 302, "About window size " + about);
        }
    }
}
