using System.Drawing;
using System.Windows.Forms;

using AudioConsole.BusinessLogic.Categories;

namespace AudioConsole.Presentation.UserControls
{
    /// <summary>
    /// The Finnish hearing class (Kuuloluokka_Cat) of the current audiogram, drawn by the
    /// category as a table.
    /// </summary>
    public class Cat_Kuuloluokka_Control : UserControl
    {
        private PictureBox pictureBoxTable;

        public Cat_Kuuloluokka_Control()
        {
            pictureBoxTable = new PictureBox();
            SuspendLayout();
            pictureBoxTable.Dock = DockStyle.Fill;
            Controls.Add(pictureBoxTable);
            BackColor = Color.White;
            Name = "Cat_Kuuloluokka_Control";
            Size = new Size(600, 250);
            ResumeLayout(false);
        }

        public void RefreshControl()
        {
            Kuuloluokka_Cat category = new Kuuloluokka_Cat("KUU");
            Image old = pictureBoxTable.Image;
            pictureBoxTable.Image = category.Draw_Kuuloluokka_cat_Table(Width, Height, BackColor);
            if (old != null) old.Dispose();
        }
    }
}
