using System;
using System.IO;
using System.Net;
using System.Text;
using System.Threading.Tasks;
using System.Windows.Forms;
using AudioConsole.BusinessLogic;
using AudioConsole.Presentation.Forms;
using Xunit;

namespace AudioConsole.Forms.Tests
{
    public class MessageBoxAndWebTests
    {
        /// <summary>
        /// The quit question of the main window: "Yes" runs its handler and lets the window close
        /// (any answer but Cancel), "No" must answer Cancel, which keeps the window open.
        /// </summary>
        [Fact]
        public void ExitQuestionAnswersCloseOrStay()
        {
            bool yesHandled = false;
            FlexibleMessageBox box = new FlexibleMessageBox(MessageBoxDisplayTypes.YESNO);
            box.BtnOneClicked += (s, e) => yesHandled = s == box;
            box.Shown += (s, e) => ((Button)box.Controls.Find("btnOne", true)[0]).PerformClick();
            Assert.NotEqual(DialogResult.Cancel, box.ShowDialog());
            Assert.True(yesHandled);

            FlexibleMessageBox no = new FlexibleMessageBox("Noah", "switch?", FlexibleMessageBoxIcon.Question, MessageBoxDisplayTypes.YESNO);
            bool noHandled = false;
            no.BtnTwoClicked += (s, e) => noHandled = true;
            no.Shown += (s, e) => ((Button)no.Controls.Find("btnTwo", true)[0]).PerformClick();
            Assert.Equal(DialogResult.Cancel, no.ShowDialog());
            Assert.True(noHandled);
        }
    }
}
