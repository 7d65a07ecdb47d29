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
            lblCategory.Name = "lblCategory";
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
            // The category strings carry their side ("Left: 2"); NR07 has no warning or referral level.
            lblCategory.Text = category.NR07_cat_string_left + Environment.NewLine + category.NR07_cat_string_right;
            lblDetails.Text = category.PreviousAudiogramFound
                ? category.DateTimePreviousAudiogram.ToShortDateString() + ": Left 3+4+6 kHz " + category.PreviousLeft3K4K6K + " dB,  Right " + category.PreviousRight3K4K6K + " dB"
                : "";
        }
    }
}
