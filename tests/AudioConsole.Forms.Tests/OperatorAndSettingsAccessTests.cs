/*
 * Two dialog tests. The start form's operator list is filled from the SessionManager singleton,
 * and the operator chosen there becomes the session's current one. On the password form, a series
 * of wrong guesses must never raise AccessSettings.
 */
using System;
using System.Windows.Forms;
using AudioConsole.BusinessLogic;
using AudioConsole.BusinessLogic.Concepts;
using AudioConsole.Presentation.Forms;
using Xunit;

namespace AudioConsole.Forms.Tests
{
    public class OperatorAndSettingsAccessTests
    {
        /// <summary>The operator screen of a stand-alone start: the chosen operator becomes the session's.</summary>
        [Fact]
        public void ChooseAnOperatorAtStart()
        {
            Operator first = new Operator("1");
            Operator second = new Operator("2");
            // Two operators are set up with the first as current, so choosing index 1 shows a real
            // change.
            SessionManager.GetInstance.Operators = new object[] { first, second };
            SessionManager.GetInstance.CurrentOperatorIndex = 0;

            StartForm form = StartForm.GetInstance;
            // The list box is filled from the session's operators before the form is shown.
            form.LoadOperators();
            form.Shown += (s, e) =>
            {
                ((ListBox)form.Controls.Find("lstOperators", true)[0]).SelectedIndex = 1;
                ((Button)form.Controls.Find("btnOK", true)[0]).PerformClick();
            };
            Assert.Equal(DialogResult.OK, form.ShowDialog());
            // The session holds the same object that was chosen, not a copy with the same ID.
            Assert.Same(second, SessionManager.GetInstance.CurrentOperator);
            Assert.Equal(1, SessionManager.GetInstance.CurrentOperatorIndex);
        }

        /// <summary>Blocked settings stay closed: no entered password opens them.</summary>
        [Fact]
        public void BlockedSettingsStayClosed()
        {
            bool opened = false;
            SettingsPasswordForm form = new SettingsPasswordForm(new Form());
            form.AccessSettings += (s, e) => opened = true;
            form.Shown += (s, e) =>
            {
                // Each guess is typed and submitted in turn on the same form.
                foreach (string guess in new[] { "", "0000", "admin", "audioconsole" })
                {
                    ((TextBox)form.Controls.Find("txtPassword", true)[0]).Text = guess;
                    ((Button)form.Controls.Find("btnOK", true)[0]).PerformClick();
                }
                // No guess opens the settings, so the test closes the form itself.
                form.Close();
            };
            form.ShowDialog();
            Assert.False(opened);
        }
    }
}
