using System.Drawing;
using System.Windows.Forms;

using AudioConsole.BusinessLogic.Categories;

namespace AudioConsole.Presentation.UserControls
{
    /// <summary>
    /// The Finnish hearing class (Kuuloluokka_Cat) of the current audiogram, and the values it
    /// rests on, drawn by the category as a table.
    /// </summary>
    public class Cat_Kuuloluokka_Control : UserControl
    {
        private Label lblCategory;
        private PictureBox pictureBoxTable;

        public Cat_Kuuloluokka_Control()
        {
            lblCategory = new Label();
            lblCategory.Name = "lblCategory";
            pictureBoxTable = new PictureBox();
            SuspendLayout();
            lblCategory.Font = new Font("Microsoft Sans Serif", 14F, FontStyle.Bold);
            lblCategory.Dock = DockStyle.Top;
            lblCategory.Height = 40;
            pictureBoxTable.Dock = DockStyle.Fill;
            Controls.Add(pictureBoxTable);
            Controls.Add(lblCategory);
            BackColor = Color.White;
            Name = "Cat_Kuuloluokka_Control";
            Size = new Size(600, 250);
            ResumeLayout(false);
        }

        public void RefreshControl()
        {
            Kuuloluokka_Cat category = new Kuuloluokka_Cat("KUU");
            // Reading the class computes it; the table draws the values that computation took.
            lblCategory.Text = category.Kuuloluokka_cat_string;
            Image old = pictureBoxTable.Image;
            pictureBoxTable.Image = category.Draw_Kuuloluokka_cat_Table(pictureBoxTable.Width, pictureBoxTable.Height, BackColor);
            if (old != null) old.Dispose();
        }
    }
}
