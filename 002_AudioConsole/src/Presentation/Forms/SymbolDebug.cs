/*
 * Draws a grid of SymbolLib symbols on a scrollable panel, one cell per ground id, with the id
 * printed in the cell's corner. The number of columns follows the panel width. ArrangeSymbols sets
 * the scroll extent, and the Paint handler works out the same grid again, so both must use the
 * same cell size. A size or variant change only repaints.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

using AudioConsole.BusinessLogic;

namespace AudioConsole.Presentation.Forms
{
    /// <summary>
    /// Symbol console (debug button of the pure tone panel): draws every ground symbol of
    /// SymbolLib (ids 1 .. Get_Count_GroundSymbol - 1) with its id, at the chosen size, and with
    /// the chosen custom letter variant (id = variant * 1000 + ground id).
    /// </summary>
    public partial class SymbolDebug : Form
    {
        private const int CellWidth = 56;
        private const int CellHeight = 64;

        public SymbolDebug()
        {
            InitializeComponent();
            // The variant box keeps its default minimum of 0, and variant 0 draws the ground
            // symbols themselves.
            nudVariant.Maximum = SymbolManager.GetInstance.CustomLetters.Count;
            ArrangeSymbols();
        }

        private void ArrangeSymbols()
        {
            int count = new SymbolLib().Get_Count_GroundSymbol - 1;
            int columns = Math.Max(1, pnlSymbols.ClientSize.Width / CellWidth);
            // The row count is count / columns rounded up. Example: a 760-pixel panel gives 13
            // columns, so 40 symbols need (40 + 12) / 13 = 4 rows, 256 pixels high.
            pnlSymbols.AutoScrollMinSize = new Size(columns * CellWidth, ((count + columns - 1) / columns) * CellHeight);
            pnlSymbols.Invalidate();
        }

        private void pnlSymbols_Paint(object sender, PaintEventArgs e)
        {
            int count = new SymbolLib().Get_Count_GroundSymbol - 1;
            int columns = Math.Max(1, pnlSymbols.ClientSize.Width / CellWidth);
            int size = (int)nudSize.Value;
            int variant = (int)nudVariant.Value;

            // AutoScrollPosition is negative once the panel is scrolled, so this shift moves the
            // cells with the scroll bars.
            e.Graphics.TranslateTransform(pnlSymbols.AutoScrollPosition.X, pnlSymbols.AutoScrollPosition.Y);
            using (Pen pen = new Pen(Color.Black, 2))
            {
                for (int id = 1; id <= count; id++)
                {
                    int x = ((id - 1) % columns) * CellWidth;
                    int y = ((id - 1) / columns) * CellHeight;
                    e.Graphics.DrawString(id.ToString(), Font, Brushes.Gray, x + 2, y + 2);
                    // The symbol is centred 6 pixels below the middle of the cell, clear of the id
                    // text.
                    SymbolLib.byId(variant * 1000 + id, e.Graphics, pen, x + CellWidth / 2, y + CellHeight / 2 + 6, size);
                }
            }
        }

        private void Settings_ValueChanged(object sender, EventArgs e)
        {
            pnlSymbols.Invalidate();
        }

        private void pnlSymbols_Resize(object sender, EventArgs e)
        {
            ArrangeSymbols();
        }
    }
}
