/*
 * Shows a small tool window with one button per ground symbol id, each symbol drawn into its own
 * bitmap. A click passes the id to FromSelectSymbolButton and hides the window, and losing focus
 * also hides it, so the same instance can be shown again.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

using AudioConsole.BusinessLogic;
using AudioConsole.Presentation.UserControls.Modules;

namespace AudioConsole.Presentation.Forms
{
    /// <summary>
    /// A borderless picker of the ground symbols (SymbolLib ids 1 .. Get_Count_GroundSymbol - 1).
    /// The button that opened it gets the picked id; the picker then hides, so one instance is
    /// reused for every button.
    /// </summary>
    public class SymbolSelector : Form
    {
        private const int CellSize = 32;
        private const int Columns = 10;

        private FlowLayoutPanel panelSymbols;

        public SymbolSelector()
        {
            panelSymbols = new FlowLayoutPanel();
            SuspendLayout();
            panelSymbols.Dock = DockStyle.Fill;
            panelSymbols.Padding = new Padding(2);
            // Ids start at 1, so a count of 24 yields 23 buttons.
            int count = new SymbolLib().Get_Count_GroundSymbol;
            for (int id = 1; id < count; id++)
            {
                Button cell = new Button();
                cell.FlatStyle = FlatStyle.Flat;
                cell.BackColor = Color.White;
                cell.Margin = new Padding(1);
                cell.Size = new Size(CellSize, CellSize);
                cell.Tag = id;
                cell.Image = SymbolImage(id);
                cell.Click += new EventHandler(Cell_Click);
                panelSymbols.Controls.Add(cell);
            }
            // Rows round up: 23 symbols in 10 columns need (23 + 9) / 10 = 3 rows; one row is kept
            // even when there are no symbols.
            int rows = Math.Max(1, (count - 1 + Columns - 1) / Columns);
            // Each cell takes 32 pixels plus a 1-pixel margin on each side; the extra 6 covers the
            // panel padding.
            ClientSize = new Size(Columns * (CellSize + 2) + 6, rows * (CellSize + 2) + 6);
            Controls.Add(panelSymbols);
            FormBorderStyle = FormBorderStyle.FixedToolWindow;
            Name = "SymbolSelector";
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.Manual;
            Text = "";
            TopMost = true;
            Deactivate += new EventHandler(SymbolSelector_Deactivate);
            ResumeLayout(false);
        }

        /// <summary>
        /// The button whose symbol is being chosen.
        /// </summary>
        public SelectSymbolButton FromSelectSymbolButton { get; set; }

        private static Image SymbolImage(int id)
        {
            // The symbol is drawn centred in a 28 by 28 bitmap, which leaves room for the flat
            // button border.
            Bitmap bitmap = new Bitmap(CellSize - 4, CellSize - 4);
            using (Graphics g = Graphics.FromImage(bitmap))
            using (Pen pen = new Pen(Color.Black, 2))
            {
                g.Clear(Color.White);
                SymbolLib.byId(id, g, pen, bitmap.Width / 2, bitmap.Height / 2, 1);
            }
            return bitmap;
        }

        private void Cell_Click(object sender, EventArgs e)
        {
            if (FromSelectSymbolButton != null)
                FromSelectSymbolButton.SelectNewSymbol((int)((Button)sender).Tag);
            Visible = false;
        }

        private void SymbolSelector_Deactivate(object sender, EventArgs e)
        {
            Visible = false;
        }
    }
}
