using System;
using System.Drawing;
using System.Windows.Forms;

using AudioConsole.BusinessLogic.Categories;

namespace AudioConsole.Presentation.UserControls
{
    /// <summary>
    /// The NR07 category of the current audiogram (NR07_cat), per ear.
    /// </summary>
    public class Cat_NR07_control : UserControl
    {
        private Label lblCategory;
        private Label lblDetails;

        public Cat_NR07_control()
        {
            lblCategory = new Label();
            lblDetails = new Label();
            SuspendLayout();
            lblCategory.Font = new Font("Microsoft Sans Serif", 14F, FontStyle.Bold);
            lblCategory.Location = new Point(10, 10);
            lblCategory.Size = new Size(580, 60);
            lblDetails.Location = new Point(10, 78);
            lblDetails.Size = new Size(580, 160);
            Controls.Add(lblCategory);
            Controls.Add(lblDetails);
            BackColor = Color.White;
            Name = "Cat_NR07_control";
            Size = new Size(600, 250);
            ResumeLayout(false);
        }

        public void RefreshControl()
        {
            NR07_cat category = new NR07_cat("NR07");
            category.CaculateCategori();
            if (category.StatusError != 0)
            {
                lblCategory.Text = "NR07";
                lblDetails.Text = "Not Available!";
                return;
            }
            lblCategory.Text = "Left: " + category.NR07_cat_string_left + Environment.NewLine + "Right: " + category.NR07_cat_string_right;
            string details = "Warning level: " + category.WarningLevel + " dB,  referral level: " + category.ReferralLevel + " dB";
            if (category.PreviousAudiogramFound)
                details += Environment.NewLine + category.DateTimePreviousAudiogram.ToShortDateString() + ": Left 3+4+6 kHz " + category.PreviousLeft3K4K6K + " dB,  Right " + category.PreviousRight3K4K6K + " dB";
            lblDetails.Text = details;
        }
    }
}
