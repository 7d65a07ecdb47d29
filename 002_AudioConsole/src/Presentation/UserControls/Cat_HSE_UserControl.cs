/*
 * Shows the HSE category of the current audiogram in two labels. Each RefreshControl call builds a
 * fresh HSE_cat, runs CaculateCategori on it and then reads its results: a nonzero StatusError
 * shows only the heading and StatusErrorText, otherwise the category, note, 3+4+6 kHz sums and
 * NIHL values, plus the previous audiogram's date and sums when one was found.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

using AudioConsole.BusinessLogic.Categories;

namespace AudioConsole.Presentation.UserControls
{
    /// <summary>
    /// The HSE category of the current audiogram (HSE_cat): category, note, the 3-4-6 kHz sums
    /// and the previous audiogram it was compared with, or why no category could be made.
    /// </summary>
    public class Cat_HSE_UserControl : UserControl
    {
        private Label lblCategory;
        private Label lblDetails;

        public Cat_HSE_UserControl()
        {
            lblCategory = new Label();
            lblDetails = new Label();
            // Layout is suspended while the labels are placed and added, then resumed once without
            // forcing an immediate layout pass.
            SuspendLayout();
            lblCategory.Font = new Font("Microsoft Sans Serif", 14F, FontStyle.Bold);
            lblCategory.Location = new Point(10, 10);
            lblCategory.Size = new Size(580, 30);
            lblDetails.Location = new Point(10, 48);
            lblDetails.Size = new Size(580, 190);
            Controls.Add(lblCategory);
            Controls.Add(lblDetails);
            BackColor = Color.White;
            Name = "Cat_HSE_UserControl";
            Size = new Size(600, 250);
            ResumeLayout(false);
        }

        public void RefreshControl()
        {
            HSE_cat category = new HSE_cat("HSE");
            // The category fields read below are read only after this call.
            category.CaculateCategori();
            if (category.StatusError != 0)
            {
                lblCategory.Text = "HSE";
                lblDetails.Text = category.StatusErrorText;
                // Returning here leaves only the heading and the error text, so no totals from an
                // earlier refresh stay on screen.
                return;
            }
            lblCategory.Text = "HSE: " + category.HSE_cat_string;
            string details = category.HSE_note_string + Environment.NewLine +
                "Left 3+4+6 kHz: " + category.Left3K4K6K + " dB,  Right 3+4+6 kHz: " + category.Right3K4K6K + " dB" + Environment.NewLine +
                "Left NIHL: " + category.LeftNIHL + ",  Right NIHL: " + category.RightNIHL;
            // Without a previous audiogram the details stay at three lines.
            if (category.PreviousAudiogramFound)
                details += Environment.NewLine + category.DateTimePreviousAudiogram.ToShortDateString() + ": Left 3+4+6 kHz " + category.PreviousLeft3K4K6K + " dB,  Right " + category.PreviousRight3K4K6K + " dB";
            lblDetails.Text = details;
        }
    }
}
