/*
 * Builds schematic timing diagrams of two test sequences as bitmaps and sets them as a
 * PictureBox's image. DrawSISITimeTestSequence first copies trackBar12, trackBar13 and trackBar14
 * values into labels. It then draws a level scale, dimension arrows through DrawTextArrow, dashed
 * separators and a thick stepped waveform. DrawTimeTestSequence writes captions and trackBar8,
 * trackBar2, trackBar1 and trackBar9 values above three shaded bars joined by arrows. Every
 * coordinate is a hard-coded literal passed through GeneralHelper.GetInstance.GetDPICorrectedVal,
 * so moving one element usually means changing several matching numbers.
 */
using System.Drawing;
using System.Windows.Forms;
using Quadetor.Common;

namespace AudioConsole.Presentation.Forms
{
    public partial class UsbSetup : Form
    {
        #region SISI
        /// <summary>
        /// Draws the diagram on a new bitmap and also refreshes labels 29 to 34, so it must run
        /// again after any of the three track bars changes. The PictureBox is passed by ref but
        /// only its properties are read or set.
        /// </summary>
        private void DrawSISITimeTestSequence(ref PictureBox Pic1)
        {
            Pic1.BackColor = Color.Transparent;

            // The bitmap takes the control's DPI-corrected size, and later coordinates go through
            // the same correction so the drawing scales with it.
            Bitmap Im1 = new Bitmap(GeneralHelper.GetInstance.GetDPICorrectedVal(Pic1.Width), GeneralHelper.GetInstance.GetDPICorrectedVal(Pic1.Height));
            Graphics g1 = Graphics.FromImage(Im1);
            Pen penSin = new Pen(Brushes.DarkCyan, GeneralHelper.GetInstance.GetDPICorrectedVal(4));
            Pen penLine = new Pen(Brushes.Black, GeneralHelper.GetInstance.GetDPICorrectedVal(1));
            // The font size is a fixed 8 and not DPI-corrected, unlike the pens and coordinates;
            // text that must be centred or right-aligned is measured when drawn.
            Font fontText = new Font("Arial", 8, FontStyle.Regular);

            Pen penDashLine = new Pen(Brushes.Black, GeneralHelper.GetInstance.GetDPICorrectedVal(1));
            penDashLine.DashStyle = System.Drawing.Drawing2D.DashStyle.Dash;

            g1.FillRectangle(Brushes.WhiteSmoke, 0, 0, GeneralHelper.GetInstance.GetDPICorrectedVal(Pic1.Width), GeneralHelper.GetInstance.GetDPICorrectedVal(Pic1.Height));
            // MYLine is the waveform's low baseline and the high level sits 40 corrected units
            // above it. FirstX is the x where the waveform starts.
            int MYLine = GeneralHelper.GetInstance.GetDPICorrectedVal(70);
            int FirstX = GeneralHelper.GetInstance.GetDPICorrectedVal(30);
            int FirstLineY = GeneralHelper.GetInstance.GetDPICorrectedVal(110);

            label29.Text = TxtTimeBeforBump;
            label32.Text = TxtTimeAfterBump;
            label30.Text = trackBar12.Value.ToString() + "s.";
            label31.Text = trackBar13.Value.ToString() + "s.";
            label34.Text = TxtLevelAboveTreshold;
            // Each trackBar14 step is 5 dB, for example a value of 3 shows "15dB".
            int iTemp2 = trackBar14.Value * 5;
            label33.Text = iTemp2.ToString() + "dB";

            // Vertical arrow
            g1.DrawLine(penLine, GeneralHelper.GetInstance.GetDPICorrectedVal(14), MYLine - GeneralHelper.GetInstance.GetDPICorrectedVal(40), GeneralHelper.GetInstance.GetDPICorrectedVal(14), MYLine);
            // The two short diagonals here form the upward head at the top of the shaft. The shaft
            // spans exactly the 40-unit step of the waveform, so the arrow marks one level change.
            g1.DrawLine(penLine, GeneralHelper.GetInstance.GetDPICorrectedVal(14), MYLine - GeneralHelper.GetInstance.GetDPICorrectedVal(40), GeneralHelper.GetInstance.GetDPICorrectedVal(10), MYLine - GeneralHelper.GetInstance.GetDPICorrectedVal(36));
            g1.DrawLine(penLine, GeneralHelper.GetInstance.GetDPICorrectedVal(14), MYLine - GeneralHelper.GetInstance.GetDPICorrectedVal(40), GeneralHelper.GetInstance.GetDPICorrectedVal(18), MYLine - GeneralHelper.GetInstance.GetDPICorrectedVal(36));
            // The downward head sits at the bottom end of the shaft, MYLine.
            g1.DrawLine(penLine, GeneralHelper.GetInstance.GetDPICorrectedVal(14), MYLine, GeneralHelper.GetInstance.GetDPICorrectedVal(10), MYLine - GeneralHelper.GetInstance.GetDPICorrectedVal(4));
            g1.DrawLine(penLine, GeneralHelper.GetInstance.GetDPICorrectedVal(14), MYLine, GeneralHelper.GetInstance.GetDPICorrectedVal(18), MYLine - GeneralHelper.GetInstance.GetDPICorrectedVal(4));
            // Blanks a patch of the shaft from y 44 to 58, inside its 30 to 70 span before
            // correction, so the "1dB" text reads over it.
            g1.FillRectangle(Brushes.WhiteSmoke, GeneralHelper.GetInstance.GetDPICorrectedVal(3), GeneralHelper.GetInstance.GetDPICorrectedVal(44), GeneralHelper.GetInstance.GetDPICorrectedVal(30), GeneralHelper.GetInstance.GetDPICorrectedVal(14));
            g1.DrawString("1dB", fontText, Brushes.Black, GeneralHelper.GetInstance.GetDPICorrectedVal(5), GeneralHelper.GetInstance.GetDPICorrectedVal(44));


            // The arrows' ends line up with the dashed verticals drawn below. The first runs from
            // 110 to 167 and the second from 223 to 281, between the lines at 222 and 282. The
            // third runs 171 to 219 and brackets the pulse from FirstX+140 to FirstX+190.
            DrawTextArrow(ref g1, GeneralHelper.GetInstance.GetDPICorrectedVal(110), GeneralHelper.GetInstance.GetDPICorrectedVal(21), GeneralHelper.GetInstance.GetDPICorrectedVal(57), trackBar12.Value.ToString() + "s.");
            DrawTextArrow(ref g1, GeneralHelper.GetInstance.GetDPICorrectedVal(223), GeneralHelper.GetInstance.GetDPICorrectedVal(21), GeneralHelper.GetInstance.GetDPICorrectedVal(58), trackBar13.Value.ToString() + "s.");
            DrawTextArrow(ref g1, GeneralHelper.GetInstance.GetDPICorrectedVal(171), GeneralHelper.GetInstance.GetDPICorrectedVal(84), GeneralHelper.GetInstance.GetDPICorrectedVal(48), "0.2 s.");

            SizeF iSizeT;
            // The first caption is right-aligned to x 180 by subtracting its measured width. The
            // second caption starts at 210, so the pair flanks the pulse top between FirstX+150
            // and FirstX+180.
            iSizeT = g1.MeasureString(TxtTimeBeforBump, fontText);
            g1.DrawString(TxtTimeBeforBump, fontText, Brushes.Black, GeneralHelper.GetInstance.GetDPICorrectedVal(180) - iSizeT.Width, 0);
            g1.DrawString(TxtTimeAfterBump, fontText, Brushes.Black, GeneralHelper.GetInstance.GetDPICorrectedVal(210), 0);
            // The lines at 110 and 222 stop at y 94. The lines at 167 and 282 run on to 110, past
            // the response arrow at y 100 that they bracket.
            g1.DrawLine(penDashLine, GeneralHelper.GetInstance.GetDPICorrectedVal(110), GeneralHelper.GetInstance.GetDPICorrectedVal(26), GeneralHelper.GetInstance.GetDPICorrectedVal(110), GeneralHelper.GetInstance.GetDPICorrectedVal(94));
            g1.DrawLine(penDashLine, GeneralHelper.GetInstance.GetDPICorrectedVal(167), GeneralHelper.GetInstance.GetDPICorrectedVal(26), GeneralHelper.GetInstance.GetDPICorrectedVal(167), GeneralHelper.GetInstance.GetDPICorrectedVal(110));
            g1.DrawLine(penDashLine, GeneralHelper.GetInstance.GetDPICorrectedVal(222), GeneralHelper.GetInstance.GetDPICorrectedVal(26), GeneralHelper.GetInstance.GetDPICorrectedVal(222), GeneralHelper.GetInstance.GetDPICorrectedVal(94));
            g1.DrawLine(penDashLine, GeneralHelper.GetInstance.GetDPICorrectedVal(282), GeneralHelper.GetInstance.GetDPICorrectedVal(26), GeneralHelper.GetInstance.GetDPICorrectedVal(282), GeneralHelper.GetInstance.GetDPICorrectedVal(110));

            DrawTextArrow(ref g1, GeneralHelper.GetInstance.GetDPICorrectedVal(171), GeneralHelper.GetInstance.GetDPICorrectedVal(100), GeneralHelper.GetInstance.GetDPICorrectedVal(109), TxtRespons);

            // Anti-aliasing is switched on only now, so only the waveform segments are smoothed
            // and the earlier thin lines and arrows stay crisp.
            g1.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.AntiAlias;
            // Traced before DPI correction with FirstX 30 and MYLine 70: high from 30 to 40, fall
            // to 50, low to 170, rise to 180, high to 210, fall to 220, low to 340, rise to 350,
            // high to 360.
            g1.DrawLine(penSin, FirstX, MYLine - GeneralHelper.GetInstance.GetDPICorrectedVal(40), FirstX + GeneralHelper.GetInstance.GetDPICorrectedVal(10), MYLine - GeneralHelper.GetInstance.GetDPICorrectedVal(40));
            g1.DrawLine(penSin, FirstX + GeneralHelper.GetInstance.GetDPICorrectedVal(10), MYLine - GeneralHelper.GetInstance.GetDPICorrectedVal(40), FirstX + GeneralHelper.GetInstance.GetDPICorrectedVal(20), MYLine);
            g1.DrawLine(penSin, FirstX + GeneralHelper.GetInstance.GetDPICorrectedVal(20), MYLine, FirstX + GeneralHelper.GetInstance.GetDPICorrectedVal(140), MYLine);
            g1.DrawLine(penSin, FirstX + GeneralHelper.GetInstance.GetDPICorrectedVal(140), MYLine, FirstX + GeneralHelper.GetInstance.GetDPICorrectedVal(150), MYLine - GeneralHelper.GetInstance.GetDPICorrectedVal(40));
            g1.DrawLine(penSin, FirstX + GeneralHelper.GetInstance.GetDPICorrectedVal(150), MYLine - GeneralHelper.GetInstance.GetDPICorrectedVal(40), FirstX + GeneralHelper.GetInstance.GetDPICorrectedVal(180), MYLine - GeneralHelper.GetInstance.GetDPICorrectedVal(40));
            g1.DrawLine(penSin, FirstX + GeneralHelper.GetInstance.GetDPICorrectedVal(180), MYLine - GeneralHelper.GetInstance.GetDPICorrectedVal(40), FirstX + GeneralHelper.GetInstance.GetDPICorrectedVal(190), MYLine);
            g1.DrawLine(penSin, FirstX + GeneralHelper.GetInstance.GetDPICorrectedVal(190), MYLine, FirstX + GeneralHelper.GetInstance.GetDPICorrectedVal(310), MYLine);
            g1.DrawLine(penSin, FirstX + GeneralHelper.GetInstance.GetDPICorrectedVal(310), MYLine, FirstX + GeneralHelper.GetInstance.GetDPICorrectedVal(320), MYLine - GeneralHelper.GetInstance.GetDPICorrectedVal(40));
            g1.DrawLine(penSin, FirstX + GeneralHelper.GetInstance.GetDPICorrectedVal(320), MYLine - GeneralHelper.GetInstance.GetDPICorrectedVal(40), FirstX + GeneralHelper.GetInstance.GetDPICorrectedVal(330), MYLine - GeneralHelper.GetInstance.GetDPICorrectedVal(40));

            Pic1.Image = Im1;
        }

        /// <summary>
        /// Draws a horizontal double-headed arrow from X to X+Lenght at height Y, clears a strip in
        /// the middle of the shaft and centres strTxt in it. Callers pass X, Y and Lenght already
        /// DPI-corrected; the 4-unit head size is corrected here. The pen width stays at 1.
        /// </summary>
        void DrawTextArrow(ref Graphics g, int X, int Y, int Lenght, string strTxt)
        {
            Pen penLine = new Pen(Brushes.Black, 1);
            Font fontText = new Font("Arial", 8, FontStyle.Regular);

            // The text is measured first so it can be centred. With Lenght 48 and a text width of
            // 30, text and strip start 9 units after X. A text wider than Lenght gives a negative
            // offset and spills past the arrow ends.
            SizeF iSizeT = g.MeasureString(strTxt, fontText);
            g.DrawLine(penLine, X, Y, X + GeneralHelper.GetInstance.GetDPICorrectedVal(4), Y - GeneralHelper.GetInstance.GetDPICorrectedVal(4));
            g.DrawLine(penLine, X, Y, X + GeneralHelper.GetInstance.GetDPICorrectedVal(4), Y + GeneralHelper.GetInstance.GetDPICorrectedVal(4));
            g.DrawLine(penLine, X + Lenght, Y, X + Lenght - GeneralHelper.GetInstance.GetDPICorrectedVal(4), Y - GeneralHelper.GetInstance.GetDPICorrectedVal(4));
            g.DrawLine(penLine, X + Lenght, Y, X + Lenght - GeneralHelper.GetInstance.GetDPICorrectedVal(4), Y + GeneralHelper.GetInstance.GetDPICorrectedVal(4));
            g.DrawLine(penLine, X, Y, X + Lenght, Y);
            // The strip is 12 units tall, from Y-6 to Y+6, and one unit wider than the text. It
            // hides the shaft under the text but leaves the heads at both ends.
            g.FillRectangle(Brushes.WhiteSmoke, X + (Lenght - iSizeT.Width) / 2, Y - GeneralHelper.GetInstance.GetDPICorrectedVal(6), iSizeT.Width + GeneralHelper.GetInstance.GetDPICorrectedVal(1), GeneralHelper.GetInstance.GetDPICorrectedVal(12));
            // The extra unit of x offset places the text inside the strip, which is one unit wider
            // than the measured text.
            g.DrawString(strTxt, fontText, Brushes.Black, X + GeneralHelper.GetInstance.GetDPICorrectedVal(1) + (Lenght - iSizeT.Width) / 2, Y - GeneralHelper.GetInstance.GetDPICorrectedVal(6));

        }
        #endregion SISI

        /// <summary>
        /// Draws the second sequence on a new bitmap. It fills the full bitmap using Im1's own
        /// size, which equals the DPI-corrected control size. Unlike the SISI diagram, it changes
        /// no labels.
        /// </summary>
        void DrawTimeTestSequence(ref PictureBox Pic1)
        {
            float iTemp;
            // trackBar1 counts tenths of a second, for example a value of 15 shows "1.5 s.".
            // float.ToString uses the current culture, so the decimal separator can vary.
            float SinToneProc = 10F;

            Bitmap Im1 = new Bitmap(GeneralHelper.GetInstance.GetDPICorrectedVal(Pic1.Width), GeneralHelper.GetInstance.GetDPICorrectedVal(Pic1.Height));
            Graphics g1 = Graphics.FromImage(Im1);
            Pen penLine = new Pen(Brushes.Black, GeneralHelper.GetInstance.GetDPICorrectedVal(1));
            Font fontText = new Font("Arial", 8, FontStyle.Regular);

            g1.FillRectangle(Brushes.WhiteSmoke, 0, 0, Im1.Width, Im1.Height);

            // Line
            g1.DrawString(TxtRandomInterval, fontText, Brushes.Black, GeneralHelper.GetInstance.GetDPICorrectedVal(30), GeneralHelper.GetInstance.GetDPICorrectedVal(1));
            // Shows the trackBar8 and trackBar2 values as a range in that order, without checking
            // which one is larger.
            g1.DrawString(trackBar8.Value.ToString() + " - " + trackBar2.Value.ToString() + " s.", fontText, Brushes.Black, GeneralHelper.GetInstance.GetDPICorrectedVal(40), GeneralHelper.GetInstance.GetDPICorrectedVal(14));
            // Each tick drops from its value text at y 29 to the top of the bars at y 45. The
            // ticks at 52, 150 and 250 fall inside the three bars drawn below.
            g1.DrawLine(penLine, GeneralHelper.GetInstance.GetDPICorrectedVal(52), GeneralHelper.GetInstance.GetDPICorrectedVal(29), GeneralHelper.GetInstance.GetDPICorrectedVal(52), GeneralHelper.GetInstance.GetDPICorrectedVal(45));

            g1.DrawString(TxtTonelength, fontText, Brushes.Black, GeneralHelper.GetInstance.GetDPICorrectedVal(120), GeneralHelper.GetInstance.GetDPICorrectedVal(1));
            iTemp = (float)trackBar1.Value / SinToneProc;
            g1.DrawString(iTemp.ToString() + " s.", fontText, Brushes.Black, GeneralHelper.GetInstance.GetDPICorrectedVal(140), GeneralHelper.GetInstance.GetDPICorrectedVal(14));
            g1.DrawLine(penLine, GeneralHelper.GetInstance.GetDPICorrectedVal(150), GeneralHelper.GetInstance.GetDPICorrectedVal(29), GeneralHelper.GetInstance.GetDPICorrectedVal(150), GeneralHelper.GetInstance.GetDPICorrectedVal(45));

            g1.DrawString(TxtResponseTime, fontText, Brushes.Black, GeneralHelper.GetInstance.GetDPICorrectedVal(200), GeneralHelper.GetInstance.GetDPICorrectedVal(1));
            g1.DrawString(trackBar9.Value.ToString() + " s.", fontText, Brushes.Black, GeneralHelper.GetInstance.GetDPICorrectedVal(240), GeneralHelper.GetInstance.GetDPICorrectedVal(14));
            g1.DrawLine(penLine, GeneralHelper.GetInstance.GetDPICorrectedVal(250), GeneralHelper.GetInstance.GetDPICorrectedVal(29), GeneralHelper.GetInstance.GetDPICorrectedVal(250), GeneralHelper.GetInstance.GetDPICorrectedVal(45));

            // Response Button
            Rectangle Rec1 = new Rectangle(GeneralHelper.GetInstance.GetDPICorrectedVal(30), GeneralHelper.GetInstance.GetDPICorrectedVal(45), GeneralHelper.GetInstance.GetDPICorrectedVal(100), GeneralHelper.GetInstance.GetDPICorrectedVal(12));
            g1.FillRectangle(Brushes.LightCyan, Rec1);
            g1.DrawRectangle(penLine, Rec1);
            Rec1.X = GeneralHelper.GetInstance.GetDPICorrectedVal(130);
            Rec1.Y = GeneralHelper.GetInstance.GetDPICorrectedVal(45);
            Rec1.Width = GeneralHelper.GetInstance.GetDPICorrectedVal(40);
            Rec1.Height = GeneralHelper.GetInstance.GetDPICorrectedVal(12);
            g1.FillRectangle(Brushes.Cyan, Rec1);
            g1.DrawRectangle(penLine, Rec1);
            Rec1.X = GeneralHelper.GetInstance.GetDPICorrectedVal(170);
            Rec1.Y = GeneralHelper.GetInstance.GetDPICorrectedVal(45);
            Rec1.Width = GeneralHelper.GetInstance.GetDPICorrectedVal(100);
            Rec1.Height = GeneralHelper.GetInstance.GetDPICorrectedVal(12);
            g1.FillRectangle(Brushes.DarkCyan, Rec1);
            g1.DrawRectangle(penLine, Rec1);
            // The response caption sits under the bars at y 67 and between the two horizontal
            // arrows drawn next.
            g1.DrawString(TxtPatientResponse, fontText, Brushes.Black, GeneralHelper.GetInstance.GetDPICorrectedVal(159), GeneralHelper.GetInstance.GetDPICorrectedVal(67));

            // Arrow
            g1.DrawLine(penLine, GeneralHelper.GetInstance.GetDPICorrectedVal(130), GeneralHelper.GetInstance.GetDPICorrectedVal(75), GeneralHelper.GetInstance.GetDPICorrectedVal(155), GeneralHelper.GetInstance.GetDPICorrectedVal(75));
            // The left-pointing head at x 130 ends the segment from 155, marking the start of the
            // Cyan bar.
            g1.DrawLine(penLine, GeneralHelper.GetInstance.GetDPICorrectedVal(130), GeneralHelper.GetInstance.GetDPICorrectedVal(75), GeneralHelper.GetInstance.GetDPICorrectedVal(135), GeneralHelper.GetInstance.GetDPICorrectedVal(70));
            g1.DrawLine(penLine, GeneralHelper.GetInstance.GetDPICorrectedVal(130), GeneralHelper.GetInstance.GetDPICorrectedVal(75), GeneralHelper.GetInstance.GetDPICorrectedVal(135), GeneralHelper.GetInstance.GetDPICorrectedVal(80));
            // A right-pointing arrow from 250 to 268 sits on the other side of the caption and
            // ends near the far end of the DarkCyan bar.
            g1.DrawLine(penLine, GeneralHelper.GetInstance.GetDPICorrectedVal(250), GeneralHelper.GetInstance.GetDPICorrectedVal(75), GeneralHelper.GetInstance.GetDPICorrectedVal(268), GeneralHelper.GetInstance.GetDPICorrectedVal(75));
            g1.DrawLine(penLine, GeneralHelper.GetInstance.GetDPICorrectedVal(263), GeneralHelper.GetInstance.GetDPICorrectedVal(70), GeneralHelper.GetInstance.GetDPICorrectedVal(268), GeneralHelper.GetInstance.GetDPICorrectedVal(75));
            g1.DrawLine(penLine, GeneralHelper.GetInstance.GetDPICorrectedVal(263), GeneralHelper.GetInstance.GetDPICorrectedVal(80), GeneralHelper.GetInstance.GetDPICorrectedVal(268), GeneralHelper.GetInstance.GetDPICorrectedVal(75));
            // A path returns to the beginning. It goes down from x 199 to y 95, left to x 12, up
            // to y 52, then right to x 29, next to the first bar's left edge at 30.
            g1.DrawLine(penLine, GeneralHelper.GetInstance.GetDPICorrectedVal(199), GeneralHelper.GetInstance.GetDPICorrectedVal(82), GeneralHelper.GetInstance.GetDPICorrectedVal(199), GeneralHelper.GetInstance.GetDPICorrectedVal(95));
            g1.DrawLine(penLine, GeneralHelper.GetInstance.GetDPICorrectedVal(12), GeneralHelper.GetInstance.GetDPICorrectedVal(95), GeneralHelper.GetInstance.GetDPICorrectedVal(199), GeneralHelper.GetInstance.GetDPICorrectedVal(95));
            g1.DrawLine(penLine, GeneralHelper.GetInstance.GetDPICorrectedVal(12), GeneralHelper.GetInstance.GetDPICorrectedVal(95), GeneralHelper.GetInstance.GetDPICorrectedVal(12), GeneralHelper.GetInstance.GetDPICorrectedVal(52));
            g1.DrawLine(penLine, GeneralHelper.GetInstance.GetDPICorrectedVal(12), GeneralHelper.GetInstance.GetDPICorrectedVal(52), GeneralHelper.GetInstance.GetDPICorrectedVal(29), GeneralHelper.GetInstance.GetDPICorrectedVal(52));
            // A left-pointing head at x 105 on the bottom line shows which way the return path
            // runs.
            g1.DrawLine(penLine, GeneralHelper.GetInstance.GetDPICorrectedVal(105), GeneralHelper.GetInstance.GetDPICorrectedVal(95), GeneralHelper.GetInstance.GetDPICorrectedVal(110), GeneralHelper.GetInstance.GetDPICorrectedVal(90));
            g1.DrawLine(penLine, GeneralHelper.GetInstance.GetDPICorrectedVal(105), GeneralHelper.GetInstance.GetDPICorrectedVal(95), GeneralHelper.GetInstance.GetDPICorrectedVal(110), GeneralHelper.GetInstance.GetDPICorrectedVal(100));

            // The finished bitmap becomes the control's image, replacing whatever image was shown
            // before.
            Pic1.Image = Im1;
        }


    }
}
