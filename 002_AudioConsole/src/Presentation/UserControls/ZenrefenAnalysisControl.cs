/*
 * Draws the result of the current session's ZENREFEN test straight onto the control. The test is
 * read anew from SessionManager on every paint, so nothing is cached between paints. The score
 * comes first in bold, followed by one line for each scored screen. A line is green when its
 * answer counts as correct and red otherwise.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

using AudioConsole.BusinessLogic;
using AudioConsole.BusinessLogic.Concepts.ZenrefenTest;

namespace AudioConsole.Presentation.UserControls
{
    /// <summary>
    /// The result of a finished ZENREFEN test on the operator tab: the score and, for every
    /// scored screen, the test word and the patient's answer.
    /// </summary>
    public class ZenrefenAnalysisControl : UserControl
    {
        public ZenrefenAnalysisControl()
        {
            DoubleBuffered = true;
            AutoScroll = true;
        }

        protected override void OnVisibleChanged(EventArgs e)
        {
            base.OnVisibleChanged(e);
            // The text is read only at paint time, so showing the control forces a repaint with
            // the test's current state.
            Invalidate();
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            ZenrefenTestClass test = SessionManager.GetInstance.A1 != null ? SessionManager.GetInstance.A1.ZenrefenTest : null;
            if (test == null) return;

            Font bold = new Font(Font, FontStyle.Bold);
            int y = 8;
            e.Graphics.DrawString("Score: " + test.Score + " %", bold, Brushes.Black, 8, y);
            y += 24;
            foreach (ZenrefenScreen screen in test.Screens)
            {
                if (screen.Pretest) continue;
                ZenrefenTestItem item = screen.ScreenTestItem;
                string answer = screen.PatientAnswer != null ? screen.PatientAnswer.Text : "-";
                ZenrefenTestItem answered = screen.PatientAnswer as ZenrefenTestItem;
                // An answer is correct only when it is a ZenrefenTestItem whose ID is not -1. No
                // answer, or any other word, draws red.
                bool correct = answered != null && answered.ID != -1;
                e.Graphics.DrawString((item != null ? item.Text : "") + "  " + screen.PresentationLevel + " dB  \u2192  " + answer,
                    Font, correct ? Brushes.DarkGreen : Brushes.DarkRed, 8, y);
                y += 18;
            }
            bold.Dispose();
        }
    }
}
