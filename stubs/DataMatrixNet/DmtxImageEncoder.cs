// Stand-in for DataMatrix.net (DmtxImageEncoder), which no package registry here serves: the
// Data Matrix symbol is encoded by ZXing.Net's DataMatrixWriter and drawn black on white,
// moduleSize pixels per module with a quiet zone of margin modules.
using System.Drawing;
using ZXing;
using ZXing.Common;
using ZXing.Datamatrix;

namespace DataMatrix.net
{
    public class DmtxImageEncoder
    {
        public Bitmap EncodeImage(string val, int moduleSize, int margin)
        {
            BitMatrix matrix = new DataMatrixWriter().encode(val, BarcodeFormat.DATA_MATRIX, 0, 0);
            int width = (matrix.Width + 2 * margin) * moduleSize;
            int height = (matrix.Height + 2 * margin) * moduleSize;
            Bitmap bmp = new Bitmap(width, height);
            using (Graphics g = Graphics.FromImage(bmp))
            {
                g.Clear(Color.White);
                for (int y = 0; y < matrix.Height; y++)
                    for (int x = 0; x < matrix.Width; x++)
                        if (matrix[x, y])
                            g.FillRectangle(Brushes.Black, (x + margin) * moduleSize, (y + margin) * moduleSize, moduleSize, moduleSize);
            }
            return bmp;
        }
    }
}
