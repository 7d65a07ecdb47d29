using System;
using System.Drawing;
using System.Windows.Forms;

using AudioConsole.BusinessLogic.Concepts.ZenrefenTest;

namespace AudioConsole.Presentation.UserControls
{
    /// <summary>
    /// Shows the four pictures of one ZENREFEN screen in a 2 x 2 grid, each at its word's
    /// position. A click on a visible picture stores that word as the patient's answer and raises
    /// SelectWord. Words without a picture show their text.
    /// </summary>
    public class ZenrefenScreenControl : UserControl
    {
        public delegate void SelectionHandler(ZenrefenScreen screen, EventArgs e);

        public event SelectionHandler SelectWord;

        private ZenrefenScreen _zenrefenScreen;
        private readonly Button[] _cells = new Button[4];

        public ZenrefenScreenControl()
        {
            for (int i = 0; i < 4; i++)
            {
                Button cell = new Button();
                cell.FlatStyle = FlatStyle.Flat;
                cell.BackColor = SystemColors.Window;
                cell.Font = new Font("Microsoft Sans Serif", 20F, FontStyle.Bold);
                cell.TextAlign = ContentAlignment.BottomCenter;
                cell.ImageAlign = ContentAlignment.MiddleCenter;
                cell.Tag = i;
                cell.Click += new EventHandler(Cell_Click);
                _cells[i] = cell;
                Controls.Add(cell);
            }
            Resize += new EventHandler(ZenrefenScreenControl_Resize);
        }

        /// <summary>
        /// The screen shown; setting it redraws the grid, null clears it.
        /// </summary>
        public ZenrefenScreen ZenrefenScreen
        {
            get { return _zenrefenScreen; }
            set
            {
                _zenrefenScreen = value;
                ShowScreen();
            }
        }

        private void ShowScreen()
        {
            for (int i = 0; i < 4; i++)
            {
                ZenrefenGenericWord word = WordAt(i);
                _cells[i].Visible = word != null && word.Visible;
                _cells[i].Image = word != null ? word.Image : null;
                _cells[i].Text = (word != null && word.Image == null) ? word.Text : "";
            }
        }

        /// <summary>
        /// The word placed in cell i; the screen's words are kept sorted by position.
        /// </summary>
        private ZenrefenGenericWord WordAt(int i)
        {
            if (_zenrefenScreen == null || i >= _zenrefenScreen.Words.Count) return null;
            return _zenrefenScreen.Words[i];
        }

        private void Cell_Click(object sender, EventArgs e)
        {
            ZenrefenGenericWord word = WordAt((int)((Button)sender).Tag);
            if (word == null) return;
            _zenrefenScreen.PatientAnswer = word;
            if (SelectWord != null) SelectWord(_zenrefenScreen, e);
        }

        private void ZenrefenScreenControl_Resize(object sender, EventArgs e)
        {
            int w = ClientSize.Width / 2, h = ClientSize.Height / 2;
            for (int i = 0; i < 4; i++)
                _cells[i].SetBounds((i % 2) * w, (i / 2) * h, w, h);
        }
    }
}
