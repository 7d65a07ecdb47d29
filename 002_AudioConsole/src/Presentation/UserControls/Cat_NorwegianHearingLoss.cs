using System;
using System.Drawing;
using System.Windows.Forms;

using AudioConsole.BusinessLogic;
using AudioConsole.BusinessLogic.Concepts;

namespace AudioConsole.Presentation.UserControls
{
    /// <summary>
    /// "Hørselstap": the mean air-conduction hearing loss of each ear over 0.5, 1, 2 and 4 kHz of
    /// the current audiogram. An ear with one of these points not heard or not tested shows no
    /// mean.
    /// </summary>
    public class Cat_NorwegianHearingLoss : UserControl
    {
        // Curve indices of 500, 1000, 2000 and 4000 Hz.
        private static readonly int[] MeanIndices = { 2, 4, 6, 8 };

        private Label lblLeft;
        private Label lblRight;

        public Cat_NorwegianHearingLoss()
        {
            lblLeft = new Label();
            lblRight = new Label();
            SuspendLayout();
            lblLeft.Font = new Font("Microsoft Sans Serif", 14F, FontStyle.Bold);
            lblLeft.ForeColor = Color.Blue;
            lblLeft.Location = new Point(10, 10);
            lblLeft.Size = new Size(580, 30);
            lblRight.Font = new Font("Microsoft Sans Serif", 14F, FontStyle.Bold);
            lblRight.ForeColor = Color.Red;
            lblRight.Location = new Point(10, 50);
            lblRight.Size = new Size(580, 30);
            Controls.Add(lblLeft);
            Controls.Add(lblRight);
            BackColor = Color.White;
            Name = "Cat_NorwegianHearingLoss";
            Size = new Size(600, 100);
            ResumeLayout(false);
        }

        public void RefreshControl()
        {
            AudioSession session = SessionManager.GetInstance.A1;
            lblLeft.Text = "Venstre: " + MeanText(session.GetPureToneAudiogram(SignalOutput.AirConductorLeft, CurveType.HL_UnAided));
            lblRight.Text = "Høyre: " + MeanText(session.GetPureToneAudiogram(SignalOutput.AirConductorRight, CurveType.HL_UnAided));
        }

        /// <summary>
        /// The mean in dB HL, rounded to whole dB, or "-" when a point is missing.
        /// </summary>
        public static string MeanText(PureToneAudiogram audiogram)
        {
            if (audiogram == null) return "-";
            int sum = 0;
            foreach (int index in MeanIndices)
            {
                AudioPoint point = audiogram.Curve[index];
                if (!point.Enabled || point.Status != AudioPointStatus.Heard) return "-";
                sum += point.dBLevel;
            }
            return Math.Round(sum / (double)MeanIndices.Length, MidpointRounding.AwayFromZero).ToString() + " dB";
        }
    }
}
