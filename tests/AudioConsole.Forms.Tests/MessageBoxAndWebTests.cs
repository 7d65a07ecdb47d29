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

        /// <summary>WEBAPI: the results go back as a POST with the caller's header.</summary>
        [Fact]
        public void WebApiResultsArePostedWithHeader()
        {
            int port = 52000 + new Random().Next(1000);
            string prefix = "http://127.0.0.1:" + port + "/results/";
            using (HttpListener listener = new HttpListener())
            {
                listener.Prefixes.Add(prefix);
                listener.Start();
                Task<string> received = Task.Run(() =>
                {
                    HttpListenerContext ctx = listener.GetContext();
                    string body;
                    using (StreamReader r = new StreamReader(ctx.Request.InputStream))
                        body = r.ReadToEnd();
                    string answer = ctx.Request.HttpMethod + " " + ctx.Request.Headers["X-Token"] + " " + body;
                    byte[] ok = Encoding.UTF8.GetBytes("stored");
                    ctx.Response.OutputStream.Write(ok, 0, ok.Length);
                    ctx.Response.Close();
                    return answer;
                });

                string reply = new WebManager().HttpPostRequest(prefix, Uri.EscapeDataString("4711|20240131_142500|10|NH90"), "X-Token", "abc");

                Assert.Equal("stored", reply);
                Assert.Equal("POST abc 4711%7C20240131_142500%7C10%7CNH90", received.Result);
            }
        }
    }
}
