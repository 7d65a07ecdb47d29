/*
 * Draws SymbolLib symbols by id onto a white 60×60 bitmap centred at (30, 30) and counts the
 * non-white pixels. One test checks that each id from 1 up to the group count leaves some ink; the
 * other checks that a custom-letter id draws more ink than id 1, while id 0 draws none.
 */
using System.Drawing;
using AudioConsole.BusinessLogic;
using Quadetor.Common;
using Xunit;

namespace AudioConsole.Managers.Tests
{
    [Collection("managers")]
    public class SymbolTests
    {
        /// <summary>
        /// Any pixel that is not pure white counts, including grey from antialiased edges.
        /// </summary>
        private static int InkPixels(Bitmap bmp)
        {
            int n = 0;
            for (int x = 0; x < bmp.Width; x++)
                for (int y = 0; y < bmp.Height; y++)
                    if (bmp.GetPixel(x, y).ToArgb() != Color.White.ToArgb()) n++;
            return n;
        }

        private static Bitmap Draw(int id)
        {
            Bitmap bmp = new Bitmap(60, 60);
            using (Graphics g = Graphics.FromImage(bmp))
            {
                g.FillRectangle(Brushes.White, 0, 0, 60, 60);
                SymbolLib.byId(id, g, new Pen(Color.Black, 2f), 30, 30, GeneralHelper.GetInstance.GetDPICorrectedVal(2));
            }
            return bmp;
        }

        [Fact]
        public void EverySymbolIdDrawsIntoABitmap()
        {
            int count = new SymbolLib().Get_Count_GroundSymbol;
            Assert.True(count > 300);
            // Id 0 is skipped, because the second test expects it to draw nothing.
            for (int id = 1; id < count; id++)
                Assert.True(InkPixels(Draw(id)) > 0, "symbol " + id + " drew nothing");
        }

        [Fact]
        public void CustomLetterVariantAddsTheLetter()
        {
            // Clearing first leaves exactly one letter, so letters left by earlier tests cannot
            // change the count.
            SymbolManager.GetInstance.CustomLetters.Clear();
            SymbolManager.GetInstance.CustomLetters.Add("1");
            Assert.True(InkPixels(Draw(1001)) > InkPixels(Draw(1)));
            Assert.Equal(0, InkPixels(Draw(0)));
        }
    }
}
